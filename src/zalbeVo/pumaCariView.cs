using System;
using pumaSistem;
using System.Data;
using System.Data.SqlClient;

namespace zalbeVo
{
	/// <summary>
	/// The refresh stamp of a summary cache: the date up to which its rows have been read.
	/// </summary>
	public class GuncellemeBilgi
	{
		public DateTime Tarih { get; set; } = DateTime.MinValue;
	}

	/// <summary>
	/// Debit, credit and risk totals of one account and currency at a date.
	/// </summary>
	public class pumaCariBakiyeData
	{
		public double Borc { get; set; }
		public double Alacak { get; set; }
		public double RiskBorc { get; set; }
		public double RiskAlacak { get; set; }
	}

	/// <summary>
	/// One account card of pumaCariView, with the refresh stamp of its balance cache. Save writes
	/// the stamp back to the table CariKart.
	/// </summary>
	public class pumaCariView
	{
		private Int64 m_lngCariID = Int64.MinValue;
		private GuncellemeBilgi m_objGuncelleme = new GuncellemeBilgi();

		public Int64 CariID { get { return m_lngCariID; } }
		public string CariKod { get; set; } = "";
		/// <summary>Account kind: 2 vehicle, 3 staff, any other a trading account.</summary>
		public int CariTip { get; set; }
		public string CariKisaUnvan { get; set; } = "";
		public GuncellemeBilgi Guncelleme { get { return m_objGuncelleme; } }

		/// <summary>Loads the card; an unknown id leaves CariID at Int64.MinValue.</summary>
		public pumaCariView(SqlConnection scn, SqlTransaction trn, Int64 CariID) : this(scn, trn, CariID, "pumaCariView")
		{
		}

		/// <summary>Loads the card from one of the views over CariKart.</summary>
		protected pumaCariView(SqlConnection scn, SqlTransaction trn, Int64 CariID, string view)
		{
			SqlCommand cmd = new SqlCommand("SELECT * FROM " + view + " WHERE CariID=@CariID");
			cmd.Parameters.Add("@CariID", SqlDbType.BigInt).Value = CariID;
			ResultInfo sonuc = pumaSistem.Library.executeSCnTrnQuery(scn, trn, cmd);
			if (!sonuc.HasResultSet || sonuc.ErrorNoRows) return;

			DataRow dr = sonuc.ResultDataSet.Tables[0].Rows[0];
			m_lngCariID = (Int64)dr["CariID"];
			CariKod = dr["CariKod"].ToString();
			CariTip = (int)dr["CariTip"];
			CariKisaUnvan = dr["CariKisaUnvan"].ToString();
			if (dr["GuncellemeTarih"] != DBNull.Value) m_objGuncelleme.Tarih = (DateTime)dr["GuncellemeTarih"];
		}

		/// <summary>Writes the refresh stamp.</summary>
		public ResultInfo Save(SqlConnection scn, SqlTransaction trn)
		{
			SqlCommand cmd = new SqlCommand("UPDATE CariKart SET GuncellemeTarih=@GuncellemeTarih WHERE CariID=@CariID");
			cmd.Parameters.Add("@GuncellemeTarih", SqlDbType.DateTime).Value = m_objGuncelleme.Tarih;
			cmd.Parameters.Add("@CariID", SqlDbType.BigInt).Value = m_lngCariID;
			return pumaSistem.Library.executeSCnTrnQuery(scn, trn, cmd);
		}

		/// <summary>
		/// The account's totals in one currency as of tarih: its latest summary row at or before
		/// that date, or zeros when it has none.
		/// </summary>
		public pumaCariBakiyeData MevcutBakiye(SqlConnection scn, SqlTransaction trn, DateTime tarih, string parabirimi)
		{
			pumaCariBakiyeData bakiye = new pumaCariBakiyeData();
			SqlCommand cmd = new SqlCommand("SELECT TOP 1 ToplamBorc, ToplamAlacak, ToplamRiskBorc, ToplamRiskAlacak FROM pumaCariSonDurumView WHERE CariID=@CariID AND ParaBirimi=@ParaBirimi AND Tarih<=@Tarih ORDER BY Tarih DESC");
			cmd.Parameters.Add("@CariID", SqlDbType.BigInt).Value = m_lngCariID;
			cmd.Parameters.Add("@ParaBirimi", SqlDbType.VarChar, 20).Value = parabirimi;
			cmd.Parameters.Add("@Tarih", SqlDbType.DateTime).Value = tarih;
			ResultInfo sonuc = pumaSistem.Library.executeSCnTrnQuery(scn, trn, cmd);
			if (!sonuc.HasResultSet || sonuc.ErrorNoRows) return bakiye;

			DataRow dr = sonuc.ResultDataSet.Tables[0].Rows[0];
			bakiye.Borc = (double)dr["ToplamBorc"];
			bakiye.Alacak = (double)dr["ToplamAlacak"];
			bakiye.RiskBorc = (double)dr["ToplamRiskBorc"];
			bakiye.RiskAlacak = (double)dr["ToplamRiskAlacak"];
			return bakiye;
		}
	}
}
