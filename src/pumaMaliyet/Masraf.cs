using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaMaliyet
{
    /// <summary>An expense definition (table Masraf) under its cost centre Merkez.</summary>
    public class Masraf
    {
        public string Kod { get; set; }
        public string Isim { get; set; }
        public string Merkez { get; set; }
    }

    public class MasrafList : VTListe<Masraf>
    {
        public MasrafList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override Masraf Yeni(DataRow satir)
        {
            return new Masraf { Kod = Convert.ToString(satir["Kod"]), Isim = Convert.ToString(satir["Isim"]), Merkez = Convert.ToString(satir["Merkez"]) };
        }

        /// <summary>All expenses in the order of the named column; sadeceAktif leaves out those not in use.</summary>
        public void DoldurTumu(string siralama, bool sadeceAktif)
        {
            Oku("SELECT * FROM Masraf WHERE Aktif = 1 OR @p0 = 0 ORDER BY " + siralama, sadeceAktif);
        }
    }
}
