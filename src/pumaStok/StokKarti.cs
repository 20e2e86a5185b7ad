using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaStok
{
    /// <summary>A stock card (table StokKarti).</summary>
    public class StokKarti
    {
        public long StokID { get; set; }
        public string StokKod { get; set; } = string.Empty;
        public string StokIsim { get; set; } = string.Empty;
    }

    public class StokKartiList : VTListe<StokKarti>
    {
        public StokKartiList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override StokKarti Yeni(DataRow satir)
        {
            return new StokKarti { StokID = Convert.ToInt64(satir["StokID"]), StokKod = Convert.ToString(satir["StokKod"]), StokIsim = Convert.ToString(satir["StokIsim"]) };
        }

        /// <summary>Every stock card in the order of the named column.</summary>
        public void Doldur(string siralama)
        {
            Oku("SELECT * FROM StokKarti ORDER BY " + siralama);
        }
    }

    /// <summary>A depot (table StokDepo). DepoTip: 2 production depot, 3 central depot.</summary>
    public class StokDepo
    {
        public long DepoID { get; set; }
        public string DepoKodu { get; set; } = string.Empty;
        public string DepoAdi { get; set; } = string.Empty;
        public int DepoTip { get; set; }
    }

    public class StokDepoList : VTListe<StokDepo>
    {
        public StokDepoList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override StokDepo Yeni(DataRow satir)
        {
            return new StokDepo { DepoID = Convert.ToInt64(satir["DepoID"]), DepoKodu = Convert.ToString(satir["DepoKodu"]), DepoAdi = Convert.ToString(satir["DepoAdi"]), DepoTip = Convert.ToInt32(satir["DepoTip"]) };
        }

        /// <summary>Every depot in the order of the named column.</summary>
        public void Doldur(string siralama)
        {
            Oku("SELECT * FROM StokDepo ORDER BY " + siralama);
        }

        /// <summary>The depots of the company database mekan that the condition selects, in the order of the named column.</summary>
        public static StokDepoList HepsiniGetir(string mekan, string kosul, string siralama)
        {
            StokDepoList liste = new StokDepoList(VTS.Baglanti(mekan));
            liste.Oku("SELECT * FROM StokDepo" + (kosul.Length > 0 ? " WHERE " + kosul : "") + " ORDER BY " + siralama);
            return liste;
        }
    }
}
