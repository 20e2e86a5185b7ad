using System;
using System.Data.SqlClient;

namespace zalbeVo
{
	/// <summary>A staff member's account card (PersonelView: the CariKart rows with CariTip 3).</summary>
	public class PersonelView : pumaCariView
	{
		public PersonelView(SqlConnection scn, SqlTransaction trn, Int64 CariID) : base(scn, trn, CariID, "PersonelView")
		{
		}
	}
}
