/*
 * Writes an outgoing invoice as UBL XML and records it. Olustur picks e-invoice or e-archive from
 * the receiver's registration, finds the document's number, writes the file into the outgoing
 * folder, stores the number and path, and only then advances the series when the number was new.
 * IcerikOlustur builds the XML: EFaturaKDV.Dokum groups the lines by VAT rate and exemption for
 * the header totals and again one line at a time for each InvoiceLine, while Taraf, Vergi and
 * Tutar build the repeated parts. Amounts are always in TRY with two decimals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Newtonsoft.Json;
using pumaCari;
using pumaEDevlet;
using pumaMagaza;
using pumaSistem;

namespace zalbeVo
{
	public class EFaturaXML
	{
		private static DataTable UlkeTablo = EDevletSabit.Ulkeler();


		#region İşlevler


		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Olustur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat, CariKart cari, EFaturaCari efc, bool koru = true)
		{
			// Settings are taken for the document's own year, so a document dated in another year
			// uses that year's series.
			EFatura efat = new EFatura(scn, trn, irsfat.Tarih.Year);
			bool arsiv = efc.EFatura == EFaturaCari.EFaturaTip.Yok;
			// A receiver with no e-invoice profile gets an e-archive invoice, which is possible
			// only when the settings enable e-archive; otherwise nothing is written.
			if (arsiv && !efat.EArsiv) return false;
			// With koru false the stored record is deleted first, so BelgeNo finds none and the
			// document gets the next number of its series instead of the one it had.
			if (!koru) VTS.Yaz(scn, trn, "DELETE FROM EBelge WHERE Belge = 'EFATURA' AND FAS_ID = @p0", irsfat.FisID);
			bool yeni;
			string no = BelgeNo(scn, trn, irsfat, efat, arsiv, out yeni);
			// A null number stops before any file is written.
			if (no == null) return false;
			string dosya = Path.Combine(arsiv ? efat.DizinArsiv("GIDEN") : efat.Dizin("GIDEN"), no + ".xml");
			// The XML is built before EBelge.Kaydet runs, so the BelgeNo call inside IcerikOlustur
			// sees the same state as the call above: no record for a new document.
			File.WriteAllText(dosya, IcerikOlustur(scn, trn, irsfat, cari, efc, efat));
			EBelge.Kaydet(scn, trn, "EFATURA", irsfat.FisID, no, dosya);
			// The series moves on only after the file and the record exist, so if writing throws
			// the number is not used up; a document that already had a number does not move it.
			if (yeni) efat.Ilerlet(scn, trn, arsiv);
			return true;
		}

		/// <summary>The document's invoice number: the one it got, else the next of its series (yeni).</summary>
		private static string BelgeNo(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat, EFatura efat, bool arsiv, out bool yeni)
		{
			// An existing record keeps the document's number across rebuilds; yeni is true only
			// when there is none.
			DataRow kayit = EBelge.Kayit(scn, trn, "EFATURA", irsfat.FisID);
			yeni = kayit == null;
			return yeni ? (arsiv ? efat.EArsivSNo(false) : efat.EFaturaSNo(false)) : Convert.ToString(kayit["BelgeNo"]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string IcerikOlustur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat, CariKart cari,
		EFaturaCari efc, EFatura efat = null, Arsiv dzyn = null)
		{
			// Called on its own it loads the year's settings itself; Olustur passes its own so
			// they are not loaded twice.
			if (efat == null) efat = new EFatura(scn, trn, irsfat.Tarih.Year);
			bool arsiv = efc.EFatura == EFaturaCari.EFaturaTip.Yok, yeni;
			EvrakKalemList kalemler = new EvrakKalemList(irsfat.FisID);
			ED_NesneVergiIstisnaList istisnalar = new ED_NesneVergiIstisnaList(VTS.Baglanti(Tanimlar.Mekan));
			// Only exemptions attached to stock cards are loaded; Dokum matches them by stock
			// code.
			istisnalar.DoldurVurgulu("STOKKART", "NesneTablo", "STOKKART");
			List<EFaturaKDV> dokum = EFaturaKDV.Dokum(irsfat.FisID, kalemler, istisnalar);
			// Example: lines of 100 at 20% and 50 at 10% give rows (10%, 50, 5) and (20%, 100,
			// 20), so matrah is 150, kdv is 25, and TaxInclusiveAmount and PayableAmount are 175.
			double matrah = dokum.Sum(k => k.Matrah), kdv = dokum.Sum(k => k.Tutar);

			// Null children (an empty note, no IBAN) are skipped by XElement. ProfileID follows
			// the receiver: EARSIVFATURA when Yok, TICARIFATURA for Ticari, TEMELFATURA otherwise;
			// InvoiceTypeCode becomes ISTISNA when any breakdown row has an exemption code. The
			// receiver is named by VKN when it has one, else by TCKN, and each call makes a new
			// UUID.
			XElement fatura = new XElement(Inv + "Invoice", new XAttribute(XNamespace.Xmlns + "cac", Cac), new XAttribute(XNamespace.Xmlns + "cbc", Cbc),
				new XElement(Cbc + "UBLVersionID", "2.1"),
				new XElement(Cbc + "CustomizationID", "TR1.2"),
				new XElement(Cbc + "ProfileID", arsiv ? "EARSIVFATURA" : efc.EFatura == EFaturaCari.EFaturaTip.Ticari ? "TICARIFATURA" : "TEMELFATURA"),
				new XElement(Cbc + "ID", BelgeNo(scn, trn, irsfat, efat, arsiv, out yeni)),
				new XElement(Cbc + "CopyIndicator", "false"),
				new XElement(Cbc + "UUID", Guid.NewGuid().ToString().ToUpperInvariant()),
				new XElement(Cbc + "IssueDate", irsfat.Tarih.ToString("yyyy-MM-dd")),
				new XElement(Cbc + "InvoiceTypeCode", dokum.Any(k => k.IstisnaKod > 0) ? "ISTISNA" : "SATIS"),
				irsfat.Aciklama.Trim().Length > 0 ? new XElement(Cbc + "Note", irsfat.Aciklama.Trim()) : null,
				new XElement(Cbc + "DocumentCurrencyCode", "TRY"),
				new XElement(Cbc + "LineCountNumeric", kalemler.Count),
				new XElement(Cac + "AccountingSupplierParty", Taraf(efat.Ayar.VergiNo, efat.Ayar.Unvan, efat.Ayar.VergiDaire, efat.Ayar.Adres, efat.Ayar.Ilce, efat.Ayar.Sehir, "TR")),
				new XElement(Cac + "AccountingCustomerParty", Taraf(efc.VKN.Length > 0 ? efc.VKN : efc.TCKN, efc.Unvan, cari.CariVergiDairesi, cari.CariAdres, cari.CariAdrIlce, cari.CariAdrIl, cari.CariAdrUlke)),
				efc.IBAN.Length > 0 ? new XElement(Cac + "PaymentMeans", new XElement(Cbc + "PaymentMeansCode", "42"), new XElement(Cac + "PayeeFinancialAccount", new XElement(Cbc + "ID", efc.IBAN))) : null,
				Vergi(dokum),
				new XElement(Cac + "LegalMonetaryTotal",
					Tutar("LineExtensionAmount", matrah), Tutar("TaxExclusiveAmount", matrah), Tutar("TaxInclusiveAmount", matrah + kdv), Tutar("PayableAmount", matrah + kdv)));
			// Each line gets its own one-row breakdown from a single-item list, numbered from 1 in
			// list order.
			int sira = 0;
			foreach (EvrakKalem kalem in kalemler)
			{
				List<EFaturaKDV> satir = EFaturaKDV.Dokum(irsfat.FisID, new EvrakKalemList { kalem }, istisnalar);
				fatura.Add(new XElement(Cac + "InvoiceLine",
					new XElement(Cbc + "ID", ++sira),
					new XElement(Cbc + "InvoicedQuantity", new XAttribute("unitCode", efat.StokBirimKod(kalem.Birim1)), EIrsaliyeXML.XMLDouble(kalem.Miktar1)),
					Tutar("LineExtensionAmount", kalem.Tutar),
					Vergi(satir),
					new XElement(Cac + "Item", new XElement(Cbc + "Name", EIrsaliyeXML.Duzelt(kalem.Aciklama)), new XElement(Cac + "SellersItemIdentification", new XElement(Cbc + "ID", kalem.StokKod))),
					new XElement(Cac + "Price", Tutar("PriceAmount", kalem.Fiyat))));
			}
			// The declaration is added by hand because an XElement's text does not include one.
			return new XDeclaration("1.0", "UTF-8", null) + Environment.NewLine + fatura;
		}

		/// <summary>
		/// The root is in the Invoice namespace; cac and cbc are declared as prefixes on the root
		/// in IcerikOlustur.
		/// </summary>
		private static readonly XNamespace Inv = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
		private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
		private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

		private static XElement Tutar(string ad, double deger)
		{
			// Rounds to two decimals before formatting, so 7.128 is written as 7.13.
			return new XElement(Cbc + ad, new XAttribute("currencyID", "TRY"), EIrsaliyeXML.XMLDouble(Math.Round(deger, 2)));
		}

		/// <summary>A party: its identity number (VKN or, of 11 digits, TCKN with the person's names), title, tax office and address.</summary>
		private static XElement Taraf(string kno, string unvan, string vergiDaire, string adres, string ilce, string il, string ulke)
		{
			// Null children are dropped, so a VKN party carries no Person element; the tax office
			// is the only text inside PartyTaxScheme, which EFaturaXMLParser reads back through
			// its inner text.
			return new XElement(Cac + "Party",
				new XElement(Cac + "PartyIdentification", new XElement(Cbc + "ID", new XAttribute("schemeID", kno.Length == 11 ? "TCKN" : "VKN"), kno)),
				new XElement(Cac + "PartyName", new XElement(Cbc + "Name", unvan)),
				new XElement(Cac + "PostalAddress", new XElement(Cbc + "StreetName", adres), new XElement(Cbc + "CitySubdivisionName", ilce), new XElement(Cbc + "CityName", il),
					new XElement(Cac + "Country", new XElement(Cbc + "Name", EIrsaliyeXML.Ulke(ulke)))),
				new XElement(Cac + "PartyTaxScheme", new XElement(Cac + "TaxScheme", new XElement(Cbc + "Name", vergiDaire))),
				kno.Length == 11 ? new XElement(Cac + "Person", new XElement(Cbc + "FirstName", EIrsaliyeXML.IsimSoyad(unvan, false)), new XElement(Cbc + "FamilyName", EIrsaliyeXML.IsimSoyad(unvan, true))) : null);
		}

		/// <summary>The VAT total of a breakdown with its rows (an exempt row with its code and text).</summary>
		private static XElement Vergi(List<EFaturaKDV> dokum)
		{
			// The header TaxAmount is the sum of the already rounded row taxes, so it matches the
			// subtotals below it.
			XElement vergi = new XElement(Cac + "TaxTotal", Tutar("TaxAmount", dokum.Sum(k => k.Tutar)));
			// Exemption code and text appear only for exempt rows; every row is tagged KDV with
			// type code 0015, the only code EFaturaXMLParser accepts.
			foreach (EFaturaKDV k in dokum)
				vergi.Add(new XElement(Cac + "TaxSubtotal", Tutar("TaxableAmount", k.Matrah), Tutar("TaxAmount", k.Tutar), new XElement(Cbc + "Percent", EIrsaliyeXML.XMLDouble(k.Yuzde)),
					new XElement(Cac + "TaxCategory",
						k.IstisnaKod > 0 ? new XElement(Cbc + "TaxExemptionReasonCode", k.IstisnaKod) : null,
						k.IstisnaKod > 0 ? new XElement(Cbc + "TaxExemptionReason", k.IstisnaBilgi) : null,
						new XElement(Cac + "TaxScheme", new XElement(Cbc + "Name", "KDV"), new XElement(Cbc + "TaxTypeCode", "0015")))));
			return vergi;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFaturaXML()
		{
		}
		#endregion
	}
}
