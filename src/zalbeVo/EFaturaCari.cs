/*
 * Keeps an account's e-invoice registration: whether it is an e-invoice user and of which profile,
 * its identity number split into TCKN or VKN, title, mailbox label, IBAN and paying tax number.
 * Construction seeds these from the account card in Init and then overwrites them from the stored
 * row in Yukle when one exists, so KayitVar tells which source the values came from. Guncelle
 * merges a GIB user lookup into the fields, Kaydet normalizes, writes and reloads them, and Sil
 * removes the row. EFaturaXML reads EFatura to choose between an e-invoice and an e-archive
 * document.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using pumaCari;
using pumaEDevlet;
using zalbeVo.pumaEFATURA;
using pumaGIB;
using pumaSistem;

namespace zalbeVo
{
	public class EFaturaCari
	{
		#region Değişkenler

		private CariKart m_objCari;
		private bool m_blnKayitVar;
		private string m_strIBAN;
		private string m_strUnvan;
		private string m_strTCKN;
		private string m_strVKN;
		private string m_strEtiket;
		private string m_strOdeyenVKN;
		private string m_strFirmaIBAN;

		/// <summary>
		/// These starting values are replaced by Init in either constructor; SonGuncelleme keeps
		/// its starting value until Yukle reads a stored row.
		/// </summary>
		private EFaturaTip m_objEFatura = EFaturaTip.Yok;
		private EDevlet.CariTip m_objEFaturaCariTipi = EDevlet.CariTip.Mukellef;
		private DateTime m_dtmSonGuncelleme = new DateTime(1903, 9, 24);
		private readonly DateTime m_dtmBos;

		#endregion

		#region Özellikler

		#region E-Fatura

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

		public EFaturaTip EFatura
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objEFatura; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_objEFatura = value; }
		}

		public EDevlet.CariTip EFaturaCariTipi
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objEFaturaCariTipi; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_objEFaturaCariTipi = value; }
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

		public string IBAN
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strIBAN; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_strIBAN = value; }
		}

		public string OdeyenVKN
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_strOdeyenVKN; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { m_strOdeyenVKN = value; }
		}
		#endregion

		#endregion

		#region Temel Yapı Nesneleri

		public enum EFaturaTip : int
		{
			/// <summary>
			/// Mükellef değil
			/// </summary>
			Yok = 0,
			/// <summary>
			/// E-Fatura: TEMELFATURA
			/// </summary>
			Temel = 1,
			/// <summary>
			/// E-Fatura: TICARIFATURA
			/// </summary>
			Ticari = 2
		}

		#endregion

		#region EFaturaCariler

		#region Nesne

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFaturaCari(SqlConnection scn, SqlTransaction trn, string carikod) : this(scn, trn, new CariKart(carikod, false, true))
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFaturaCari(SqlConnection scn, SqlTransaction trn, CariKart cari)
		{
			m_objCari = cari;
			// Init must run before Yukle: with no stored row, Yukle leaves Init's card-based
			// values in place.
			Init();
			Yukle(scn, trn);
		}
		#endregion

		#region Nesne İşlemleri

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string KimlikNo(string kno) { return EBelge.KimlikNo(kno); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string IBAN_TR(string iban)
		{
			// Spaces are removed and letters upper-cased before the checks: "tr12 3456 7890 1234
			// 5678 9012 34" becomes "TR123456789012345678901234".
			string s = (iban ?? "").Replace(" ", "").ToUpperInvariant();
			// Twenty-four bare digits are taken as an IBAN without its country letters:
			// "123456789012345678901234" becomes "TR123456789012345678901234".
			if (s.Length == 24 && s.All(char.IsDigit)) s = "TR" + s;
			// Anything but TR followed by 24 digits, including null or 25 digits, yields an empty
			// string, which Kaydet then stores.
			return s.Length == 26 && s.StartsWith("TR") && s.Substring(2).All(char.IsDigit) ? s : "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init()
		{
			// The normalized number decides the kind: 11 characters make a TCKN and leave VKN
			// empty; any other length, an empty one too, goes to VKN.
			string kno = KimlikNo(m_objCari.CariVergiNo);
			m_blnKayitVar = false;
			m_strTCKN = kno.Length == 11 ? kno : "";
			m_strVKN = kno.Length == 11 ? "" : kno;
			// The official title is preferred; an empty one falls back to the short title.
			m_strUnvan = m_objCari.CariResmiUnvan.Length > 0 ? m_objCari.CariResmiUnvan : m_objCari.CariKisaUnvan;
			m_strEtiket = "";
			m_strIBAN = "";
			m_strOdeyenVKN = "";
			m_strFirmaIBAN = "";
			m_objEFatura = EFaturaTip.Yok;
			m_objEFaturaCariTipi = EDevlet.CariTip.Mukellef;
		}
		#endregion

		#region Guncelle

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Yukle(SqlConnection scn, SqlTransaction trn)
		{
			DataRow r = EBelge.CariOku(scn, trn, "EFATURA", m_objCari.CariKod);
			// KayitVar follows the lookup even when no row is found, so a missing row resets it to
			// false while the other fields keep their values.
			m_blnKayitVar = r != null;
			if (r == null) return false;
			// The stored integers are cast straight to the enums; a value outside their members
			// stays as an unnamed enum value.
			m_objEFatura = (EFaturaTip)Convert.ToInt32(r["Tip"]);
			m_objEFaturaCariTipi = (EDevlet.CariTip)Convert.ToInt32(r["CariTip"]);
			m_strTCKN = Convert.ToString(r["TCKN"]);
			m_strVKN = Convert.ToString(r["VKN"]);
			m_strUnvan = Convert.ToString(r["Unvan"]);
			m_strEtiket = Convert.ToString(r["Etiket"]);
			m_strIBAN = Convert.ToString(r["IBAN"]);
			m_strOdeyenVKN = Convert.ToString(r["OdeyenVKN"]);
			m_dtmSonGuncelleme = Convert.ToDateTime(r["SonGuncelleme"]);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultInfo Kaydet(SqlConnection scn, SqlTransaction trn)
		{
			// Identity numbers and the IBAN are normalized on the way out, and the write time is
			// the local clock.
			ResultInfo sonuc = EBelge.CariYaz(scn, trn, "EFATURA", m_objCari.CariKod, (int)m_objEFatura, (int)m_objEFaturaCariTipi, KimlikNo(m_strTCKN), KimlikNo(m_strVKN), m_strUnvan, m_strEtiket, IBAN_TR(m_strIBAN), KimlikNo(m_strOdeyenVKN), DateTime.Now);
			// Reloading on success brings back the values as stored, including the new
			// SonGuncelleme; on error the fields are left as they were.
			if (!sonuc.ErrorFound) Yukle(scn, trn);
			return sonuc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultInfo Sil(SqlConnection scn, SqlTransaction trn)
		{
			ResultInfo sonuc = EBelge.CariSil(scn, trn, "EFATURA", m_objCari.CariKod);
			// Only KayitVar changes; the other fields keep the deleted row's values.
			if (!sonuc.ErrorFound) m_blnKayitVar = false;
			return sonuc;
		}

		/// <summary>
		/// Fills this record from the GIB registered user (its label, title and public or private
		/// type); a registered account that was not one becomes Temel. No user of this document type
		/// (null, deleted): not registered, no label; false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Guncelle(GibUserData data)
		{
			bool kayitli = data != null && data.Fatura && !data.Silindi;
			// Example: a Ticari account that is still registered stays Ticari, a registered Yok
			// account becomes Temel, and any account that is not registered becomes Yok.
			if (m_objEFatura == EFaturaTip.Yok || !kayitli) m_objEFatura = kayitli ? EFaturaTip.Temel : EFaturaTip.Yok;
			m_strEtiket = kayitli ? data.Etiket : "";
			if (!kayitli) return false;
			// An empty GIB title keeps the current one; the public or private type is set only for
			// registered users.
			if (data.Unvan.Length > 0) m_strUnvan = data.Unvan;
			m_objEFaturaCariTipi = data.Kamu ? EDevlet.CariTip.Kamu : EDevlet.CariTip.Ozel;
			return true;
		}
		#endregion

		#endregion

	}
}
