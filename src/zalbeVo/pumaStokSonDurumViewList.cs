/*
 * A List of pumaStokSonDurumView with a database loader and a lookup by the four key columns. Load
 * replaces the contents with the rows its condition selects, building each item with a second
 * keyed query. IndexOf and the indexer then search the loaded items by value.
 */
using System;
using zalbeVo;
using pumaSistem;
using System.Data.SqlClient;
using System.Runtime;

namespace zalbeVo
{
	public class pumaStokSonDurumViewList		:  System.Collections.Generic.List<pumaStokSonDurumView>
    {
		public void Init()
		{
			this.Clear();
		}

		/// <summary>
		/// Listeyi doldurur
		/// Bu method veritabanındaki bu nesneye karsilik gelen tablo dan
		/// nesne listesini doldurur.
		/// </summary>
		/// <returns></returns>
		public ResultInfo Load(SqlConnection scn, SqlTransaction trn, string SqlWhere, string SqlOrder)
		{
			// Cleared first, so a load that fails leaves the list empty.
			this.Clear();

			string strQuery = "SELECT * FROM pumaStokSonDurumView ";
			strQuery += SqlWhere;
			strQuery += " ";
			strQuery += SqlOrder;

			ResultInfo objResult = pumaSistem.Library.executeSCnTrnHPQuery(scn, trn, strQuery, pumaSistem.Info.hpResultType.MSSQLResultReader);
			if(objResult.ErrorFound)
				return objResult;

            SqlDataReader objReader = null;
			if(objResult.HasResultSet)
			{
                objReader = (SqlDataReader)objResult.ResultDataReader;
                try
                {
                    while (objReader.Read())
                    {
                        // Each row is fetched again through the keyed constructor, which does not
                        // receive scn or trn. A row that this lookup does not find exactly once is
                        // still added, holding the Init values.
                        this.Add(new pumaStokSonDurumView((Int64)objReader["StokID"], (bool)objReader["BayatStok"], (Int64)objReader["DepoID"], (DateTime)objReader["Tarih"]));
                    }

				
					return objResult;
                }
                finally {
                    //finally try-catch blogu icinde olsa da olmasa da son anda calisir.
                    //açık olan yerleri kapatmamızı sağlar.
                    objReader.Close();
                }				
			}
			else 
			{
				objResult.ErrorFound = true;
				objResult.ErrorCode = "SG-003";
				objResult.ErrorDescription = "Sorgu sonuç kümesi döndürmedi";
				objResult.Classname = this.GetType().Name;
				objResult.LoadMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
				objResult.CustomMessage = "Sorgu : " + strQuery;

				return objResult;
			}
		}

		/// <summary>
		/// Index Getiren method
		/// Bu method verilen parametreye gore listedeki index i bulur
		/// </summary>
		public int IndexOf(Int64 StokID, bool BayatStok, Int64 DepoID, DateTime Tarih)
		{
			// FindAll collects every match but only the first is used. IndexOf(list[0]) then
			// locates that same object by reference, since the class does not override Equals,
			// giving the first matching index or -1.
			System.Collections.Generic.List<pumaStokSonDurumView> list = this.FindAll(delegate (pumaStokSonDurumView query) { return query.StokID == StokID && query.BayatStok == BayatStok && query.DepoID == DepoID && query.Tarih == Tarih; });

			if(list.Count == 0)
				return -1;

			return this.IndexOf(list[0]);
		}

		public virtual pumaStokSonDurumView this[Int64 StokID, bool BayatStok, Int64 DepoID, DateTime Tarih]
		{
			get
			{
				// Searches the list twice when a match exists and returns null when none does.
				if(this.IndexOf(StokID, BayatStok, DepoID, Tarih)>=0)
				return this[this.IndexOf(StokID, BayatStok, DepoID, Tarih)];
				return null;
			}
		}

		public pumaStokSonDurumViewList()
		{

		}
	}
}
