/*
 * Maps one row of pumaStokSonDurumView, identified by StokID, BayatStok, DepoID and Tarih, onto an
 * object and writes it back to the pumaStokSonDurum table. Init sets sentinel values, and the two
 * keyed constructors and Load fill the fields from the database. StokID remaining Int64.MinValue
 * is how the class tells that no single row was found. Save reads a keyed copy first and chooses
 * INSERT or UPDATE from that copy; InUse and Delete address rows by the same four columns.
 * pumaStokSonDurumViewList builds its items through the keyed constructor that takes no
 * connection.
 */
using System;
using zalbeVo;
using pumaSistem;
using System.Data.SqlClient;
using System.Data;
using System.Runtime;

namespace zalbeVo
{
	public class pumaStokSonDurumView
	{
		#region Variables Clause

		/// <summary>
		/// Int64.MinValue after Init. Save reads that value on its keyed copy as meaning no
		/// matching row exists.
		/// </summary>
		private Int64 m_lngStokID;
		private string m_strStokKod;
		private int m_intStokTip;
		private string m_strStokIsim;
		private string m_strStokBirim;
		/// <summary>
		/// Part of the key. Init sets it to false, so an unloaded object looks like a real
		/// non-Bayat row by this field alone; StokID has to be checked to tell them apart.
		/// </summary>
		private bool m_blnBayatStok;
		private Int64 m_lngDepoID;
		private string m_strDepoKod;
		private int m_intDepoTip;
		private string m_strDepoIsim;
		private DateTime m_dtmTarih;
		private Double m_dblToplamGiris;
		private Double m_dblToplamCikis;

		#endregion
	
		#region Functions

		public Int64 StokID
		{
			get	{return m_lngStokID;}
		}

		public string StokKod
		{
			get	{return m_strStokKod;}
			set	{m_strStokKod = value;}
		}

		public int StokTip
		{
			get	{return m_intStokTip;}
			set	{m_intStokTip = value;}
		}

		public string StokIsim
		{
			get	{return m_strStokIsim;}
			set	{m_strStokIsim = value;}
		}

		public string StokBirim
		{
			get	{return m_strStokBirim;}
			set	{m_strStokBirim = value;}
		}

		/// <summary>
		/// Like StokID, DepoID and Tarih, this key column has no setter; it changes only through
		/// loading or Init.
		/// </summary>
		public bool BayatStok
		{
			get	{return m_blnBayatStok;}
		}
		public Int64 DepoID
		{
			get	{return m_lngDepoID;}
		}

		public string DepoKod
		{
			get	{return m_strDepoKod;}
			set	{m_strDepoKod = value;}
		}

		public int DepoTip
		{
			get	{return m_intDepoTip;}
			set	{m_intDepoTip = value;}
		}

		public string DepoIsim
		{
			get	{return m_strDepoIsim;}
			set	{m_strDepoIsim = value;}
		}

		public DateTime Tarih
		{
			get	{return m_dtmTarih;}
		}

		public Double ToplamGiris
		{
			get	{return m_dblToplamGiris;}
			set	{m_dblToplamGiris = value;}
		}

		public Double ToplamCikis
		{
			get	{return m_dblToplamCikis;}
			set	{m_dblToplamCikis = value;}
		}
		#endregion
		
		#region Class Constructor

		/// <summary>
		/// The totals get Int64.MinValue converted to double, about -9.22E18, and StokTip and
		/// DepoTip get int.MinValue, so an unloaded object shows huge negative values rather than
		/// zeros.
		/// </summary>
		private void Init()
		{
			m_lngStokID =  Int64.MinValue;
			m_strStokKod = "";
			m_intStokTip =  int.MinValue;
			m_strStokIsim = "";
			m_strStokBirim = "";
			m_blnBayatStok =  false;
			m_lngDepoID =  Int64.MinValue;
			m_strDepoKod = "";
			m_intDepoTip =  int.MinValue;
			m_strDepoIsim = "";
			m_dtmTarih =  DateTime.MinValue;
			m_dblToplamGiris =  Int64.MinValue;
			m_dblToplamCikis =  Int64.MinValue;

		}
	
		public pumaStokSonDurumView()
		{
		    Init();
		}

