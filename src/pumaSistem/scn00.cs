using System.Data.SqlClient;
using pumaArac;
using pumaMaliyet;
using pumaStok;
using pumaUretim;

namespace pumaSistem
{
    /// <summary>The older screens' connection and list readers, over the one connection setting (VTS).</summary>
    public static class scn00
    {
        /// <summary>A new, open connection to the company database.</summary>
        public static SqlConnection cnnAc()
        {
            SqlConnection cnn = VTS.Baglanti(Tanimlar.Mekan);
            cnn.Open();
            return cnn;
        }

        /// <summary>Nothing to read ahead: the list reads each parameter when it is asked (ParametreList.Deger).</summary>
        public static void ParametreList_Oku(SqlConnection cnn, ParametreList liste)
        {
        }

        /// <summary>All the vehicle routes.</summary>
        public static void AracGuzergah_Oku(SqlConnection cnn, AracGuzergahList liste)
        {
            liste.Listele(0, false);
        }

        public static void StokDepoList_Oku(SqlConnection cnn, StokDepoList liste)
        {
            liste.CheckBaglanti(cnn);
            liste.Doldur("DepoKodu");
        }

        /// <summary>The daily prices for every account, when the price type prices anything (tip above 0).</summary>
        public static void StokFiyatList_Oku(SqlConnection cnn, StokFiyatList liste, int tip)
        {
            liste.CheckBaglanti(cnn);
            if (tip > 0)
                liste.Oku("SELECT * FROM FiyatKart WHERE CariKod = '' ORDER BY StokKod, Tarih, Id");
        }

        public static void ReceteList_Oku(SqlConnection cnn, ReceteList liste)
        {
            liste.CheckBaglanti(cnn);
            liste.Doldur();
        }

        public static void StokKartiList_Oku(SqlConnection cnn, StokKartiList liste)
        {
            liste.CheckBaglanti(cnn);
            liste.Doldur("StokKod");
        }

        public static void MasrafList_Oku(SqlConnection cnn, MasrafList liste)
        {
            liste.CheckBaglanti(cnn);
            liste.DoldurTumu("Kod", true);
        }
    }
}
