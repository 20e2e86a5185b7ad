using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaCari
{
    /// <summary>An account card (table CariKart). CariTipi: 2 vehicle, 3 staff, others trading accounts.</summary>
    public class CariKart
    {
        public long CariID { get; set; }
        public string CariKod { get; set; } = string.Empty;
        public string CariKisaUnvan { get; set; } = string.Empty;
        public int CariTipi { get; set; } = 1;
    }

    public class CariKartList : VTListe<CariKart>
    {
        public CariKartList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override CariKart Yeni(DataRow satir)
        {
            return new CariKart
            {
                CariID = Convert.ToInt64(satir["CariID"]),
                CariKod = Convert.ToString(satir["CariKod"]),
                CariKisaUnvan = Convert.ToString(satir["CariKisaUnvan"]),
                CariTipi = Convert.ToInt32(satir["CariTipi"])
            };
        }

        /// <summary>Every account card in the order of the named column.</summary>
        public void Doldur(string siralama)
        {
            Oku("SELECT * FROM CariKart ORDER BY " + siralama);
        }
    }
}
