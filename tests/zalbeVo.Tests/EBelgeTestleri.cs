/*
 * Exercises the e-document layer against the shared SQL fixture. Helpers insert this year's
 * e-document settings and series, account cards, stock cards and sales documents with their lines.
 * Each test then calls the e-invoice, e-waybill, parser, code-list, HTML or QR routines and reads
 * back the written XML files or database rows. Ayar must run before any XML is built, because the
 * series and output folders come from the rows it inserts. Numbers are keyed by the system year
 * held in m_intYil, so expected document numbers are built from it.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using pumaCari;
using pumaEDevlet;
using Xunit;

namespace zalbeVo.Tests
{
    /// <summary>E-documents: e-invoice and e-waybill XML, registrations, incoming invoices, code lists, the HTML view, the account QR code and their rules.</summary>
    [Collection("sql")]
    public class EBelgeTestleri
    {
        /// <summary>
        /// UBL namespaces of the aggregate and basic components; the written invoice is queried
        /// through them and the incoming invoice in the parser test is built with them, so a wrong
        /// namespace would make every Element lookup return null.
        /// </summary>
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private readonly SqlFixture m_objDb;
        /// <summary>
        /// Year of the application's system date; settings and series rows are keyed by it and
        /// every expected document number begins with it, e.g. the year followed by 000000001 for
        /// the first one.
        /// </summary>
        private readonly int m_intYil = pumaSistem.Sistem.Tarih.Year;

        /// <summary>
        /// xUnit builds a new instance for each test, so a session is opened through the fixture
        /// before every test.
        /// </summary>
        public EBelgeTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>
        /// Returns a new, unopened connection; the library calls below take it together with a null
        /// transaction.
        /// </summary>
        private SqlConnection Baglanti() => new SqlConnection(m_objDb.ConnStr);

        /// <summary>This year's settings of both kinds (the sender ÖRNEK GIDA, folders under the data folder) and the series EBT (invoices) and EBI (depot 918).</summary>
        private string Ayar()
        {
            // Root of the e-document output folders; e-invoices are later read from EFATURA\GIDEN
            // under it and e-waybills straight from EIRSALIYE.
            string dizin = Path.Combine(m_objDb.VeriKlasoru, "ebelge");
            // The NOT EXISTS guard makes the call repeatable: several tests call Ayar against the
            // same database, and a second insert for the same kind and year is skipped.
            foreach (string belge in new[] { "EFATURA", "EIRSALIYE" })
                m_objDb.Calistir("INSERT INTO EBelgeAyar (Belge, Yil, EArsiv, Dizin, DizinArsiv, Unvan, VergiNo, VergiDaire, Sehir) SELECT @p0, @p1, 1, @p2, @p3, 'ÖRNEK GIDA A.Ş.', '9990001112', 'Kadıköy', 'İstanbul' WHERE NOT EXISTS (SELECT 1 FROM EBelgeAyar WHERE Belge = @p0 AND Yil = @p1)",
                    belge, m_intYil, Path.Combine(dizin, belge), Path.Combine(dizin, belge + "_ARSIV"));
            // Each triple is kind, key and series prefix: e-invoices and e-archive invoices are
            // keyed by their kind, e-waybills by depot 918, the depot every helper document uses.
            // SonNo is not inserted here; the library advances it.
            foreach (string[] s in new[] { new[] { "EFATURA", "EFATURA", "EBT" }, new[] { "EFATURA", "EARSIV", "EBA" }, new[] { "EIRSALIYE", "918", "EBI" } })
                m_objDb.Calistir("INSERT INTO EBelgeSeri (Belge, Yil, Anahtar, Seri) SELECT @p0, @p1, @p2, @p3 WHERE NOT EXISTS (SELECT 1 FROM EBelgeSeri WHERE Belge = @p0 AND Yil = @p1 AND Anahtar = @p2)", s[0], m_intYil, s[1], s[2]);
            return dizin;
        }

        /// <summary>
        /// Inserts a customer card with the same short and official title, a fixed İzmir address
        /// and country TR, and returns its identity from SCOPE_IDENTITY; the tax number is stored
        /// as given, spaces included.
        /// </summary>
        private long Cari(string kod, string unvan, string vergiNo) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariResmiUnvan, CariVergiNo, CariVergiDairesi, CariAdres, CariAdrIl, CariAdrUlke) VALUES (@p0, @p1, @p1, @p2, 'Bornova', 'Atatürk Cad. 5', 'İzmir', 'TR'); SELECT SCOPE_IDENTITY()", kod, unvan, vergiNo));

        /// <summary>
        /// Stock card with unit ADET and the VAT rate that the XML builder and the VAT grouping
        /// read.
        /// </summary>
        private void Stok(string kod, string isim, double kdv) =>
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim, KDVYuzde) VALUES (@p0, @p1, 'ADET', @p2)", kod, isim, kdv);

        /// <summary>
        /// Inserts a header dated today in depot 918 and one EvrakKalem row per item array of stock
        /// code, description, quantity and price, with Tutar as quantity times price (2 × 50 gives
        /// 100), then returns an in-memory IrsaliyeFatura with the same header fields for the XML
        /// builders.
        /// </summary>
        private IrsaliyeFatura Belge(IrsaliyeTip tip, string seri, long cari, params object[][] kalemler)
        {
            long id = Convert.ToInt64(m_objDb.Calistir("INSERT INTO IrsaliyeFatura (Tip, FisSeri, Tarih, CariID, DepoID, Aciklama) VALUES (@p0, @p1, @p2, @p3, 918, 'test belgesi'); SELECT SCOPE_IDENTITY()", (int)tip, seri, pumaSistem.Sistem.Tarih, cari));
            foreach (object[] k in kalemler)
                m_objDb.Calistir("INSERT INTO EvrakKalem (EvrakID, StokKod, Aciklama, Miktar1, Birim1, Fiyat, Tutar) VALUES (@p0, @p1, @p2, @p3, 'ADET', @p4, @p5)", id, k[0], k[1], k[2], k[3], Convert.ToDouble(k[2]) * Convert.ToDouble(k[3]));
            return new IrsaliyeFatura { FisID = id, Tip = tip, FisSeri = seri, CariID = cari, DepoID = 918, Aciklama = "test belgesi" };
        }

        /// <summary>
        /// The first e-invoice of the year gets EBT, the year and 000000001; the VAT subtotals
        /// group the 0%, 10% and 20% lines, a second invoice takes the next number, and two
        /// e-waybills show customer reference, lines and carrier plate.
        /// </summary>
        [Fact]
        public void EFaturaVeEIrsaliye_FilesWrittenWithPartiesLinesTotalsVatAndAdvancingNumbers()
        {
            Ayar();
            Stok("EB-S1", "Peynir", 20);
            Stok("EB-S2", "Ekmek", 10);
            Stok("EB-S3", "İhraç Malı", 20);
            // Marks EB-S3 exempt with code 301, so its line is taxed at 0% and its subtotal
            // carries that exemption code.
            m_objDb.Calistir("INSERT INTO NesneVergiIstisna (NesneTablo, NesneKod, IstisnaKod) VALUES ('STOKKART', 'EB-S3', '301')");
            long cari = Cari("EB-C1", "YILDIZ MARKET LTD. ŞTİ.", "1234567890");
            CariKart kart = new CariKart(cari);
            using (SqlConnection scn = Baglanti())
            {
                // Registers the customer as a basic e-invoice user, which yields the TEMELFATURA
                // profile asserted below.
                EFaturaCari efc = new EFaturaCari(scn, null, "EB-C1") { EFatura = EFaturaCari.EFaturaTip.Temel };
                efc.Kaydet(scn, null);
                EIrsaliyeCari eic = new EIrsaliyeCari(scn, null, "EB-C1") { EIrsaliye = EIrsaliyeCari.EIrsaliyeTip.Temel, Etiket = "urn:mail:pk@yildiz" };
                eic.Kaydet(scn, null);

                IrsaliyeFatura fatura = Belge(IrsaliyeTip.SatisFatura, "EB-F1", cari, new object[] { "EB-S1", "Peynir", 2, 50 }, new object[] { "EB-S2", "Ekmek", 10, 3 }, new object[] { "EB-S3", "İhraç Malı", 1, 40 });
                // Olustur writes the XML under EFATURA\GIDEN and returns true on success.
                Assert.True(EFaturaXML.Olustur(scn, null, fatura, kart, efc));
                string no = m_intYil + "000000001";
                XDocument xml = XDocument.Load(Path.Combine(m_objDb.VeriKlasoru, "ebelge", "EFATURA", "GIDEN", "EBT" + no + ".xml"));
                XElement kok = xml.Root;
                Assert.Equal("EBT" + no, kok.Element(Cbc + "ID").Value);
                Assert.Equal("TEMELFATURA", kok.Element(Cbc + "ProfileID").Value);
                Assert.Equal("ÖRNEK GIDA A.Ş.", kok.Element(Cac + "AccountingSupplierParty").Descendants(Cbc + "Name").First().Value);
                // The customer's first identification is the tax number from the card inserted by
                // Cari.
                Assert.Equal("1234567890", kok.Element(Cac + "AccountingCustomerParty").Descendants(Cbc + "ID").First().Value);
                Assert.Equal(new[] { "Peynir", "Ekmek", "İhraç Malı" }, kok.Elements(Cac + "InvoiceLine").Select(l => l.Element(Cac + "Item").Element(Cbc + "Name").Value));
                // Subtotals come in rising rate order: 1 × 40 = 40 exempt at 0% with code 301, 10
                // × 3 = 30 at 10% giving 3, and 2 × 50 = 100 at 20% giving 20; a missing exemption
                // code reads as an empty string.
                Assert.Equal(new[] { "0:40:0:301", "10:30:3:", "20:100:20:" }, kok.Element(Cac + "TaxTotal").Elements(Cac + "TaxSubtotal").Select(t =>
                    t.Element(Cbc + "Percent").Value + ":" + t.Element(Cbc + "TaxableAmount").Value + ":" + t.Element(Cbc + "TaxAmount").Value + ":" + (string)t.Descendants(Cbc + "TaxExemptionReasonCode").FirstOrDefault()));
                // Payable is the taxable 40 + 30 + 100 = 170 plus VAT 3 + 20 = 23, which gives
                // 193.
                Assert.Equal("193", kok.Element(Cac + "LegalMonetaryTotal").Element(Cbc + "PayableAmount").Value);

                IrsaliyeFatura fatura2 = Belge(IrsaliyeTip.SatisFatura, "EB-F2", cari, new object[] { "EB-S2", "Ekmek", 1, 3 });
                Assert.True(EFaturaXML.Olustur(scn, null, fatura2, kart, efc));
                // The second invoice's number is stored in EBelge against the document id and is
                // one higher than the first.
                Assert.Equal("EBT" + m_intYil + "000000002", m_objDb.Calistir("SELECT BelgeNo FROM EBelge WHERE FAS_ID = @p0", fatura2.FisID));

                IrsaliyeFatura irsaliye = Belge(IrsaliyeTip.SatisEIrsaliye, "EB-I1", cari, new object[] { "EB-S1", "Peynir", 2, 50 }, new object[] { "EB-S2", "Ekmek", 10, 3 });
                // An account card whose id is the waybill's: the waybill, with no carrier, carries no account's code as its plate.
                m_objDb.Calistir("INSERT INTO CariKart (CariID, CariKod, CariKisaUnvan) SELECT @p0, 'EB-AYNIID', 'Aynı Id' WHERE NOT EXISTS (SELECT 1 FROM CariKart WHERE CariID = @p0)", irsaliye.FisID);
                Assert.True(EIrsaliyeXML.Olustur(scn, null, irsaliye, kart, eic));
                // Waybills are written directly under EIRSALIYE and numbered apart from invoices,
                // so the first one is again the year plus 000000001, under the EBI prefix.
                XDocument irs = XDocument.Load(Path.Combine(m_objDb.VeriKlasoru, "ebelge", "EIRSALIYE", "EBI" + no + ".xml"));
                Assert.Equal("EBI" + no, irs.Root.Attribute("ID").Value);
                // The customer reference is the account code, not its title.
                Assert.Equal("EB-C1", irs.Root.Element("AdditionalInfo").Element("CustomerBase").Element("REFERENCE").Value);
                Assert.Equal("ÖRNEK GIDA A.Ş.", irs.Root.Descendants("Sender").Single().Element("NAME").Value);
                // Each Dispatch pairs the stock code with the quantity, in line order.
                Assert.Equal(new[] { "EB-S1:2", "EB-S2:10" }, irs.Root.Descendants("Dispatch").Select(d => d.Descendants("SUB_NUMBER").Single().Value + ":" + d.Descendants("Miktar").Single().Value));
                // The label element ends with the customer's tax number.
                Assert.Equal("KKBXXY-1234567890", irs.Root.Descendants("VkntcKkbEtiketi").Single().Value);
                // The waybill counter under depot 918 stands at 1 after one waybill.
                Assert.Equal(1L, Convert.ToInt64(m_objDb.Calistir("SELECT SonNo FROM EBelgeSeri WHERE Belge = 'EIRSALIYE' AND Anahtar = '918'")));
                // Concat over no elements and over empty ones both give an empty string, so this
                // holds whether the plate element is absent or blank.
                Assert.Equal("", string.Concat(irs.Root.Descendants("PLAKA_BILGISI").Select(p => p.Value)));

                // A waybill with a carrier in its own columns and none kept carries that plate.
                IrsaliyeFatura irsaliye2 = Belge(IrsaliyeTip.SatisEIrsaliye, "EB-I2", cari, new object[] { "EB-S2", "Ekmek", 1, 3 });
                // The plate is set on the stored row after insertion; the in-memory object
                // returned by Belge has none, so the builder takes it from the database.
                m_objDb.Calistir("UPDATE IrsaliyeFatura SET TasiyiciPlaka = '34EB002' WHERE FAS_ID = @p0", irsaliye2.FisID);
                Assert.True(EIrsaliyeXML.Olustur(scn, null, irsaliye2, kart, eic));
                // Second waybill of the series, so its file ends in 000000002.
                XDocument irs2 = XDocument.Load(Path.Combine(m_objDb.VeriKlasoru, "ebelge", "EIRSALIYE", "EBI" + m_intYil + "000000002.xml"));
                Assert.Equal("34EB002", irs2.Root.Descendants("PLAKA_BILGISI").Single().Value);
            }
        }

        /// <summary>
        /// Saves a registration, reloads it from the database and deletes it, checking identity and
        /// IBAN normalisation along the way.
        /// </summary>
        [Fact]
        public void EFaturaCari_RegistrationSavedReloadedDeleted()
        {
            Cari("EB-C2", "Deniz Kaya", "123 456 789 01");
            using (SqlConnection scn = Baglanti())
            {
                EFaturaCari efc = new EFaturaCari(scn, null, "EB-C2");
                // There is no registration row for this code yet, so KayitVar is false.
                Assert.False(efc.KayitVar);
                efc.EFatura = EFaturaCari.EFaturaTip.Ticari;
                efc.Etiket = "urn:mail:pk@deniz";
                efc.IBAN = "tr12 0006 1005 1978 6457 8413 26";
                // Kaydet returns a result whose ErrorFound is false on success.
                Assert.False(efc.Kaydet(scn, null).ErrorFound);

                EFaturaCari yeni = new EFaturaCari(scn, null, "EB-C2");
                Assert.True(yeni.KayitVar);
                Assert.Equal(EFaturaCari.EFaturaTip.Ticari, yeni.EFatura);
                // The stored number with spaces has 11 digits once cleaned, so it lands in TCKN
                // and VKN stays empty.
                Assert.Equal("12345678901", yeni.TCKN);
                Assert.Equal("", yeni.VKN);
                // The IBAN is saved without spaces and in upper case.
                Assert.Equal("TR120006100519786457841326", yeni.IBAN);
                Assert.Equal("urn:mail:pk@deniz", yeni.Etiket);

                Assert.False(yeni.Sil(scn, null).ErrorFound);
                // A fresh load after Sil finds no row.
                Assert.False(new EFaturaCari(scn, null, "EB-C2").KayitVar);
            }
        }

        /// <summary>
        /// Builds a minimal UBL invoice file, parses it and checks the header, the supplier matched
        /// by tax number, one line, its discount and the note.
        /// </summary>
        [Fact]
        public void EFaturaXMLParser_IncomingInvoiceReadWithItsSupplierMatched()
        {
            long cari = Cari("EB-C3", "TEDARİK A.Ş.", "5556667778");
            string dosya = Path.Combine(m_objDb.VeriKlasoru, "gelen.xml");
            XNamespace inv = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
            // One line: 2.5 KGM at 40 with a 10% allowance of 10, so 100 − 10 = 90 net, plus 10%
            // VAT of 9.
            new XDocument(new XElement(inv + "Invoice",
                new XElement(Cbc + "ID", "TDR2026000000042"), new XElement(Cbc + "IssueDate", "2026-12-01"), new XElement(Cbc + "Note", "Vadesi 30 gün"),
                new XElement(Cac + "AccountingSupplierParty", new XElement(Cac + "Party", new XElement(Cac + "PartyIdentification", new XElement(Cbc + "ID", new XAttribute("schemeID", "VKN"), "5556667778")))),
                new XElement(Cac + "InvoiceLine", new XElement(Cbc + "ID", 1), new XElement(Cbc + "InvoicedQuantity", new XAttribute("unitCode", "KGM"), "2.5"), new XElement(Cbc + "LineExtensionAmount", "90"),
                    new XElement(Cac + "AllowanceCharge", new XElement(Cbc + "ChargeIndicator", "false"), new XElement(Cbc + "MultiplierFactorNumeric", "0.1"), new XElement(Cbc + "Amount", "10")),
                    new XElement(Cac + "TaxTotal", new XElement(Cbc + "TaxAmount", "9"), new XElement(Cac + "TaxSubtotal", new XElement(Cbc + "Percent", "10"), new XElement(Cac + "TaxCategory", new XElement(Cac + "TaxScheme", new XElement(Cbc + "Name", "KDV"), new XElement(Cbc + "TaxTypeCode", "0015"))))),
                    new XElement(Cac + "Item", new XElement(Cbc + "Name", "Un"), new XElement(Cac + "SellersItemIdentification", new XElement(Cbc + "ID", "UN-01"))),
                    new XElement(Cac + "Price", new XElement(Cbc + "PriceAmount", "40"))))).Save(dosya);
            EFaturaXMLParser okuyucu = new EFaturaXMLParser();
            using (SqlConnection scn = Baglanti())
                Assert.True(okuyucu.DosyaOku(scn, null, dosya));
            Assert.Equal("TDR2026000000042", okuyucu.Fatura.KarsiSeriNo);
            Assert.Equal(new DateTime(2026, 12, 1), okuyucu.Fatura.Tarih);
            // The supplier is matched through its VKN to the card inserted above.
            Assert.Equal(cari, okuyucu.Fatura.CariID);
            Assert.Equal("EB-C3", okuyucu.Cari.CariKod);
            // Line columns after the first: supplier's item code, name, quantity in
            // current-culture format (2,5), unit mapped from KGM to KG, price, net amount, VAT
            // rate and VAT amount.
            Assert.Equal("UN-01/Un/2,5/KG/40/90/10/9", string.Join("/", okuyucu.Kalemler.Rows[0].ItemArray.Skip(1)));
            Assert.Equal("1/10/10", string.Join("/", okuyucu.Iskontolar.Rows[0].ItemArray));
            Assert.Equal(new[] { "Vadesi 30 gün" }, okuyucu.Notlar);
        }

        /// <summary>
        /// Empties the unit table, checks that the code lists come from the template and are stored
        /// by the Kontrol calls, then renders an invoice as HTML.
        /// </summary>
        [Fact]
        public void EDevletSabit_UnitsSeededFromTheTemplateWhenEmpty_AndInvoiceShownAsHtml()
        {
            using (SqlConnection scn = Baglanti())
            {
                m_objDb.Calistir("DELETE FROM ED_StokBirim");
                EDevletSabit sabit = new EDevletSabit(scn, null);
                // With the table empty nothing is stored (Written is 0), while Disks still holds
                // the template entries, with ADET mapped to C62.
                Assert.Equal(0, sabit.StokBirimListe.Written);
                Assert.Contains(sabit.StokBirimListe.Disks, b => b.Degerler == "ADET" && b.Kisaltma == "C62");
                // StokBirim_Kontrol and VergiIstisna_Kontrol store the missing entries, so a new
                // load has every unit written.
                Assert.True(sabit.StokBirim_Kontrol(scn, null));
                Assert.True(sabit.VergiIstisna_Kontrol(scn, null));
                EDevletSabit okunan = new EDevletSabit(scn, null);
                Assert.Equal(okunan.StokBirimListe.Count, okunan.StokBirimListe.Written);
                // The unit lookup maps the local KG to the code KGM.
                Assert.Equal("KGM", new EDevlet(scn, null, m_intYil).StokBirimKod("KG"));
                Assert.True(okunan.VergiIstisnaListe.Written > 0);

                Ayar();
                long cari = Cari("EB-C4", "GÜNEŞ BÜFE", "2223334445");
                Stok("EB-S4", "Çay", 10);
                IrsaliyeFatura fatura = Belge(IrsaliyeTip.SatisFatura, "EB-F4", cari, new object[] { "EB-S4", "Çay", 3, 20 });
                // IcerikOlustur returns the invoice content that HTML turns into a page.
                string html = EDevlet.HTML(EFaturaXML.IcerikOlustur(scn, null, fatura, new CariKart(cari), new EFaturaCari(scn, null, "EB-C4")));
                Assert.Contains("<html>", html);
                Assert.Contains("GÜNEŞ BÜFE", html);
                Assert.Contains("<td>Çay</td>", html);
                // 3 × 20 = 60 plus 10% VAT of 6 gives 66 in a table cell.
                Assert.Contains("<td>66</td>", html);
            }
        }

        /// <summary>
        /// Turet makes the QR payload of an account; CariKod reads it back into a new account with
        /// the QR_ prefix, and Cari returns an array holding the source card.
        /// </summary>
        [Fact]
        public void CariQRCode_PayloadMadeAndReadBackIntoANewAccount()
        {
            long cari = Cari("EB-C5", "KARDEŞLER UNLU MAMUL", "7778889990");
            string veri = CariQRCode.Turet("TEST", m_intYil, new CariKart(cari));
            // FromBase64String throws on any other text, so this first proves the payload is
            // Base64; the re-encoded string must not show the title.
            Assert.DoesNotContain("KARDEŞLER", Convert.ToBase64String(Convert.FromBase64String(veri)));
            using (SqlConnection scn = Baglanti())
            {
                scn.Open();
                // The card made from the payload is stored under QR_ plus the source code.
                Assert.Equal("QR_EB-C5", CariQRCode.CariKod(scn, null, veri));
            }
            // The new card carries the title and tax number read from the payload.
            Assert.Equal("KARDEŞLER UNLU MAMUL/7778889990", m_objDb.Calistir("SELECT CariResmiUnvan + '/' + CariVergiNo FROM CariKart WHERE CariKod = 'QR_EB-C5'"));
            // Cari takes an object array and the payload; the second element of its result is the
            // card with the source code.
            object[] liste = (object[])CariQRCode.Cari(new object[] { "x" }, veri);
            Assert.Equal("EB-C5", ((CariKart)liste[1]).CariKod);
        }

        /// <summary>
        /// Series numbering, VAT grouping with exemptions, the VKN/TCKN split and the IBAN rules.
        /// </summary>
        [Fact]
        public void Kurallar_SeriesNumbersVatGroupingIdentityTypeAndIban()
        {
            Ayar();
            using (SqlConnection scn = Baglanti())
            {
                EIrsaliye eirs = new EIrsaliye(scn, null, m_intYil);
                long son = Convert.ToInt64(m_objDb.Calistir("SELECT SonNo FROM EBelgeSeri WHERE Belge = 'EIRSALIYE' AND Anahtar = '918'"));
                // With false the number is prefix, year, and counter plus one padded to nine
                // digits; with true it is the prefix and the unpadded counter plus one, e.g. a
                // counter of 1 gives EBI2.
                Assert.Equal("EBI" + m_intYil + (son + 1).ToString("000000000"), eirs.SeriNo(918, false));
                Assert.Equal("EBI" + (son + 1), eirs.SeriNo(918, true));
                // Depot 919 has no series row, so the result is null.
                Assert.Null(eirs.SeriNo(919, false));
                // An e-archive number has 16 characters: the three-letter prefix, a four-digit
                // year and nine digits.
                Assert.Equal(16, new EFatura(scn, null, m_intYil).EArsivSNo(false).Length);

                Stok("EB-S6", "Süt", 10);
                Stok("EB-S7", "Yoğurt", 10);
                EvrakKalemList kalemler = new EvrakKalemList { new EvrakKalem { StokKod = "EB-S6", Tutar = 10 }, new EvrakKalem { StokKod = "EB-S7", Tutar = 5.55 }, new EvrakKalem { StokKod = "EB-S6", Tutar = 1 } };
                ED_NesneVergiIstisnaList istisnalar = new ED_NesneVergiIstisnaList(scn) { new ED_NesneVergiIstisna(scn) { NesneTablo = "STOKKART", NesneKod = "EB-S7", IstisnaKod = "350" } };
                // Lines of the same stock and rate merge: 10 + 1 = 11 at 10% gives 1.1. The exempt
                // 5.55 forms a 0% group listed first, with code 350, zero tax and the info
                // Diğerleri. Amounts print in the current culture (5,55).
                Assert.Equal(new[] { "0/350/5,55/0/Diğerleri", "10/0/11/1,1/" }, EFaturaKDV.Dokum(0, kalemler, istisnalar).Select(k => k.Yuzde + "/" + k.IstisnaKod + "/" + k.Matrah + "/" + k.Tutar + "/" + k.IstisnaBilgi));

                Cari("EB-C6", "Firma", "1112223334");
                Cari("EB-C7", "Ali Veli", "11122233344");
                // Ten digits go to VKN and eleven go to TCKN.
                Assert.Equal("1112223334/", new EFaturaCari(scn, null, "EB-C6").VKN + "/" + new EFaturaCari(scn, null, "EB-C6").TCKN);
                Assert.Equal("/11122233344", new EFaturaCari(scn, null, "EB-C7").VKN + "/" + new EFaturaCari(scn, null, "EB-C7").TCKN);

                // A number without a country prefix gets TR prepended when saved.
                EFaturaCari efc = new EFaturaCari(scn, null, "EB-C6") { IBAN = "120006100519786457841326" };
                efc.Kaydet(scn, null);
                Assert.Equal("TR120006100519786457841326", efc.IBAN);
                // A foreign IBAN is cleared when saved.
                efc.IBAN = "DE12 3456";
                efc.Kaydet(scn, null);
                Assert.Equal("", efc.IBAN);
            }
        }
    }
}
