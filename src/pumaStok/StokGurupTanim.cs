using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using pumaSistem;

namespace pumaStok
{
    /// <summary>
    /// A stock group (table STOKGURUP). SiraNo is its key, which the cards (StokKarti.StokGurup) and
    /// the recipes (RECETE.GRUP) hold; a top group has the type FormName.frmKDORGTIP and no master, a
    /// sub-group the type Dal of its group and its group's key as Master. No is its order number.
    /// </summary>
    public class StokGurupTanim
    {
        public long Id { get; set; }
        public string SiraNo { get; set; } = string.Empty;
        public string Kod { get; set; } = string.Empty;
        public string Isim { get; set; } = string.Empty;
        public string POSIsim { get; set; } = string.Empty;
        public string Tip { get; set; } = string.Empty;
        public string Master { get; set; } = string.Empty;
        public int No { get; set; }

        /// <summary>The type the group's sub-groups carry.</summary>
        public string Dal
        {
            get { return "DAL"; }
        }

        /// <summary>The codes of the group's cards, as a card list found them.</summary>
        public List<string> StokKodListe = new List<string>();

        /// <summary>The stock card side of the group, whose rights it shares.</summary>
        public StokKarti StokKarti { get; } = new StokKarti();

        public KartYetki Yetki_KartEkleSil
        {
            get { return StokKarti.Yetki_KartEkleSil; }
        }

        public StokGurupTanim()
        {
        }

        /// <summary>The group of the key, or the first one the SELECT gives; Id stays 0 when there is none.</summary>
        public StokGurupTanim(string anahtar)
        {
            DataTable dt = anahtar.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) ? Sorgu(anahtar) : Sorgu("SELECT * FROM STOKGURUP WHERE SIRANO = @p0", anahtar);
            if (dt.Rows.Count > 0) Oku(dt.Rows[0]);
        }

        static DataTable Sorgu(string sql, params object[] degerler)
        {
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), sql, degerler);
        }

        internal StokGurupTanim Oku(DataRow dr)
        {
            Id = Convert.ToInt64(dr["ID"]);
            SiraNo = dr["SIRANO"].ToString();
            Kod = dr["KOD"].ToString();
            Isim = dr["ISIM"].ToString();
            POSIsim = dr["POSISIM"].ToString();
            Tip = dr["TIP"].ToString();
            Master = dr["MASTER"].ToString();
            No = Convert.ToInt32(dr["NO"]);
            return this;
        }

        /// <summary>Gives the group the next free key (SiraNo) and returns it.</summary>
        public int SonKodNo()
        {
            int kod = Convert.ToInt32(Sorgu("SELECT ISNULL(MAX(CAST(SIRANO AS INT)), 0) FROM STOKGURUP").Rows[0][0]) + 1;
            SiraNo = kod.ToString();
            return kod;
        }

        /// <summary>Records the group as a new, active one.</summary>
        public void Kaydet()
        {
            Id = Convert.ToInt64(Sorgu("INSERT INTO STOKGURUP (SIRANO, KOD, ISIM, POSISIM, TIP, MASTER, NO) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6); SELECT SCOPE_IDENTITY()",
                SiraNo, Kod, Isim, POSIsim, Tip, Master, No).Rows[0][0]);
        }

        /// <summary>Whether the query of the job (Grup.gGetir, ...) finds any row.</summary>
        public bool SQLQuery(string sql, string islem)
        {
            return Sorgu(sql).Rows.Count > 0;
        }

        /// <summary>Runs the statement of the job (Grup.gSil, ...).</summary>
        public void SQLCalistir(string sql, string islem)
        {
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), sql);
        }

        /// <summary>The new code, name, POS name or order number of the group with the key.</summary>
        public void Kodu(string kod, string siraNo)
        {
            Yaz("KOD", kod, siraNo);
            Kod = kod;
        }

        public void Adi(string isim, string siraNo)
        {
            Yaz("ISIM", isim, siraNo);
            Isim = isim;
        }

        public void POSAdi(string isim, string siraNo)
        {
            Yaz("POSISIM", isim, siraNo);
            POSIsim = isim;
        }

        public void Nolama(string no, string siraNo)
        {
            Yaz("NO", Convert.ToInt32(no), siraNo);
            No = Convert.ToInt32(no);
        }

        static void Yaz(string saha, object deger, string siraNo)
        {
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "UPDATE STOKGURUP SET " + saha + " = @p0 WHERE SIRANO = @p1", deger, siraNo);
        }
    }

    public class StokGurupTanimList : VTListe<StokGurupTanim>
    {
        /// <summary>The active groups, the top ones first.</summary>
        public StokGurupTanimList() : this("SELECT * FROM STOKGURUP WHERE AKTIF = 1 ORDER BY MASTER, KOD")
        {
        }

        /// <summary>The groups the query gives.</summary>
        public StokGurupTanimList(string sql) : base(VTS.Baglanti(Tanimlar.Mekan))
        {
            Oku(sql);
        }

        /// <summary>The groups, as the older screens name the list.</summary>
        public StokGurupTanimList Liste
        {
            get { return this; }
        }

        protected override StokGurupTanim Yeni(DataRow satir)
        {
            return new StokGurupTanim().Oku(satir);
        }

        /// <summary>
        /// Lists the active groups of the type in the lookup (columns KOD, SIRANO, ISIM; value SIRANO,
        /// text ISIM) and chooses the row secim when there is one.
        /// </summary>
        public static void MyDataSourceLueDoldur(LookUpEdit lue, string tip, Form form, int secim)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT KOD, SIRANO, ISIM FROM STOKGURUP WHERE TIP = @p0 AND AKTIF = 1 ORDER BY KOD", tip);
            lue.Properties.ValueMember = "SIRANO";
            lue.Properties.DisplayMember = "ISIM";
            lue.Properties.DataSource = dt;
            if (secim >= 0 && secim < dt.Rows.Count) lue.ItemIndex = secim;
        }
    }
}
