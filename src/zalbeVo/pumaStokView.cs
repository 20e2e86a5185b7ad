using System;
using pumaSistem;
using System.Data;
using System.Data.SqlClient;

namespace zalbeVo
{
	/// <summary>
	/// One stock card of pumaStokView, with the refresh stamp of its depot cache. Save writes the
	/// stamp back to the table StokKarti.
	/// </summary>
	public class pumaStokView
	{
		private Int64 m_lngStokID = Int64.MinValue;
		private GuncellemeBilgi m_objGuncelleme = new GuncellemeBilgi();

		public Int64 StokID { get { return m_lngStokID; } }
		public GuncellemeBilgi Guncelleme { get { return m_objGuncelleme; } }

		public pumaStokView(SqlConnection scn, SqlTransaction trn, Int64 StokID) : this(scn, trn, StokID, "pumaStokView")
		{
		}

		/// <summary>Loads the card from one of the views over StokKarti; an unknown id leaves StokID at Int64.MinValue.</summary>
		protected pumaStokView(SqlConnection scn, SqlTransaction trn, Int64 StokID, string view)
		{
			SqlCommand cmd = new SqlCommand("SELECT StokID, GuncellemeTarih FROM " + view + " WHERE StokID=@StokID");
			cmd.Parameters.Add("@StokID", SqlDbType.BigInt).Value = StokID;
			ResultInfo sonuc = pumaSistem.Library.executeSCnTrnQuery(scn, trn, cmd);
			if (!sonuc.HasResultSet || sonuc.ErrorNoRows) return;

			DataRow dr = sonuc.ResultDataSet.Tables[0].Rows[0];
			m_lngStokID = (Int64)dr["StokID"];
			if (dr["GuncellemeTarih"] != DBNull.Value) m_objGuncelleme.Tarih = (DateTime)dr["GuncellemeTarih"];
		}

		/// <summary>Writes the refresh stamp.</summary>
		public ResultInfo Save(SqlConnection scn, SqlTransaction trn)
		{
			SqlCommand cmd = new SqlCommand("UPDATE StokKarti SET GuncellemeTarih=@GuncellemeTarih WHERE StokID=@StokID");
			cmd.Parameters.Add("@GuncellemeTarih", SqlDbType.DateTime).Value = m_objGuncelleme.Tarih;
			cmd.Parameters.Add("@StokID", SqlDbType.BigInt).Value = m_lngStokID;
			return pumaSistem.Library.executeSCnTrnQuery(scn, trn, cmd);
		}
	}

	/// <summary>The central depot's card of a stock (pumaMerkezStokView).</summary>
	public class pumaMerkezStokView : pumaStokView
	{
		public pumaMerkezStokView(SqlConnection scn, SqlTransaction trn, Int64 StokID) : base(scn, trn, StokID, "pumaMerkezStokView")
		{
		}
	}
}
