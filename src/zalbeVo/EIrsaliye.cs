using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using pumaCari;
using pumaEDevlet;
using pumaGIB;
using pumaSistem;

namespace zalbeVo
{
	/// <summary>
	/// Dispatch note settings for one year. Series and starting numbers are kept per warehouse id,
	/// not one per kind.
	/// </summary>
	public class EIrsaliye
	{
		#region Değişkenler

		private EDevlet m_objEDevlet;
		private int m_intYil;
		private Dictionary<string, string> m_dicDizin;
		private Dictionary<string, string> m_dicDizinArsiv;

		/// <summary>
		/// Both maps are keyed by warehouse id. A warehouse missing from these maps has no series
		/// of its own here.
		/// </summary>
		private Dictionary<long, string> m_dicDepoSeri;
		private Dictionary<long, long> m_dicDepoBaslangicNo;

		#endregion

		#region İşlevler

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIrsaliye(SqlConnection scn, SqlTransaction trn, int yil)
		{
		}

		#region E-İrsaliye

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Aktif() { return true; }

		public int Yil
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_intYil; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Dizin() { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string DizinArsiv() { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string StokBirimKod(string birim) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Duzenleyen(string saha) { return null; }

		/// <summary>
		/// Builds the series and number text for the given warehouse. The kisa flag selects the
		/// short form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SeriNo(long depoid, bool kisa) { return null; }
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool EPostaKontrol(string email) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DosyaSil(IrsaliyeFatura irsaliye) { return true; }
		#endregion
	}
}
