/*
 * Drives the counter-sales report, the day's counter-sales calculation, the depot stock cost
 * report and the stock list through their real windows against the shared SQL fixture. Each test
 * seeds rows straight into the tables and opens the screen, either from the main window's menu
 * button or by constructing it. It then sets dates and filters on the named controls and compares
 * the grid rows or the print preview. Helpers imported from GirisTestleri reach private controls
 * and handlers by name and collect the messages shown during an action. The constructor opens a
 * session before any screen is built, and the test that moves Sistem.Tarih puts it back in a
 * finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The counter-sales report and calculation window, the depot stock cost report and the stock list.</summary>
    [Collection("sql")]
    public class TezgahStokRaporTestleri
    {
        /// <summary>
        /// The shared fixture that runs the seeding SQL and opens the session the screens read
        /// through.
        /// </summary>
        private readonly SqlFixture m_objDb;

        /// <summary>
        /// xUnit builds a new instance for every test, so the session is opened afresh before each
        /// one.
        /// </summary>
        public TezgahStokRaporTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>
        /// SCOPE_IDENTITY() runs in the same batch, so the value converted to long is the identity
        /// generated by this insert and not one from another scope.
        /// </summary>
        private long Id(string sql, params object[] degerler) => Convert.ToInt64(m_objDb.Calistir(sql + "; SELECT SCOPE_IDENTITY()", degerler));
        /// <summary>
        /// Brand and special code default to empty; the depot cost test gives Un the special code
        /// DSM-K, and the stock list gives Un a brand.
        /// </summary>
        private long Stok(string kod, string isim, string marka = "", string ozelKod1 = "") =>
            Id("INSERT INTO StokKarti (StokKod, StokIsim, StokMarka, StokOzelKod1) VALUES (@p0, @p1, @p2, @p3)", kod, isim, marka, ozelKod1);
        /// <summary>
        /// Returns the new depot's id, which movements and the depot lookup take as their value.
        /// </summary>
        private long Depo(string kod, string ad) => Id("INSERT INTO StokDepo (DepoKodu, DepoAdi) VALUES (@p0, @p1)", kod, ad);

        /// <summary>
        /// Writes one stock movement with separate in and out quantities; bayat marks stale stock,
        /// and cari stays 0 unless a purchase names its account, as the stock list test does.
        /// </summary>
        private void Hareket(long stok, long depo, DateTime tarih, int islem, double giris, double cikis, double tutar = 0, bool bayat = false, long cari = 0)
        {
            m_objDb.Calistir("INSERT INTO StokHareket (StokID, DepoID, Tarih, IslemTip, Giris, Cikis, Tutar, Bayat, CariID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                stok, depo, tarih, islem, giris, cikis, tutar, bayat, cari);
        }

        private void Satis(long havuz, string kaynak, string depo, string stok, DateTime tarih, double miktar, double tutar, bool iade = false)
        {
            m_objDb.Calistir("INSERT INTO RaporHavuzTezgahSatis (HavuzID, KalemNo, Kaynak, DepoKod, DepoIsim, StokKod, StokIsim, Tarih, KayitZamani, Iade, Miktar1, Tutar) VALUES (@p0, 0, @p1, @p2, @p2, @p3, @p3, @p4, @p4, @p5, @p6, @p7)",
                havuz, kaynak, depo, stok, tarih, iade, miktar, tutar);
        }

        /// <summary>
        /// Single throws if the button opened no window of type T or if a second one is already
        /// open among the MDI children.
        /// </summary>
        private static T Ekran<T>(frmMain ana, string dugme) where T : Form
        {
            Alan<BarButtonItem>(ana, dugme).PerformClick();
            return ana.MdiChildren.OfType<T>().Single();
        }

        /// <summary>Lists and gives the grid's rows: the fields of each row joined by ":", rows by " | ".</summary>
        private static string Listele(Form rapor, string gorunum, params string[] alanlar)
        {
            // The list button is clicked first so the grid is rebuilt from the filters as they
            // stand now.
            Alan<SimpleButton>(rapor, "cmdListele").PerformClick();
            GridView grv = Alan<GridView>(rapor, gorunum);
            // Convert.ToString turns DBNull into an empty string, so blank cells show as empty
            // fields (as in "TSL-2:0:0:::::"), and a grid with no rows gives "".
            return string.Join(" | ", Enumerable.Range(0, grv.RowCount).Select(i => string.Join(":", alanlar.Select(a => Convert.ToString(grv.GetRowCellValue(i, a))))));
        }

        /// <summary>Previews the report; gives the size of its first page.</summary>
        private static System.Drawing.Size Onizle(Form rapor)
        {
            // The print button builds the preview; the assert guarantees a page exists before the
            // first one is indexed.
            Alan<SimpleButton>(rapor, "cmdYazdir").PerformClick();
            PrintPreviewFormEx onizleme = Alan<PrintingSystem>(rapor, "prsRapor").PreviewFormEx;
            Assert.NotEmpty(onizleme.PageImages);
            System.Drawing.Size sayfa = onizleme.PageImages[0].Size;
            // The preview is closed so it does not stay open over the later steps of the test.
            onizleme.Close();
            return sayfa;
        }

        private static void Tarihler(Form rapor, DateTime gun0, DateTime gun1)
        {
            // Both ends of the range are set; passing the same day twice selects that single day.
            Alan<DateEdit>(rapor, "dteTarih0").DateTime = gun0;
            Alan<DateEdit>(rapor, "dteTarih1").DateTime = gun1;
        }

        [Fact]
        public void TezgahSatis_ListsCounterSalesPerSourceAndPrints()
        {
            DateTime gun = new DateTime(2027, 2, 10);
            Satis(71001, "Masa", "TZS-A", "TZS-EKMEK", gun, 10, 50);
            // Twenty hours after midnight is still inside the chosen day, so this stale sale is
            // counted.
            Satis(71002, "Bayat", "TZS-A", "TZS-EKMEK", gun.AddHours(20), 4, 8);
            Satis(71003, "Masa", "TZS-B", "TZS-EKMEK", gun, 1, 5);
            // A sale on the next day, which the single-day range must leave out.
            Satis(71004, "Masa", "TZS-A", "TZS-EKMEK", gun.AddDays(1), 100, 500);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmRaporTezgahSatis rapor = Ekran<frmRaporTezgahSatis>(ana, "bbiRASTezgahSatis");
                Tarihler(rapor, gun, gun);
                // Worked: on the day TZS-A has Masa 10 (50) and Bayat 4 (8), giving 14 and 58;
                // TZS-B has 1 at 5. The 100 sold the next day is excluded.
                Assert.Equal("TZS-A:10:4:14:58 | TZS-B:1:0:1:5", Listele(rapor, "bgvRapor", "DepoKod", "MasaMiktar", "BayatMiktar", "ToplamMiktar", "ToplamTutar"));
                // The banded grid's band captions, in order.
                Assert.Equal("Tezgah Stok Bayat Masa Toplam", string.Join(" ", Alan<BandedGridView>(rapor, "bgvRapor").Bands.Select(b => b.Caption)));
                // The landscape page is previewed whole, wider than high.
                System.Drawing.Size sayfa = Onizle(rapor);
                Assert.True(sayfa.Width > sayfa.Height);

                // A range ending the day before any sale lists nothing.
                Tarihler(rapor, gun.AddDays(-5), gun.AddDays(-1));
                Assert.Equal("", Listele(rapor, "bgvRapor", "DepoKod"));
            }
        }

        [Fact]
        public void TezgahSatis_DeductsReturnsWhenAskedAndKeepsToTheChosenCounters()
        {
            DateTime gun = new DateTime(2027, 2, 20);
            // The depots give the counter lookup its entries and names; "Tezgah RA" shows up later
            // in the chosen list.
            Depo("TZR-A", "Tezgah RA");
            Depo("TZR-B", "Tezgah RB");
            Satis(72001, "Masa", "TZR-A", "TZR-SIMIT", gun, 10, 20);
            Satis(72002, "Masa", "TZR-A", "TZR-SIMIT", gun, 3, 6, true);
            Satis(72003, "Masa", "TZR-B", "TZR-SIMIT", gun, 7, 14);
            using (frmRaporTezgahSatis rapor = new frmRaporTezgahSatis())
            {
                rapor.Show();
                Tarihler(rapor, gun, gun);
                // Without the return option the return row (3 for 6) is ignored: TZR-A shows 10
                // for 20.
                Assert.Equal("TZR-A:10:20 | TZR-B:7:14", Listele(rapor, "bgvRapor", "DepoKod", "ToplamMiktar", "ToplamTutar"));
                Alan<CheckEdit>(rapor, "chkIadeDus").Checked = true;
                // With returns deducted, TZR-A becomes 10 − 3 = 7 and 20 − 6 = 14, while TZR-B has
                // no returns and stays 7 for 14.
                Assert.Equal("TZR-A:7:14 | TZR-B:7:14", Listele(rapor, "bgvRapor", "DepoKod", "ToplamMiktar", "ToplamTutar"));

                // The counter is chosen in its lookup and added to the list by its + button.
                Alan<CheckEdit>(rapor, "chkDetayKriter").Checked = true;
                LookUpEdit lueTezgah = Alan<LookUpEdit>(rapor, "lueTezgah");
                lueTezgah.EditValue = "TZR-A";
                // The handler is invoked directly with the lookup's second button as the pressed
                // one.
                Cagir(rapor, "lueTezgah_ButtonClick", lueTezgah, new ButtonPressedEventArgs(lueTezgah.Properties.Buttons[1]));
                // Only the chosen counter is listed, still with the return deducted.
                Assert.Equal("TZR-A:7", Listele(rapor, "bgvRapor", "DepoKod", "ToplamMiktar"));

                // Delete on the second (last) of two counters: the first stays, shown by its name, and the result is cleared.
                lueTezgah.EditValue = "TZR-B";
                Cagir(rapor, "lueTezgah_ButtonClick", lueTezgah, new ButtonPressedEventArgs(lueTezgah.Properties.Buttons[1]));
                Assert.Equal("TZR-A:7 | TZR-B:7", Listele(rapor, "bgvRapor", "DepoKod", "ToplamMiktar"));
                ListBoxControl lstTezgah = Alan<ListBoxControl>(rapor, "lstTezgah");
                lstTezgah.SelectedIndex = 1;
                // HataGosterIle gives the messages shown while the key is handled; an empty result
                // means the delete raised no error.
                Assert.Empty(HataGosterIle(() => Tus(lstTezgah, Keys.Delete)));
                Assert.Equal(new[] { "Tezgah RA" }, lstTezgah.Items.Cast<object>().Select(lstTezgah.GetItemText));
                // Removing a counter clears the grid's data source instead of leaving the old
                // result on screen.
                Assert.Null(Alan<DevExpress.XtraGrid.GridControl>(rapor, "gctRapor").DataSource);

                // Delete takes the only counter out again: the list stays empty.
                lstTezgah.SelectedIndex = 0;
                Assert.Empty(HataGosterIle(() => Tus(lstTezgah, Keys.Delete)));
                Assert.Empty(lstTezgah.Items);
                // With no counter chosen, listing covers every counter again.
                Assert.Equal("TZR-A:7 | TZR-B:7", Listele(rapor, "bgvRapor", "DepoKod", "ToplamMiktar"));
            }
        }

        [Fact]
        public void GHK_ShowsTheDaysSalesPerStockAndSourceAtTheCounterPrices()
        {
            // The current system date is saved so the finally block can restore it.
            DateTime gun = new DateTime(2027, 3, 15), eski = Sistem.Tarih;
            Stok("GHK-POGACA", "Poğaça");
            // Two general price cards for the stock with an empty account code: 3 from ten days
            // earlier and 4 from the day itself.
            m_objDb.Calistir("INSERT INTO FiyatKart (StokKod, CariKod, Tarih, Fiyat1, OlusturmaTarihi, DegistirmeTarihi) VALUES ('GHK-POGACA', '', @p0, 3, @p0, @p0), ('GHK-POGACA', '', @p1, 4, @p1, @p1)", gun.AddDays(-10), gun);
            Satis(73001, "Masa", "GHK-A", "GHK-POGACA", gun, 5, 0);
            Satis(73002, "Hesap", "GHK-B", "GHK-POGACA", gun, 2, 0);
            Satis(73003, "Masa", "GHK-A", "GHK-POGACA", gun, 1, 0, true);
            // The calculation window is opened without setting any dates, so the day it reports on
            // comes from Sistem.Tarih.
            Sistem.Tarih = gun;
            try
            {
                using (frmMain ana = new frmMain())
                {
                    ana.Show();
                    frmGHKTezgahSatisHesap hesap = Ekran<frmGHKTezgahSatisHesap>(ana, "bbiGHK");
                    GridView grv = Alan<GridView>(hesap, "grvRapor");
                    Assert.Equal(1, grv.RowCount);
                    // Worked: Masa 5 less the return of 1 gives 4, at the day's price 4 that is
                    // 16; Hesap 2 × 4 = 8; no stale sales. The amounts come from the price card
                    // because the pool rows carry 0.
                    Assert.Equal("GHK-POGACA:4:16:0:2:8", string.Join(":", new[] { "StokKod", "MasaMiktar", "MasaTutar", "BayatMiktar", "HesapMiktar", "HesapTutar" }.Select(a => grv.GetRowCellValue(0, a))));
                    Onizle(hesap);
                }

                // A sale of a stock without a price that day stops it: its message is shown and the program goes on.
                Satis(73004, "Masa", "GHK-A", "GHK-POGACA", gun.AddDays(-20), 1, 0);
                Sistem.Tarih = gun.AddDays(-20);
                using (frmMain ana = new frmMain())
                {
                    ana.Show();
                    // The only message shown is the missing-price one; the main window stays
                    // visible and no child window is left open.
                    Assert.Equal(new[] { pumaSistem.App.objSis.TStokFiyat.Yok }, HataGosterIle(() => Tikla(ana, "bbiGHK")));
                    Assert.True(ana.Visible);
                    Assert.Empty(ana.MdiChildren);
                }
            }
            finally
            {
                // Restored in finally so a failed assert cannot leave later tests on the moved
                // date.
                Sistem.Tarih = eski;
            }
        }

        [Fact]
        public void DepoStokMaliyet_ValuesEachDepotsStockAtItsAverageEntryCostAndPrints()
        {
            DateTime gun = new DateTime(2027, 4, 10);
            // The main depot's variable is ana1 because ana is the main window inside the using
            // block.
            long ana1 = Depo("DSM-A", "DSM Ana"), sube = Depo("DSM-B", "DSM Şube");
            long un = Stok("DSM-UN", "Un", "", "DSM-K"), seker = Stok("DSM-SEKER", "Şeker");
            Hareket(un, ana1, gun.AddDays(-30), 1, 10, 0, 100);
            Hareket(un, ana1, gun, 1, 10, 0, 140);
            // The outgoing 5 carries no amount; cost comes only from entries.
            Hareket(un, ana1, gun, 2, 0, 5);
            Hareket(un, sube, gun, 1, 4, 0, 40);
            // Şeker moves only thirty days earlier, so it has no row for the chosen day.
            Hareket(seker, ana1, gun.AddDays(-30), 1, 3, 0, 30);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmRaporDepoStokMaliyet rapor = Ekran<frmRaporDepoStokMaliyet>(ana, "bbiRASDepoStokMaliyet");
                Tarihler(rapor, gun, gun);
                // Un at DSM-A: 15 left at (100 + 140) / 20 = 12 each; at DSM-B: 4 at 10. Şeker did not move in the days.
                Assert.Equal("DSM-UN:15:180:4:40:19:220", Listele(rapor, "grvRapor", "StokKod", "MDSM-A", "TDSM-A", "MDSM-B", "TDSM-B", "ToplamMiktar", "ToplamTutar"));
                Onizle(rapor);

                // The depot lookup takes the depot id; only DSM-B's 4 at 10 each remains.
                Alan<LookUpEdit>(rapor, "lueDepo").EditValue = sube;
                Assert.Equal("DSM-UN:4:40", Listele(rapor, "grvRapor", "StokKod", "ToplamMiktar", "ToplamTutar"));

                // A special-code filter row that no seeded card matches leaves the list empty.
                Alan<System.Data.DataTable>(rapor, "OzelKodTablosu").Rows.Add("AltKod1", "DSM-Z", "*", "S");
                Assert.Equal("", Listele(rapor, "grvRapor", "StokKod"));
            }
        }

        [Fact]
        public void StokListe_ShowsOnHandAtTheDayWithTheLastPurchaseAndPrints()
        {
            DateTime gun = new DateTime(2027, 5, 10);
            // The account's short title is what the last purchase shows.
            long depo = Depo("TSL-D", "TSL Depo"), cari = Id("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES ('TSL-C', 'Değirmen')");
            long un = Stok("TSL-1", "Un", "Söke"), tuz = Stok("TSL-2", "Tuz");
            Hareket(un, depo, gun.AddDays(-40), 1, 50, 0, 500, false, cari);
            Hareket(un, depo, gun.AddDays(-2), 1, 20, 0, 240, false, cari);
            // 30 out the day before, inside the thirty days the stock list counts.
            Hareket(un, depo, gun.AddDays(-1), 2, 0, 30);
            // IslemTip 6 marked stale adds 5 to the stale column, not to the fresh stock.
            Hareket(un, depo, gun, 6, 5, 0, 0, true);
            Hareket(un, depo, gun.AddDays(1), 1, 100, 0, 1300, false, cari);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmRaporStokListe rapor = Ekran<frmRaporStokListe>(ana, "bbiRASStokListe");
                Alan<DateEdit>(rapor, "dteTarih").DateTime = gun;
                Alan<LookUpEdit>(rapor, "lueStokKod0").EditValue = "TSL-1";
                Alan<LookUpEdit>(rapor, "lueStokKod1").EditValue = "TSL-2";
                // 40 fresh on hand and 5 stale; 30 went out in the 30 days, so it lasts 40 days; the purchase after the day is not counted.
                Assert.Equal("TSL-1:40:5:40:8.05.2027 00:00:00:12:20:Değirmen | TSL-2:0:0:::::",
                    Listele(rapor, "grvRapor", "StokKod", "StokMevcut", "StokBayat", "StokTukenme", "SonAlisTarih", "SonAlisFiyat", "SonAlisMiktar", "SonAlisCariKisaUnvan"));
                // The brand column stays hidden until its checkbox is ticked.
                Assert.False(Alan<DevExpress.XtraGrid.Columns.GridColumn>(rapor, "grcStokMarka").Visible);
                Alan<CheckEdit>(rapor, "chkStokMarka").Checked = true;
                Assert.True(Alan<DevExpress.XtraGrid.Columns.GridColumn>(rapor, "grcStokMarka").Visible);
                Onizle(rapor);

                Alan<DateEdit>(rapor, "dteTarih").DateTime = gun.AddDays(-10);
                // Ten days earlier only the first purchase of 50 had been made.
                Assert.Equal("TSL-1:50 | TSL-2:0", Listele(rapor, "grvRapor", "StokKod", "StokMevcut"));
            }
        }
    }
}
