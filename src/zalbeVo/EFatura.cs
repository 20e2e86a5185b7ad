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
	/// Holds a separate series and running number for e-invoice, e-archive and each of their return
	/// kinds, for one year.
	/// </summary>
	public class EFatura
	{
		#region Değişkenler

		private EDevlet m_objEDevlet;
		private int m_intYil;
		private bool m_blnEArsiv;
		private string m_strEFaturaSeri;
		private string m_strEArsivSeri;
		private string m_strEFaturaIadeSeri;
		private string m_strEArsivIadeSeri;
		private long m_lngEFaturaNo;
		private long m_lngEArsivNo;
		private long m_lngEFaturaIadeNo;
		private long m_lngEArsivIadeNo;
		/// <summary>
		/// Two folder maps, one for e-invoice documents and one for e-archive documents, both keyed
		/// by a type string.
		/// </summary>
		private Dictionary<string, string> m_dicDizin;
		private Dictionary<string, string> m_dicDizinArsiv;

		#endregion

		#region Özellikler

		public int Yil
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_intYil; }
		}

		public string EFaturaSeri
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strEFaturaSeri; }
		}

		public long EFaturaNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_lngEFaturaNo; }
		}

		public bool EArsiv
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_blnEArsiv; }
		}

		public string EArsivSeri
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strEArsivSeri; }
		}

		public long EArsivNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_lngEArsivNo; }
		}

		public string EFaturaIadeSeri
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strEFaturaIadeSeri; }
		}

		public long EFaturaIadeNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_lngEFaturaIadeNo; }
		}

		public string EArsivIadeSeri
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strEArsivIadeSeri; }
		}

		public long EArsivIadeNo
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_lngEArsivIadeNo; }
		}

		#endregion

		#region İşlevler

		/// <summary>
		/// The connection and transaction are passed in so that reading the settings can join the
		/// caller's open transaction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFatura(SqlConnection scn, SqlTransaction trn, int yil)
		{
		}

		#region E-Fatura

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Aktif() { return true; }

		/// <summary>
		/// The kisa flag selects between a short and a full form of the series-and-number text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string EFaturaSNo(bool kisa) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string EArsivSNo(bool kisa) { return null; }

		/// <summary>
		/// The folder is looked up by the tip key. E-archive folders come from DizinArsiv instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Dizin(string tip) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string DizinArsiv(string tip) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string StokBirimKod(string birim) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Duzenleyen(string saha) { return null; }

		#endregion

		/// <summary>
		/// This is static, so it can check an address without loading any year's settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool EPostaKontrol(string email) { return true; }

		/// <summary>
		/// This takes the customer as well as the document, unlike EIrsaliye.DosyaSil, which takes
		/// only the document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DosyaSil(IrsaliyeFatura fatura, CariKart cari) { return true; }

		#endregion
	}
}
