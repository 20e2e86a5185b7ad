using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaMaliyet
{
    /// <summary>An expense definition (table Masraf) under its cost centre Merkez; MasrafTipi is "Item" for it, "Group" for a cost centre.</summary>
    public class Masraf
    {
        public string Kod { get; set; }
        public string Isim { get; set; }
        public string Merkez { get; set; }
        public string MasrafTipi { get; set; } = "Item";

        public string MasrafIsim
        {
            get { return Isim; }
        }
    }

    public class MasrafList : VTListe<Masraf>
    {
        public MasrafList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override Masraf Yeni(DataRow satir)
        {
            return new Masraf { Kod = Convert.ToString(satir["Kod"]), Isim = Convert.ToString(satir["Isim"]), Merkez = Convert.ToString(satir["Merkez"]), MasrafTipi = satir.Table.Columns.Contains("MasrafTipi") ? Convert.ToString(satir["MasrafTipi"]) : "Item" };
        }

        /// <summary>All expenses in the order of the named column; sadeceAktif leaves out those not in use.</summary>
        public void DoldurTumu(string siralama, bool sadeceAktif)
        {
            Oku("SELECT * FROM Masraf WHERE Aktif = 1 OR @p0 = 0 ORDER BY " + siralama, sadeceAktif);
        }

        /// <summary>The cost centres in use (as "Group" entries named after them), then the expenses in use ("Item").</summary>
        public static MasrafList HepsiniGetir()
        {
            MasrafList liste = new MasrafList(VTS.Baglanti(Tanimlar.Mekan));
            liste.Oku("SELECT DISTINCT Merkez AS Kod, Merkez AS Isim, Merkez, 'Group' AS MasrafTipi FROM Masraf WHERE Aktif = 1");
            MasrafList kalemler = new MasrafList(VTS.Baglanti(Tanimlar.Mekan));
            kalemler.DoldurTumu("Kod", true);
            liste.AddRange(kalemler);
            return liste;
        }
    }
}
