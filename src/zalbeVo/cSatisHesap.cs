/*
 * Totals counter sales per stock and source for one counter depot, priced with the counter
 * account's prices. The constructor resolves the depot from its code, then the depot's account,
 * then that account's price list, each needing the one before. Hesapla clears the totals and
 * rebuilds them through Hesaplanmis and Satilmis. The SatisMiktar, SatisTutar and SatisVar queries
 * read the totals back, either by exact source or by a set of source kinds.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using pumaSistem;
using pumaSistem.App;
using pumaStok;
using pumaCari;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;

namespace zalbeVo
{
  /// <summary>
  /// Running totals for one stock from one source. Miktar and Tutar start at 0 and Satilmis adds to
  /// them.
  /// </summary>
  public class GHKTezgahSatisData
  {
    readonly StokKarti m_objStok;
    readonly string m_strKaynak;

    double m_dblMiktar;
    double m_dblTutar;

    public StokKarti Stok
    {
      get { return this.m_objStok; }
    }

    public string Kaynak
    {
      get { return this.m_strKaynak; }
    }

    public double Miktar
    {
      get { return this.m_dblMiktar; }
      set { this.m_dblMiktar = value; }
    }

    public double Tutar
    {
      get { return this.m_dblTutar; }
      set { this.m_dblTutar = value; }
    }

    /// <summary>
    /// Bayat, Masa and Hesap compare the source text with the objSis.TMasaTip values.
    /// </summary>
    public bool Bayat
    {
      get { return m_strKaynak == objSis.TMasaTip.Bayat; }
    }

    public bool Masa
    {
      get { return m_strKaynak == objSis.TMasaTip.Masa; }
    }

    public bool Hesap
    {
      get { return m_strKaynak == objSis.TMasaTip.Hesap; }
    }

    public GHKTezgahSatisData(StokKarti stok, string kaynak)
    {
      this.m_objStok = stok;
      this.m_strKaynak = kaynak;

      m_dblMiktar = 0;
      m_dblTutar = 0;
    }
  }

  public class GHKTezgahSatisHesap
  {
    StokDepo m_objTezgahDepo;
    CariKart m_objTezgahCari;
    StokFiyatList m_lstFiyat;
    Dictionary<string, string> m_dicKaynak;
    List<GHKTezgahSatisData>  m_lstData;

    public StokDepo TezgahDepo
    {
      get { return this.m_objTezgahDepo; }
    }

    public CariKart TezgahCari
    {
      get { return this.m_objTezgahCari; }
    }

    public StokFiyatList TezgahFiyat
    {
      get { return this.m_lstFiyat; }
    }

    /// <summary>
    /// The tables built from the totals for showing them; the counter-sales window puts its
    /// table "T" (one row per stock) here.
    /// </summary>
    public DataSet Tablo { get; } = new DataSet();

    public GHKTezgahSatisHesap(SqlConnection scn, string tezgah_kod)
    {
      m_objTezgahDepo = StokDepo.SKTezgah(scn, tezgah_kod);
      m_objTezgahCari = CariKart.TezgahCari(scn, m_objTezgahDepo);

      m_lstFiyat = new StokFiyatList();
      m_lstFiyat = m_lstFiyat.CariFiyatlari(scn, m_objTezgahCari);

      m_lstData = new List<GHKTezgahSatisData>();
    }

    public void Temizle()
    {
      m_lstData.Clear();
    }

    GHKTezgahSatisData Data(string stok_kod, string kaynak)
    {
      return
        (from o in m_lstData
         where o.Stok.StokKod == stok_kod &&
               o.Kaynak == kaynak
         select o).FirstOrDefault();
    }

    /// <summary>
    /// Returns the first entry of the stock whose source is of any flagged kind; with every flag
    /// false, nothing matches. Only one entry comes back, so SatisMiktar(kod, true, true, false)
    /// gives the stale or the table quantity, not their sum.
    /// </summary>
    GHKTezgahSatisData Data(string stok_kod, bool bayat, bool masa, bool hesap)
    {
      return
        (from o in m_lstData
         where o.Stok.StokKod == stok_kod && 
               ((bayat ? o.Bayat : false) || (masa ? o.Masa : false) || (hesap ? o.Hesap : false)) == true
         select o).FirstOrDefault();
    }

    /// <summary>
    /// Account (Hesap) sales do not count here.
    /// </summary>
    public bool SatisVar(string stok_kod)
    {
      GHKTezgahSatisData d = Data(stok_kod, true, true, false);
      return (d == null ? false : true);
    }

    public double SatisMiktar(string stok_kod, string kaynak)
    {
      GHKTezgahSatisData d = Data(stok_kod, kaynak);
      return (d == null ? 0 : d.Miktar);
    }

    public double SatisMiktar(string stok_kod, bool bayat, bool masa, bool hesap)
    {
      GHKTezgahSatisData d = Data(stok_kod, bayat, masa, hesap);
      return (d == null ? 0 : d.Miktar);
    }

   public double SatisTutar(string stok_kod, string kaynak)
    {
      GHKTezgahSatisData d = Data(stok_kod, kaynak);
      return (d == null ? 0 : d.Tutar);
    }

   public double SatisTutar(string stok_kod, bool bayat, bool masa, bool hesap)
   {
     GHKTezgahSatisData d = Data(stok_kod, bayat, masa, hesap);
     return (d == null ? 0 : d.Tutar);
   }

    /// <summary>
    /// Adds to the entry for this stock and source, creating it on first use. Negative amounts from
    /// returns lower the totals.
    /// </summary>
    public void Satilmis(StokKarti stok, string kaynak, double miktar, double tutar)
    {
      GHKTezgahSatisData d = Data(stok.StokKod, kaynak);
      if (d == null)
      {
        d = new GHKTezgahSatisData(stok, kaynak);
        m_lstData.Add(d);
      }

      d.Miktar += miktar;
      d.Tutar += tutar;
    }

    /// <summary>
    /// Prices the day's counter sales (RaporHavuzTezgahSatis) of the counter (of every counter when
    /// the depot has no code) at the counter's prices, each by its source; a return is taken off.
    /// Sales of a stock the list lacks are left out.
    /// </summary>
    public void Hesapla(SqlConnection scn, DateTime tarih, StokKartiList stoklar)
    {
      // Clearing first lets Hesapla run again without adding to earlier totals. Rows come in
      // HavuzID, KalemNo order, and a return row with Miktar1 3 is passed on as -3.
      Temizle();
      DataTable dt = VTS.Tablo(scn, "SELECT StokKod, Kaynak, Iade, Miktar1 FROM RaporHavuzTezgahSatis WHERE Tarih >= @p0 AND Tarih < @p1 AND (DepoKod = @p2 OR @p2 = '') ORDER BY HavuzID, KalemNo",
        tarih.Date, tarih.Date.AddDays(1), m_objTezgahDepo.DepoKodu);
      foreach (DataRow dr in dt.Rows)
      {
        StokKarti stok = stoklar.Find(k => k.StokKod == Convert.ToString(dr["StokKod"]));
        if (stok != null)
          Hesaplanmis(stok, Convert.ToString(dr["Kaynak"]), tarih, Convert.ToBoolean(dr["Iade"]) ? -Convert.ToDouble(dr["Miktar1"]) : Convert.ToDouble(dr["Miktar1"]));
      }
    }

    /// <summary>
    /// Uses the price StokFiyatBul finds in the stock's price list for the date. With no price it
    /// throws, which stops Hesapla midway with the earlier rows already summed. Example: Fiyat1
    /// 12.5 and miktar -3 give a tutar of -37.5.
    /// </summary>
    public void Hesaplanmis(StokKarti stok, string kaynak, DateTime tarih, double miktar)
    {
      StokFiyat objFiyat = m_lstFiyat[stok].StokFiyatBul(tarih);
      if (objFiyat == null)
        throw new Exception(pumaSistem.App.objSis.TStokFiyat.Yok);

      double tutar = objFiyat.Fiyat1 * miktar;
      Satilmis(stok, kaynak, miktar, tutar);
    }
  }
}
