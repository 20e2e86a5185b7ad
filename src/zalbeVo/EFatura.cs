/*
 * Holds one year's e-invoice and e-archive settings and turns them into series, next numbers and
 * output folders. The constructor loads the settings record for the year, copies the four series
 * and their next numbers out of it, and opens the lookups that StokBirimKod and Duzenleyen pass
 * through to. EFaturaXML.Olustur builds one per document, asks it for the document number and the
 * outgoing folder, and calls Ilerlet once the file is saved, which moves the stored counter and
 * the copy held here together.
 */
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
	public class EFatura
	{
		#region Değişkenler

		private EDevlet m_objEDevlet;
		private EBelge m_objAyar;
		private int m_intYil;
		private bool m_blnEArsiv;
		private string m_strEFaturaSeri;
		private string m_strEArsivSeri;
		private string m_strEFaturaIadeSeri;
		private string m_strEArsivIadeSeri;
		/// <summary>
		/// Next numbers as read at construction; Ilerlet moves only m_lngEFaturaNo and
		/// m_lngEArsivNo, the two return counters keep their loaded value.
		/// </summary>
		private long m_lngEFaturaNo;
		private long m_lngEArsivNo;
		private long m_lngEFaturaIadeNo;
		private long m_lngEArsivIadeNo;
		/// <summary>
		/// Folder caches keyed by folder type, filled on first use by Dizin and DizinArsiv.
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFatura(SqlConnection scn, SqlTransaction trn, int yil)
		{
			m_intYil = yil;
			// The settings must be loaded first: EArsiv and every Seri call below read m_objAyar.
			m_objAyar = new EBelge(scn, trn, "EFATURA", yil);
			m_blnEArsiv = m_objAyar.EArsiv;
			// A series key missing from the settings gives an empty series and number 0.
			m_strEFaturaSeri = Seri("EFATURA", out m_lngEFaturaNo);
			m_strEArsivSeri = Seri("EARSIV", out m_lngEArsivNo);
			m_strEFaturaIadeSeri = Seri("EFATURAIADE", out m_lngEFaturaIadeNo);
			m_strEArsivIadeSeri = Seri("EARSIVIADE", out m_lngEArsivIadeNo);
			m_dicDizin = new Dictionary<string, string>();
			m_dicDizinArsiv = new Dictionary<string, string>();
			m_objEDevlet = new EDevlet(scn, trn, yil);
		}

		/// <summary>The settings (the sender of the invoices).</summary>
		internal EBelge Ayar
		{
			get { return m_objAyar; }
		}

		private string Seri(string anahtar, out long no)
		{
			// TryGetValue sets no to 0 when the key is missing, so the out value is always
			// assigned.
			m_objAyar.No.TryGetValue(anahtar, out no);
			return m_objAyar.Seri.ContainsKey(anahtar) ? m_objAyar.Seri[anahtar] : "";
		}

		/// <summary>Takes the next e-invoice (or e-archive) number: it has been given to a document.</summary>
		internal void Ilerlet(SqlConnection scn, SqlTransaction trn, bool arsiv)
		{
			// The stored counter is moved first and the held copy after, so EFaturaNo or EArsivNo
			// match the stored next number while this object lives; arsiv picks which of the two
			// moves.
			m_objAyar.Ilerlet(scn, trn, "EFATURA", m_intYil, arsiv ? "EARSIV" : "EFATURA");
			if (arsiv) m_lngEArsivNo++; else m_lngEFaturaNo++;
		}

		#region E-Fatura

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Aktif() { return m_objAyar.Aktif; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string EFaturaSNo(bool kisa) { return m_objAyar.SeriNo("EFATURA", m_intYil, kisa); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string EArsivSNo(bool kisa) { return m_objAyar.SeriNo("EARSIV", m_intYil, kisa); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Dizin(string tip)
		{
			// The first call for a folder type resolves it through EBelge.Klasor; later calls
			// return the cached path, so a folder changed in the settings afterwards is not seen
			// by this instance.
			if (!m_dicDizin.ContainsKey(tip)) m_dicDizin[tip] = EBelge.Klasor(m_objAyar.Dizin, tip);
			return m_dicDizin[tip];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string DizinArsiv(string tip)
		{
			if (!m_dicDizinArsiv.ContainsKey(tip)) m_dicDizinArsiv[tip] = EBelge.Klasor(m_objAyar.DizinArsiv, tip);
			return m_dicDizinArsiv[tip];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string StokBirimKod(string birim) { return m_objEDevlet.StokBirimKod(birim); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Duzenleyen(string saha) { return m_objEDevlet.Duzenleyen(saha); }

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool EPostaKontrol(string email) { return EDevlet.EPostaKontrol(email); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DosyaSil(IrsaliyeFatura fatura, CariKart cari)
		{
			// Removes the document's stored files by its FisID only; the result is always true.
			EBelge.DosyaSil("EFATURA", fatura.FisID);
			return true;
		}

		#endregion
	}
}
