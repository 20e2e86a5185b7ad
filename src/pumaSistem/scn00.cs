using System.Data.SqlClient;
using pumaArac;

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
    }
}
