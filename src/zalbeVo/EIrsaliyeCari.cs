using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using pumaCari;
using pumaEDevlet;
using zalbeVo.pumaEIRSALIYE;
using pumaGIB;
using pumaSistem;

namespace zalbeVo
{
	/// <summary>
	/// Holds one customer's e-dispatch registration and identity data. It has the same shape as
	/// EFaturaCari, but without the IBAN fields.
	/// </summary>
	public class EIrsaliyeCari
	{
		#region Değişkenler

		private CariKart m_objCari;
		private bool m_blnKayitVar;
		private string m_strUnvan;
		private string m_strTCKN;
		private string m_strVKN;
		private string m_strEtiket;

		/// <summary>
		/// A new record starts as not registered (Yok) and as a taxpayer type until it is loaded or
		/// updated.
		/// </summary>
		private EIrsaliyeTip m_objEIrsaliye = EIrsaliyeTip.Yok;
		private EDevlet.CariTip m_objEIrsaliyeCariTipi = EDevlet.CariTip.Mukellef;
		/// <summary>
		/// This fixed early date is the starting "last update" value, before any update has been
		/// recorded.
		/// </summary>
		private DateTime m_dtmSonGuncelleme = new DateTime(1903, 9, 24);
		/// <summary>
		/// This is readonly and never assigned here, so it stays at DateTime.MinValue.
		/// </summary>
		private readonly DateTime m_dtmBos;

		#endregion

		#region Özellikler

		#region E-Irsaliye

		public CariKart Cari
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objCari; }
		}

		public bool KayitVar
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_blnKayitVar; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_blnKayitVar = value; }
		}

		public DateTime SonGuncelleme
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_dtmSonGuncelleme; }
		}

		public EIrsaliyeTip EIrsaliye
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objEIrsaliye; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_objEIrsaliye = value; }
		}

		public EDevlet.CariTip EIrsaliyeCariTipi
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objEIrsaliyeCariTipi; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_objEIrsaliyeCariTipi = value; }
		}

		public string TCKN
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strTCKN; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_strTCKN = value; }
		}

		public string VKN
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strVKN; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_strVKN = value; }
		}

		public string Unvan
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strUnvan; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_strUnvan = value; }
		}

		public string Etiket
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strEtiket; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_strEtiket = value; }
		}
		#endregion

		#endregion

		#region Temel Yapı Nesneleri

		/// <summary>
		/// This has only Yok and Temel, so there is no Ticari value here as there is for invoices.
		/// Yok = 0 is also the enum's default.
		/// </summary>
		public enum EIrsaliyeTip : int
		{
			/// <summary>
			/// Mükellef değil
			/// </summary>
			Yok = 0,
			/// <summary>
			/// E-İrsaliye: TEMELFATURA
			/// </summary>
			Temel = 1
		}

		#endregion

		#region EIrsaliyeler

		#region Nesne

		/// <summary>
		/// Two constructors, by customer code or by a loaded customer card. Both work inside the
		/// caller's transaction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIrsaliyeCari(SqlConnection scn, SqlTransaction trn, string carikod) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIrsaliyeCari(SqlConnection scn, SqlTransaction trn, CariKart cari) { }
		#endregion

		#region Nesne İşlemleri

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string KimlikNo(string kno) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init()
		{
		}
		#endregion

		#region Guncelle

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Yukle(SqlConnection scn, SqlTransaction trn) { return true; }

		/// <summary>
		/// Kaydet and Sil return a ResultInfo carrying result details.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultInfo Kaydet(SqlConnection scn, SqlTransaction trn) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultInfo Sil(SqlConnection scn, SqlTransaction trn) { return null; }

		/// <summary>
		/// Fills this record from registration data of type GibUserData rather than from the
		/// database.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Guncelle(GibUserData data) { return true; }
		#endregion
		#endregion
	}
}
