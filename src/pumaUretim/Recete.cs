using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaUretim
{
    /// <summary>
    /// A recipe (table RECETE): its number and code, its name, the stock group it is filed under, the
    /// stock card it makes (StokID) and how many of that card one batch makes (Uretim).
    /// </summary>
    public class Recete
    {
        public long SiraNo { get; set; }
        public string Kod { get; set; } = string.Empty;
        public string Isim { get; set; } = string.Empty;
        public string Grup { get; set; } = string.Empty;
        public long StokID { get; set; }
        public double Uretim { get; set; } = 1;

        /// <summary>Loads the recipe with the code (the fields stay empty when there is none).</summary>
        public void KayitBilgisi_Getir(string kod)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM RECETE WHERE KOD = @p0", kod);
            if (dt.Rows.Count > 0) Oku(dt.Rows[0]);
        }

        internal Recete Oku(DataRow satir)
        {
            SiraNo = Convert.ToInt64(satir["SIRANO"]);
            Kod = satir["KOD"].ToString();
            Isim = satir["ISIM"].ToString();
            Grup = satir["GRUP"].ToString();
            StokID = Convert.ToInt64(satir["STOKID"]);
            Uretim = Convert.ToDouble(satir["URETIM"]);
            return this;
        }
    }

    public class ReceteList : VTListe<Recete>
    {
        public ReceteList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        protected override Recete Yeni(DataRow satir)
        {
            return Oku(satir);
        }

        internal static Recete Oku(DataRow satir)
        {
            return new Recete().Oku(satir);
        }

        /// <summary>The recipes in use, by name.</summary>
        public void Doldur()
        {
            Oku("SELECT * FROM RECETE WHERE AKTIF = 1 ORDER BY ISIM");
        }
    }

    /// <summary>A line of a recipe (table RECETEDETAY): a material and how much of it one batch takes.</summary>
    public class ReceteDetay
    {
        public long ReceteID { get; set; }
        public long StokID { get; set; }
        public double Miktar { get; set; }
    }

    public class ReceteDetayList : VTListe<ReceteDetay>
    {
        /// <summary>The lines of the recipe, read on the connection.</summary>
        public ReceteDetayList(SqlConnection scn, long receteID) : base(scn)
        {
            Oku("SELECT * FROM RECETEDETAY WHERE RECETEID = @p0 ORDER BY ID", receteID);
        }

        protected override ReceteDetay Yeni(DataRow satir)
        {
            return new ReceteDetay { ReceteID = Convert.ToInt64(satir["RECETEID"]), StokID = Convert.ToInt64(satir["STOKID"]), Miktar = Convert.ToDouble(satir["MIKTAR"]) };
        }
    }
}
