/*
 * The tests seed accounts and movements through the SQL fixture, then drive the print screens and
 * read back the PDF the printer writes, checking its text and page count. Pdf does the shared
 * work: it notes the PDFs already in the folder, runs a timer that presses OK on any page setup or
 * print dialog, runs the print, and then polls for a new, finished PDF holding a mark. Ekrandan
 * focuses a movement on the movement screen and prints through Pdf. The remaining tests check
 * balance sides, amounts in words, the saving and loading of a design, and the selection form.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using pumaYazdir;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The print designs: a voucher, a movement and balance letters printed to the PDF printer; a design saved and loaded.</summary>
    [Collection("sql")]
    public class YazdirTestleri
    {
        /// <summary>
        /// Shared by every test in the "sql" collection, which xUnit runs one test at a time, so
        /// the database changes below do not overlap.
        /// </summary>
        private readonly SqlFixture m_objDb;

        public YazdirTestleri(SqlFixture db)
        {
            m_objDb = db;
            // xUnit builds a new instance for each test, so this call runs before every test.
            db.OturumAc();
        }

        /// <summary>
        /// Inserts an account and returns its new ID from SCOPE_IDENTITY, converted to long.
        /// </summary>
        private long Cari(string kod, string unvan) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES (@p0, @p1); SELECT SCOPE_IDENTITY()", kod, unvan));

        /// <summary>
        /// The side is "B" only when borc is positive, and Tutar is borc + alacak. So (640.4, 0)
        /// gives B and 640.4, and (0, -80) gives A and -80. Every movement is dated 4 March 2027,
        /// and HesapAd is the code plus " HESABI", e.g. "120.01 HESABI".
        /// </summary>
        private long Hareket(long cari, string seri, double borc, double alacak, string hesap = "") =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariHareket (CariID, Tarih, BA, Tutar, Borc, Alacak, MakbuzSNo, KaynakTip, HesapKod, HesapAd) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 'YZ', @p7, @p8); SELECT SCOPE_IDENTITY()",
                cari, new DateTime(2027, 3, 4), borc > 0 ? "B" : "A", borc + alacak, borc, alacak, seri, hesap, hesap + " HESABI"));

        /// <summary>
        /// Runs the print, answering the page setup or print dialog with OK, and gives the text of the new PDF the
        /// printer wrote (cups-pdf: ~/PDF) that holds the mark, and its page count.
        /// </summary>
        internal static string Pdf(string isaret, Action yazdir, out int sayfa)
        {
            DirectoryInfo klasor = new DirectoryInfo(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
            // File names from before the print, so a PDF left by an earlier print is never taken;
            // empty when the folder is missing.
            string[] onceki = klasor.Exists ? klasor.GetFiles("*.pdf").Select(f => f.Name).ToArray() : new string[0];
            // A Forms timer ticks only while the UI thread pumps messages, for example while
            // yazdir shows a modal dialog, so it can close that dialog from inside the print call.
            System.Windows.Forms.Timer zamanlayici = new System.Windows.Forms.Timer { Interval = 100 };
            zamanlayici.Tick += delegate
            {
                // The page setup, or a print dialog (a common dialog's form).
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is SayfaAyar || f.GetType().FullName.Contains("DialogForm")));
                // The dialog's AcceptButton must be a Button; clicking it closes the dialog as OK.
                if (dlg != null) ((Button)dlg.AcceptButton).PerformClick();
            };
            zamanlayici.Start();
            try { yazdir(); }
            finally { zamanlayici.Stop(); }
            // Up to 150 checks, 200 ms apart, about 30 s in all; the sleep sits in the increment,
            // so the first check runs at once.
            for (int i = 0; i < 150; i++, Thread.Sleep(200))
            {
                klasor.Refresh();
                // Only new files last written more than a second ago are read, so a PDF is not
                // read while still being written.
                foreach (FileInfo pdf in klasor.Exists ? klasor.GetFiles("*.pdf").Where(f => !onceki.Contains(f.Name) && DateTime.Now - f.LastWriteTime > TimeSpan.FromSeconds(1)) : new FileInfo[0])
                {
                    string metin = Calistir("pdftotext", "-layout " + pdf.FullName + " -");
                    // A new PDF without the mark belongs to some other print and is passed over.
                    if (!metin.Contains(isaret)) continue;
                    // pdfinfo prints a line such as "Pages:          2"; Substring(6) drops
                    // "Pages:" and Trim leaves "2".
                    sayfa = Convert.ToInt32(Calistir("pdfinfo", pdf.FullName).Split('\n').First(s => s.StartsWith("Pages:")).Substring(6).Trim());
                    return metin;
                }
            }
            throw new TimeoutException("no PDF with " + isaret + " from the printer");
        }

        internal static string Calistir(string program, string args)
        {
            // Output is read as UTF-8 so Turkish letters such as Ü and Ç survive in the text the
            // tests search.
            Process p = Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            // The whole output is read before WaitForExit, so a full output pipe cannot block the
            // child process while we wait.
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        /// <summary>The account movement screen listing every movement, the movement focused, and a print button pressed.</summary>
        private static string Ekrandan(long hareket, string dugme, string isaret, out int sayfa)
        {
            using (frmCariHareket ekran = new frmCariHareket())
            {
                ekran.Show();
                Alan<RadioGroup>(ekran, "rgFiltre").EditValue = 5;
                DevExpress.XtraGrid.Views.Grid.GridView grv = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(ekran, "grvHareket");
                // First throws when the movement is not among the grid rows 0 to RowCount-1, so
                // the filter must already be set.
                grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => Convert.ToInt64(grv.GetRowCellValue(i, "ID")) == hareket);
                // The form stays open until the PDF is found and is disposed when the using block
                // ends.
                return Pdf(isaret, () => Alan<SimpleButton>(ekran, dugme).PerformClick(), out sayfa);
            }
        }

        [Fact]
        public void CariEvrak_VoucherPrintsItsLinesAndTheBalanceInWords()
        {
            long cari = Cari("YZ-C1", "YAZDIR ALICI");
            long hareket = Hareket(cari, "YZ-F1", 640.4, 0, "120.01");
            Hareket(cari, "YZ-F1", 0, 250, "100.01");
            // The account code is the mark, so only this voucher's PDF is taken.
            string metin = Ekrandan(hareket, "cmdFisYazdir", "YZ-C1", out int sayfa);
            Assert.Contains("YAZDIR ALICI", metin);
            Assert.Contains("120.01 HESABI", metin);
            Assert.Contains("640,40", metin);
            Assert.Contains("250,00", metin);
            // Both lines share series YZ-F1, and the balance is 640.40 - 250.00 = 390.40 on the
            // debit side, which reads as this in words.
            Assert.Contains("ÜÇYÜZDOKSAN TL KIRK KURU", metin);
            Assert.Contains("Borç", metin);
        }

        [Fact]
        public void CariHareket_MovementPrintsItsAmountAndTheBalance()
        {
            long cari = Cari("YZ-H1", "HAREKET ALICI");
            // A single credit of 96 gives the credit side and the words DOKSANALTI.
            long hareket = Hareket(cari, "YZ-H", 0, 96, "320.05");
            string metin = Ekrandan(hareket, "cmdHareketYazdir", "YZ-H1", out int sayfa);
            Assert.Contains("YZ-H1 HAREKET ALICI", metin);
            Assert.Contains("96,00", metin);
            Assert.Contains("DOKSANALTI TL Alacak", metin);
            // A rounding setting of none of the kuruş kinds rounds to whole units.
            m_objDb.Calistir("ALTER FUNCTION dbo.ParaKurus() RETURNS NVARCHAR(20) AS BEGIN RETURN 'TAM' END");
            // A new account YZ-H2 gives a new mark. 1234.56 rounded to whole units prints as
            // 1.235,00, with a dot grouping the thousands and a comma before the decimals.
            try { Assert.Contains("1.235,00", Ekrandan(Hareket(Cari("YZ-H2", "TAM ALICI"), "YZ-H2", 1234.56, 0), "cmdHareketYazdir", "YZ-H2", out sayfa)); }
            finally { m_objDb.Calistir("ALTER FUNCTION dbo.ParaKurus() RETURNS NVARCHAR(20) AS BEGIN RETURN 'KURUS' END"); }
        }

        [Fact]
        public void CariMektup_LettersForTheChosenAccountsOnePageEach()
        {
            // M1 has a debit of 390.40 and M2 a credit of 96; M3 has no movement and is never
            // chosen, so it must not appear.
            Hareket(Cari("YZ-M1", "MEKTUP BIR"), "YZ-M", 390.4, 0);
            Hareket(Cari("YZ-M2", "MEKTUP IKI"), "YZ-M", 0, 96);
            Cari("YZ-M3", "MEKTUP UC");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<BarButtonItem>(ana, "bbiCariMektup").PerformClick();
                // Single fails unless exactly one letter window was opened by the menu button.
                frmCariMektup mektup = ana.MdiChildren.OfType<frmCariMektup>().Single();
                Assert.Equal("MEKTUP", Alan<ComboBoxEdit>(mektup, "cbeMektup").Text);
                Alan<LookUpEdit>(mektup, "lueCariKod0").EditValue = "YZ-M1";
                Alan<LookUpEdit>(mektup, "lueCariKod1").EditValue = "YZ-M2";
                Alan<DateEdit>(mektup, "dteMektup").DateTime = new DateTime(2027, 12, 31);
                // Both letters come out in one PDF, one page per chosen account, hence two pages.
                string metin = Pdf("YZ-M1", () => Alan<SimpleButton>(mektup, "cmdOlustur").PerformClick(), out int sayfa);
                Assert.Equal(2, sayfa);
                Assert.Contains("YZ-M1 MEKTUP BIR", metin);
                Assert.Contains("OLAN 390,40 BORÇLA", metin);
                Assert.Contains("BORÇLA BORÇLU", metin);
                Assert.Contains("YZ-M2 MEKTUP IKI", metin);
                Assert.Contains("DOKSANALTI TL Alacak", metin);
                // The letter date prints day first, with dashes.
                Assert.Contains("31-12-2027", metin);
                Assert.DoesNotContain("YZ-M3", metin);
                // A design with no fields and no columns: the letter and its address column still print.
                using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
                {
                    scn.Open();
                    Dizayn bos = new Dizayn(EvrakTip.EkstreMektup);
                    bos.Yukle(scn, null, "YZ-BOS");
                    bos.EvrakTipi = "ekstremektup";
                    // Saved under YZ-BOS with the type name set, so the combo below can choose it
                    // by that code.
                    bos.Kaydet(scn, null, "YZ-BOS");
                }
                Alan<ComboBoxEdit>(mektup, "cbeMektup").Text = "YZ-BOS";
                // Both lookups now hold YZ-M1.
                Alan<LookUpEdit>(mektup, "lueCariKod1").EditValue = "YZ-M1";
                // The first letter's PDF is already among the names Pdf notes before printing, so
                // only this print is read.
                Assert.Contains("Adres Bilgileri", Pdf("KODUNUZ : YZ-M1", () => Alan<SimpleButton>(mektup, "cmdOlustur").PerformClick(), out sayfa));
            }
        }

        [Fact]
        public void Dizayn_SavedDesignLoadsBackUnchanged()
        {
            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                Dizayn dizayn = new Dizayn(EvrakTip.CariEvrak);
                // Starts from the stored CARIEVRAK design and adds one field with a font,
                // alignments, position and size.
                dizayn.Yukle(scn, null, "CARIEVRAK");
                dizayn.SahaEkle(new DizaynSaha("YZ-NOT", "Not: #CARI.CariKod", new System.Drawing.Font("DejaVu Sans", 8, System.Drawing.FontStyle.Italic),
                    HizaYatay.Sag, HizaDikey.Alt, new System.Drawing.Point(40, 480), new System.Drawing.Size(300, 20)));
                // Kaydet reports success as true.
                Assert.True(dizayn.Kaydet(scn, null, "YZ-DZ"));
                Dizayn okunan = new Dizayn(EvrakTip.CariEvrak);
                okunan.Yukle(scn, null, "YZ-DZ");
                // A new object loaded from YZ-DZ must give the same JSON as the saved one.
                Assert.Equal(dizayn.ToJSON(), okunan.ToJSON());
                Assert.Contains("YZ-DZ", Dizayn.KodListe(scn, null, EvrakTip.CariEvrak));
                // Each field of the catalogue has its own code, so its name is found by it.
                SahaTaslak taslak = new SahaTaslak(EvrakTip.CariEvrak);
                // When the distinct count equals the count, no two fields share a code.
                Assert.Equal(taslak.Sahalar.Count, taslak.Sahalar.Select(s => s.Kod).Distinct().Count());
            }
        }

        [Fact]
        public void Kurallar_TheBalanceHasTheSideOfTheLargerTotalAndAmountsReadInWords()
        {
            // borclu ends 500 - 200 = 300 debit, alacakli 300 credit, and kapali 100 - 100 = 0;
            // iade gets its movements later.
            long borclu = Cari("YZ-K1", "BORCLU"), alacakli = Cari("YZ-K2", "ALACAKLI"), kapali = Cari("YZ-K3", "KAPALI"), iade = Cari("YZ-K4", "IADE");
            Hareket(borclu, "YZ-K", 500, 0);
            Hareket(borclu, "YZ-K", 0, 200);
            Hareket(alacakli, "YZ-K", 0, 300);
            Hareket(kapali, "YZ-K", 100, 0);
            Hareket(kapali, "YZ-K", 0, 100);
            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                DateTime gun = new DateTime(2027, 3, 4);
                CariDurum durum = new CariDurum(scn, null, borclu, gun);
                Assert.Equal("Borç 300,00 ÜÇYÜZ TL 500,00 200,00", durum.BorcAlacak + " " + durum.Bakiye + " " + durum.BakiyeYazi + " " + durum.Borc + " " + durum.Alacak);
                durum = new CariDurum(scn, null, alacakli, gun);
                Assert.Equal("Alacak A 300,00", durum.BorcAlacak + " " + durum.BorcAlacakKisa + " " + durum.Bakiye);
                durum = new CariDurum(scn, null, kapali, gun);
                // A zero balance has an empty side, so the text starts with a space.
                Assert.Equal(" 0,00", durum.BorcAlacak + " " + durum.Bakiye);
                // All movements fall on 4 March, so on 3 March the balance is 0,00.
                Assert.Equal("0,00", new CariDurum(scn, null, borclu, gun.AddDays(-1)).Bakiye);
                // Reversed (negative) debits and credits: the balance is still their difference.
                Hareket(iade, "YZ-K", -50, 0);
                Hareket(iade, "YZ-K", 0, -80);
                durum = new CariDurum(scn, null, iade, gun);
                // -50 - (-80) = 30, so the debit side with 30,00.
                Assert.Equal("Borç 30,00", durum.BorcAlacak + " " + durum.Bakiye);
            }
            // Kuruş are read out after TL, millions and thousands are joined into one word, and a
            // negative amount starts with EKSİ.
            Assert.Equal("BİNİKİYÜZELLİ TL OTUZ KURUŞ", pumaSistem.SistemMetot.ParaToWords(1250.30m));
            Assert.Equal("BİRMİLYONBİNBİR TL", pumaSistem.SistemMetot.ParaToWords(1001001m));
            Assert.Equal("EKSİ YÜZON TL BEŞ KURUŞ", pumaSistem.SistemMetot.ParaToWords(-110.05m));
        }

        [Fact]
        public void Kurallar_AVoucherLongerThanItsTableGoesOnToTheNextPage()
        {
            long cari = Cari("YZ-S1", "SAYFA ALICI");
            long ilk = 0;
            // Twelve lines with debits of 10 to 120 and account codes YZ-L01 to YZ-L12; the first
            // ID is the row focused for the print.
            for (int i = 1; i <= 12; i++)
            {
                long id = Hareket(cari, "YZ-S", 10 * i, 0, "YZ-L" + i.ToString("00"));
                if (i == 1) ilk = id;
            }
            // pdftotext puts a form feed between pages, so the split gives one string per page.
            string[] sayfalar = Ekrandan(ilk, "cmdFisYazdir", "YZ-S1", out int sayfa).Split('\f');
            Assert.Equal(2, sayfa);
            Assert.Contains("YZ-L10 HESABI", sayfalar[0]);
            // The first page holds lines up to YZ-L10; YZ-L11 and YZ-L12 go on to the second page,
            // which prints the account name again.
            Assert.DoesNotContain("YZ-L11", sayfalar[0]);
            Assert.Contains("YZ-L12 HESABI", sayfalar[1]);
            Assert.Contains("SAYFA ALICI", sayfalar[1]);
        }

        [Fact]
        public void Secim_GivesBackTheObjectsPickedFromTheList()
        {
            object[] liste = { new pumaCari.CariKart { CariKod = "SC-1" }, new pumaCari.CariKart { CariKod = "SC-2" }, new pumaCari.CariKart { CariKod = "SC-3" } };
            using (pumaYazdir.frmSecim secim = new pumaYazdir.frmSecim("Cari", liste, true, new[] { "CariKod", "PUMA_" }, new string[0]))
            {
                secim.Show();
                // Rows 0 and 2 are picked; after Apply, Secim is the first picked object and
                // SecimListe holds both in order.
                secim.Sec(0, true);
                secim.Sec(2, true);
                Alan<SimpleButton>(secim, "cmdUygula").PerformClick();
                Assert.Same(liste[0], secim.Secim);
                Assert.Equal(new[] { liste[0], liste[2] }, secim.SecimListe);
            }
            using (pumaYazdir.frmSecim secim = new pumaYazdir.frmSecim("Cari", liste, false, new[] { "CariKod", "PUMA_" }, new string[0]))
            {
                secim.Show();
                // With false as the third argument, the focused row alone decides the result:
                // closing with row 1 focused gives the second object.
                Alan<DevExpress.XtraGrid.Views.Grid.GridView>(secim, "grvListe").FocusedRowHandle = 1;
                Alan<SimpleButton>(secim, "cmdKapat").PerformClick();
                Assert.Same(liste[1], secim.Secim);
            }
        }
    }
}
