using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using pumaSistem;

namespace pumaCari
{
    /// <summary>The operation of a waybill or invoice (IrsaliyeFatura.Tip); 11 and above are invoices.</summary>
    public enum IrsaliyeTip { SatisIrsaliye = 1, AlisIrsaliye = 2, SatisEIrsaliye = 3, SatisFatura = 11, AlisFatura = 12 }

    /// <summary>
    /// A waybill or invoice (table IrsaliyeFatura, keyed FAS_ID): its operation, serial, account, depot,
    /// day and shipment, the design it prints with and the details (references, carrier) it carries.
    /// </summary>
    public class IrsaliyeFatura
    {
        public const string C_FAS_ID = "FAS_ID";
        public const string C_FAS_REF_ID = "FAS_REF_ID";

        const string Sahalar = "Tip, FisSeri, KarsiSeriNo, FaturaSeriNo, CariID, DepoID, Tarih, SevkNo, SevkSaat, Aciklama, Dizayn, TevkifatKod";

        DataRow m_drKayit;

        public long FisID;
        public IrsaliyeTip Tip = IrsaliyeTip.SatisIrsaliye;
        public string FisSeri = string.Empty;
        public string KarsiSeriNo = string.Empty;
        public string FaturaSeriNo = string.Empty;
        public long CariID;
        public long DepoID;
        public DateTime Tarih = Sistem.Tarih;
        public int SevkNo;
        public DateTime? SevkSaat;
        public string Aciklama = string.Empty;
        /// <summary>The design (EvrakDizayn.Isim) it prints with; empty for the first of its document type.</summary>
        public string Dizayn = string.Empty;
        public string TevkifatKod = string.Empty;

        /// <summary>The printed document type: 22 for an e-waybill, 2 for the others.</summary>
        public int EvrakTip
        {
            get { return Tip == IrsaliyeTip.SatisEIrsaliye ? 22 : 2; }
        }

        public bool Fatura
        {
            get { return Tip >= IrsaliyeTip.SatisFatura; }
        }

        /// <summary>A receipt or a return: none of the operations is one.</summary>
        public bool Fis
        {
            get { return false; }
        }

        public bool Iade
        {
            get { return false; }
        }

        /// <summary>When the document was recorded: its shipment time, else its day.</summary>
        public DateTime KayitTarihi
        {
            get { return SevkSaat ?? Tarih; }
        }

        /// <summary>The stored row last read or written; null for a document not stored.</summary>
        public DataRow MysqlBindTable
        {
            get { return m_drKayit; }
        }

        /// <summary>The row whose reference (FAS_REF_ID) MysqlUpdateConn writes.</summary>
        public DataRow MysqlBindRow
        {
            set { m_drKayit = value; }
        }

        /// <summary>The document it refers to (FAS_REF_ID), or null.</summary>
        public IrsaliyeFatura ReferansIrsaliye
        {
            get
            {
                long id = m_drKayit.Value<long>(C_FAS_REF_ID);
                IrsaliyeFatura referans = new IrsaliyeFatura();
                return id > 0 && referans.Oku(VTS.Baglanti(Tanimlar.Mekan), "FAS_ID = @p0", id) ? referans : null;
            }
        }

        /// <summary>Its details as stored: the reference boxes, GTIP, limits and the carrier.</summary>
        public FaturaAuto _FaturaAuto
        {
            get { return new FaturaAuto(m_drKayit); }
        }

        /// <summary>Reads the document of the operation with the serial; false (the fields unchanged) when there is none.</summary>
        public bool ReadTip(IrsaliyeTip tip, string serino)
        {
            return Oku(VTS.Baglanti(Tanimlar.Mekan), "Tip = @p0 AND FisSeri = @p1", (int)tip, serino);
        }

        bool Oku(SqlConnection scn, string kosul, params object[] degerler)
        {
            DataTable dt = VTS.Tablo(scn, "SELECT * FROM IrsaliyeFatura WHERE " + kosul, degerler);
            if (dt.Rows.Count == 0) return false;
            Doldur(dt.Rows[0]);
            return true;
        }

