/*
 * Prints shipment receipts, staff pay slips and stock transfer forms to a PDF printer, then reads
 * the new PDFs back as text through pdftotext and pdfinfo to check what was printed. Cari and
 * Hareket insert accounts and account movements with the values each print needs. Pdfler first
 * records which PDFs already exist, runs the print, then polls the output folder for new files and
 * keeps, for each search mark, the first new PDF whose text contains it. Numbers are checked in
 * Turkish format, with a comma for decimals and a dot for thousands.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>Shipment receipts (frmSevkiyatMakbuz), pay slips and stock-transfer forms printed to the PDF printer from their box designs.</summary>
    [Collection("sql")]
    public class MakbuzTestleri
    {
        private readonly SqlFixture m_objDb;

        public MakbuzTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        private long Cari(string kod, string unvan, int tip = 1) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariTipi, CariOzelKod6) VALUES (@p0, @p1, @p2, @p0); SELECT SCOPE_IDENTITY()", kod, unvan, tip));

        private void Hareket(long cari, DateTime gun, double borc, double alacak, string aciklama, int islem = 1, string kod1 = "", string seri = "") =>
            m_objDb.Calistir("INSERT INTO CariHareket (CariID, Tarih, IslemTip, BA, Tutar, Borc, Alacak, Aciklama, Kod1, MakbuzSNo, MakbuzTarih) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p1)",
                cari, gun, islem, borc > 0 ? "B" : "A", borc + alacak, borc, alacak, aciklama, kod1, seri);

        /// <summary>Runs the print and gives, for each mark, the text of a new PDF the printer wrote that holds it.</summary>
        private static string[] Pdfler(Action yazdir, params string[] isaretler)
        {
            // The printer's output folder is $HOME/PDF; it may not exist until the first print.
            DirectoryInfo klasor = new DirectoryInfo(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
            // Files present before the print are remembered by name, so only new ones are
            // searched.
            string[] onceki = klasor.Exists ? klasor.GetFiles("*.pdf").Select(f => f.Name).ToArray() : new string[0];
            yazdir();
            string[] metinler = new string[isaretler.Length];
            // There are up to 150 rounds 200 ms apart (about 30 seconds), ending early once every
            // mark has a text.
            for (int i = 0; i < 150 && metinler.Contains(null); i++, Thread.Sleep(200))
            {
                klasor.Refresh();
                // A file is read only after it has gone unchanged for over a second, so files the
                // printer is still writing are skipped.
                foreach (FileInfo pdf in klasor.Exists ? klasor.GetFiles("*.pdf").Where(f => !onceki.Contains(f.Name) && DateTime.Now - f.LastWriteTime > TimeSpan.FromSeconds(1)) : new FileInfo[0])
                {
                    // pdftotext marks page breaks with form feeds, and a further form feed
                    // separates the pdfinfo output. Tests split on '\f' for pages and match the
                    // 'Pages:' line.
                    string metin = YazdirTestleri.Calistir("pdftotext", "-layout " + pdf.FullName + " -") + "\f" + YazdirTestleri.Calistir("pdfinfo", pdf.FullName);
                    for (int j = 0; j < isaretler.Length; j++) if (metinler[j] == null && metin.Contains(isaretler[j])) metinler[j] = metin;
                }
            }
            // The test fails if any mark never appeared in a new PDF within the wait.
            Assert.DoesNotContain(null, metinler);
            return metinler;
        }

        /// <summary>
        /// The caller owns the opened connection and disposes it.
        /// </summary>
        private SqlConnection Baglanti()
        {
            SqlConnection scn = new SqlConnection(m_objDb.ConnStr);
            scn.Open();
            return scn;
        }

        [Fact]
        public void SevkiyatMakbuz_IssuesPrintsAndDeletesReceiptsOfTheRouteAndDealerRange()
        {
            DateTime gun = new DateTime(2027, 5, 10);
            long rota = Convert.ToInt64(m_objDb.Calistir("INSERT INTO AracGuzergah (ISIM) VALUES ('MK ROTA'); SELECT SCOPE_IDENTITY()"));
            // Dealers are placed on the route as B2 first, B1 second and B3 third. Each gets a
            // debt of 100 × stop + 0.5, so B2 owes 100,50, B1 owes 200,50 and B3 owes 300,50.
            long b1 = Cari("MK-B1", "MK BAYI BIR"), b2 = Cari("MK-B2", "MK BAYI IKI"), b3 = Cari("MK-B3", "MK BAYI UC");
            // The parent account of MK-B2 gives its receipt the province.
            m_objDb.Calistir("UPDATE CariKart SET CariAdrIl = 'KONYA' WHERE CariID = @p0", Cari("MK-U", "MK MERKEZ"));
            // The parent link starts a year before the receipt day, so it is in force on that day.
            m_objDb.Calistir("INSERT INTO CariUstCari (CariID, Baslangic, UstCariKod) VALUES (@p0, @p1, 'MK-U')", b2, gun.AddYears(-1));
            foreach (var (cari, sira) in new[] { (b1, 2), (b2, 1), (b3, 3) })
            {
                m_objDb.Calistir("INSERT INTO CariGuzergah (CariID, GuzergahID, Sira) VALUES (@p0, @p1, @p2)", cari, rota, sira);
                Hareket(cari, gun, 100 * sira + 0.5, 0, "SEVK");
            }
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<BarButtonItem>(ana, "bbiSevkiyatMakbuz").PerformClick();
                frmSevkiyatMakbuz ekran = ana.MdiChildren.OfType<frmSevkiyatMakbuz>().Single();
                Alan<DateEdit>(ekran, "dteMKTarih0").DateTime = Alan<DateEdit>(ekran, "dteMKTarih1").DateTime = gun;
                Alan<LookUpEdit>(ekran, "lueMKGuzergah").EditValue = rota;
                // The dealer range MK-B1 to MK-B2 leaves out MK-B3, so only two receipts are
                // printed.
                Alan<LookUpEdit>(ekran, "lueMKBayi0").EditValue = "MK-B1";
                Alan<LookUpEdit>(ekran, "lueMKBayi1").EditValue = "MK-B2";
                Alan<SpinEdit>(ekran, "speSevkiyatNo").Value = 7;
                Alan<TextEdit>(ekran, "teMKBaslangicSeri").Text = "MKS";
                // The series MKS has no receipts yet, so the next number is 1.
                ekran.Makbuz_SeriNo();
                Assert.Equal("1", Alan<TextEdit>(ekran, "teMKBaslangicNo").Text);
                Assert.Equal("MAKBUZ", Alan<ComboBoxEdit>(ekran, "cbeMKDizayn").Text);
                string[] pdf = null;
                // Issuing shows one 'Sevkiyat Makbuz' message and prints two receipts, waited for
                // by their serials MKS1 and MKS2.
                Assert.Equal(new[] { "Sevkiyat Makbuz" }, MesajlariYanitla(() => pdf = Pdfler(() => Alan<SimpleButton>(ekran, "cmdMakbuzKes").PerformClick(), "MKS1", "MKS2")));
                // In the route's order: the dealer of stop 1 takes the first serial.
                Assert.Contains("MK-B2", pdf[0]); Assert.Contains("MK BAYI IKI", pdf[0]); Assert.Contains("100,50", pdf[0]); Assert.Contains("Sevkiyat 7", pdf[0]); Assert.Contains("KONYA", pdf[0]);
                Assert.Contains("MK-B1", pdf[1]); Assert.Contains("200,50", pdf[1]);
                // After two receipts starting at 1, the next number moves on to 3.
                Assert.Equal("3", Alan<TextEdit>(ekran, "teMKBaslangicNo").Text);

                Alan<DateEdit>(ekran, "dteMSTarih0").DateTime = Alan<DateEdit>(ekran, "dteMSTarih1").DateTime = gun;
                Alan<TextEdit>(ekran, "teMSSeriNo0").Text = Alan<TextEdit>(ekran, "teMSSeriNo1").Text = "MKS1";
                Assert.Equal(new[] { "Sevkiyat Makbuz" }, MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdMakbuzSil").PerformClick()));
                // Issued receipts are kept as movements of IslemTip 12 carrying the serial. After
                // MKS1 is deleted, only MKS2 remains.
                Assert.Equal("MKS2", m_objDb.Calistir("SELECT MakbuzSNo FROM CariHareket WHERE IslemTip = 12 AND MakbuzSNo LIKE 'MKS%'"));
            }
        }

        [Fact]
        public void PersonelDekont_PrintsTheStaffMembersPayOfTheDays()
        {
            long personel = Cari("MK-P1", "MK PERSONEL", 3);
            // Within June there is a pay credit of 20000 and an advance of 500. The July pay lies
            // outside the 1 to 30 June range and must not print.
            Hareket(personel, new DateTime(2027, 6, 3), 0, 20000, "HAZIRAN", 1, "M");
            Hareket(personel, new DateTime(2027, 6, 10), 500, 0, "AVANS ODEME", 1, "A");
            Hareket(personel, new DateTime(2027, 7, 1), 0, 20000, "TEMMUZ", 1, "M");
            string metin = Pdfler(() =>
            {
                using (SqlConnection scn = Baglanti())
                    new pumaYazdir.PersonelDekont(scn, null, "PERSONELDEKONT", personel, new DateTime(2027, 6, 1), new DateTime(2027, 6, 30), "", false).Yazdir(null, false);
            }, "MK PERSONEL")[0];
            Assert.Contains("AVANS ODEME", metin); Assert.Contains("500,00", metin);
            Assert.Contains("HAZIRAN", metin); Assert.Contains("20.000,00", metin);
            // The balance is 20000 − 500 = 19500, printed as 19.500,00.
            Assert.Contains("19.500,00", metin);
            Assert.DoesNotContain("TEMMUZ", metin);
        }

        [Fact]
        public void StokTransfer_PrintsTheBatchWithTheDepotAddressAndFormulaBoxes()
        {
            DateTime gun = new DateTime(2027, 7, 5);
            long depo = Convert.ToInt64(m_objDb.Calistir("INSERT INTO StokDepo (DepoKodu, DepoAdi, DepoAdres) VALUES ('MK-D1', 'MK DEPO', 'MK SOKAK 5 ANKARA'); SELECT SCOPE_IDENTITY()"));
            long stok = Convert.ToInt64(m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim) VALUES ('MK-S1', 'MK TRANSFER UN'); SELECT SCOPE_IDENTITY()"));
            // Batch 7701 leaves depot MK-D1 and enters depot 999 on the same day, with 12 units
            // each way; the print is asked for that day and batch.
            m_objDb.Calistir("INSERT INTO StokHareket (StokID, DepoID, Tarih, Cikis, PartiNo) VALUES (@p0, @p1, @p2, 12, '7701')", stok, depo, gun);
            m_objDb.Calistir("INSERT INTO StokHareket (StokID, DepoID, Tarih, Giris, PartiNo) VALUES (@p0, 999, @p1, 12, '7701')", stok, gun);
            string metin = Pdfler(() =>
            {
                using (SqlConnection scn = Baglanti())
                    new pumaYazdir.StokTransfer(scn, null, "STOKTRANSFER", gun, 7701).Yazdir(null, false);
            }, "MK TRANSFER UN")[0];
            Assert.Contains("MK-S1", metin); Assert.Contains("12,00", metin); Assert.Contains("7701", metin);
            Assert.Contains("MK SOKAK 5 ANKARA", metin);
            // Formula boxes: "Vade" of save type 110 is 2, the depot and day put in, then turned by their marker.
            Assert.Contains("201", metin);
            // The delivery day is expected three working days from now. It is matched as the day
            // and the year with anything between them, so the month may print in any form.
            DateTime teslim = pumaSistem.AksiyonDate.DateAddWorkingDays(DateTime.Now, 3);
            Assert.Matches(teslim.ToString("dd") + " .+ " + teslim.Year, metin);
            // A formula of no row (under a date marker) and one of NULL: both boxes show "****".
            using (SqlConnection scn = Baglanti())
            {
                // The design STOKTRANSFER is loaded, its TESLIM formula is changed to one that
                // returns no row and its HAREKET formula to one that returns NULL, and the result
                // is saved as MK-TR0 for the second print.
                pumaYazdir.Dizayn dizayn = new pumaYazdir.Dizayn(pumaYazdir.EvrakTip.StokTransfer);
                dizayn.Yukle(scn, null, "STOKTRANSFER");
                dizayn.Sabit.Select("Field2 = 'TESLIM'")[0]["Sql"] = "SELECT 3 FROM StokDepo WHERE DepoID = 0";
                dizayn.Sabit.Select("Field2 = 'HAREKET'")[0]["Sql"] = "SELECT NULL";
                dizayn.Kaydet(scn, null, "MK-TR0");
            }
            metin = Pdfler(() =>
            {
                using (SqlConnection scn = Baglanti())
                    new pumaYazdir.StokTransfer(scn, null, "MK-TR0", gun, 7701).Yazdir(null, false);
            }, "MK TRANSFER UN")[0];
            // Both changed boxes print '****', so exactly two appear.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(metin, @"\*\*\*\*").Count);
        }

        [Fact]
        public void Kurallar_SerialNumberingAndPagingByLineCount()
        {
            long cari = Cari("MK-K1", "MK KURAL");
            DateTime gun = new DateTime(2027, 8, 2);
            // Receipts MKR5 and MKQ40 already exist, and twelve lines share MKR12.
            Hareket(cari, gun, 0, 5, "ESKI", 12, "", "MKR5");
            Hareket(cari, gun, 0, 5, "ESKI", 12, "", "MKQ40");
            for (int i = 1; i <= 12; i++) Hareket(cari, gun, 0, i, "SATIR " + i, 12, "", "MKR12");
            using (frmSevkiyatMakbuz ekran = new frmSevkiyatMakbuz())
            {
                ekran.Show();
                TextEdit seri = Alan<TextEdit>(ekran, "teMKBaslangicSeri"), no = Alan<TextEdit>(ekran, "teMKBaslangicNo");
                seri.Text = "MKR"; ekran.Makbuz_SeriNo();
                // The next number is the highest number in the series plus one, compared as
                // numbers: MKR12 beats MKR5, giving 13, whereas text order would pick 5 and give
                // 6. For MKQ, 40 gives 41.
                Assert.Equal("13", no.Text);
                seri.Text = "MKQ"; ekran.Makbuz_SeriNo();
                Assert.Equal("41", no.Text);
            }
            // Ten lines a page: twelve movements take two pages, the numbers running on.
            string metin = Pdfler(() =>
            {
                using (SqlConnection scn = Baglanti())
                    new pumaYazdir.Makbuz(scn, null, "MAKBUZ", pumaCari.CariHareket.CariIslemTipi.SevkiyatMakbuz, "MKR12").Yazdir(null, false);
            }, "SATIR 12")[0];
            // pdfinfo's page count must be 2 for twelve lines.
            Assert.Matches(@"Pages:\s+2\n", metin);
            string[] sayfalar = metin.Split('\f');
            Assert.Contains("SATIR 10", sayfalar[0]); Assert.DoesNotContain("SATIR 11", sayfalar[0]);
            Assert.Matches(@"11\s+SATIR 11", sayfalar[1]);
        }
    }
}