		/// <summary>
		/// Queries through the executeSCnTrnQuery overload that takes only the command, so no
		/// connection or transaction from the caller is involved. Zero rows, two or more rows, or
		/// no result set all end at the Init values. The error code and message go into a local
		/// ResultInfo that is never returned, so StokID at Int64.MinValue is the only trace.
		/// </summary>
		public pumaStokSonDurumView(Int64 StokID, bool BayatStok, Int64 DepoID, DateTime Tarih)
		{
			Init();

			string strSqlQuery = "SELECT * FROM pumaStokSonDurumView ";
			strSqlQuery += "WHERE StokID=@StokID AND BayatStok=@BayatStok AND DepoID=@DepoID AND Tarih=@Tarih";
			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@StokID", SqlDbType.BigInt).Value = StokID;
			// BayatStok is sent as a bit, so true and false match stored 1 and 0.
			objSqlCommand.Parameters.Add("@BayatStok", SqlDbType.Bit).Value = BayatStok;
			objSqlCommand.Parameters.Add("@DepoID", SqlDbType.BigInt).Value = DepoID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = Tarih;
	
			objSqlCommand.CommandText =strSqlQuery;

			ResultInfo objResult = pumaSistem.Library.executeSCnTrnQuery(objSqlCommand);
			if(objResult.HasResultSet && objResult.ErrorNoRows)
			{
				Init();
				objResult.ErrorFound = true;
				objResult.ErrorCode = "SGC-008";
				objResult.ErrorDescription = "Kayıt bulunamadı";
				objResult.Classname = this.GetType().Name;
				objResult.LoadMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
				objResult.CustomMessage = "Sorgu : " + strSqlQuery;
			}
			else if (objResult.HasResultSet)
			{
				// Duplicates are not resolved by picking one; the object is reset exactly as for a
				// miss.
				if(objResult.ResultDataSet.Tables[0].Rows.Count > 1)
				{
					Init();
					objResult.ErrorFound = true;
					objResult.ErrorCode = "SGC-009";
					objResult.ErrorDescription = "Bu kayıt için birden fazla kayıt bulundu";
					objResult.Classname = this.GetType().Name;
					objResult.LoadMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
					objResult.CustomMessage = "Sorgu : " + strSqlQuery;
				}
				else
				{
					// Nesne property leri datatable dan dolduruluyor..
					m_lngStokID =  (Int64)objResult.ResultDataSet.Tables[0].Rows[0]["StokID"];
					// Direct casts throughout: a NULL or a column of another type throws
					// InvalidCastException from the constructor instead of leaving the sentinels.
					m_strStokKod = (string)objResult.ResultDataSet.Tables[0].Rows[0]["StokKod"];
					m_intStokTip =  (int)objResult.ResultDataSet.Tables[0].Rows[0]["StokTip"];
					m_strStokIsim = (string)objResult.ResultDataSet.Tables[0].Rows[0]["StokIsim"];
					m_strStokBirim = (string)objResult.ResultDataSet.Tables[0].Rows[0]["StokBirim"];
					m_blnBayatStok =  (bool)objResult.ResultDataSet.Tables[0].Rows[0]["BayatStok"];
					m_lngDepoID =  (Int64)objResult.ResultDataSet.Tables[0].Rows[0]["DepoID"];
					m_strDepoKod = (string)objResult.ResultDataSet.Tables[0].Rows[0]["DepoKod"];
					m_intDepoTip =  (int)objResult.ResultDataSet.Tables[0].Rows[0]["DepoTip"];
					m_strDepoIsim = (string)objResult.ResultDataSet.Tables[0].Rows[0]["DepoIsim"];
					m_dtmTarih =  (DateTime)objResult.ResultDataSet.Tables[0].Rows[0]["Tarih"];
					m_dblToplamGiris =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamGiris"];
					m_dblToplamCikis =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamCikis"];

				}
			}
			else
			{
				// No result set, as after a failed execution, also leaves the object at its
				// sentinels.
				Init();		
			}
		}

