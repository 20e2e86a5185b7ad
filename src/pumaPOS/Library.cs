using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaPOS
{
    /// <summary>Point-of-sale settings: the production depot and which stock can be sold stale.</summary>
    public static class Library
    {
        /// <summary>Depot type of the production depot in StokDepo.</summary>
        public const int DepoTipUretim = 2;

        /// <summary>The production depot, the only one that keeps stale stock apart; 0 when none is defined.</summary>
        public static Int64 DepoUretim
        {
            get { return pumaSistem.Library.DepoBul(DepoTipUretim); }
        }

        /// <summary>Whether the stock card allows stale (day-old) stock.</summary>
        public static bool BayatVarmi(Int64 stokid)
        {
            SqlCommand cmd = new SqlCommand("SELECT BayatVar FROM StokKarti WHERE StokID=@StokID");
            cmd.Parameters.Add("@StokID", SqlDbType.BigInt).Value = stokid;
            ResultInfo ri = pumaSistem.Library.executeSCnTrnQuery(cmd);
            return ri.HasResultSet && !ri.ErrorNoRows && Convert.ToBoolean(ri.ResultDataSet.Tables[0].Rows[0][0]);
        }
    }
}
