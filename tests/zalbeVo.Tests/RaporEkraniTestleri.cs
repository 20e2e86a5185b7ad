/*
 * Drives the report screen end to end against seeded rows. The constructor opens a session and
 * inserts regions, special codes, accounts, stock, depots and their movements once per run. Each
 * test then opens frmRapor for one report code, fills its range editors through Aralik, presses
 * the list button through Listele and compares the result table, flattened by Satirlar, with an
 * expected string. Most tests assert the detail rows first, then switch on the summary and assert
 * the grouped totals under the same filters, so any new row that falls inside a test's ranges
 * changes its expected strings.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The report screen (frmRapor) opened from the report menu, on accounts R-01..R-03, stocks 9101/9102 and their movements.</summary>
    [Collection("sql")]
    public class RaporEkraniTestleri
    {
        private readonly SqlFixture m_objDb;
        /// <summary>
        /// Static so the seed rows go in once per run: xUnit builds a new instance for every test,
        /// and a second insert would duplicate R-01..R-04 and double every asserted total.
        /// </summary>
        private static bool m_blnVeriVar;

        public RaporEkraniTestleri(SqlFixture db)
        {
            m_objDb = db;
            // The session opens on every instance, apart from the one-time seeding, so each test
            // works as the logged-in user; the Cari test relies on the login's company being the
            // one ticked.
            db.OturumAc();
            if (m_blnVeriVar) return;
            m_blnVeriVar = true;

            // Regions go in first because the account cards below store the BolgeID that is looked
            // up by region name.
            Ekle("CariBolge", "BolgeAdi, Sira", "R-Kuzey", 901);
            Ekle("CariBolge", "BolgeAdi, Sira", "R-Guney", 902);
            // CK rows feed the card special-code range and CH rows the movement range; RK-UZUN has
            // no row here, so it exists only on R-04's card and never in the code lists.
            foreach (string[] ok in new[] { new[] { "CK", "RK-A" }, new[] { "CK", "RK-B" }, new[] { "CH", "RH-X" } })
                Ekle("OzelKod", "Tablo, Kod", ok[0], ok[1]);
            object kuzey = m_objDb.Calistir("SELECT BolgeID FROM CariBolge WHERE BolgeAdi = 'R-Kuzey'");
            object guney = m_objDb.Calistir("SELECT BolgeID FROM CariBolge WHERE BolgeAdi = 'R-Guney'");
            Ekle("CariKart", "CariKod, CariKisaUnvan, CariOzelKod1, CariOzelKod2, CariBolge", "R-01", "Ada Gıda", "RK-A", 1, kuzey);
            Ekle("CariKart", "CariKod, CariKisaUnvan, CariOzelKod1, CariOzelKod2, CariBolge", "R-02", "Bora Ltd", "RK-B", 0, kuzey);
            Ekle("CariKart", "CariKod, CariKisaUnvan, CariOzelKod1, CariOzelKod2, CariBolge", "R-03", "Cem Un", "RK-B", 0, guney);
            // R-04 has no region and a name longer than its report column; only the print test
            // reaches it, because the other tests' account ranges stop at R-03.
            Ekle("CariKart", "CariKod, CariKisaUnvan, CariOzelKod1, CariOzelKod2", "R-04", "AYDIN GIDA SANAYI VE TICARET ANONIM SIRKETI", "RK-UZUN", 0);
            object r1 = Cari("R-01"), r2 = Cari("R-02"), r3 = Cari("R-03");
            // R-01 has 100 under movement code RH-X before the Cari test's date range and 300
            // inside it; R-02's 50 credit belongs to company 2; R-03's 70 is posted at evening on
            // the range's last day.
            Ekle("CariHareket", "FirmaNo, CariID, Tarih, Borc, HareketOzelKod", 1, r1, new DateTime(2026, 11, 10), 100, "RH-X");
            Ekle("CariHareket", "FirmaNo, CariID, Tarih, Borc, HareketOzelKod", 1, r1, new DateTime(2026, 12, 5), 300, "");
            Ekle("CariHareket", "FirmaNo, CariID, Tarih, Alacak, HareketOzelKod", 2, r2, new DateTime(2026, 12, 6), 50, "");
            Ekle("CariHareket", "FirmaNo, CariID, Tarih, Borc, HareketOzelKod", 1, r3, new DateTime(2026, 12, 31, 18, 0, 0), 70, "");

            Ekle("StokDepo", "DepoKodu, DepoAdi", "91", "R-Depo 91");
            Ekle("StokDepo", "DepoKodu, DepoAdi", "92", "R-Depo 92");
            Ekle("StokKarti", "StokKod, StokIsim, StokMarka", "9101", "R-Un", "RM1");
            Ekle("StokKarti", "StokKod, StokIsim, StokMarka", "9102", "R-Tuz", "RM1");
            object d91 = m_objDb.Calistir("SELECT DepoID FROM StokDepo WHERE DepoKodu = '91'"), d92 = m_objDb.Calistir("SELECT DepoID FROM StokDepo WHERE DepoKodu = '92'");
            object s1 = m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = '9101'"), s2 = m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = '9102'");
            // Depot 91 holds 10 in of 9101 and 2 out of 9102; depot 92's 5 of 9101 lies outside
            // the Stok test's single-depot range.
            Ekle("StokHareket", "StokID, DepoID, Tarih, Giris, Tutar", s1, d91, new DateTime(2026, 12, 1), 10, 400);
            Ekle("StokHareket", "StokID, DepoID, Tarih, Giris, Tutar", s1, d92, new DateTime(2026, 12, 1), 5, 200);
            Ekle("StokHareket", "StokID, DepoID, Tarih, Cikis, Tutar", s2, d91, new DateTime(2026, 12, 2), 2, 30);

            // A-1 and C-3 fall due inside the CekSenet test's due range and B-2 after it; all
            // three have status 1, and A-1 and C-3 are also type 1.
            Ekle("CekSenet", "CariID, CekSenetTip, Durum, SeriNo, Tarih, VadeTarihi, Tutar", r1, 1, 1, "A-1", new DateTime(2026, 12, 1), new DateTime(2027, 1, 10), 500);
            Ekle("CekSenet", "CariID, CekSenetTip, Durum, SeriNo, Tarih, VadeTarihi, Tutar", r2, 2, 1, "B-2", new DateTime(2026, 12, 1), new DateTime(2027, 3, 1), 200);
            Ekle("CekSenet", "CariID, CekSenetTip, Durum, SeriNo, Tarih, VadeTarihi, Tutar", r3, 1, 1, "C-3", new DateTime(2026, 12, 1), new DateTime(2027, 1, 20), 250);
            // D1 lies inside the Bidesen start date and D2 before it.
            Ekle("Desen", "CariID, DesenKodu, DesenAdi, Tarih, Miktar", r1, "D1", "Lale", new DateTime(2026, 12, 3), 10);
            Ekle("Desen", "CariID, DesenKodu, DesenAdi, Tarih, Miktar", r3, "D2", "Gül", new DateTime(2026, 11, 1), 5);
            // Both of R-01's expenses summarise under centre SEVKIYAT in the Masref test, while
            // R-02's GENEL row falls outside its range.
            Ekle("MasrafHareket", "MasrafKod, CariID, Tarih, Tutar", "AKARYAKIT", r1, new DateTime(2026, 12, 2), 100);
            Ekle("MasrafHareket", "MasrafKod, CariID, Tarih, Tutar", "SEVKIYAT", r1, new DateTime(2026, 12, 3), 40);
            Ekle("MasrafHareket", "MasrafKod, CariID, Tarih, Tutar", "GENEL", r2, new DateTime(2026, 12, 4), 7);
        }

        private void Ekle(string tablo, string sutunlar, params object[] degerler)
        {
            m_objDb.Calistir("INSERT INTO " + tablo + " (" + sutunlar + ") VALUES (" + string.Join(", ", degerler.Select((d, i) => "@p" + i)) + ")", degerler);
        }

        /// <summary>
        /// Returns the CariID of the card with that code, which the movement rows use as their
        /// account key.
        /// </summary>
        private object Cari(string kod)
        {
            return m_objDb.Calistir("SELECT CariID FROM CariKart WHERE CariKod = @p0", kod);
        }

        private static frmRapor Ekran(string kod)
        {
            frmRapor ekran = new frmRapor(kod);
            ekran.Show();
            return ekran;
        }

        /// <summary>
        /// The click fills the form's RaporSonuc table, which is read back afterwards; each call
        /// returns whatever the latest click left there.
        /// </summary>
        private static DataTable Listele(frmRapor ekran)
        {
            Alan<SimpleButton>(ekran, "cmdListe").PerformClick();
            return Alan<DataTable>(ekran, "RaporSonuc");
        }

        /// <summary>
        /// Ticks the summary box, then leaves exactly the named fields ticked and unticks every
        /// other item. With no names it unticks all, and the report still groups by its own fixed
        /// key, as the region, cheque and cost-centre tests show.
        /// </summary>
        private static void Ozet(frmRapor ekran, params string[] sahalar)
        {
            Alan<CheckEdit>(ekran, "chkOzetRapor").Checked = true;
            CheckedListBoxControl lbc = Alan<CheckedListBoxControl>(ekran, "lbcOzetSaha");
            for (int i = 0; i < lbc.Items.Count; i++)
                lbc.SetItemChecked(i, sahalar.Contains(Convert.ToString(((CheckedListBoxItem)lbc.Items[i]).Value)));
        }

        /// <summary>
        /// Range editors come in pairs with suffix 0 for the start and 1 for the end; a null end
        /// leaves that side open, as in the Bidesen test.
        /// </summary>
        private static void Aralik(frmRapor ekran, string alan, object bas, object bit)
        {
            Alan<BaseEdit>(ekran, alan + "0").EditValue = bas;
            Alan<BaseEdit>(ekran, alan + "1").EditValue = bit;
        }

        /// <summary>
        /// Cells are joined by spaces in the given column order and rows by " | ", each value
        /// through Convert.ToString, so two rows read for example "R-01 300 | R-02 0".
        /// </summary>
        private static string Satirlar(DataTable dt, params string[] sutunlar)
        {
            return string.Join(" | ", dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", sutunlar.Select(s => Convert.ToString(r[s])))));
        }

        [Fact]
        public void Menu_ReportButtonsTakeTheirNamesAndOpenTheReportScreenOfTheirCode()
        {
            // RL001 is captioned Cari Listesi, RE001 is shown and RL004 stays hidden.
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                BarButtonItem cekSenet = Alan<BarButtonItem>(ana, "bbiRE001");
                Assert.Equal("Cari Listesi", Alan<BarButtonItem>(ana, "bbiRL001").Caption);
                Assert.Equal(BarItemVisibility.Always, cekSenet.Visibility);
                Assert.Equal(BarItemVisibility.Never, Alan<BarButtonItem>(ana, "bbiRL004").Visibility);

                cekSenet.PerformClick();
                Alan<BarButtonItem>(ana, "bbiRD002").PerformClick();

                // The titles are sorted because the order of the two MDI children is not asserted.
                Assert.Equal(new[] { "Çek Senet Raporlar", "Masraf Raporlar" }, ana.MdiChildren.Select(f => f.Text).OrderBy(t => t));
                Assert.All(ana.MdiChildren, f => Assert.IsType<frmRapor>(f));
            }
        }

        [Fact]
        public void Cari_ListsTheAccountsOfTheRangeWithTheMovementsOfTheDatesAndCompanies_AndSumsByTheTickedField()
        {
            using (frmRapor ekran = Ekran("CARI"))
            {
                // The end date names only the day, yet R-03's movement at evening of that day is
                // counted, while R-01's earlier 100 is not.
                Aralik(ekran, "lueCari", "R-01", "R-03");
                Aralik(ekran, "dteTarih", new DateTime(2026, 12, 1), new DateTime(2026, 12, 31));
                // Company 2's credit of R-02 is left out: only the login's company is ticked.
                Assert.Equal("R-01 Ada Gıda 300 0 300 | R-02 Bora Ltd 0 0 0 | R-03 Cem Un 70 0 70", Satirlar(Listele(ekran), "CariKod", "CariIsim", "Borc", "Alacak", "Bakiye"));

                // Grouped by the first card code, RK-A has R-01 alone with 300, and RK-B counts
                // R-02 and R-03 for 0 + 70 = 70.
                Ozet(ekran, "CariOzelKod1");
                Assert.Equal("RK-A 1 300 | RK-B 2 70", Satirlar(Listele(ekran), "CariOzelKod1", "CariSayisi", "Bakiye"));
            }
        }

        [Fact]
        public void CariBolge_KeepsTheAccountsOfTheRegionsBetweenTheChosenOnes_AndSumsByRegion()
        {
            using (frmRapor ekran = Ekran("CARIBOLGE"))
            {
                ComboBoxEdit bolge0 = Alan<ComboBoxEdit>(ekran, "cbeCariBolge0"), bolge1 = Alan<ComboBoxEdit>(ekran, "cbeCariBolge1");
                Aralik(ekran, "lueCari", "R-01", "R-03");
                // Both ends on R-Guney leave only R-03, and with no date range its whole 70 is the
                // balance.
                bolge0.SelectedIndex = bolge1.SelectedIndex = bolge0.Properties.Items.IndexOf("R-Guney");
                Assert.Equal("R-03 R-Guney 70", Satirlar(Listele(ekran), "CariKod", "BolgeAdi", "Bakiye"));

                // Moving the start to R-Kuzey takes in both regions; R-Kuzey sums R-01's 100 + 300
                // and R-02's 0 into 400 over 2 accounts.
                bolge0.SelectedIndex = bolge0.Properties.Items.IndexOf("R-Kuzey");
                Ozet(ekran);
                Assert.Equal("R-Guney 1 70 | R-Kuzey 2 400", Satirlar(Listele(ekran), "BolgeAdi", "CariSayisi", "Bakiye"));
            }
        }

        [Fact]
        public void SpecialCodes_ACardRangeAndAMovementRangeNarrowTheAccountReport()
        {
            using (frmRapor ekran = Ekran("CARI"))
            {
                Aralik(ekran, "lueCari", "R-01", "R-03");
                DataTable ckok = Alan<DataTable>(ekran, "CKOKTablo"), chok = Alan<DataTable>(ekran, "CHOKTablo");
                // RK-UZUN is on a card but has no CK row, so the code editor offers only RK-A and
                // RK-B.
                Assert.Equal(new object[] { "RK-A", "RK-B" }, Alan<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(ekran, "ricCKOK0").Items.Cast<object>().Where(k => k.ToString().StartsWith("RK")));
                // Editing the code range table's row is enough for the next list to use it; both
                // ends on RK-B keep R-02 and R-03.
                ckok.Rows[0]["Deger0"] = ckok.Rows[0]["Deger1"] = "RK-B";
                Assert.Equal("R-02 R-03", Satirlar(Listele(ekran), "CariKod").Replace(" |", ""));

                ckok.Rows[0]["Deger0"] = ckok.Rows[0]["Deger1"] = "";
                // Only the start of the movement range is set. R-01 keeps just its RH-X movement
                // of 100, because its 300 has an empty code and falls outside, and the other
                // accounts stay listed with 0.
                chok.Rows[0]["Deger0"] = "RH-X";
                Assert.Equal("R-01 100 | R-02 0 | R-03 0", Satirlar(Listele(ekran), "CariKod", "Borc"));
            }
        }

        [Fact]
        public void Stok_ListsTheStockOfTheDepotRange_SumsByBrand_AndWritesExcel()
        {
            using (frmRapor ekran = Ekran("STOK"))
            {
                // Depot type 1 lists the depots to count stock in, once in each lookup.
                Alan<LookUpEdit>(ekran, "lueDepoTip").EditValue = "1";
                // Assert.Single also proves the depot is not listed twice in either lookup.
                foreach (string depo in new[] { "lueDepo0", "lueDepo1" })
                    Assert.Single(((DataTable)Alan<LookUpEdit>(ekran, depo).Properties.DataSource).Select("DepoKodu = '91'"));
                Aralik(ekran, "lueStok", "9101", "9102");
                // With depot 91 alone, 9101 has 10 in and 0 out, and 9102 has 0 in and 2 out, so a
                // negative remainder of -2 is listed.
                Aralik(ekran, "lueDepo", "91", "91");
                Assert.Equal("9101 R-Un 10 0 10 | 9102 R-Tuz 0 2 -2", Satirlar(Listele(ekran), "StokKod", "StokIsim", "Giris", "Cikis", "Kalan"));

                string dosya = Path.Combine(m_objDb.VeriKlasoru, "stok.xlsx");
                // The save button is pressed inside DosyaYanitla with the target path; the written
                // .xlsx is a zip, so its first sheet's XML is read directly.
                DosyaYanitla(dosya, () => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                using (ZipArchive xlsx = ZipFile.OpenRead(dosya))
                using (StreamReader sayfa = new StreamReader(xlsx.GetEntry("xl/worksheets/sheet1.xml").Open()))
                    Assert.Contains("R-Tuz", sayfa.ReadToEnd());

                // The summary runs by brand with the field list left untouched: RM1 has 2 stocks,
                // 10 in, 2 out and 8 left.
                Alan<CheckEdit>(ekran, "chkOzetRapor").Checked = true;
                Assert.Equal("RM1 2 10 2 8", Satirlar(Listele(ekran), "StokMarka", "StokSayisi", "Giris", "Cikis", "Kalan"));
            }
        }

        [Fact]
        public void CekSenet_ListsTheChequesDueInTheRange_AndCountsThemByTypeAndStatus()
        {
            using (frmRapor ekran = Ekran("CEKSENET"))
            {
                Aralik(ekran, "lueCari", "R-01", "R-03");
                // A-1 and C-3 fall due in the range and B-2 after it; the summary then counts
                // those two as type 1, status 1, for 500 + 250 = 750.
                Aralik(ekran, "dteVadeTarihi", new DateTime(2027, 1, 1), new DateTime(2027, 1, 31));
                Assert.Equal("R-01 A-1 500 | R-03 C-3 250", Satirlar(Listele(ekran), "CariKod", "SeriNo", "Tutar"));

                Ozet(ekran);
                Assert.Equal("1 1 2 750", Satirlar(Listele(ekran), "CekSenetTip", "Durum", "Adet", "Tutar"));
            }
        }

        [Fact]
        public void Bidesen_ListsTheDesignsFinishedInTheDates()
        {
            using (frmRapor ekran = Ekran("BIDESEN"))
            {
                Aralik(ekran, "lueCari", "R-01", "R-03");
                // D2 lies before the start, so R-01's D1 is the only design left.
                Aralik(ekran, "dteTarih", new DateTime(2026, 12, 1), null);
                Assert.Equal("R-01 D1 Lale 10", Satirlar(Listele(ekran), "CariKod", "DesenKodu", "DesenAdi", "Miktar"));
            }
        }

        [Fact]
        public void Masref_ListsTheExpensesOfTheCostCentreRange_AndSumsByCostCentre()
        {
            using (frmRapor ekran = Ekran("MASREF"))
            {
                Aralik(ekran, "lueCari", "R-01", "R-03");
                // Although the centre range names only SEVKIYAT, R-01's AKARYAKIT expense is
                // listed too, so the range selects by centre and not by expense code; R-02's GENEL
                // 7 is left out.
                Aralik(ekran, "lueMasrafMerkezi", "SEVKIYAT", "SEVKIYAT");
                Assert.Equal("AKARYAKIT 100 | SEVKIYAT 40", Satirlar(Listele(ekran), "MasrafKod", "Tutar"));

                Alan<CheckEdit>(ekran, "chkOzetRapor").Checked = true;
                // The summary groups by centre: 2 rows, 100 + 40 = 140.
                Assert.Equal("SEVKIYAT 2 140", Satirlar(Listele(ekran), "Merkez", "Adet", "Tutar"));
            }
        }

        [Fact]
        public void EmptyResult_GivesAnEmptyGridAndPrintPreviewsTheResult()
        {
            using (frmRapor ekran = Ekran("CARI"))
            {
                // No card matches R-99, and the grid then shows the same empty result table.
                Aralik(ekran, "lueCari", "R-99", "R-99");
                Assert.Equal(0, Listele(ekran).Rows.Count);
                Assert.Same(Alan<DataTable>(ekran, "RaporSonuc"), Alan<DevExpress.XtraGrid.GridControl>(ekran, "gctRapor").DataSource);

                // R-04 is taken in here so that its long name reaches the printed page.
                Aralik(ekran, "lueCari", "R-01", "R-04");
                Alan<SimpleButton>(ekran, "cmdYazici").PerformClick();
                DevExpress.XtraPrinting.PrintingSystem prs = Alan<DevExpress.XtraPrinting.PrintingSystem>(ekran, "prsRapor");
                Assert.True(prs.PreviewFormEx.Visible);
                Assert.Equal("Cari Raporlar", prs.PreviewFormEx.Text);

                // Printed from the preview to the PDF printer, its pages hold the cells' texts, the last column's too.
                int sayfa;
                // The first tool-strip button of the preview is clicked inside YazdirTestleri.Pdf,
                // and the text it returns is searched.
                string pdf = YazdirTestleri.Pdf("R-01", prs.PreviewFormEx.Controls.OfType<System.Windows.Forms.ToolStrip>().Single().Items[0].PerformClick, out sayfa);
                Assert.Contains("Ada G", pdf);
                Assert.Contains("Bakiye", pdf);
                // A name longer than its column is cut to it: the next cells keep their texts on the row.
                Assert.Matches(@"R-04 +AYDIN GIDA [^\n]* 1 RK-UZUN ", pdf);
                prs.PreviewFormEx.Close();
            }
        }

        [Fact]
        public void TypeFilter_NarrowsTheAccountLookupsToTheTypeOrReferenceAndIndexZeroClearsIt()
        {
            // Deleting first keeps a single RGUZ definition when the test runs again on the same
            // database.
            m_objDb.Calistir("DELETE FROM ReferansTanim WHERE TabloReferans = 'RGUZ'");
            Ekle("ReferansTanim", "Tablo, TabloReferans, TabloReferansBilgi, Sira", "CARI", "RGUZ", "Güzergah", 1);
            // Only R-03 gets a value for RGUZ.
            Ekle("ReferansDeger", "Tablo, KartID, TabloReferans, Deger", "CARI", Cari("R-03"), "RGUZ", 4);
            using (frmRapor ekran = Ekran("CARI"))
            {
                LookUpEdit tip = Alan<LookUpEdit>(ekran, "lueCariTip");
                // The type filter works on the lookup table's DefaultView, so this view reflects
                // each new type without being fetched again.
                DataView cariler = ((DataTable)Alan<LookUpEdit>(ekran, "lueCari0").Properties.DataSource).DefaultView;
                // Type A1 keeps R-01 and drops R-02.
                tip.EditValue = "A1";
                Assert.Contains("R-01", cariler.Cast<DataRowView>().Select(r => r["CariKod"]));
                Assert.DoesNotContain("R-02", cariler.Cast<DataRowView>().Select(r => r["CariKod"]));

                // A reference code with ID appended keeps only cards that have a value for it,
                // which leaves R-03 among the R- accounts.
                tip.EditValue = "RGUZID";
                Assert.Equal(new object[] { "R-03" }, cariler.Cast<DataRowView>().Select(r => r["CariKod"]).Where(k => k.ToString().StartsWith("R-")));

                // Type 0 clears the filter, and R-02 comes back.
                tip.EditValue = "0";
                Assert.Contains("R-02", cariler.Cast<DataRowView>().Select(r => r["CariKod"]));
            }
            // A stock type other than a reference lists every stock again.
            m_objDb.Calistir("DELETE FROM ReferansTanim WHERE TabloReferans = 'RRAF'");
            Ekle("ReferansTanim", "Tablo, TabloReferans, TabloReferansBilgi, Sira", "STOK", "RRAF", "Raf", 1);
            Ekle("ReferansDeger", "Tablo, KartID, TabloReferans, Deger", "STOK", m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = '9101'"), "RRAF", 2);
            using (frmRapor ekran = Ekran("STOK"))
            {
                LookUpEdit tip = Alan<LookUpEdit>(ekran, "lueStokTip");
                DataView stoklar = ((DataTable)Alan<LookUpEdit>(ekran, "lueStok1").Properties.DataSource).DefaultView;
                // Only 9101 has an RRAF value, so 9102 drops out; the stock lookup's code column
                // is KOD.
                tip.EditValue = "RRAFID";
                Assert.DoesNotContain("9102", stoklar.Cast<DataRowView>().Select(r => r["KOD"]));
                tip.EditValue = "1";
                Assert.Contains("9102", stoklar.Cast<DataRowView>().Select(r => r["KOD"]));
            }
        }
    }
}
