using System;
using zalbeVo;
using pumaSistem;
using System.Data.SqlClient;
using System.Runtime;

namespace zalbeVo
{
	/// <summary>
	/// Summary description for pumaCariSonDurumViewList.
	/// </summary>
	public class pumaCariSonDurumViewList		:  System.Collections.Generic.List<pumaCariSonDurumView>
	{
		/// <summary>
		/// Liste başlangıç değerlerini tayin eder
		/// Bu method sinif constructor methodu gibi calismaktadir.
		/// Listede kayit varsa temizlemek icin tasarlanmistir.
		/// </summary>
		public void Init()
		{
			// Same as Clear. It is kept so the list matches the Init pattern of the view classes.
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
			// Clears the list first, so on an error the caller is left with an empty list, not
			// stale rows.
			this.Clear();

			// SqlWhere and SqlOrder are joined with one space. Either can be empty, but each must
			// bring its own keyword.
			string strQuery = "SELECT * FROM pumaCariSonDurumView ";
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
                        // Each row runs a separate keyed lookup on the default connection, not on
                        // scn, so a large result costs one extra query per row. Rows the lookup
                        // cannot find come back with sentinel fields.
                        this.Add(new pumaCariSonDurumView((Int64)objReader["CariID"], (DateTime)objReader["Tarih"], (string)objReader["ParaBirimi"]));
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
		/// <returns></returns>
		public int IndexOf(Int64 CariID, DateTime Tarih, string ParaBirimi)
		{
			// Several matches are possible; only the first counts.
			System.Collections.Generic.List<pumaCariSonDurumView> list = this.FindAll(delegate (pumaCariSonDurumView query) { return query.CariID == CariID && query.Tarih == Tarih && query.ParaBirimi == ParaBirimi; });

			if(list.Count == 0)
				return -1;

			return this.IndexOf(list[0]);
		}
		/// <summary>
		/// Index Property
		/// Listedeki elemanlari index lerine gore iade eden property
		/// </summary>
		public virtual pumaCariSonDurumView this[Int64 CariID, DateTime Tarih, string ParaBirimi]
		{
			get
			{
				// IndexOf runs twice, so the list is scanned two times per access.
				if(this.IndexOf(CariID, Tarih, ParaBirimi)>=0)
				return this[this.IndexOf(CariID, Tarih, ParaBirimi)];
				return null;
			}
		}

		public pumaCariSonDurumViewList()
		{

		}
	}
}
