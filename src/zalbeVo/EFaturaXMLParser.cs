using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Xml;
using pumaCari;
using pumaSistem;

namespace zalbeVo
{
	/// <summary>
	/// Reads an incoming invoice XML into a document, a customer, line item and discount tables,
	/// and a list of notes.
	/// </summary>
	public class EFaturaXMLParser
	{
		#region Değişken

		private IrsaliyeFatura m_objFatura;
		private CariKart m_objCari;
		private DataTable m_datKalem;
		private DataTable m_datIskonto;
		private List<string> m_lstNot;
		private ResultInfo m_objSonuc;
		/// <summary>
		/// The root invoice element is kept here so the tag lookup helpers can read from it.
		/// </summary>
		private XmlElement m_xmlInvoice;

		#endregion

		#region Özellikler

		public IrsaliyeFatura Fatura
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objFatura; }
		}

		public CariKart Cari
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objCari; }
		}

		public DataTable Kalemler
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_datKalem; }
		}

		public DataTable Iskontolar
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_datIskonto; }
		}

		public List<string> Notlar
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_lstNot; }
		}

		/// <summary>
		/// Sonuc carries the result of the last read. The two Hata overloads are the private ways
		/// to record a failure, with or without an exception.
		/// </summary>
		public ResultInfo Sonuc
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objSonuc; }
		}

		#endregion

		#region İşlev

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Temizle()
		{
		}

		/// <summary>
		/// KalemTablo and IskontoTablo create the empty table shapes that KalemEkle and IskontoEkle
		/// then fill.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable KalemTablo() { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable IskontoTablo() { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Hata(string mesaj)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Hata(string mesaj, Exception ex)
		{
		}

		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFaturaXMLParser()
		{
		}

		#region XML

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string InvoiceData(string tag) { return null; }

		/// <summary>
		/// Reads a child value of the given element by tag, with an id argument, instead of reading
		/// from the invoice root.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ChildData(XmlElement element, string tag, string id) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string StokBirimKod(XmlElement element) { return null; }
		#endregion

		#region İşlev

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool VergiTipKontrol() { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool KalemEkle(DataTable tablo, XmlElement element) { return true; }

		/// <summary>
		/// Each discount row is tied to its line item through kalemno.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IskontoEkle(DataTable tablo, int kalemno, XmlElement element) { return true; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CariDoldur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura fatura, CariKart cari) { return true; }

		/// <summary>
		/// This is the public entry point. It reads the file, using the caller's connection and
		/// transaction for customer lookups.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DosyaOku(SqlConnection scn, SqlTransaction trn, string dosya) { return true; }
		#endregion
	}
}