		/// <summary>
		/// Same lookup on the caller's connection and transaction. Save uses this form, so its
		/// existence check and its write share one transaction.
		/// </summary>
		public pumaStokSonDurumView(SqlConnection scn, SqlTransaction trn, Int64 StokID, bool BayatStok, Int64 DepoID, DateTime Tarih)
		{
			Init();
			
			string strSqlQuery = "SELECT * FROM pumaStokSonDurumView ";
			strSqlQuery += "WHERE StokID=@StokID AND BayatStok=@BayatStok AND DepoID=@DepoID AND Tarih=@Tarih";
	
			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@StokID", SqlDbType.BigInt).Value = StokID;
			objSqlCommand.Parameters.Add("@BayatStok", SqlDbType.Bit).Value = BayatStok;
			objSqlCommand.Parameters.Add("@DepoID", SqlDbType.BigInt).Value = DepoID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = Tarih;
	
			objSqlCommand.CommandText =strSqlQuery;

			ResultInfo objResult = pumaSistem.Library.executeSCnTrnQuery(scn, trn, objSqlCommand);
			if(objResult.HasResultSet && objResult.ErrorNoRows)
			{
				Init();
				objResult.ErrorFound = true;
				objResult.ErrorCode = "SGC-008";
				objResult.ErrorDescription = "Kayıt bulunamadı";
				objResult.Classname = this.GetType().Name;
				objResult.LoadMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
				objResult.CustomMessage = "Sorgu : " + strSqlQuery;
			}
			else if (objResult.HasResultSet)
			{
				if(objResult.ResultDataSet.Tables[0].Rows.Count > 1)
				{
					Init();
					objResult.ErrorFound = true;
					objResult.ErrorCode = "SGC-009";
					objResult.ErrorDescription = "Bu kayıt için birden fazla kayıt bulundu";
					objResult.Classname = this.GetType().Name;
					objResult.LoadMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
					objResult.CustomMessage = "Sorgu : " + strSqlQuery;
				}
				else
				{
					// Nesne property leri datatable dan dolduruluyor..
					m_lngStokID =  (Int64)objResult.ResultDataSet.Tables[0].Rows[0]["StokID"];
					m_strStokKod = (string)objResult.ResultDataSet.Tables[0].Rows[0]["StokKod"];
					m_intStokTip =  (int)objResult.ResultDataSet.Tables[0].Rows[0]["StokTip"];
					m_strStokIsim = (string)objResult.ResultDataSet.Tables[0].Rows[0]["StokIsim"];
					m_strStokBirim = (string)objResult.ResultDataSet.Tables[0].Rows[0]["StokBirim"];
					m_blnBayatStok =  (bool)objResult.ResultDataSet.Tables[0].Rows[0]["BayatStok"];
					m_lngDepoID =  (Int64)objResult.ResultDataSet.Tables[0].Rows[0]["DepoID"];
					m_strDepoKod = (string)objResult.ResultDataSet.Tables[0].Rows[0]["DepoKod"];
					m_intDepoTip =  (int)objResult.ResultDataSet.Tables[0].Rows[0]["DepoTip"];
					m_strDepoIsim = (string)objResult.ResultDataSet.Tables[0].Rows[0]["DepoIsim"];
					m_dtmTarih =  (DateTime)objResult.ResultDataSet.Tables[0].Rows[0]["Tarih"];
					m_dblToplamGiris =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamGiris"];
					m_dblToplamCikis =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamCikis"];
				}
			}
			else
			{
				Init();		
			}
		}
		#endregion

