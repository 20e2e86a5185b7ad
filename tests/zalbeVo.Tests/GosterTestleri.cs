/*
 * Drives the application's forms against the shared SQL fixture: the document list with its
 * content window and e-document buttons, the bulk carrier-info screen, and the GIB account screen.
 * Private controls are reached by name through Alan and private handlers through Cagir, and clicks
 * that may show messages go through MesajlariYanitla. Tests that talk to the integrator start
 * Entegrator.exe as a separate process, point the service parameters at it and kill it in a
 * finally block. All documents are dated Gun, so listing that single day finds them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using pumaCari;
using pumaGIB;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The document list and viewer with its e-document actions through the integrator, the GIB account screen, and their rules.</summary>
    [Collection("sql")]
    public class GosterTestleri
    {
        private readonly SqlFixture m_objDb;
        /// <summary>The day of the documents, in a year of its own (its e-document series are apart from the other tests').</summary>
        private static readonly DateTime Gun = new DateTime(2031, 5, 6);

        /// <summary>
        /// A new instance is built for each test; the session is opened before any form is built.
        /// </summary>
        public GosterTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>The integrator stand-in on a free port with its GIB users; the service parameters point at it.</summary>
        private Process Entegrator()
        {
            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            // Tab-separated users: tax number, document kind, PK or GB, label, type, title and a
            // date. The first number has one PK and one GB label; the second has two PK labels,
            // which the label-choice test needs.
            string veri = Path.Combine(m_objDb.VeriKlasoru, "gib.txt");
            File.WriteAllLines(veri, new[]
            {
                "5550001112\tFatura\tPK\turn:mail:defaultpk@gt3.com\tÖzel\tGT ÜÇ A.Ş.\t2020-01-01",
                "5550001112\tFatura\tGB\turn:mail:defaultgb@gt3.com\tÖzel\tGT ÜÇ A.Ş.\t2020-01-01",
                "55500055566\tFatura\tPK\turn:mail:a@gt5.com\tResmi\tGT BEŞ\t2020-01-01",
                "55500055566\tFatura\tPK\turn:mail:b@gt5.com\tResmi\tGT BEŞ\t2021-01-01"
            });
            // Runs Entegrator.exe under mono with the port, the user file and a folder where sent
            // documents are kept; stdout is redirected so the start line can be read.
            Process sunucu = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Entegrator.exe")}\" {port} \"{veri}\" \"{Path.Combine(m_objDb.VeriKlasoru, "entegrator")}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the first output line, which must start with listening, so no request
            // goes out before the server is up.
            Assert.StartsWith("listening", sunucu.StandardOutput.ReadLine());
            m_objDb.Calistir("UPDATE Parametre SET Veri = 'http://127.0.0.1:' + @p0 + '/' + CASE Baslik WHEN 'EFaturaServis' THEN 'efatura' ELSE 'eirsaliye' END WHERE Baslik IN ('EFaturaServis', 'EIrsaliyeServis')", port.ToString());
            return sunucu;
        }

        /// <summary>
        /// Customer with the code used for all three names; the tax number is stored as given, so
        /// spaced numbers exercise the cleaning.
        /// </summary>
        private long Cari(string kod, string vergiNo) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariResmiUnvan, CariVergiNo, CariAdrIl, CariAdrUlke) VALUES (@p0, @p0, @p0, @p1, 'İzmir', 'TR'); SELECT SCOPE_IDENTITY()", kod, vergiNo));

        /// <summary>
        /// Document dated Gun in depot 918 with one line of 2 × 40 = 80 on GT-S1; faturaSeri fills
        /// FaturaSeriNo, which links a waybill to the invoice with that series.
        /// </summary>
        private long Belge(IrsaliyeTip tip, string seri, long cari, string faturaSeri = "")
        {
            long id = Convert.ToInt64(m_objDb.Calistir("INSERT INTO IrsaliyeFatura (Tip, FisSeri, Tarih, CariID, DepoID, FaturaSeriNo) VALUES (@p0, @p1, @p2, @p3, 918, @p4); SELECT SCOPE_IDENTITY()", (int)tip, seri, Gun, cari, faturaSeri));
            m_objDb.Calistir("INSERT INTO EvrakKalem (EvrakID, StokKod, Aciklama, Miktar1, Birim1, Fiyat, Tutar) VALUES (@p0, 'GT-S1', 'Peynir', 2, 'ADET', 40, 80)", id);
            return id;
        }

        /// <summary>The list of the operation and day; the document's row checked and focused.</summary>
        private static GridView Listele(frmIrsFatGoster ekran, IrsaliyeTip tip, string seri)
        {
            // Operation type and a one-day range on Gun are set before the list is filled.
            Alan<LookUpEdit>(ekran, "lueIrsFatTip").EditValue = (int)tip;
            Alan<DateEdit>(ekran, "dteTarih0").DateTime = Alan<DateEdit>(ekran, "dteTarih1").DateTime = Gun;
            Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
            GridView grv = Alan<GridView>(ekran, "grvIrsFat");
            // First throws if the series is not listed, which fails the test at this point.
            grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => Convert.ToString(grv.GetRowCellValue(i, "FisSeri")) == seri);
            // Only the document's row is ticked in Sec, so actions over checked rows touch that
            // row alone.
            foreach (DataRow r in Alan<DataTable>(ekran, "IrsFatTablo").Rows) r["Sec"] = Convert.ToString(r["FisSeri"]) == seri;
            return grv;
        }

        /// <summary>
        /// Some cells come back as int and are widened to long so comparisons with 1L hold, because
        /// a boxed int and a boxed long are not equal.
        /// </summary>
        private static object Hucre(GridView grv, string saha) => grv.GetFocusedRowCellValue(saha) is int i ? (long)i : grv.GetFocusedRowCellValue(saha);

        /// <summary>
        /// Clicks a button by name inside MesajlariYanitla, as every action here that may show a
        /// message.
        /// </summary>
        private static void Bas(object ekran, string dugme) => MesajlariYanitla(() => Alan<SimpleButton>(ekran, dugme).PerformClick());

        /// <summary>
        /// Opens the list from the main menu and returns its single MDI child.
        /// </summary>
        private static frmIrsFatGoster Ac(frmMain ana)
        {
            Alan<BarButtonItem>(ana, "bbiIrsFatGoster").PerformClick();
            return ana.MdiChildren.OfType<frmIrsFatGoster>().Single();
        }

        /// <summary>
        /// Lists an invoice, opens it, edits a line, saves on close and prints with a chosen
        /// design.
        /// </summary>
        [Fact]
        public void IrsFatGoster_ListsOpensADocumentChangesALineAndPrints()
        {
            long cari = Cari("GT-C1", "1112223334");
            long fatura = Belge(IrsaliyeTip.SatisFatura, "GT-F1", cari);
            // This waybill is linked to GT-F1 through its invoice series, so the invoice shows one
            // waybill.
            Belge(IrsaliyeTip.SatisIrsaliye, "GT-I1", cari, "GT-F1");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmIrsFatGoster ekran = Ac(ana);
                GridView grv = Listele(ekran, IrsaliyeTip.SatisFatura, "GT-F1");
                Assert.Equal("GT-C1", Hucre(grv, "CariKod"));
                Assert.Equal(80.0, Convert.ToDouble(Hucre(grv, "Tutar")));

                Alan<SimpleButton>(ekran, "cmdIrsFatGoster").PerformClick();
                frmIrsFatGosterIcerik icerik = Application.OpenForms.OfType<frmIrsFatGosterIcerik>().Single();
                Assert.Equal("1 irsaliye", Alan<LabelControl>(icerik, "lblIrsaliyeSayi").Text);
                Assert.Equal("GT-I1", icerik.meIrsaliyeler.Text);
                // Header rows are field/value pairs; the account shows as code and short title,
                // both GT-C1 here.
                Assert.Contains(icerik.BaslikTablo.Rows.Cast<DataRow>(), r => r["Saha"].Equals("Cari") && r["Bilgi"].Equals("GT-C1 GT-C1"));
                icerik.grvKalem.SetRowCellValue(0, "SeriNo", "SN-77");
                // Raising the quantity to 3 flags both changes and recomputes Tutar as 3 × 40 =
                // 120.
                icerik.grvKalem.SetRowCellValue(0, "Miktar1", 3.0);
                Assert.True(icerik.DegisimSNo && icerik.DegisimMiktar);
                Assert.Equal(120.0, Convert.ToDouble(icerik.grvKalem.GetRowCellValue(0, "Tutar")));
                // Closing saves the changed line; any messages raised on close are answered.
                MesajlariYanitla(icerik.Close);
                // The stored line has the new serial, quantity and amount, and the list row is
                // refreshed to 120.
                Assert.Equal("SN-77|3|120", string.Join("|", new[] { "SeriNo", "Miktar1", "Tutar" }.Select(s => m_objDb.Calistir("SELECT " + s + " FROM EvrakKalem WHERE EvrakID = @p0", fatura))));
                Assert.Equal(120.0, Convert.ToDouble(Hucre(grv, "Tutar")));

                ComboBoxEdit dizayn = Alan<ComboBoxEdit>(ekran, "cbeIrsFatDizayn");
                Assert.Contains("IRSALIYE", dizayn.Properties.Items.Cast<object>());
                dizayn.Text = "IRSALIYE";
                // Pdf captures the printout for GT-F1 and returns its text; the line shows the new
                // quantity.
                string metin = YazdirTestleri.Pdf("GT-F1", () => Alan<SimpleButton>(ekran, "cmdIrsFatBas").PerformClick(), out int sayfa);
                Assert.Contains("Peynir 3,00 ADET x 40,00", metin);
            }
        }

        /// <summary>
        /// Takes an invoice through build, send, status, reset, ETTN removal, view, print,
        /// e-document delete and document delete, then builds and sends a waybill with carrier
        /// details.
        /// </summary>
        [Fact]
        public void IrsFatGoster_EDocumentsBuiltSentStatusResetShownPrintedCancelledDeleted()
        {
            string dizin = Path.Combine(m_objDb.VeriKlasoru, "ebelge");
            // Settings and series for Gun's year, guarded by NOT EXISTS so repeated runs skip
            // them.
            foreach (string belge in new[] { "EFATURA", "EIRSALIYE" })
                m_objDb.Calistir("INSERT INTO EBelgeAyar (Belge, Yil, EArsiv, Dizin, DizinArsiv, Unvan, VergiNo) SELECT @p0, @p1, 1, @p2, @p3, 'ÖRNEK GIDA A.Ş.', '9990001112' WHERE NOT EXISTS (SELECT 1 FROM EBelgeAyar WHERE Belge = @p0 AND Yil = @p1)",
                    belge, Gun.Year, Path.Combine(dizin, belge), Path.Combine(dizin, belge + "_ARSIV"));
            foreach (string[] s in new[] { new[] { "EFATURA", "EFATURA", "EBT" }, new[] { "EIRSALIYE", "918", "EBI" } })
                m_objDb.Calistir("INSERT INTO EBelgeSeri (Belge, Yil, Anahtar, Seri) SELECT @p0, @p1, @p2, @p3 WHERE NOT EXISTS (SELECT 1 FROM EBelgeSeri WHERE Belge = @p0 AND Yil = @p1 AND Anahtar = @p2)", s[0], Gun.Year, s[1], s[2]);
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim, KDVYuzde) VALUES ('GT-S1', 'Peynir', 'ADET', 10)");
            long cari = Cari("GT-C2", "5550001112");
            m_objDb.Calistir("INSERT INTO EBelgeCari (Belge, CariKod, Tip, CariTip, VKN, Unvan, Etiket, SonGuncelleme) VALUES ('EFATURA', 'GT-C2', 1, 4, '5550001112', 'GT ÜÇ A.Ş.', 'urn:mail:defaultpk@gt3.com', @p0)", DateTime.Now);
            long fatura = Belge(IrsaliyeTip.SatisFatura, "GT-F2", cari);
            long irsaliye = Belge(IrsaliyeTip.SatisEIrsaliye, "GT-I2", cari);
            // The carrier the waybill has, kept by Toplu İrsaliye / Fatura Bilgi.
            m_objDb.Calistir("UPDATE IrsaliyeFatura SET TasiyiciPlaka = '35GT002', TasiyiciTC = '12345678901', TasiyiciIsim = 'Ali', TasiyiciSoyad = 'Kaya' WHERE FAS_ID = @p0", irsaliye);
            // Runs the bulk-info update over Gun with its first option ticked; the waybill XML
            // must still carry the carrier set above.
            using (frmTIrsFatBilgi bilgi = new frmTIrsFatBilgi())
            {
                bilgi.Show();
                Alan<DateEdit>(bilgi, "dteTarih0").DateTime = Alan<DateEdit>(bilgi, "dteTarih1").DateTime = Gun;
                Alan<CheckedListBoxControl>(bilgi, "clbBilgi").SetItemChecked(0, true);
                Bas(bilgi, "cmdGuncelle");
            }
            Process sunucu = Entegrator();
            try
            {
                using (frmMain ana = new frmMain())
                {
                    ana.Show();
                    frmIrsFatGoster ekran = Ac(ana);
                    GridView grv = Listele(ekran, IrsaliyeTip.SatisFatura, "GT-F2");
                    // Builds the XML; the row's BelgeNo is refreshed with a new EBT number of
                    // Gun's year.
                    Bas(ekran, "cmdEFaturaXML");
                    string no = Convert.ToString(Hucre(grv, "BelgeNo"));
                    Assert.StartsWith("EBT" + Gun.Year, no);
                    string dosya = Convert.ToString(m_objDb.Calistir("SELECT Dosya FROM EBelge WHERE FAS_ID = @p0", fatura));
                    Assert.True(File.Exists(dosya));

                    Bas(ekran, "cmdXMLGonder");
                    string ettn = Convert.ToString(Hucre(grv, "ETTN"));
                    Assert.Contains("<cbc:UUID>" + ettn + "</cbc:UUID>", File.ReadAllText(dosya));
                    Assert.Equal(File.ReadAllText(dosya), File.ReadAllText(Path.Combine(m_objDb.VeriKlasoru, "entegrator", ettn + ".xml")));
                    Assert.Equal(1L, Hucre(grv, "EDurum"));
                    // The status query returns the accepted state.
                    Bas(ekran, "cmdEIGIBDurum");
                    Assert.Equal("KABUL EDİLDİ", Hucre(grv, "GIBDurum"));
                    // Reset sets EDurum back to 0 and clears the GIB status; with that status the
                    // ETTN can then be removed, and it becomes empty in the database.
                    Bas(ekran, "cmdEIDurumSifirla");
                    Assert.Equal("0|", Hucre(grv, "EDurum") + "|" + Hucre(grv, "GIBDurum"));
                    Bas(ekran, "cmdETTNSil");
                    Assert.Equal("", m_objDb.Calistir("SELECT ETTN FROM IrsaliyeFatura WHERE FAS_ID = @p0", fatura));

                    // Shows the e-invoice in a window titled e-Fatura Göster, whose first control
                    // holds the rendered content.
                    Bas(ekran, "cmdEFaturaGoster");
                    Form pencere = Application.OpenForms.Cast<Form>().Single(f => f.Text == "e-Fatura Göster");
                    Assert.Contains(no, pencere.Controls[0].Text);
                    Assert.Contains("GT ÜÇ A.Ş.", pencere.Controls[0].Text);
                    pencere.Close();
                    string metin = YazdirTestleri.Pdf(no, () => Alan<SimpleButton>(ekran, "cmdEFaturaYazdir").PerformClick(), out int sayfa);
                    Assert.Contains("Peynir", metin);

                    // Shift+Delete removes just the e-document: its EBelge row and file go and
                    // BelgeNo becomes DBNull. Plain Delete afterwards removes the document itself.
                    MesajlariYanitla(() => Cagir(ekran, "grvIrsFat_KeyDown", grv, new KeyEventArgs(Keys.Delete | Keys.Shift)));
                    Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM EBelge WHERE FAS_ID = @p0", fatura)));
                    Assert.False(File.Exists(dosya));
                    Assert.Equal(DBNull.Value, Hucre(grv, "BelgeNo"));
                    MesajlariYanitla(() => Cagir(ekran, "grvIrsFat_KeyDown", grv, new KeyEventArgs(Keys.Delete)));
                    Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM IrsaliyeFatura WHERE FAS_ID = @p0", fatura)));

                    grv = Listele(ekran, IrsaliyeTip.SatisEIrsaliye, "GT-I2");
                    // For an e-waybill list the same button is relabelled and builds the waybill.
                    Assert.Equal("e-İrsaliye XML", Alan<SimpleButton>(ekran, "cmdEFaturaXML").Text);
                    Bas(ekran, "cmdEFaturaXML");
                    Assert.StartsWith("EBI" + Gun.Year, Convert.ToString(Hucre(grv, "BelgeNo")));
                    string eirsaliye = File.ReadAllText(Convert.ToString(m_objDb.Calistir("SELECT Dosya FROM EBelge WHERE FAS_ID = @p0", irsaliye)));
                    // The carrier plate, identity number and family name all reach the XML.
                    Assert.Contains("<PLAKA_BILGISI>35GT002</PLAKA_BILGISI>", eirsaliye);
                    Assert.Contains("<IDTValue>12345678901</IDTValue>", eirsaliye);
                    Assert.Contains("<FamilyName>Kaya</FamilyName>", eirsaliye);
                    Bas(ekran, "cmdXMLGonder");
                    // The waybill's ETTN is 36 characters long after sending.
                    Assert.Equal(36, Convert.ToString(Hucre(grv, "ETTN")).Length);
                }
            }
            finally
            {
                sunucu.Kill();
            }
        }

        [Fact]
        public void GIBCariBilgi_UpdatesFromTheGibListSavesAndReloads()
        {
            // Stored with spaces; the list shows the 10-digit VKN.
            Cari("GT-C3", "555 000 1112");
            Cari("GT-C4", "5550009998");
            Process sunucu = Entegrator();
            try
            {
                using (frmMain ana = new frmMain())
                {
                    ana.Show();
                    Alan<BarButtonItem>(ana, "bbiEFCariBilgi").PerformClick();
                    frmGIBCariBilgi ekran = ana.MdiChildren.OfType<frmGIBCariBilgi>().Single();
                    Alan<LookUpEdit>(ekran, "lueCariKod0").EditValue = "GT-C3";
                    Alan<LookUpEdit>(ekran, "lueCariKod1").EditValue = "GT-C4";
                    Bas(ekran, "cmdListele");
                    DataTable tablo = Alan<DataTable>(ekran, "CariTablo");
                    Assert.Equal("GT-C3|GT-C4", string.Join("|", tablo.Rows.Cast<DataRow>().Select(r => r["CariKod"])));
                    Assert.Equal("5550001112", tablo.Rows[0]["VKN"]);
                    Bas(ekran, "cmdSecimHepsi");
                    // The update fills label, type 1 and title for the listed number; the other
                    // code is reported as not in the GIB list.
                    Bas(ekran, "cmdGuncelle");
                    Assert.Equal("urn:mail:defaultpk@gt3.com|1|GT ÜÇ A.Ş.", string.Join("|", new[] { "Etiket", "Tip", "Unvan" }.Select(s => tablo.Rows[0][s])));
                    Assert.Equal("GİB listesinde kayıtlı değil.", tablo.Rows[1]["Durum"]);
                    // Save writes registration rows for both, the unlisted one with Tip 0, and
                    // rebuilds the table, so it is fetched again.
                    Bas(ekran, "cmdKaydet");
                    Assert.Equal("urn:mail:defaultpk@gt3.com", m_objDb.Calistir("SELECT Etiket FROM EBelgeCari WHERE Belge = 'EFATURA' AND CariKod = 'GT-C3'"));
                    Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT Tip FROM EBelgeCari WHERE Belge = 'EFATURA' AND CariKod = 'GT-C4'")));
                    tablo = Alan<DataTable>(ekran, "CariTablo");
                    Assert.Equal(1, tablo.Rows[0]["Tip"]);
                    // Reloaded rows show type 1 and a status starting with Kayıtlı:.
                    Assert.StartsWith("Kayıtlı: ", Convert.ToString(tablo.Rows[0]["Durum"]));
                }
            }
            finally
            {
                sunucu.Kill();
            }
        }

        /// <summary>
        /// Identity-number cleaning, label choice when several labels exist, and which statuses
        /// allow sending, ETTN removal and deleting.
        /// </summary>
        [Fact]
        public void Kurallar_IdentityNumberAliasChoiceAndStatusTransitions()
        {
            Cari("GT-C5", "55500055566");
            // Supplier with a one-digit tax number; the purchase invoice has no XML.
            long fatura = Belge(IrsaliyeTip.AlisFatura, "GT-F5", Cari("GT-C6", "1"));
            Process sunucu = Entegrator();
            try
            {
                using (frmGIBCariBilgi gib = new frmGIBCariBilgi(true))
                {
                    MethodInfo kimlik = typeof(frmGIBCariBilgi).GetMethod("KimlikNo", BindingFlags.Instance | BindingFlags.NonPublic);
                    // KimlikNo drops spaces and hyphens and keeps 10 or 11 digits; 9 or 12 digits
                    // give null.
                    Assert.Equal(new object[] { "1234567890", "12345678901", null, null }, new[] { "123 456 78-90", "12345678901", "123456789", "123456789012" }.Select(k => kimlik.Invoke(gib, new object[] { k })));

                    // Of several labels the user picks one (here the second); one is taken as it is.
                    gib.Show();
                    Alan<LookUpEdit>(gib, "lueCariKod0").EditValue = "GT-C5";
                    Bas(gib, "cmdListele");
                    Bas(gib, "cmdSecimHepsi");
                    // The choice dialog is modal and blocks the click, so a timer polls every 100
                    // ms, picks the second entry and accepts.
                    Timer zamanlayici = new Timer { Interval = 100 };
                    zamanlayici.Tick += delegate
                    {
                        Form secim = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "GİB Etiket Seçimi" && f.Visible);
                        if (secim == null) return;
                        secim.Controls.OfType<ListBoxControl>().Single().SelectedIndex = 1;
                        ((Button)secim.AcceptButton).PerformClick();
                    };
                    zamanlayici.Start();
                    Bas(gib, "cmdGuncelle");
                    zamanlayici.Stop();
                    DataRow satir = Alan<DataTable>(gib, "CariTablo").Rows[0];
                    // The second label is taken; the 11-digit number fills TCKN, and EDevletTip is
                    // 2.
                    Assert.Equal("urn:mail:b@gt5.com|55500055566|2", satir["Etiket"] + "|" + satir["TCKN"] + "|" + satir["EDevletTip"]);
                    GibUserData tek = new GibUserData("1", "Fatura", "PK", "x");
                    // With a single entry GIBEtiketSecim returns that same instance without a
                    // dialog.
                    Assert.Same(tek, typeof(frmGIBCariBilgi).GetMethod("GIBEtiketSecim", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gib, new object[] { new GibUserDataList { tek } }));
                }

                using (frmIrsFatGoster ekran = new frmIrsFatGoster())
                {
                    ekran.Show();
                    GridView grv = Listele(ekran, IrsaliyeTip.AlisFatura, "GT-F5");
                    // No XML: nothing is sent.
                    Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdXMLGonder").PerformClick()));
                    Assert.Equal("", Hucre(grv, "ETTN"));
                    // At the integrator: the ETTN stays, and the document can be neither cancelled nor deleted.
                    m_objDb.Calistir("UPDATE IrsaliyeFatura SET ETTN = 'YOK-BOYLE-BIR-BELGE' WHERE FAS_ID = @p0", fatura);
                    // Marking as sent sets EDurum to 1; in that state the ETTN delete is refused,
                    // and Delete shows two messages and keeps the row.
                    Bas(ekran, "cmdEIDurumGonderildi");
                    Assert.Equal(1L, Hucre(grv, "EDurum"));
                    Bas(ekran, "cmdETTNSil");
                    Assert.Equal("YOK-BOYLE-BIR-BELGE", Hucre(grv, "ETTN"));
                    Assert.Equal(2, MesajlariYanitla(() => Cagir(ekran, "grvIrsFat_KeyDown", grv, new KeyEventArgs(Keys.Delete))).Count);
                    Assert.Equal(1, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM IrsaliyeFatura WHERE FAS_ID = @p0", fatura)));
                    // The integrator does not know it: its status is an error.
                    Bas(ekran, "cmdEIGIBDurum");
                    // The unknown ETTN turns EDurum to -1 with the error text, after which the
                    // ETTN can be removed again.
                    Assert.Equal("-1|HATA: belge yok", Hucre(grv, "EDurum") + "|" + Hucre(grv, "GIBDurum"));
                    Bas(ekran, "cmdETTNSil");
                    Assert.Equal("", Hucre(grv, "ETTN"));
                }
            }
            finally
            {
                sunucu.Kill();
            }
        }
    }
}
