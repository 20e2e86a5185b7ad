using System;
using System.Data.SqlClient;

namespace pumaArac
{
	/// <summary>A vehicle's account card (pumaAracView: the CariKart rows with CariTip 2).</summary>
	public class pumaAracView : zalbeVo.pumaCariView
	{
		public pumaAracView(SqlConnection scn, SqlTransaction trn, Int64 CariID) : base(scn, trn, CariID, "pumaAracView")
		{
		}
	}
}