        internal void Doldur(DataRow satir)
        {
            m_drKayit = satir;
            FisID = satir.Value<long>(C_FAS_ID);
            Tip = (IrsaliyeTip)satir.Value<int>("Tip");
            FisSeri = satir.Value<string>("FisSeri");
            KarsiSeriNo = satir.Value<string>("KarsiSeriNo");
            FaturaSeriNo = satir.Value<string>("FaturaSeriNo");
            CariID = satir.Value<long>("CariID");
            DepoID = satir.Value<long>("DepoID");
            Tarih = satir.Value<DateTime>("Tarih");
            SevkNo = satir.Value<int>("SevkNo");
            SevkSaat = satir["SevkSaat"] == DBNull.Value ? (DateTime?)null : satir.Value<DateTime>("SevkSaat");
            Aciklama = satir.Value<string>("Aciklama");
            Dizayn = satir.Value<string>("Dizayn");
            TevkifatKod = satir.Value<string>("TevkifatKod");
        }

        /// <summary>The stored row, read on a connection of its own (scn may be in the middle of a transaction).</summary>
        public DataRow SQLTable(SqlConnection scn)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(scn.Database), "SELECT * FROM IrsaliyeFatura WHERE FAS_ID = @p0", FisID);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>Writes the serial and the bound row's reference over the stored document.</summary>
        public void MysqlUpdateConn(SqlConnection scn, SqlTransaction trn)
        {
            VTS.Calistir(trn, "UPDATE IrsaliyeFatura SET FisSeri = @p0, FAS_REF_ID = @p1 WHERE FAS_ID = @p2", FisSeri, m_drKayit.Value<long>(C_FAS_REF_ID), FisID);
        }

        /// <summary>Stores the document as a new one (it takes its FAS_ID and its row).</summary>
        public void MysqlInsertConn(SqlConnection scn, SqlTransaction trn)
        {
            FisID = Convert.ToInt64(VTS.Tablo(trn, "INSERT INTO IrsaliyeFatura (" + Sahalar + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11); SELECT SCOPE_IDENTITY()", Degerler()).Rows[0][0]);
            m_drKayit = VTS.Tablo(trn, "SELECT * FROM IrsaliyeFatura WHERE FAS_ID = @p0", FisID).Rows[0];
        }

        object[] Degerler(params object[] ek)
        {
            List<object> degerler = new List<object> { (int)Tip, FisSeri, KarsiSeriNo, FaturaSeriNo, CariID, DepoID, Tarih, SevkNo, SevkSaat, Aciklama, Dizayn, TevkifatKod };
            degerler.AddRange(ek);
            return degerler.ToArray();
        }

        /// <summary>Stores the document (a new one, or over its stored self) with the lines, on one transaction.</summary>
        public void Kaydet(EvrakKalemList kalemler)
        {
            Islem(trn => Kaydet(trn, kalemler));
        }

        /// <summary>The same on the caller's transaction.</summary>
        public void Kaydet(SqlTransaction trn, EvrakKalemList kalemler)
        {
            if (FisID == 0)
                MysqlInsertConn(trn.Connection, trn);
            else
                VTS.Calistir(trn, "UPDATE IrsaliyeFatura SET Tip = @p0, FisSeri = @p1, KarsiSeriNo = @p2, FaturaSeriNo = @p3, CariID = @p4, DepoID = @p5, Tarih = @p6, SevkNo = @p7, SevkSaat = @p8, " +
                    "Aciklama = @p9, Dizayn = @p10, TevkifatKod = @p11 WHERE FAS_ID = @p12", Degerler(FisID));
            VTS.Calistir(trn, "DELETE FROM EvrakKalem WHERE EvrakID = @p0", FisID);
            foreach (EvrakKalem kalem in kalemler)
                VTS.Calistir(trn, "INSERT INTO EvrakKalem (EvrakID, StokKod, Aciklama, Miktar1, Birim1, Miktar2, Birim2, Fiyat, Tutar, Gurup, SeriNo) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                    FisID, kalem.StokKod, kalem.Aciklama, kalem.Miktar1, kalem.Birim1, kalem.Miktar2, kalem.Birim2, kalem.Fiyat, kalem.Tutar, kalem.Gurup, kalem.SeriNo);
        }

        /// <summary>Deletes the document with its lines and notes.</summary>
        public void Sil()
        {
            Islem(Sil);
            FisID = 0;
            m_drKayit = null;
        }

        /// <summary>Deletes the document with its lines and notes in the caller's transaction.</summary>
        public void Sil(SqlTransaction trn)
        {
            VTS.Calistir(trn, "DELETE FROM EvrakKalem WHERE EvrakID = @p0", FisID);
            VTS.Calistir(trn, "DELETE FROM EvrakNot WHERE EvrakID = @p0", FisID);
            VTS.Calistir(trn, "DELETE FROM IrsaliyeFatura WHERE FAS_ID = @p0", FisID);
        }

        static void Islem(Action<SqlTransaction> is_)
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                is_(trn);
                trn.Commit();
            }
        }