		/// <summary>
		/// LoadMethod
		/// Bu method veritabanındaki bu nesneye karsilik gelen tablo dan
		/// nesne degiskenlerini doldurur.
		/// </summary>
		/// <param name="scn">Connection to use</param>
		/// <param name="trn">Transaction to use</param>
		/// <param name="SqlWhere">Load conditions</param>
		/// <returns></returns>
		public ResultInfo Load(SqlConnection scn, SqlTransaction trn, string SqlWhere)
		{
			// SqlWhere is concatenated as raw text after the view name and must start with WHERE
			// if it filters; an empty string reads the whole view.
			string strQuery = "SELECT * FROM pumaStokSonDurumView " + SqlWhere;

			ResultInfo objResult = pumaSistem.Library.executeSCnTrnHPQuery(scn, trn, strQuery, pumaSistem.Info.hpResultType.MSSQLResultReader);
			if(objResult.ErrorFound)
				return objResult;

            SqlDataReader objReader = null;
			if(objResult.HasResultSet)
			{
                objReader = (SqlDataReader)objResult.ResultDataReader;

                try
                {
					// Reads one row only, and any further matching row is ignored. Load never
					// calls Init, so without any row the earlier field values stay and SGL-002 is
					// returned.
					if(objReader.Read())
					{
						// Nesne property leri datatable dan dolduruluyor..
						m_lngStokID =  (Int64)objReader["StokID"];
						m_strStokKod = (string)objReader["StokKod"];
						m_intStokTip =  (int)objReader["StokTip"];
						m_strStokIsim = (string)objReader["StokIsim"];
						m_strStokBirim = (string)objReader["StokBirim"];
						m_blnBayatStok =  (bool)objReader["BayatStok"];
						m_lngDepoID =  (Int64)objReader["DepoID"];
						m_strDepoKod = (string)objReader["DepoKod"];
						m_intDepoTip =  (int)objReader["DepoTip"];
						m_strDepoIsim = (string)objReader["DepoIsim"];
						m_dtmTarih =  (DateTime)objReader["Tarih"];
						m_dblToplamGiris =  (Double)objReader["ToplamGiris"];
						m_dblToplamCikis =  (Double)objReader["ToplamCikis"];

						return objResult;
					}
					else
					{
						objResult.ErrorFound = true;
						objResult.ErrorCode = "SGL-002";
						objResult.ErrorDescription = "Kayıt bulunamadı";
						objResult.Classname = this.GetType().Name;
						objResult.LoadMethod = System.Reflection.MethodInfo.GetCurrentMethod().Name;
						objResult.CustomMessage = "Sorgu : " + strQuery;

						return objResult;
					}
                }
                finally
                {
                    // Finally bloğu exception olsa da olmasa da çalışır.
                    // try bloğunda açmış olduğumuz nesneleri kapatmak için kullanıyoruz.
                    objReader.Close();
                }				
			}
			else 
			{
				// No result set gives SG-003 and leaves the fields untouched.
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
		/// SaveMethod
		/// Bu method Bu sinifin paralelindeki tablonun primary keyine bakarak
		/// Eger gonderilen nesne degiskeninin primary keyi db de varsa update 
		/// sorgusu bu nesne degiskenindeki degerler ile kosuyor.
		/// Eger gonderilen nesne degiskeninin primary keyi db de yoksa insert 
		/// sorgusu bu nesne degiskenindeki degerler ile kosuyor.
		/// </summary>
		/// <param name="scn">Connection to use</param>
		/// <param name="trn">Transaction to use</param>
		/// <returns></returns>
		public ResultInfo Save(SqlConnection scn, SqlTransaction trn)
		{
			// A miss and a multiple match both leave the copy's StokID at the sentinel, and either
			// one leads to INSERT; only a single exact match on all four key columns leads to
			// UPDATE.
			pumaStokSonDurumView stokSonDurumView = new pumaStokSonDurumView(scn, trn, this.m_lngStokID, this.m_blnBayatStok, this.m_lngDepoID, this.m_dtmTarih);
			SqlCommand objSqlCommand = new SqlCommand();
			
			objSqlCommand.Parameters.Add("@StokID", SqlDbType.BigInt).Value = this.m_lngStokID;
			objSqlCommand.Parameters.Add("@StokKod", SqlDbType.VarChar, 20).Value = pumaSistem.Library.CheckNullString(this.m_strStokKod);
			objSqlCommand.Parameters.Add("@StokTip", SqlDbType.Int).Value = this.m_intStokTip;
			objSqlCommand.Parameters.Add("@StokIsim", SqlDbType.VarChar, 50).Value = pumaSistem.Library.CheckNullString(this.m_strStokIsim);
			objSqlCommand.Parameters.Add("@StokBirim", SqlDbType.VarChar, 20).Value = pumaSistem.Library.CheckNullString(this.m_strStokBirim);
			objSqlCommand.Parameters.Add("@BayatStok", SqlDbType.Bit).Value = this.m_blnBayatStok;
			objSqlCommand.Parameters.Add("@DepoID", SqlDbType.BigInt).Value = this.m_lngDepoID;
			objSqlCommand.Parameters.Add("@DepoKod", SqlDbType.VarChar, 10).Value = pumaSistem.Library.CheckNullString(this.m_strDepoKod);
			objSqlCommand.Parameters.Add("@DepoTip", SqlDbType.Int).Value = this.m_intDepoTip;
			objSqlCommand.Parameters.Add("@DepoIsim", SqlDbType.VarChar, 50).Value = pumaSistem.Library.CheckNullString(this.m_strDepoIsim);
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = this.m_dtmTarih;
			objSqlCommand.Parameters.Add("@ToplamGiris", SqlDbType.Float).Value = this.m_dblToplamGiris;
			objSqlCommand.Parameters.Add("@ToplamCikis", SqlDbType.Float).Value = this.m_dblToplamCikis;
	
			if (stokSonDurumView.StokID == Int64.MinValue)
			{
                objSqlCommand.CommandText = "INSERT INTO pumaStokSonDurum (StokID, BayatStok, DepoID, Tarih, ToplamGiris, ToplamCikis, StokKod, StokTip, StokIsim, StokBirim, DepoKod, DepoTip, DepoIsim) " +
                    "VALUES (@StokID, @BayatStok, @DepoID, @Tarih, @ToplamGiris, @ToplamCikis, @StokKod, @StokTip, @StokIsim, @StokBirim, @DepoKod, @DepoTip, @DepoIsim)";
			}
			else
			{
                // All four key columns, Tarih included, sit in the WHERE clause, and Tarih=@Tarih
                // in SET writes the same value back. The update therefore never changes a row's
                // key, only its totals and descriptive columns.
                objSqlCommand.CommandText = "UPDATE pumaStokSonDurum SET Tarih=@Tarih, ToplamGiris=@ToplamGiris, ToplamCikis=@ToplamCikis, StokKod=@StokKod, " +
                    "StokTip=@StokTip, StokIsim=@StokIsim, StokBirim=@StokBirim, DepoKod=@DepoKod, DepoTip=@DepoTip, DepoIsim=@DepoIsim " +
                    "WHERE StokID=@StokID AND BayatStok=@BayatStok AND DepoID=@DepoID AND Tarih=@Tarih";
			}

			// Returns the write's own result; the keyed copy's lookup outcome is not passed on.
			return pumaSistem.Library.executeSCnTrnQuery(scn, trn, objSqlCommand);
		}

		/// <summary>
		/// InUse
		/// Bu method Bu nesnenin primary keyleri kullanılarak paralel tabloda 
		/// sorgulanıyor ve kullanılıp kullanılmadığı test ediliyor.
		/// </summary>
		/// <param name="scn">Connection to use</param>
		/// <param name="trn">Transaction to use</param>
		/// <returns></returns>
		public Int64 InUse(SqlConnection scn, SqlTransaction trn)
		{
			string strSqlQuery = "SELECT * FROM pumaStokSonDurumView ";
			strSqlQuery += "WHERE StokID=@StokID AND BayatStok=@BayatStok AND DepoID=@DepoID AND Tarih=@Tarih";

			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@StokID", SqlDbType.BigInt).Value = this.m_lngStokID;
			objSqlCommand.Parameters.Add("@BayatStok", SqlDbType.Bit).Value = this.m_blnBayatStok;
			objSqlCommand.Parameters.Add("@DepoID", SqlDbType.BigInt).Value = this.m_lngDepoID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = this.m_dtmTarih;

			objSqlCommand.CommandText = strSqlQuery;

			ResultInfo objResult = pumaSistem.Library.executeSCnTrnQuery(scn, trn, objSqlCommand);
			// 1 when at least one row matches and 0 when none does. Without a result set, the
			// NumericResult already held in the query result is returned unchanged.
			if (objResult.HasResultSet && objResult.ResultDataSet.Tables[0].Rows.Count == 0){
				objResult.NumericResult = 0;
			}
			else if (objResult.HasResultSet && objResult.ResultDataSet.Tables[0].Rows.Count > 0){
				objResult.NumericResult = 1;
			}
			return objResult.NumericResult;
		}

		/// <summary>
		/// DeleteMethod
		/// Bu method nesne degiskenindeki primary keyler kullanılarak
		/// Tabloda silme sorgusu kosuyor.
		/// </summary>
		/// <param name="scn">Connection to use</param>
		/// <param name="trn">Transaction to use</param>
		/// <returns></returns>
		public ResultInfo Delete(SqlConnection scn, SqlTransaction trn)
		{
			// Removes rows matching all four key columns as the fields hold them now; the outcome
			// is reported only through the returned ResultInfo.
			string strSqlQuery = "DELETE FROM pumaStokSonDurum ";
			strSqlQuery += "WHERE StokID=@StokID AND BayatStok=@BayatStok AND DepoID=@DepoID AND Tarih=@Tarih";

			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@StokID", SqlDbType.BigInt).Value = this.m_lngStokID;
			objSqlCommand.Parameters.Add("@BayatStok", SqlDbType.Bit).Value = this.m_blnBayatStok;
			objSqlCommand.Parameters.Add("@DepoID", SqlDbType.BigInt).Value = this.m_lngDepoID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = this.m_dtmTarih;

			objSqlCommand.CommandText =strSqlQuery;

			return pumaSistem.Library.executeSCnTrnQuery(scn, trn, objSqlCommand);
		}

	}
}
