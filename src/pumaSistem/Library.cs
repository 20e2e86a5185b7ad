using System;
using System.Data;
using System.Data.SqlClient;

namespace pumaSistem
{
    /// <summary>
    /// Connection and query helpers of the generated view classes. Every call reports its outcome
    /// in a ResultInfo instead of throwing.
    /// </summary>
    public static class Library
    {
        /// <summary>Depot type of the central (special) depot in StokDepo.</summary>
        public const int DepoTipMerkez = 3;

        /// <summary>The central depot, whose stock also has a central card (pumaMerkezStokView); 0 when none is defined.</summary>
        public static Int64 DepoOzel
        {
            get { return DepoBul(DepoTipMerkez); }
        }

        /// <summary>The first depot of the given type, or 0.</summary>
        public static Int64 DepoBul(int depotip)
        {
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(MIN(DepoID), 0) FROM StokDepo WHERE DepoTip=@DepoTip");
            cmd.Parameters.Add("@DepoTip", SqlDbType.Int).Value = depotip;
            ResultInfo ri = executeSCnTrnQuery(cmd);
            return ri.HasResultSet ? Convert.ToInt64(ri.ResultDataSet.Tables[0].Rows[0][0]) : 0;
        }

        /// <summary>A new, closed connection; an empty constr means the program's connection setting.</summary>
        public static SqlConnection getSqlConnection(string constr, out ResultInfo sonuc)
        {
            sonuc = new ResultInfo();
            try
            {
                return new SqlConnection(string.IsNullOrEmpty(constr) ? Sistem.HedefDBConnStr : constr);
            }
            catch (ArgumentException err)
            {
                sonuc.Hata(err);
                return null;
            }
        }

        public static ResultInfo closeSqlConnection(SqlConnection scn, SqlTransaction trn)
        {
            ResultInfo sonuc = new ResultInfo();
            try
            {
                scn.Close();
            }
            catch (Exception err)
            {
                sonuc.Hata(err);
            }
            return sonuc;
        }

        /// <summary>Runs a query and gives all its result sets in ResultDataSet.</summary>
        public static ResultInfo executeHPQuery(string sql, SqlConnection scn, SqlTransaction trn)
        {
            return executeSCnTrnQuery(scn, trn, new SqlCommand(sql));
        }

        /// <summary>Runs a query and hands back the open reader; the caller closes it.</summary>
        public static ResultInfo executeSCnTrnHPQuery(SqlConnection scn, SqlTransaction trn, string sql, Info.hpResultType tip)
        {
            ResultInfo sonuc = new ResultInfo();
            try
            {
                SqlCommand cmd = new SqlCommand(sql, scn, trn);
                sonuc.ResultDataReader = cmd.ExecuteReader();
                sonuc.HasResultSet = sonuc.ResultDataReader.FieldCount > 0;
            }
            catch (Exception err)
            {
                sonuc.Hata(err);
                sonuc.CustomMessage = "Sorgu : " + sql;
            }
            return sonuc;
        }

        /// <summary>Runs the command on a connection of its own, opened and closed here.</summary>
        public static ResultInfo executeSCnTrnQuery(SqlCommand cmd)
        {
            using (SqlConnection scn = new SqlConnection(Sistem.HedefDBConnStr))
            {
                try
                {
                    scn.Open();
                }
                catch (Exception err)
                {
                    return new ResultInfo().Hata(err);
                }
                return executeSCnTrnQuery(scn, null, cmd);
            }
        }

        /// <summary>
        /// Runs the command on the caller's connection and transaction. A query fills ResultDataSet
        /// (ErrorNoRows when its first table is empty); other statements give the rows they touched
        /// in NumericResult.
        /// </summary>
        public static ResultInfo executeSCnTrnQuery(SqlConnection scn, SqlTransaction trn, SqlCommand cmd)
        {
            ResultInfo sonuc = new ResultInfo();
            cmd.Connection = scn;
            cmd.Transaction = trn;
            try
            {
                DataSet ds = new DataSet();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (!dr.IsClosed && dr.FieldCount > 0)
                    {
                        DataTable dt = new DataTable();
                        dt.Load(dr);
                        ds.Tables.Add(dt);
                    }
                    sonuc.NumericResult = dr.RecordsAffected;
                }
                sonuc.HasResultSet = ds.Tables.Count > 0;
                if (sonuc.HasResultSet)
                {
                    sonuc.ResultDataSet = ds;
                    sonuc.ErrorNoRows = ds.Tables[0].Rows.Count == 0;
                }
            }
            catch (Exception err)
            {
                sonuc.Hata(err);
                sonuc.CustomMessage = "Sorgu : " + cmd.CommandText;
            }
            return sonuc;
        }

        /// <summary>DBNull for a null string, so a parameter is sent as NULL.</summary>
        public static object CheckNullString(string deger)
        {
            return deger == null ? (object)DBNull.Value : deger;
        }

        /// <summary>
        /// The latest stored in/out totals of a stock in a depot at or before tarih, with that
        /// row's date; zero totals and DateTime.MinValue when there is none.
        /// </summary>
        public static ResultInfo getDepoStokMevcut(SqlConnection scn, SqlTransaction trn, out DateTime toptarih, out double toplamgiris, out double toplamcikis, Int64 depoid, Int64 stokid, bool bayat, DateTime tarih)
        {
            toptarih = DateTime.MinValue;
            toplamgiris = 0;
            toplamcikis = 0;

            SqlCommand cmd = new SqlCommand("SELECT TOP 1 Tarih, ToplamGiris, ToplamCikis FROM pumaStokSonDurum WHERE DepoID=@DepoID AND StokID=@StokID AND BayatStok=@BayatStok AND Tarih<=@Tarih ORDER BY Tarih DESC");
            cmd.Parameters.Add("@DepoID", SqlDbType.BigInt).Value = depoid;
            cmd.Parameters.Add("@StokID", SqlDbType.BigInt).Value = stokid;
            cmd.Parameters.Add("@BayatStok", SqlDbType.Bit).Value = bayat;
            cmd.Parameters.Add("@Tarih", SqlDbType.DateTime).Value = tarih;
            ResultInfo sonuc = executeSCnTrnQuery(scn, trn, cmd);
            if (sonuc.ErrorFound || sonuc.ErrorNoRows) return sonuc;

            DataRow dr = sonuc.ResultDataSet.Tables[0].Rows[0];
            toptarih = (DateTime)dr["Tarih"];
            toplamgiris = (double)dr["ToplamGiris"];
            toplamcikis = (double)dr["ToplamCikis"];
            return sonuc;
        }
    }
}
