/*
 * Maps one row of pumaCariSonDurumView, keyed by CariID, Tarih and ParaBirimi, onto an object and
 * writes it back to the pumaCariSonDurum table. The keyed constructors and Load fill the fields
 * from the database, while Init resets them to sentinel values. CariID left at Int64.MinValue is
 * the only signal that no single row was found. Save relies on that signal: it builds a keyed copy
 * first, then issues an INSERT when the copy stayed at the sentinel and an UPDATE otherwise. InUse
 * and Delete address rows by the same three-part key.
 */
using System;
using zalbeVo;
using pumaSistem;
using System.Data.SqlClient;
using System.Data;
using System.Runtime;

namespace zalbeVo
{
	public class pumaCariSonDurumView
	{
		#region Variables Clause

		/// <summary>
		/// Set only from the database. Init puts Int64.MinValue here, and Save reads that value on
		/// its keyed copy as "no such row".
		/// </summary>
		private Int64 m_lngCariID;
		private string m_strCariKod;
		private int m_intCariTip;
		private string m_strCariKisaUnvan;
		/// <summary>
		/// Like CariID and ParaBirimi, this key field has no public setter; it changes only through
		/// the constructors, Load and Init.
		/// </summary>
		private DateTime m_dtmTarih;
		private string m_strParaBirimi;
		private Double m_dblToplamBorc;
		private Double m_dblToplamAlacak;
		private Double m_dblToplamRiskBorc;
		private Double m_dblToplamRiskAlacak;

		#endregion
	
		#region Functions

		public Int64 CariID
		{
			get	{return m_lngCariID;}
		}

		public string CariKod
		{
			get	{return m_strCariKod;}
			set	{m_strCariKod = value;}
		}

		public int CariTip
		{
			get	{return m_intCariTip;}
			set	{m_intCariTip = value;}
		}

		public string CariKisaUnvan
		{
			get	{return m_strCariKisaUnvan;}
			set	{m_strCariKisaUnvan = value;}
		}

		public DateTime Tarih
		{
			get	{return m_dtmTarih;}
		}

		public string ParaBirimi
		{
			get	{return m_strParaBirimi;}
		}

		public Double ToplamBorc
		{
			get	{return m_dblToplamBorc;}
			set	{m_dblToplamBorc = value;}
		}

		public Double ToplamAlacak
		{
			get	{return m_dblToplamAlacak;}
			set	{m_dblToplamAlacak = value;}
		}

		public Double ToplamRiskBorc
		{
			get	{return m_dblToplamRiskBorc;}
			set	{m_dblToplamRiskBorc = value;}
		}

		public Double ToplamRiskAlacak
		{
			get	{return m_dblToplamRiskAlacak;}
			set	{m_dblToplamRiskAlacak = value;}
		}
		#endregion
		
		#region Class Constructor

		/// <summary>
		/// Sentinels rather than defaults. Each total is set from Int64.MinValue converted to
		/// double, about -9.22E18, so an unloaded object shows hugely negative totals, not zero.
		/// CariTip gets int.MinValue and the strings are empty.
		/// </summary>
		private void Init()
		{
			m_lngCariID =  Int64.MinValue;
			m_strCariKod = "";
			m_intCariTip =  int.MinValue;
			m_strCariKisaUnvan = "";
			m_dtmTarih =  DateTime.MinValue;
			m_strParaBirimi = "";
			m_dblToplamBorc =  Int64.MinValue;
			m_dblToplamAlacak =  Int64.MinValue;
			m_dblToplamRiskBorc =  Int64.MinValue;
			m_dblToplamRiskAlacak =  Int64.MinValue;

		}
	
		public pumaCariSonDurumView()
		{
		    Init();
		}

