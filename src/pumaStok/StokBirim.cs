using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaStok
{
    /// <summary>A unit of a stock card (its main unit is Sira 1, StokKarti.StokBirim; table StokBirim holds the others).</summary>
    public class StokBirim
    {
        public long StokID { get; set; }
        public int Sira { get; set; }
        public string Birim { get; set; } = string.Empty;
        public double Carpan { get; set; } = 1;
        public double Bolen { get; set; } = 1;
        public bool Degisken { get; set; }

        /// <summary>The units of the card, its main unit first.</summary>
        public static List<StokBirim> Birimler(StokKarti kart)
        {
            List<StokBirim> birimler = new List<StokBirim> { new StokBirim { StokID = kart.StokID, Sira = 1, Birim = kart.StokBirim } };
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM StokBirim WHERE StokID = @p0 ORDER BY Sira", kart.StokID).Rows)
                birimler.Add(new StokBirim { StokID = kart.StokID, Sira = Convert.ToInt32(dr["Sira"]), Birim = dr["Birim"].ToString(), Carpan = Convert.ToDouble(dr["Carpan"]), Bolen = Convert.ToDouble(dr["Bolen"]), Degisken = Convert.ToBoolean(dr["Degisken"]) });
            return birimler;
        }
    }

    /// <summary>A stock criterion of a criteria group (table StokKriter).</summary>
    public class StokKriter
    {
        public string KriterKodu { get; set; }
        public string KriterIsim { get; set; }
        public string KriterGurupKodu { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
        public int Adet { get; set; }
    }

    /// <summary>The stock criteria with the groups they belong to.</summary>
    public class StokKriterList : List<StokKriter>
    {
        /// <summary>The criteria groups (KOD, ISIM).</summary>
        public DataTable Guruplar { get; private set; }

        /// <summary>Every criterion, by group and code.</summary>
        public static StokKriterList HepsiniGetir()
        {
            StokKriterList liste = new StokKriterList();
            SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan);
            foreach (DataRow dr in VTS.Tablo(baglanti, "SELECT * FROM StokKriter ORDER BY KriterGurupKodu, KriterKodu").Rows)
                liste.Add(new StokKriter { KriterKodu = dr["KriterKodu"].ToString(), KriterIsim = dr["KriterIsim"].ToString(), KriterGurupKodu = dr["KriterGurupKodu"].ToString(), Min = Convert.ToDouble(dr["Min"]), Max = Convert.ToDouble(dr["Max"]), Adet = Convert.ToInt32(dr["Adet"]) });
            liste.Guruplar = VTS.Tablo(baglanti, "SELECT KOD, ISIM FROM StokKriterGurup ORDER BY KOD");
            return liste;
        }
    }
}
