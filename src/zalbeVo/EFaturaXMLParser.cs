/*
 * Reads a received UBL invoice file into a purchase invoice header, a line table, a discount
 * table, a list of notes and the supplier's account card. DosyaOku is the only entry point: it
 * resets all state through Temizle, checks the root and tax types, reads the header and notes,
 * loads the unit list that StokBirimKod needs before the lines are read, adds each line with its
 * discounts, and finally matches the supplier. Every failure, exceptions included, goes through
 * Hata into Sonuc, and the result is true only when no error was recorded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Xml;
using pumaCari;
using pumaEDevlet;
using pumaSistem;

namespace zalbeVo
{
	public class EFaturaXMLParser
	{
		#region Değişken

		private IrsaliyeFatura m_objFatura;
		private CariKart m_objCari;
		private DataTable m_datKalem;
		private DataTable m_datIskonto;
		private List<string> m_lstNot;
		private ResultInfo m_objSonuc;
		private XmlElement m_xmlInvoice;
		private List<ED_StokBirim> m_lstBirim;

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

		public ResultInfo Sonuc
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return m_objSonuc; }
		}

		#endregion

		#region İşlev

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Temizle()
		{
			// Incoming invoices are read as purchase invoices.
			m_objFatura = new IrsaliyeFatura { Tip = IrsaliyeTip.AlisFatura };
			m_objCari = new CariKart();
			m_datKalem = KalemTablo();
			m_datIskonto = IskontoTablo();
			m_lstNot = new List<string>();
			m_objSonuc = new ResultInfo();
			// With the root cleared, InvoiceData and ChildData have nothing to read until DosyaOku
			// loads a file.
			m_xmlInvoice = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable KalemTablo()
		{
			DataTable dt = new DataTable("Kalem");
			dt.Columns.Add("SiraNo", typeof(int));
			dt.Columns.Add("StokKod");
			dt.Columns.Add("Aciklama");
			dt.Columns.Add("Miktar", typeof(double));
			dt.Columns.Add("Birim");
			dt.Columns.Add("Fiyat", typeof(double));
			dt.Columns.Add("Tutar", typeof(double));
			dt.Columns.Add("KDVYuzde", typeof(double));
			dt.Columns.Add("KDVTutar", typeof(double));
			return dt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable IskontoTablo()
		{
			DataTable dt = new DataTable("Iskonto");
			dt.Columns.Add("KalemNo", typeof(int));
			dt.Columns.Add("Oran", typeof(double));
			dt.Columns.Add("Tutar", typeof(double));
			return dt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Hata(string mesaj)
		{
			// A later call overwrites the earlier message, so Sonuc holds only the last error.
			m_objSonuc.ErrorFound = true;
			m_objSonuc.Sonuc = false;
			m_objSonuc.ErrorDescription = mesaj;
			m_objSonuc.Decision = mesaj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Hata(string mesaj, Exception ex)
		{
			// The exception message is appended after a colon.
			Hata(mesaj + ": " + ex.Message);
		}

		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFaturaXMLParser()
		{
		}

		#region XML

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string InvoiceData(string tag)
		{
			// Only direct children of the root are searched, so an ID inside a party or line is
			// never taken for the invoice ID; the first match wins and a missing tag gives an
			// empty string.
			foreach (XmlNode n in m_xmlInvoice.ChildNodes)
				if (n.LocalName == tag) return n.InnerText.Trim();
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ChildData(XmlElement element, string tag, string id)
		{
			// All descendants are scanned in document order and the first element with that local
			// name wins, whatever its prefix; for a line written by EFaturaXML, TaxAmount finds
			// the line's TaxTotal before any subtotal. With an attribute name its value is
			// returned, empty when absent.
			foreach (XmlElement e in element.GetElementsByTagName("*"))
				if (e.LocalName == tag) return string.IsNullOrEmpty(id) ? e.InnerText.Trim() : e.GetAttribute(id);
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string StokBirimKod(XmlElement element)
		{
			// The UBL unitCode is mapped to the local unit through the list's Kisaltma; an unknown
			// code is kept as it stands.
			string kod = ChildData(element, "InvoicedQuantity", "unitCode");
			ED_StokBirim birim = m_lstBirim.Find(b => b.Kisaltma == kod);
			return birim == null ? kod : birim.Degerler;
		}
		#endregion

		#region İşlev

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool VergiTipKontrol()
		{
			// A TaxTypeCode other than 0015 anywhere in the file rejects the whole file; a file
			// with no TaxTypeCode passes.
			foreach (XmlElement e in m_xmlInvoice.GetElementsByTagName("*"))
				if (e.LocalName == "TaxTypeCode" && e.InnerText.Trim() != "0015")
				{
					Hata("Desteklenmeyen vergi tipi: " + e.InnerText.Trim());
					return false;
				}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool KalemEkle(DataTable tablo, XmlElement element)
		{
			// Line numbers run from 1 in reading order and tie each discount to its line.
			int sira = tablo.Rows.Count + 1;
			// A line without an Item throws, which DosyaOku turns into an error.
			XmlElement mal = element.GetElementsByTagName("*").OfType<XmlElement>().First(e => e.LocalName == "Item");
			// Values follow KalemTablo's column order; Percent and TaxAmount come from the first
			// such elements inside the line.
			tablo.Rows.Add(sira, ChildData(mal, "SellersItemIdentification", null), ChildData(mal, "Name", null), Sayi(ChildData(element, "InvoicedQuantity", null)), StokBirimKod(element),
				Sayi(ChildData(element, "PriceAmount", null)), Sayi(ChildData(element, "LineExtensionAmount", null)), Sayi(ChildData(element, "Percent", null)), Sayi(ChildData(element, "TaxAmount", null)));
			// Only allowances (ChargeIndicator false) are kept; charges are skipped.
			foreach (XmlElement e in element.GetElementsByTagName("*"))
				if (e.LocalName == "AllowanceCharge" && ChildData(e, "ChargeIndicator", null) == "false" && !IskontoEkle(m_datIskonto, sira, e)) return false;
			return true;
		}

		/// <summary>A number of the XML (a dot for the decimal mark).</summary>
		private static double Sayi(string deger)
		{
			// An empty text gives 0; a malformed number throws a FormatException that ends the
			// read.
			return deger.Length == 0 ? 0 : double.Parse(deger, System.Globalization.CultureInfo.InvariantCulture);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IskontoEkle(DataTable tablo, int kalemno, XmlElement element)
		{
			string oran = ChildData(element, "MultiplierFactorNumeric", null);
			// The factor is a fraction stored as a percent: 0.15 becomes 15; with no factor the
			// rate is 0 and only the amount is kept.
			tablo.Rows.Add(kalemno, oran.Length == 0 ? 0 : Sayi(oran) * 100, Sayi(ChildData(element, "Amount", null)));
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CariDoldur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura fatura, CariKart cari)
		{
			XmlElement taraf = null;
			// The loop does not stop at a match, so with several supplier parties the last one is
			// used.
			foreach (XmlNode n in m_xmlInvoice.ChildNodes)
				if (n.LocalName == "AccountingSupplierParty") taraf = (XmlElement)n;
			if (taraf == null)
			{
				Hata("Faturada satıcı yok");
				return false;
			}
			// The identity number goes through EBelge.KimlikNo before it is matched against
			// CariVergiNo.
			string kno = EBelge.KimlikNo(ChildData(taraf, "PartyIdentification", null));
			DataTable dt = VTS.Sorgu(scn, trn, "SELECT CariID FROM CariKart WHERE CariVergiNo = @p0", kno);
			// A known supplier's card is loaded from the first matching row.
			if (dt.Rows.Count > 0) cari.Load(scn, Convert.ToInt64(dt.Rows[0]["CariID"]), "CariKart");
			else
			{
				// An unknown supplier gets only the XML's data on the card; nothing is saved here.
				cari.CariVergiNo = kno;
				cari.CariResmiUnvan = ChildData(taraf, "PartyName", null);
				cari.CariVergiDairesi = ChildData(taraf, "PartyTaxScheme", null);
				cari.CariAdres = ChildData(taraf, "StreetName", null);
				cari.CariAdrIl = ChildData(taraf, "CityName", null);
				cari.CariAdrIlce = ChildData(taraf, "CitySubdivisionName", null);
			}
			fatura.CariID = cari.CariID;
			// True only for a known supplier; DosyaOku does not treat an unknown one as an error.
			return dt.Rows.Count > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DosyaOku(SqlConnection scn, SqlTransaction trn, string dosya)
		{
			Temizle();
			try
			{
				XmlDocument xml = new XmlDocument();
				xml.Load(dosya);
				m_xmlInvoice = xml.DocumentElement;
				if (m_xmlInvoice.LocalName != "Invoice")
				{
					Hata("Dosya bir fatura değil");
					return false;
				}
				if (!VergiTipKontrol()) return false;
				m_objFatura.KarsiSeriNo = InvoiceData("ID");
				// The date must be exactly yyyy-MM-dd; anything else throws and is reported by the
				// catch.
				m_objFatura.Tarih = DateTime.ParseExact(InvoiceData("IssueDate"), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
				foreach (XmlNode n in m_xmlInvoice.ChildNodes)
					if (n.LocalName == "Note") m_lstNot.Add(n.InnerText.Trim());
				m_lstBirim = ED_StokBirimListClass.Read(scn, trn);
				// With no units in the database a template list is used, so the unit mapping still
				// has entries.
				if (m_lstBirim.Count == 0) m_lstBirim = Data_ED_StokBirimList.TaslakStokBirimListe();
				foreach (XmlNode n in m_xmlInvoice.ChildNodes)
					if (n.LocalName == "InvoiceLine" && !KalemEkle(m_datKalem, (XmlElement)n)) return false;
				CariDoldur(scn, trn, m_objFatura, m_objCari);
			}
			catch (Exception ex)
			{
				Hata("Fatura okunamadı", ex);
			}
			return !m_objSonuc.ErrorFound;
		}
		#endregion
	}
}
