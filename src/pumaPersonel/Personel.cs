using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaPersonel
{
    /// <summary>The staff: account cards of type 3 (see pumaCari.CariKart).</summary>
    public static class Personel
    {
        /// <summary>Gives the cards of the type (CariTipi) the new codes of the rows marked "*"; a code in use is left out.</summary>
        public static void TopluKaydet(SqlConnection baglanti, DataTable kayitlar, int tip)
        {
            VTS.KodlariDegistir(baglanti, kayitlar, "CariKart", "CariKod", " AND CariTipi = @p2", tip);
        }
    }
}
