/*
 * Keeps an account's e-waybill registration (whether it is a user, its identity number as TCKN or
 * VKN, title and mailbox label) and builds a dispatch note's data for it. Construction seeds the
 * fields from the account card in Init and overwrites them from the stored row in Yukle when one
 * exists; Guncelle merges a GIB user lookup, Kaydet writes and reloads, Sil removes the row.
 * EIrsaliyeGetir combines these fields with the card, the carrier and the document's lines into an
 * EIrsaliye.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using pumaCari;
using pumaEDevlet;
using zalbeVo.pumaEIRSALIYE;
using pumaGIB;
using pumaSistem;

namespace zalbeVo
{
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
		/// Replaced by Init in either constructor; SonGuncelleme keeps its starting value until
		/// Yukle reads a stored row.
		/// </summary>
		private EIrsaliyeTip m_objEIrsaliye = EIrsaliyeTip.Yok;
		private EDevlet.CariTip m_objEIrsaliyeCariTipi = EDevlet.CariTip.Mukellef;
		private DateTime m_dtmSonGuncelleme = new DateTime(1903, 9, 24);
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
		/// Loads the card by its code and goes through the card constructor below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIrsaliyeCari(SqlConnection scn, SqlTransaction trn, string carikod) : this(scn, trn, new CariKart(carikod, false, true)) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIrsaliyeCari(SqlConnection scn, SqlTransaction trn, CariKart cari)
		{
			m_objCari = cari;
			// Init must run before Yukle, so an account with no stored row keeps its card-based
			// values.
			Init();
			Yukle(scn, trn);
		}
		#endregion

		#region Nesne İşlemleri

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string KimlikNo(string kno) { return EBelge.KimlikNo(kno); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init()
		{
			string kno = KimlikNo(m_objCari.CariVergiNo);
			m_blnKayitVar = false;
			// An 11-character number is a TCKN; any other length, an empty one too, goes to VKN.
			m_strTCKN = kno.Length == 11 ? kno : "";
			m_strVKN = kno.Length == 11 ? "" : kno;
			// Official title first, short title when it is empty.
			m_strUnvan = m_objCari.CariResmiUnvan.Length > 0 ? m_objCari.CariResmiUnvan : m_objCari.CariKisaUnvan;
			m_strEtiket = "";
			m_objEIrsaliye = EIrsaliyeTip.Yok;
			m_objEIrsaliyeCariTipi = EDevlet.CariTip.Mukellef;
		}
		#endregion

		#region Guncelle

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Yukle(SqlConnection scn, SqlTransaction trn)
		{
			DataRow r = EBelge.CariOku(scn, trn, "EIRSALIYE", m_objCari.CariKod);
			// A missing row sets KayitVar to false but leaves the other fields untouched.
			m_blnKayitVar = r != null;
			if (r == null) return false;
			// The stored integers are cast straight to the enums; a value outside their members
			// stays as an unnamed enum value.
			m_objEIrsaliye = (EIrsaliyeTip)Convert.ToInt32(r["Tip"]);
			m_objEIrsaliyeCariTipi = (EDevlet.CariTip)Convert.ToInt32(r["CariTip"]);
			m_strTCKN = Convert.ToString(r["TCKN"]);
			m_strVKN = Convert.ToString(r["VKN"]);
			m_strUnvan = Convert.ToString(r["Unvan"]);
			m_strEtiket = Convert.ToString(r["Etiket"]);
			m_dtmSonGuncelleme = Convert.ToDateTime(r["SonGuncelleme"]);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultInfo Kaydet(SqlConnection scn, SqlTransaction trn)
		{
			// The IBAN and paying-number columns are written empty; identity numbers are
			// normalized and the time is the local clock.
			ResultInfo sonuc = EBelge.CariYaz(scn, trn, "EIRSALIYE", m_objCari.CariKod, (int)m_objEIrsaliye, (int)m_objEIrsaliyeCariTipi, KimlikNo(m_strTCKN), KimlikNo(m_strVKN), m_strUnvan, m_strEtiket, "", "", DateTime.Now);
			// On success the row is read back, so SonGuncelleme shows the stored time; on error
			// the fields stay as they were set.
			if (!sonuc.ErrorFound) Yukle(scn, trn);
			return sonuc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResultInfo Sil(SqlConnection scn, SqlTransaction trn)
		{
			ResultInfo sonuc = EBelge.CariSil(scn, trn, "EIRSALIYE", m_objCari.CariKod);
			// Only KayitVar changes on success.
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
			bool kayitli = data != null && data.Irsaliye && !data.Silindi;
			// Example: a registered Yok account becomes Temel, a registered Temel one stays Temel,
			// and any account that is not registered becomes Yok.
			if (m_objEIrsaliye == EIrsaliyeTip.Yok || !kayitli) m_objEIrsaliye = kayitli ? EIrsaliyeTip.Temel : EIrsaliyeTip.Yok;
			m_strEtiket = kayitli ? data.Etiket : "";
			if (!kayitli) return false;
			// An empty GIB title keeps the current title; the public or private type is set only
			// for registered users.
			if (data.Unvan.Length > 0) m_strUnvan = data.Unvan;
			m_objEIrsaliyeCariTipi = data.Kamu ? EDevlet.CariTip.Kamu : EDevlet.CariTip.Ozel;
			return true;
		}

		/// <summary>
		/// The e-waybill data of the document: the year's settings (the sender), this registration
		/// and card (the receiver: a registered one is an e-invoice user under its label), the
		/// carrier kept for the document and its stock lines.
		/// </summary>
		public EIrsaliye EIrsaliyeGetir(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat)
		{
			// Settings come from the document's year, so the waybill uses that year's depot
			// series.
			EIrsaliye e = new EIrsaliye(scn, trn, irsfat.Tarih.Year);
			// The receiver is named by VKN when present, else by TCKN.
			e.VergiNo = m_strVKN.Length > 0 ? m_strVKN : m_strTCKN;
			e.Unvan = m_strUnvan;
			e.Adres = m_objCari.CariAdres;
			e.Telefon = m_objCari.CariTelefon;
			e.Ulke = m_objCari.CariAdrUlke;
			e.Sehir = m_objCari.CariAdrIl;
			e.Ilce = m_objCari.CariAdrIlce;
			e.Yetkili = m_objCari.CariYetkili;
			e.PostaKutusu = m_strEtiket;
			// Only a registered receiver gets an e-invoice user, with the same number and the
			// label as its alias; otherwise EFaturaKullanici stays null.
			if (m_objEIrsaliye != EIrsaliyeTip.Yok) e.EFaturaKullanici = new EIrsaliye.Kullanici { VKN = e.VergiNo, Alias = m_strEtiket, Yetkili = m_objCari.CariYetkili };
			// The carrier is read for this document and its transport type copied.
			e.Tasiyici = new IrsFatBilgi.Tasiyici(scn, trn, irsfat.FisID);
			e.TasimaTipi = e.Tasiyici.TasimaTipi;
			e.SipNo = irsfat.FisSeri;
			e.FaturaNo = irsfat.FaturaSeriNo;
			e.Tarih = irsfat.Tarih;
			foreach (EvrakKalem k in new EvrakKalemList(irsfat.FisID))
			{
				// The note's unit comes from the first line alone, mapped through the unit codes.
				if (e.Kalemler.Count == 0) e.Birim = e.StokBirimKod(k.Birim1);
				// Each line loads its stock card; BirimMiktar and Miktar both take the first
				// quantity.
				e.Kalemler.Add(new dormeRia.EntegreAltKalem { StokKart = new pumaStok.StokKarti(k.StokKod, false, true), BirimMiktar = k.Miktar1, Miktar = k.Miktar1 });
			}
			return e;
		}
		#endregion
		#endregion
	}
}