        /// <summary>
        /// Prints the stored document through its design (the first design of its document type when
        /// none is set; an e-waybill's of sub-type 1) on the printer the page setup gives: the fields
        /// of IRSALIYE (its row), CARI and DEPO, and one item row a line (stock code, name with
        /// quantity and price, amount).
        /// </summary>
        public void Yazdir()
        {
            pumaYazdir.SayfaAyar ayar = new pumaYazdir.SayfaAyar(true);
            if (FisID == 0 || ayar.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            pumaYazdir.Dizayn dizayn = new pumaYazdir.Dizayn(pumaYazdir.EvrakTip.Yok);
            pumaYazdir.Cikti cikti;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                DataTable dizaynlar = VTS.Tablo(scn, "SELECT Isim FROM EvrakDizayn WHERE EvrakTip = @p0 AND (EvrakTip <> 22 OR EvrakAlt = 1) ORDER BY ID", EvrakTip);
                dizayn.Yukle(scn, null, Dizayn.Length > 0 || dizaynlar.Rows.Count == 0 ? Dizayn : dizaynlar.Rows[0]["Isim"].ToString());
                dizayn.LogoYenile(scn, null);
                pumaYazdir.SahaTaslak taslak = new pumaYazdir.SahaTaslak(dizayn);
                taslak.KolonSet("KOLON_1", "Stok Kodu", 110, pumaYazdir.HizaYatay.Sol, pumaYazdir.HizaDikey.Ust);
                taslak.KolonSet("KOLON_2", "Açıklama", 330, pumaYazdir.HizaYatay.Sol, pumaYazdir.HizaDikey.Ust);
                taslak.KolonSet("KOLON_3", "Tutar", 90, pumaYazdir.HizaYatay.Sag, pumaYazdir.HizaDikey.Ust);
                cikti = new pumaYazdir.Cikti(dizayn, taslak);
                cikti.NesneEkle("IRSALIYE", 0, m_drKayit);
                foreach (DataRow satir in VTS.Tablo(scn, "SELECT * FROM CariKart WHERE CariID = @p0", CariID).Rows) cikti.NesneEkle("CARI", 0, satir);
                foreach (DataRow satir in VTS.Tablo(scn, "SELECT * FROM StokDepo WHERE DepoID = @p0", DepoID).Rows) cikti.NesneEkle("DEPO", 0, satir);
            }
            EvrakKalemList kalemler = new EvrakKalemList(FisID);
            for (int i = 0; i < kalemler.Count; i++)
            {
                EvrakKalem kalem = kalemler[i];
                cikti.NesneEkle("CARI_HAREKET.KALEM", i, new pumaYazdir.CariHareketKalem(i, 1, kalem.StokKod, 0m, 0m, "", 0, 1));
                cikti.NesneEkle("CARI_HAREKET.KALEM", i, new pumaYazdir.CariHareketKalem(i, 2, kalem.Aciklama + "  " + kalem.Miktar1.ToString("N2") + " " + kalem.Birim1 + " x " + kalem.Fiyat.ToString("N2"), 0m, 0m, "", 0, 1));
                cikti.NesneEkle("CARI_HAREKET.KALEM", i, new pumaYazdir.CariHareketKalem(i, 0, "", Convert.ToDecimal(kalem.Tutar), 0m, "", 0, 1));
            }
            // One page of item rows after another.
            int baslangic = 0;
            System.Drawing.Printing.PrintDocument pdoc = new System.Drawing.Printing.PrintDocument();
            pdoc.OriginAtMargins = true;
            pdoc.PrintPage += (s, e) =>
            {
                cikti.Yaz(e.Graphics, baslangic);
                baslangic += Math.Max(1, dizayn.KalemSatirSayi);
                e.HasMorePages = baslangic < cikti.ToplamKalemSayi();
            };
            cikti.SayfaAyar(pdoc);
            ayar.Uygula(pdoc);
            pdoc.Print();
        }
    }

    /// <summary>A list of waybills/invoices; DefaultView shows their ids and references (FAS_ID, FAS_REF_ID) for filtering.</summary>
    public class IrsaliyeFaturaList : List<IrsaliyeFatura>
    {
        readonly DataView m_dvGorunum = new DataView(new DataTable());

        public DataView DefaultView
        {
            get
            {
                DataTable dt = m_dvGorunum.Table;
                if (dt.Columns.Count == 0)
                {
                    dt.Columns.Add(IrsaliyeFatura.C_FAS_ID, typeof(long));
                    dt.Columns.Add(IrsaliyeFatura.C_FAS_REF_ID, typeof(long));
                }
                dt.Rows.Clear();
                foreach (IrsaliyeFatura belge in this)
                    dt.Rows.Add(belge.FisID, belge.MysqlBindTable.Value<long>(IrsaliyeFatura.C_FAS_REF_ID));
                return m_dvGorunum;
            }
        }

        /// <summary>The invoices (fatura) or waybills of the days from ilk to son, by day and serial.</summary>
        public static IrsaliyeFaturaList Listele(DateTime ilk, DateTime son, bool fatura)
        {
            IrsaliyeFaturaList liste = new IrsaliyeFaturaList();
            foreach (DataRow satir in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM IrsaliyeFatura WHERE Tarih >= @p0 AND Tarih < @p1 AND Tip " + (fatura ? ">=" : "<") + " 11 ORDER BY Tarih, FisSeri",
                ilk.Date, son.Date.AddDays(1)).Rows)
            {
                IrsaliyeFatura belge = new IrsaliyeFatura();
                belge.Doldur(satir);
                liste.Add(belge);
            }
            return liste;
        }
    }

    /// <summary>The details of a document as stored: reference boxes, GTIP, limits and the carrier.</summary>
    public class FaturaAuto
    {
        public const string C_FAS_REF_ID = IrsaliyeFatura.C_FAS_REF_ID;
        public const string C_ReferansKutu1 = "ReferansKutu1";
        public const string C_ReferansKutu2 = "ReferansKutu2";

        readonly DataRow m_drKayit;

        public FaturaAuto(DataRow kayit)
        {
            m_drKayit = kayit;
        }

        /// <summary>The document's stored row (none for a document not stored).</summary>
        public IEnumerable<DataRow> MysqlBindTableEnumerate
        {
            get { return m_drKayit == null ? new DataRow[0] : new[] { m_drKayit }; }
        }

        public string FaturaGTIP { get { return m_drKayit.Value<string>("FaturaGTIP"); } }
        public double NoNoMinF { get { return m_drKayit.Value<double>("NoNoMinF"); } }
        public double NoNoMaxF { get { return m_drKayit.Value<double>("NoNoMaxF"); } }
        public string TasiyiciPlaka { get { return m_drKayit.Value<string>("TasiyiciPlaka"); } }
        public string TasiyiciTC { get { return m_drKayit.Value<string>("TasiyiciTC"); } }
        public string TasiyiciIsim { get { return m_drKayit.Value<string>("TasiyiciIsim"); } }
        public string TasiyiciSoyad { get { return m_drKayit.Value<string>("TasiyiciSoyad"); } }
        public string TasiyiciVKN { get { return m_drKayit.Value<string>("TasiyiciVKN"); } }
        public string TasiyiciUnvan { get { return m_drKayit.Value<string>("TasiyiciUnvan"); } }
    }

    /// <summary>The links between documents and the documents they refer to.</summary>
    public static class FnReferansIrsaliye
    {
        /// <summary>Points the document at the reference (its FAS_REF_ID, 0 for none); without a document nothing changes.</summary>
        public static void ReferansUpdate(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura referans, IrsaliyeFatura irsaliye)
        {
            if (irsaliye == null) return;
            VTS.Calistir(trn, "UPDATE IrsaliyeFatura SET FAS_REF_ID = @p0 WHERE FAS_ID = @p1", referans == null ? 0 : referans.FisID, irsaliye.FisID);
        }
    }

    /// <summary>A line of a document (table EvrakKalem).</summary>
    public class EvrakKalem
    {
        public long Recid { get; set; }
        public long EvrakID { get; set; }
        public string StokKod { get; set; } = string.Empty;
        public string Aciklama { get; set; } = string.Empty;
        public double Miktar1 { get; set; }
        public string Birim1 { get; set; } = string.Empty;
        public double Miktar2 { get; set; }
        public string Birim2 { get; set; } = string.Empty;
        public double Fiyat { get; set; }
        public double Tutar { get; set; }
        public string Gurup { get; set; } = string.Empty;
        public string SeriNo { get; set; } = string.Empty;
    }

    public class EvrakKalemList : List<EvrakKalem>
    {
        /// <summary>The lines' total amount.</summary>
        public double Toplam
        {
            get { return this.Sum(k => k.Tutar); }
        }

        public EvrakKalemList()
        {
        }

        /// <summary>The lines of the document, in the order they were written.</summary>
        public EvrakKalemList(long evrakID) : this(VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM EvrakKalem WHERE EvrakID = @p0 ORDER BY Recid", evrakID))
        {
        }

        /// <summary>The lines of a table with the line columns (deleted rows and rows without a stock left out).</summary>
        public EvrakKalemList(DataTable tablo)
        {
            foreach (DataRow satir in tablo.Rows)
            {
                if (satir.RowState == DataRowState.Deleted || Convert.ToString(satir["StokKod"]).Length == 0) continue;
                EvrakKalem kalem = new EvrakKalem();
                foreach (PropertyInfo saha in typeof(EvrakKalem).GetProperties())
                    if (satir.Table.Columns.Contains(saha.Name) && satir[saha.Name] != DBNull.Value)
                        saha.SetValue(kalem, Convert.ChangeType(satir[saha.Name], saha.PropertyType));
                Add(kalem);
            }
        }
    }

    /// <summary>The print designs of the documents (table EvrakDizayn: Isim, EvrakTip, EvrakAlt), as a table.</summary>
    public class EvrakDizaynList
    {
        public DataTable Liste;

        public EvrakDizaynList()
        {
            Liste = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Isim, EvrakTip, EvrakAlt FROM EvrakDizayn ORDER BY ID");
        }
    }

    /// <summary>A withholding-tax code: the part withheld is Pay / Payda.</summary>
    public class Tevkifat
    {
        public string Kod { get; set; }
        public string Isim { get; set; }
        public int Pay { get; set; }
        public int Payda { get; set; }
        public string Aciklama { get; set; }
    }

    /// <summary>The withholding-tax codes (table Tevkifat), by code.</summary>
    public class TevkifatList : VTListe<Tevkifat>
    {
        public TevkifatList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
            Oku("SELECT * FROM Tevkifat ORDER BY Kod");
        }

        protected override Tevkifat Yeni(DataRow satir)
        {
            return new Tevkifat { Kod = satir.Value<string>("Kod"), Isim = satir.Value<string>("Isim"), Pay = satir.Value<int>("Pay"), Payda = satir.Value<int>("Payda"), Aciklama = satir.Value<string>("Aciklama") };
        }
    }
}
