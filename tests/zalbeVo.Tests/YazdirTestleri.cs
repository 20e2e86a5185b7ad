using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using pumaYazdir;
using Xunit;

namespace zalbeVo.Tests
{
    /// <summary>The print designs: a voucher, a movement and balance letters printed to the PDF printer; a design saved and loaded.</summary>
    [Collection("sql")]
    public class YazdirTestleri
    {
        private readonly SqlFixture m_objDb;

        public YazdirTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        private long Cari(string kod, string unvan) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES (@p0, @p1); SELECT SCOPE_IDENTITY()", kod, unvan));

        private long Hareket(long cari, string seri, double borc, double alacak, string hesap = null) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariHareket (CariID, Tarih, BA, Tutar, Borc, Alacak, MakbuzSNo, KaynakTip, HesapKod, HesapAd) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 'YZ', @p7, @p8); SELECT SCOPE_IDENTITY()",
                cari, new DateTime(2027, 3, 4), borc > 0 ? "B" : "A", borc + alacak, borc, alacak, seri, hesap, hesap + " HESABI"));

        /// <summary>
        /// Runs the print, answering the page setup with OK, and gives the text of the PDF the
        /// printer wrote (cups-pdf: ~/PDF) and its page count.
        /// </summary>
        internal static string Pdf(Action yazdir, out int sayfa)
        {
            string klasor = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            DateTime bas = DateTime.Now.AddSeconds(-1);
            System.Windows.Forms.Timer zamanlayici = new System.Windows.Forms.Timer { Interval = 100 };
            zamanlayici.Tick += delegate
            {
                SayfaAyar dlg = Application.OpenForms.OfType<SayfaAyar>().FirstOrDefault(f => f.Visible);
                if (dlg != null) ((Button)dlg.AcceptButton).PerformClick();
            };
            zamanlayici.Start();
            try { yazdir(); }
            finally { zamanlayici.Stop(); }
            for (int i = 0; i < 150; i++, Thread.Sleep(200))
            {
                FileInfo pdf = Directory.Exists(klasor) ? new DirectoryInfo(klasor).GetFiles("*.pdf").Where(f => f.LastWriteTime >= bas).OrderBy(f => f.LastWriteTime).LastOrDefault() : null;
                if (pdf == null || DateTime.Now - pdf.LastWriteTime < TimeSpan.FromSeconds(1)) continue;
                sayfa = Convert.ToInt32(Calistir("pdfinfo", pdf.FullName).Split('\n').First(s => s.StartsWith("Pages:")).Substring(6).Trim());
                return Calistir("pdftotext", "-layout " + pdf.FullName + " -");
            }
            throw new TimeoutException("no PDF from the printer");
        }

        private static string Calistir(string program, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s;
        }

        [Fact]
        public void CariEvrak_VoucherPrintsItsLinesAndTheBalanceInWords()
        {
            long cari = Cari("YZ-C1", "YAZDIR ALICI");
            Hareket(cari, "YZ-F1", 640.4, 0, "120.01");
            Hareket(cari, "YZ-F1", 0, 250, "100.01");
            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            using (Form sahip = new Form())
            {
                scn.Open();
                CariEvrak fis = new CariEvrak(scn, null, "CARIEVRAK", "YZ", "YZ-F1");
                string metin = Pdf(() => fis.Yazdir(sahip, false), out int sayfa);
                Assert.Contains("YAZDIR ALICI", metin);
                Assert.Contains("640,40", metin);
                Assert.Contains("250,00", metin);
                Assert.Contains("ÜÇYÜZDOKSAN TL KIRK KURU", metin);
                Assert.Contains("Borç", metin);
            }
        }

        [Fact]
        public void Dizayn_SavedDesignLoadsBackUnchanged()
        {
            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                Dizayn dizayn = new Dizayn(EvrakTip.CariEvrak);
                dizayn.Yukle(scn, null, "CARIEVRAK");
                dizayn.SahaEkle(new DizaynSaha("YZ-NOT", "Not: #CARI.CariKod", new System.Drawing.Font("DejaVu Sans", 8, System.Drawing.FontStyle.Italic),
                    HizaYatay.Sag, HizaDikey.Alt, new System.Drawing.Point(40, 480), new System.Drawing.Size(300, 20)));
                Assert.True(dizayn.Kaydet(scn, null, "YZ-DZ"));
                Dizayn okunan = new Dizayn(EvrakTip.CariEvrak);
                okunan.Yukle(scn, null, "YZ-DZ");
                Assert.Equal(dizayn.ToJSON(), okunan.ToJSON());
                Assert.Contains("YZ-DZ", Dizayn.KodListe(scn, null, EvrakTip.CariEvrak));
            }
        }
    }
}