		/// <summary>
		/// Runs its own keyed query without a connection or transaction from the caller. A miss,
		/// several matches or no result set all leave the Init values. The error details are
		/// written to a local ResultInfo that is then discarded, so the only visible sign is CariID
		/// still at Int64.MinValue.
		/// </summary>
		public pumaCariSonDurumView(Int64 CariID, DateTime Tarih, string ParaBirimi)
		{
			Init();

			string strSqlQuery = "SELECT * FROM pumaCariSonDurumView ";
			strSqlQuery += "WHERE CariID=@CariID AND Tarih=@Tarih AND ParaBirimi=@ParaBirimi";
			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@CariID", SqlDbType.BigInt).Value = CariID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = Tarih;
			objSqlCommand.Parameters.Add("@ParaBirimi", SqlDbType.VarChar, 20).Value = ParaBirimi;
	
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
				// More than one match is treated like a miss: the object is reset rather than
				// filled from any one row.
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
					m_lngCariID =  (Int64)objResult.ResultDataSet.Tables[0].Rows[0]["CariID"];
					// These direct casts need the exact column type and a non-NULL value; a NULL
					// or another type throws InvalidCastException out of the constructor instead
					// of leaving the sentinels.
					m_strCariKod = (string)objResult.ResultDataSet.Tables[0].Rows[0]["CariKod"];
					m_intCariTip =  (int)objResult.ResultDataSet.Tables[0].Rows[0]["CariTip"];
					m_strCariKisaUnvan = (string)objResult.ResultDataSet.Tables[0].Rows[0]["CariKisaUnvan"];
					m_dtmTarih =  (DateTime)objResult.ResultDataSet.Tables[0].Rows[0]["Tarih"];
					m_strParaBirimi = (string)objResult.ResultDataSet.Tables[0].Rows[0]["ParaBirimi"];
					m_dblToplamBorc =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamBorc"];
					m_dblToplamAlacak =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamAlacak"];
					m_dblToplamRiskBorc =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamRiskBorc"];
					m_dblToplamRiskAlacak =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamRiskAlacak"];

				}
			}
			else
			{
				// Reached when the query returned no result set, as after an execution error; the
				// object stays at its sentinels.
				Init();		
			}
		}

		/// <summary>
		/// Same lookup as the constructor above, but run on the caller's connection and
		/// transaction. Save uses this form, so its existence check runs in the same transaction as
		/// its write.
		/// </summary>
		public pumaCariSonDurumView(SqlConnection scn, SqlTransaction trn, Int64 CariID, DateTime Tarih, string ParaBirimi)
		{
			Init();
			
			string strSqlQuery = "SELECT * FROM pumaCariSonDurumView ";
			strSqlQuery += "WHERE CariID=@CariID AND Tarih=@Tarih AND ParaBirimi=@ParaBirimi";
	
			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@CariID", SqlDbType.BigInt).Value = CariID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = Tarih;
			objSqlCommand.Parameters.Add("@ParaBirimi", SqlDbType.VarChar, 20).Value = ParaBirimi;
	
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
					m_lngCariID =  (Int64)objResult.ResultDataSet.Tables[0].Rows[0]["CariID"];
					m_strCariKod = (string)objResult.ResultDataSet.Tables[0].Rows[0]["CariKod"];
					m_intCariTip =  (int)objResult.ResultDataSet.Tables[0].Rows[0]["CariTip"];
					m_strCariKisaUnvan = (string)objResult.ResultDataSet.Tables[0].Rows[0]["CariKisaUnvan"];
					m_dtmTarih =  (DateTime)objResult.ResultDataSet.Tables[0].Rows[0]["Tarih"];
					m_strParaBirimi = (string)objResult.ResultDataSet.Tables[0].Rows[0]["ParaBirimi"];
					m_dblToplamBorc =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamBorc"];
					m_dblToplamAlacak =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamAlacak"];
					m_dblToplamRiskBorc =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamRiskBorc"];
					m_dblToplamRiskAlacak =  (Double)objResult.ResultDataSet.Tables[0].Rows[0]["ToplamRiskAlacak"];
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
			// SqlWhere is appended as raw SQL text and must bring its own WHERE keyword; an empty
			// string selects from the whole view.
			string strQuery = "SELECT * FROM pumaCariSonDurumView " + SqlWhere;

			ResultInfo objResult = pumaSistem.Library.executeSCnTrnHPQuery(scn, trn, strQuery, pumaSistem.Info.hpResultType.MSSQLResultReader);
			if(objResult.ErrorFound)
				return objResult;

            SqlDataReader objReader = null;
			if(objResult.HasResultSet)
			{
                objReader = (SqlDataReader)objResult.ResultDataReader;

                try
                {
					// Only the first row is used, even when the condition matches several. Load
					// never calls Init, so on no row the fields keep their earlier values and the
					// result carries SGL-002.
					if(objReader.Read())
					{
						// Nesne property leri datatable dan dolduruluyor..
						m_lngCariID =  (Int64)objReader["CariID"];
						m_strCariKod = (string)objReader["CariKod"];
						m_intCariTip =  (int)objReader["CariTip"];
						m_strCariKisaUnvan = (string)objReader["CariKisaUnvan"];
						m_dtmTarih =  (DateTime)objReader["Tarih"];
						m_strParaBirimi = (string)objReader["ParaBirimi"];
						m_dblToplamBorc =  (Double)objReader["ToplamBorc"];
						m_dblToplamAlacak =  (Double)objReader["ToplamAlacak"];
						m_dblToplamRiskBorc =  (Double)objReader["ToplamRiskBorc"];
						m_dblToplamRiskAlacak =  (Double)objReader["ToplamRiskAlacak"];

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
				// No result set is reported as SG-003, and the fields are left exactly as they
				// were.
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
			// The keyed copy decides the statement. A miss and a multiple match both leave the
			// copy at the CariID sentinel and lead to INSERT; only a single exact match leads to
			// UPDATE.
			pumaCariSonDurumView cariSonDurumView = new pumaCariSonDurumView(scn, trn, this.m_lngCariID, this.m_dtmTarih, this.m_strParaBirimi);
			SqlCommand objSqlCommand = new SqlCommand();
            
			objSqlCommand.Parameters.Add("@CariID", SqlDbType.BigInt).Value = this.m_lngCariID;
			objSqlCommand.Parameters.Add("@CariKod", SqlDbType.VarChar, 15).Value = pumaSistem.Library.CheckNullString(this.m_strCariKod);
			objSqlCommand.Parameters.Add("@CariTip", SqlDbType.Int).Value = this.m_intCariTip;
			objSqlCommand.Parameters.Add("@CariKisaUnvan", SqlDbType.VarChar, 50).Value = pumaSistem.Library.CheckNullString(this.m_strCariKisaUnvan);
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = this.m_dtmTarih;
			objSqlCommand.Parameters.Add("@ParaBirimi", SqlDbType.VarChar, 20).Value = pumaSistem.Library.CheckNullString(this.m_strParaBirimi);
			objSqlCommand.Parameters.Add("@ToplamBorc", SqlDbType.Float).Value = this.m_dblToplamBorc;
			objSqlCommand.Parameters.Add("@ToplamAlacak", SqlDbType.Float).Value = this.m_dblToplamAlacak;
			objSqlCommand.Parameters.Add("@ToplamRiskBorc", SqlDbType.Float).Value = this.m_dblToplamRiskBorc;
			objSqlCommand.Parameters.Add("@ToplamRiskAlacak", SqlDbType.Float).Value = this.m_dblToplamRiskAlacak;
	
			if (cariSonDurumView.CariID == Int64.MinValue)
			{
				objSqlCommand.CommandText = "INSERT INTO pumaCariSonDurum ";
				objSqlCommand.CommandText += " ( CariID, Tarih, ParaBirimi, ToplamBorc, ToplamAlacak, ToplamRiskBorc, ToplamRiskAlacak, CariKod, CariTip, CariKisaUnvan ) "; 
				objSqlCommand.CommandText += "VALUES ";  
				objSqlCommand.CommandText += "( @CariID, @Tarih, @ParaBirimi, @ToplamBorc, @ToplamAlacak, @ToplamRiskBorc, @ToplamRiskAlacak, @CariKod, @CariTip, @CariKisaUnvan )";

                // With Tarih still DateTime.MinValue, the new row takes the earliest Tarih stored
                // for this account across all currencies, or @Tarih itself when the account has no
                // rows yet.
                if (this.m_dtmTarih == DateTime.MinValue)
                    objSqlCommand.CommandText = "INSERT INTO pumaCariSonDurum (CariID, Tarih, ParaBirimi, ToplamBorc, ToplamAlacak, ToplamRiskBorc, ToplamRiskAlacak, CariKod, CariTip, CariKisaUnvan) " +
                        "VALUES (@CariID, (SELECT ISNULL(MIN(Tarih), @Tarih) FROM pumaCariSonDurum WHERE CariID=@CariID), @ParaBirimi, @ToplamBorc, @ToplamAlacak, @ToplamRiskBorc, @ToplamRiskAlacak, @CariKod, @CariTip, @CariKisaUnvan)";
			}
			else
			{
				// Tarih is both set and matched by @Tarih, so this update never changes a row's
				// date, only its totals and descriptive columns.
				objSqlCommand.CommandText = "UPDATE pumaCariSonDurum SET "; 
				objSqlCommand.CommandText += "Tarih=@Tarih, ToplamBorc=@ToplamBorc, ToplamAlacak=@ToplamAlacak, ToplamRiskBorc=@ToplamRiskBorc, ToplamRiskAlacak=@ToplamRiskAlacak, "; 
				objSqlCommand.CommandText += "CariKod=@CariKod, CariTip=@CariTip, CariKisaUnvan=@CariKisaUnvan "; 
				objSqlCommand.CommandText += "WHERE CariID=@CariID AND Tarih=@Tarih AND ParaBirimi=@ParaBirimi";

                // When Tarih is DateTime.MinValue the date filter is dropped. Every row of this
                // account and currency is then updated and given the account's earliest Tarih
                // across currencies.
                if (this.m_dtmTarih == DateTime.MinValue)
                    objSqlCommand.CommandText = "UPDATE pumaCariSonDurum SET " +
                        "Tarih=(SELECT ISNULL(MIN(Tarih), @Tarih) FROM pumaCariSonDurum WHERE CariID=@CariID), ToplamBorc=@ToplamBorc, ToplamAlacak=@ToplamAlacak, ToplamRiskBorc=@ToplamRiskBorc, ToplamRiskAlacak=@ToplamRiskAlacak, " +
                        "CariKod=@CariKod, CariTip=@CariTip, CariKisaUnvan=@CariKisaUnvan " +
                        "WHERE CariID=@CariID AND ParaBirimi=@ParaBirimi";
			}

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
			string strSqlQuery = "SELECT * FROM pumaCariSonDurumView ";
			strSqlQuery += "WHERE CariID=@CariID AND Tarih=@Tarih AND ParaBirimi=@ParaBirimi";

			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@CariID", SqlDbType.BigInt).Value = this.m_lngCariID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = this.m_dtmTarih;
			objSqlCommand.Parameters.Add("@ParaBirimi", SqlDbType.VarChar, 20).Value = pumaSistem.Library.CheckNullString(this.m_strParaBirimi);

			objSqlCommand.CommandText = strSqlQuery;

			ResultInfo objResult = pumaSistem.Library.executeSCnTrnQuery(scn, trn, objSqlCommand);
			// Any matching row gives 1 and none gives 0. Without a result set, NumericResult is
			// returned as executeSCnTrnQuery left it.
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
			// Matches rows by the current values of all three key fields; the only report of the
			// outcome is the returned ResultInfo, and no field is changed.
			string strSqlQuery = "DELETE FROM pumaCariSonDurum ";
			strSqlQuery += "WHERE CariID=@CariID AND Tarih=@Tarih AND ParaBirimi=@ParaBirimi";

			SqlCommand objSqlCommand = new SqlCommand();

			objSqlCommand.Parameters.Add("@CariID", SqlDbType.BigInt).Value = this.m_lngCariID;
			objSqlCommand.Parameters.Add("@Tarih", SqlDbType.SmallDateTime).Value = this.m_dtmTarih;
			objSqlCommand.Parameters.Add("@ParaBirimi", SqlDbType.VarChar, 20).Value = pumaSistem.Library.CheckNullString(this.m_strParaBirimi);

			objSqlCommand.CommandText =strSqlQuery;

			return pumaSistem.Library.executeSCnTrnQuery(scn, trn, objSqlCommand);
		}

	}
}
