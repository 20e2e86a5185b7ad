/*
 * Holds one year's e-waybill settings, with a series and a next number for each depot, and also
 * serves as the data carrier of one dispatch note. The constructor reads the settings, turns every
 * series key into a depot id, and sets the sender from the settings' company. SeriNo hands out a
 * depot's number and Ilerlet moves it on after use. The public fields below carry the note's
 * receiver, carrier, lines and related values.
 */
using System;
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
	public class EIrsaliye
	{
		#region Değişkenler

		private EDevlet m_objEDevlet;
		private EBelge m_objAyar;
		private int m_intYil;
		private Dictionary<string, string> m_dicDizin;
		private Dictionary<string, string> m_dicDizinArsiv;

		/// <summary>
		/// Series and next number by depot id, parsed from the settings' string keys.
		/// </summary>
		private Dictionary<long, string> m_dicDepoSeri;
		private Dictionary<long, long> m_dicDepoBaslangicNo;

		#endregion

		#region İşlevler

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIrsaliye(SqlConnection scn, SqlTransaction trn, int yil)
		{
			m_intYil = yil;
			m_objAyar = new EBelge(scn, trn, "EIRSALIYE", yil);
			m_dicDizin = new Dictionary<string, string>();
			m_dicDizinArsiv = new Dictionary<string, string>();
			m_dicDepoSeri = new Dictionary<long, string>();
			m_dicDepoBaslangicNo = new Dictionary<long, long>();
			foreach (KeyValuePair<string, string> seri in m_objAyar.Seri)
			{
				// Every settings key must be a number and have an entry in No; otherwise the
				// constructor throws.
				m_dicDepoSeri[long.Parse(seri.Key)] = seri.Value;
				m_dicDepoBaslangicNo[long.Parse(seri.Key)] = m_objAyar.No[seri.Key];
			}
			m_objEDevlet = new EDevlet(scn, trn, yil);
			// Depo starts as the settings' company, with country TR.
			Depo = new DepoBilgi { Unvan = m_objAyar.Unvan, VergiNo = m_objAyar.VergiNo, Adres = m_objAyar.Adres, Sehir = m_objAyar.Sehir, Ulke = "TR" };
		}

		/// <summary>Takes the depot's next number: it has been given to a document.</summary>
		internal void Ilerlet(SqlConnection scn, SqlTransaction trn, long depoid)
		{
			// The stored counter is keyed by the depot id as text, the same key SeriNo uses.
			m_objAyar.Ilerlet(scn, trn, "EIRSALIYE", m_intYil, depoid.ToString());
			// A depot with no series throws KeyNotFoundException here.
			m_dicDepoBaslangicNo[depoid]++;
		}

		#region E-İrsaliye

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Aktif() { return m_objAyar.Aktif; }

		public int Yil
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_intYil; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Dizin()
		{
			// The waybill has a single folder, cached under the empty key on first use.
			if (!m_dicDizin.ContainsKey("")) m_dicDizin[""] = EBelge.Klasor(m_objAyar.Dizin, "");
			return m_dicDizin[""];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string DizinArsiv()
		{
			if (!m_dicDizinArsiv.ContainsKey("")) m_dicDizinArsiv[""] = EBelge.Klasor(m_objAyar.DizinArsiv, "");
			return m_dicDizinArsiv[""];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string StokBirimKod(string birim) { return m_objEDevlet.StokBirimKod(birim); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Duzenleyen(string saha) { return m_objEDevlet.Duzenleyen(saha); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string SeriNo(long depoid, bool kisa)
		{
			// A depot without a series gets null instead of a number, so callers must check for
			// it.
			return m_dicDepoSeri.ContainsKey(depoid) ? m_objAyar.SeriNo(depoid.ToString(), m_intYil, kisa) : null;
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool EPostaKontrol(string email) { return EDevlet.EPostaKontrol(email); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DosyaSil(IrsaliyeFatura irsaliye)
		{
			// Always true.
			EBelge.DosyaSil("EIRSALIYE", irsaliye.FisID);
			return true;
		}
		#endregion

		#region Belge

		/// <summary>The sender: the depot's company (title, tax number, address).</summary>
		public class DepoBilgi
		{
			/// <summary>
			/// Empty defaults keep every field non-null for the writer.
			/// </summary>
			public string Unvan = "", VergiNo = "", Adres = "", Sehir = "", Ulke = "";
		}

		/// <summary>The receiver's e-invoice user: its tax number, label and contact.</summary>
		public class Kullanici
		{
			public string VKN = "", Alias = "", Yetkili = "";
		}

		public class Kampanya
		{
			public bool Artisli, Hediyeli;
			public string DegerStr = "";
		}

		// The data of one dispatch note, as EIrsaliyeCari.EIrsaliyeGetir fills them and EIrsaliyeXML writes them.
		public DepoBilgi Depo = new DepoBilgi();
		public string DuzenleyenUnvan = "", VergiNo = "", Unvan = "", Adres = "", Telefon = "", Ulke = "", Sehir = "", Ilce = "", Yetkili = "", PostaKutusu = "";
		public Kullanici EFaturaKullanici;
		public int VazgecVar;
		public IrsFatBilgi.Tasiyici Tasiyici;
		public EDevletSabit.TasimaTipi TasimaTipi;
		public bool Cagir, Plasiyer, SatisTalebiVar;
		public string Agent = "", UretimYeri = "", Dispatch = "", SipNo = "";
		public int DispatchCount;
		public List<dormeRia.EntegreAltKalem> Kalemler = new List<dormeRia.EntegreAltKalem>();
		public string Marka = "", SezonKodu = "", Cinsiyet = "", YasGrubu = "", CocukYetiskin = "", Bolge = "";
		public int SezonYil, FiyatKademesi, Par;
		public DateTime SezonBas, SezonBit, Tarih;
		public string Kkodu = "", Birim = "", FaturaNo = "", Nedeni = "", Miad = "", KiyafetKod = "", Adetsiadsiz = "EMPTY";
		public List<Kampanya> Kampanyalar = new List<Kampanya>();
		public List<int> Sirket = new List<int>(), Direktorluk = new List<int>();
		public List<string> CariGurupListe = new List<string>();

		/// <summary>The line's stock type as the e-waybill names it (its card's type).</summary>
		public string StokTipi(dormeRia.EntegreAltKalem kalem)
		{
			// The enum member's name is used as it stands.
			return kalem.StokKart.StokTip.ToString();
		}

		public List<string> CariGurubu()
		{
			// The list itself is returned, so changes made through it reach this object.
			return CariGurupListe;
		}

		#endregion
	}
}
