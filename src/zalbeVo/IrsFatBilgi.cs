/*
 * Stores the carrier and reference data of a waybill or invoice as AppPref records under "refirs"
 * keys, keyed by a document id, and reads the carrier back. ReferansIrsaliyeKayit writes the
 * reference boxes, GTIP, the NoNo limits and the six carrier fields. It relinks reference
 * documents through FnReferansIrsaliye.ReferansUpdate. ReferansIrsaliye returns a document's
 * single linked reference. Tasiyici builds a carrier from the vehicle and account cards of an id,
 * lets the fields stored per document replace them, and exposes the result as the driver and
 * vehicle lists of the e-document model.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using pumaSistem;
using pumaSistem.App;
using pumaCari;
using pumaArac;

namespace zalbeVo
{
  public class IrsFatBilgi
  {
    /// <summary>
    /// The value written as the first element of each AppPref record: the carrier kinds 110 to 130
    /// for carrier fields, RefSiparis for the reference boxes and RefIrsaliye for GTIP and the NoNo
    /// values.
    /// </summary>
    public enum Tip
    {
      TasiyiciArac  = 110,
      TasiyiciSahis = 120,
      TasiyiciFirma = 130,

      RefSiparis    = 210,
      RefIrsaliye   = 220
    }

    /// <summary>
    /// Joined to a string, these give their names, not their numbers: "refirs_Tasiyici" +
    /// TasiyiciSaha.TCKN is "refirs_TasiyiciTCKN". ReferansIrsaliyeKayit writes that key and the
    /// Tasiyici constructor reads it.
    /// </summary>
    public enum TasiyiciSaha
    {
      Plaka   = 0,
      TCKN    = 110,
      Isim    = 120,
      Soyad   = 130,
      VKN     = 210,
      Unvan   = 220
    }

    public class Tasiyici
    {
      /// <summary>
      /// For an id of 0 or above, the switch sets exactly one flag. Stored fields then recompute
      /// all three, so any combination can result, including none.
      /// </summary>
      readonly bool   m_blnArac;
      readonly bool   m_blnSahis;
      readonly bool   m_blnFirma;

      readonly string m_strPlaka;
      readonly string m_strTCKN;
      readonly string m_strIsim;
      readonly string m_strSoyad;
      readonly string m_strVKN;
      readonly string m_strUnvan;

      /// <summary>
      /// NesneTip is the kind text stored under "refirs" for the id. NesneID is the id the cards
      /// were loaded with, and it stays 0 in the negative-id branch.
      /// </summary>
      readonly string m_strNesneTip;
      readonly long   m_lngNesneID;

      public bool Arac
      {
        get { return this.m_blnArac; }
      }

      public bool Sahis
      {
        get { return this.m_blnSahis; }
      }

      public bool Firma
      {
        get { return this.m_blnFirma; }
      }

      public string Plaka
      {
        get { return this.m_strPlaka; }
      }

      public string TCKN
      {
        get { return this.m_strTCKN; }
      }

      public string Isim
      {
        get { return this.m_strIsim; }
      }

      public string Soyad
      {
        get { return this.m_strSoyad; }
      }

      public string VKN
      {
        get { return this.m_strVKN; }
      }

      public string Unvan
      {
        get { return this.m_strUnvan; }
      }

      public string NesneTip
      {
        get { return this.m_strNesneTip; }
      }

      /// <summary>
      /// As the e-waybill writes the carrier: by road (TAD) with the vehicle's plate when it is a
      /// vehicle, the person as its driver; the shipment address is not kept (empty).
      /// </summary>
      public EDevletSabit.TasimaTipi TasimaTipi
      {
        get { return m_blnArac ? EDevletSabit.TasimaTipi.TAD : EDevletSabit.TasimaTipi.Yok; }
      }

      /// <summary>
      /// Gives one vehicle entry when Arac is set, sending a null plate as "". Otherwise the list
      /// is empty. A new list is built on every read.
      /// </summary>
      public System.Collections.Generic.List<dormeRia.EntegreModel.AracBilgisi> AracBilgileri
      {
        get
        {
          System.Collections.Generic.List<dormeRia.EntegreModel.AracBilgisi> l = new System.Collections.Generic.List<dormeRia.EntegreModel.AracBilgisi>();
          if (m_blnArac) l.Add(new dormeRia.EntegreModel.AracBilgisi { AracPlakasi = m_strPlaka ?? "" });
          return l;
        }
      }

      /// <summary>
      /// Gives one driver built from TCKN, Isim and Soyad, with null sent as "", when Sahis is set.
      /// A company carrier adds no driver.
      /// </summary>
      public System.Collections.Generic.List<dormeRia.EntegreModel.SurucuBilgisi> SurucuBilgileri
      {
        get
        {
          System.Collections.Generic.List<dormeRia.EntegreModel.SurucuBilgisi> l = new System.Collections.Generic.List<dormeRia.EntegreModel.SurucuBilgisi>();
          if (m_blnSahis) l.Add(new dormeRia.EntegreModel.SurucuBilgisi { TCNo = m_strTCKN ?? "", Ad = m_strIsim ?? "", SoyAdi = m_strSoyad ?? "" });
          return l;
        }
      }

      public string SevkAdresi
      {
        get { return string.Empty; }
      }

      public long NesneID
      {
        get { return this.m_lngNesneID; }
      }

      /// <summary>
      /// Reads the carrier in three layers, each overriding the one before: the kind stored under
      /// "refirs", then the vehicle and account cards loaded with the same id, then the fields
      /// ReferansIrsaliyeKayit stored for that id.
      /// </summary>
      public Tasiyici(SqlConnection scn, SqlTransaction trn, long id)
      {
        AracKarti objArac = new AracKarti();
        CariKart objCari = new CariKart();

        // A negative id writes blank name, surname and title records under "refirs" and returns
        // with every flag false. Kontrol then returns true and both detail lists are empty. Plaka,
        // TCKN, VKN and NesneTip stay null.
        if (id < 0)
        {
          object[] recs;

          m_blnArac = false;
          m_blnSahis = false;
          m_blnFirma = false;

          m_strIsim = string.Empty;
          m_strSoyad = string.Empty;
          m_strUnvan = string.Empty;

          recs = new object[]
          {
            Tip.TasiyiciSahis,
            TasiyiciSaha.Isim,
            string.Empty,
            string.Empty
          };

          objSis.AppPref.Set(trn, "refirs", id, recs);

          recs = new object[]
          {
            Tip.TasiyiciSahis,
            TasiyiciSaha.Soyad,
            string.Empty,
            string.Empty
          };

          objSis.AppPref.Set(trn, "refirs", id, recs);

          recs = new object[]
          {
            Tip.TasiyiciFirma,
            TasiyiciSaha.Unvan,
            string.Empty,
            string.Empty
          };

          objSis.AppPref.Set(trn, "refirs", id, recs);

          return;
        }

        objArac.Load(scn, m_lngNesneID = id, scn.GetTable("PLK_TSSB_ID"));
        objCari.Load(scn, m_lngNesneID = id, scn.GetTable("GCK_CAR_ID"));

        // The stored kind is matched as text. Only "TasiyiciSahis" and "TasiyiciFirma" select a
        // person or a company; any other text, "TasiyiciArac" included, makes a vehicle.
        switch (m_strNesneTip = objSis.AppPref.Get(scn, "refirs", m_lngNesneID, new object[] { Tip.TasiyiciSahis, Tip.TasiyiciFirma, Tip.TasiyiciArac }).Value.ToString())
        {
          case "TasiyiciSahis":
            m_blnSahis = true;
            break;

          case "TasiyiciFirma":
            m_blnFirma = true;
            break;

          default:
            m_blnArac = true;
            break;
        }

        m_strPlaka = objArac.Plaka;
        m_strIsim = objCari.Isim;
        m_strSoyad = objCari.Soyisim;
        m_strUnvan = objCari.CariResmiUnvan;

        m_strTCKN = objCari.CariOzelKod6;
        m_strVKN = objCari.CariVergiNo;

        // The carrier Toplu İrsaliye / Fatura Bilgi keeps for the document of the id
        // (ReferansIrsaliyeKayit: "refirs_Tasiyici" + the field) is the one given, its kinds those
        // with a value: a vehicle with its plate, a person as its driver, a company.
        string plaka = objSis.AppPref.Deger(scn, "refirs_Tasiyici" + TasiyiciSaha.Plaka, id);
        // A stored plate, even an empty one, makes all six fields come from the stored records. A
        // missing record reads as empty rather than falling back to the card value. NesneTip keeps
        // the stored kind even then.
        if (plaka != null)
        {
          m_strPlaka = plaka;
          m_strTCKN = objSis.AppPref.Deger(scn, "refirs_Tasiyici" + TasiyiciSaha.TCKN, id) ?? string.Empty;
          m_strIsim = objSis.AppPref.Deger(scn, "refirs_Tasiyici" + TasiyiciSaha.Isim, id) ?? string.Empty;
          m_strSoyad = objSis.AppPref.Deger(scn, "refirs_Tasiyici" + TasiyiciSaha.Soyad, id) ?? string.Empty;
          m_strVKN = objSis.AppPref.Deger(scn, "refirs_Tasiyici" + TasiyiciSaha.VKN, id) ?? string.Empty;
          m_strUnvan = objSis.AppPref.Deger(scn, "refirs_Tasiyici" + TasiyiciSaha.Unvan, id) ?? string.Empty;
          // Example: an empty plate with Isim and VKN filled gives Arac false, Sahis true and
          // Firma true.
          m_blnArac = m_strPlaka != string.Empty;
          m_blnSahis = m_strTCKN + m_strIsim + m_strSoyad != string.Empty;
          m_blnFirma = m_strVKN + m_strUnvan != string.Empty;
        }
      }

      /// <summary>
      /// Returns false when a person carrier lacks TCKN, Isim or Soyad, or a company carrier lacks
      /// VKN or Unvan. It also returns false for either kind while NesneID is not above 0. A
      /// vehicle-only carrier, or one with no kind, passes, and the plate is never checked.
      /// </summary>
      public bool Kontrol()
      {
        if (m_blnSahis)
        {
          if (m_lngNesneID > 0)
          {
            if (m_strTCKN == string.Empty || m_strIsim == string.Empty || m_strSoyad == string.Empty)
              return false;
          }
          else
            return false;
        }

        if (m_blnFirma)
        {
          if (m_lngNesneID > 0)
          {
            if (m_strVKN == string.Empty || m_strUnvan == string.Empty)
              return false;
          }
          else
            return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Returns a list holding the document's ReferansIrsaliye only when that object exists and the
    /// FAS_REF_ID read from the document's SQL table is above 0. Otherwise the list is empty.
    /// </summary>
    public static IrsaliyeFaturaList ReferansIrsaliye(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsaliye)
    {
      IrsaliyeFaturaList objResult = new IrsaliyeFaturaList();
      IrsaliyeFatura objRefIrs = irsaliye.ReferansIrsaliye;
      object objRefIDs = 0;

      objRefIDs = irsaliye.SQLTable(scn).Value<long>("FAS_REF_ID");

      if (objRefIrs != null && objRefIDs != null && (long)objRefIDs > 0)
        objResult.Add(objRefIrs);

      return objResult;
    }

    /// <summary>
    /// With a null list, this only relinks the document's current reference. With a list, it stores
    /// both reference boxes per FaturaAuto row, stores or relinks the matching reference entry, and
    /// then drops entries whose FAS_ID no longer matches their FisSeri. Either way the GTIP, NoNo
    /// and carrier records follow under FisID. The single return is a success; failures surface
    /// only as exceptions.
    /// </summary>
    public static ResultInfo ReferansIrsaliyeKayit(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsaliye, IrsaliyeFaturaList irsaliyeler)
    {
      object[] recs;

      long xid;
      long cid;

      string pre1 = "refirs_";
      string pre2 = string.Empty;
      string value;
      double dblVal;

      DataRow dr;

      if (irsaliyeler == null)
      {
        if (irsaliye.ReferansIrsaliye != null)
          FnReferansIrsaliye.ReferansUpdate(scn, trn, irsaliye.ReferansIrsaliye, irsaliye);
      }
      else
      {
        // xid and cid both hold the row's FAS_REF_ID. The box records are keyed by it and the list
        // is filtered on it.
        foreach (DataRow dr1 in irsaliye._FaturaAuto.MysqlBindTableEnumerate)
        {
          xid = dr1.Value<long>(FaturaAuto.C_FAS_REF_ID);
          cid = dr1.Value<long>(FaturaAuto.C_FAS_REF_ID);

          value = dr1.Value<string>(FaturaAuto.C_ReferansKutu1);
          pre2 = pre1 + "Kutu1";
          recs = new object[]
          {
            IrsFatBilgi.Tip.RefSiparis.ToString(),
            value
          };

          objSis.AppPref.Set(trn, pre2, cid, recs);
          // The filter is used only for the count. The steps below work on irsaliyeler[0], the
          // list's first entry.
          irsaliyeler.DefaultView.RowFilter = string.Format("{0} = {1}", IrsaliyeFatura.C_FAS_REF_ID, xid);
          if (irsaliyeler.DefaultView.Count > 0)
          {
            // When FisSeri already equals the Kutu1 text, the link is only refreshed. Otherwise
            // FisSeri takes that text and the entry is stored.
            if (irsaliyeler[0].FisSeri == value)
            {
              FnReferansIrsaliye.ReferansUpdate(scn, trn, irsaliyeler[0], null);
            }
            else
            {
              // A reference not stored yet is inserted; dr is then its new row.
              dr = irsaliyeler[0].MysqlBindTable;
              // An entry with a bound row is unlinked first. Its FAS_REF_ID is cleared to 0, and
              // it is updated with the new FisSeri.
              if (dr != null)
              {
                FnReferansIrsaliye.ReferansUpdate(scn, trn, null, irsaliyeler[0]);

                dr.SetField(IrsaliyeFatura.C_FAS_REF_ID, 0);

                irsaliyeler[0].FisSeri = value;
                irsaliyeler[0].MysqlBindRow = dr;
                irsaliyeler[0].MysqlUpdateConn(scn, trn);
              }
              else
              {
                irsaliyeler[0].FisSeri = value;
                irsaliyeler[0].MysqlInsertConn(scn, trn);
                dr = irsaliyeler[0].MysqlBindTable;
              }

              // The stored entry is linked again. Its FAS_REF_ID, read back from its SQL table,
              // goes into dr, which is then bound to the document and saved.
              FnReferansIrsaliye.ReferansUpdate(scn, trn, irsaliyeler[0], null);
              dr.SetField(IrsaliyeFatura.C_FAS_REF_ID, irsaliyeler[0].SQLTable(scn).Value<long>(IrsaliyeFatura.C_FAS_REF_ID));
              irsaliye.MysqlBindRow = dr;
              irsaliye.MysqlUpdateConn(scn, trn);
            }
          }

          // Kutu2 is only recorded; unlike Kutu1 it drives no document update.
          value = dr1.Value<string>(FaturaAuto.C_ReferansKutu2);
          pre2 = pre1 + "Kutu2";
          recs = new object[]
          {
            IrsFatBilgi.Tip.RefSiparis.ToString(),
            value
          };

          objSis.AppPref.Set(trn, pre2, cid, recs);
        }

        // Walking backwards keeps RemoveAt from shifting entries not yet visited. An entry stays
        // only while its FAS_ID as text equals FisSeri. For example, FAS_ID 57 with FisSeri "57"
        // stays, but with "A-57" it is unlinked and removed.
        for (int i = irsaliyeler.Count - 1; i >= 0; i--)
        {
          if (irsaliyeler[i].SQLTable(scn).Value<long>(IrsaliyeFatura.C_FAS_ID).ToString() != irsaliyeler[i].FisSeri)
          {
            FnReferansIrsaliye.ReferansUpdate(scn, trn, null, irsaliyeler[i]);
            irsaliyeler.RemoveAt(i);
          }
        }
      }

      // These records are written on both paths, keyed by FisID with kind RefIrsaliye. The two
      // NoNo values go in as doubles, not text.
      value = irsaliye._FaturaAuto.FaturaGTIP;
      pre2 = pre1 + "GTIP";
      recs = new object[]
      {
        IrsFatBilgi.Tip.RefIrsaliye.ToString(),
        value
      };

      objSis.AppPref.Set(trn, pre2, irsaliye.FisID, recs);

      dblVal = irsaliye._FaturaAuto.NoNoMinF;
      pre2 = pre1 + "NoNoMinF";
      recs = new object[]
      {
        IrsFatBilgi.Tip.RefIrsaliye.ToString(),
        dblVal
      };

      objSis.AppPref.Set(trn, pre2, irsaliye.FisID, recs);

      dblVal = irsaliye._FaturaAuto.NoNoMaxF;
      pre2 = pre1 + "NoNoMaxF";
      recs = new object[]
      {
        IrsFatBilgi.Tip.RefIrsaliye.ToString(),
        dblVal
      };

      objSis.AppPref.Set(trn, pre2, irsaliye.FisID, recs);

      // These are the keys the Tasiyici constructor reads. A Tasiyici built with this document's
      // FisID sees them, and the plate record makes them override the card values there.
      pre1 = "refirs_Tasiyici";

      recs = new object[]
      {
        IrsFatBilgi.Tip.TasiyiciArac.ToString(),
        irsaliye._FaturaAuto.TasiyiciPlaka
      };

      objSis.AppPref.Set(trn, pre1 + TasiyiciSaha.Plaka, irsaliye.FisID, recs);

      recs = new object[]
      {
        IrsFatBilgi.Tip.TasiyiciSahis.ToString(),
        irsaliye._FaturaAuto.TasiyiciTC
      };

      objSis.AppPref.Set(trn, pre1 + TasiyiciSaha.TCKN, irsaliye.FisID, recs);


      recs = new object[]
      {
        IrsFatBilgi.Tip.TasiyiciSahis.ToString(),
        irsaliye._FaturaAuto.TasiyiciIsim
      };

      objSis.AppPref.Set(trn, pre1 + TasiyiciSaha.Isim, irsaliye.FisID, recs);



      recs = new object[]
      {
        IrsFatBilgi.Tip.TasiyiciSahis.ToString(),
        irsaliye._FaturaAuto.TasiyiciSoyad
      };

      objSis.AppPref.Set(trn, pre1 + TasiyiciSaha.Soyad, irsaliye.FisID, recs);


      recs = new object[]
      {
        IrsFatBilgi.Tip.TasiyiciFirma.ToString(),
        irsaliye._FaturaAuto.TasiyiciVKN
      };

      objSis.AppPref.Set(trn, pre1 + TasiyiciSaha.VKN, irsaliye.FisID, recs);


      recs = new object[]
      {
        IrsFatBilgi.Tip.TasiyiciFirma.ToString(),
        irsaliye._FaturaAuto.TasiyiciUnvan
      };

      objSis.AppPref.Set(trn, pre1 + TasiyiciSaha.Unvan, irsaliye.FisID, recs);


      return new ResultInfo(true);
    }
  }
}
