/*
 * Tests the daily price sheet frmStokFiyatGunlukCari against the SQL test database. Helpers seed
 * cards, accounts, dated prices and stock movements. Ac opens the sheet on a date, either listing
 * every account or picking one, and Deger and FiyatYaz read and write a stock's grid cells by its
 * code. One test starts the VeriMobil server as a separate mono process on a free local port and
 * points the app at it through a parameter. The last two tests pin the derived columns with worked
 * numbers: the last purchase price with tax, and the margin on the selling price.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The daily price sheet: the day's prices listed, last purchases and margins, saved prices, the mobile price import.</summary>
    [Collection("sql")]
    public class StokFiyatTestleri
    {
        private readonly SqlFixture m_objDb;

        public StokFiyatTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        private void Kart(string kod, double kdv = 0)
        {
            // @p0 fills both code and name, and the unit is always Adet.
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim, KDVYuzde) VALUES (@p0, @p0, 'Adet', @p1)", kod, kdv);
        }

        private void Cari(string kod)
        {
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES (@p0, @p0)", kod);
        }

        private void Fiyat(string stok, string cari, DateTime tarih, double fiyat, double eski = 0)
        {
            // The price date also serves as creation and change date; eski goes into the old price
            // column.
            m_objDb.Calistir("INSERT INTO FiyatKart (StokKod, CariKod, Tarih, Fiyat1, Eski1Fiyat, OlusturmaTarihi, DegistirmeTarihi) VALUES (@p0, @p1, @p2, @p3, @p4, @p2, @p2)", stok, cari, tarih, fiyat, eski);
        }

        private void Alis(string stok, DateTime tarih, double giris, double tutar, double cikis = 0)
        {
            // The movement goes into depot 1 and is written only when a card with that code
            // exists, since the insert takes its StokID from StokKarti.
            m_objDb.Calistir("INSERT INTO StokHareket (StokID, DepoID, Tarih, Giris, Cikis, Tutar) SELECT StokID, 1, @p1, @p2, @p3, @p4 FROM StokKarti WHERE StokKod = @p0", stok, tarih, giris, cikis, tutar);
        }

        /// <summary>Opens the sheet on the day, for the account when one is given (else every account), the last purchases shown when asked.</summary>
        private static frmStokFiyatGunlukCari Ac(DateTime tarih, string cari = null, bool sonAlis = false)
        {
            frmStokFiyatGunlukCari ekran = new frmStokFiyatGunlukCari();
            ekran.Show();
            // The last-purchase box is set before the date and account, so the listing that
            // follows already includes that column.
            Alan<CheckEdit>(ekran, "chkSonAlis").Checked = sonAlis;
            Alan<DateEdit>(ekran, "dteFiyatTarih").DateTime = tarih;
            // Without an account the list button is pressed; with one, choosing it in lueCari
            // fills the sheet, as the tests read it straight after.
            if (cari == null)
                Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
            else
                Alan<GridLookUpEdit>(ekran, "lueCari").EditValue = cari;
            return ekran;
        }

        private static object Deger(frmStokFiyatGunlukCari ekran, string stok, string saha)
        {
            GridView grv = Alan<GridView>(ekran, "grvStokFiyat");
            // The row is found by STOKKOD; First throws when the stock is not on the sheet.
            return grv.GetRowCellValue(Enumerable.Range(0, grv.RowCount).First(i => (string)grv.GetRowCellValue(i, "STOKKOD") == stok), saha);
        }

        private static void FiyatYaz(frmStokFiyatGunlukCari ekran, string stok, double fiyat)
        {
            GridView grv = Alan<GridView>(ekran, "grvStokFiyat");
            grv.SetRowCellValue(Enumerable.Range(0, grv.RowCount).First(i => (string)grv.GetRowCellValue(i, "STOKKOD") == stok), "SATISFIYAT", fiyat);
        }

        [Fact]
        public void Liste_ShowsThePriceHoldingOnTheDay_ForEveryAccountOrTheChosenOne()
        {
            Kart("FG-L1");
            Cari("FG-C1");
            Fiyat("FG-L1", "", new DateTime(2026, 3, 1), 10);
            // The prices of account FG-C1 are stored under FG-C1A, the account code with A added,
            // as these tests write and read them.
            Fiyat("FG-L1", "FG-C1A", new DateTime(2026, 3, 2), 8.5);
            Fiyat("FG-L1", "", new DateTime(2026, 3, 5), 11, 10);

            // On Mar 3 the general price of Mar 1, 10, holds: the Mar 2 price belongs to an
            // account and the Mar 5 one starts later.
            using (frmStokFiyatGunlukCari ekran = Ac(new DateTime(2026, 3, 3)))
            {
                Assert.Equal(10.0, Deger(ekran, "FG-L1", "SATISFIYAT"));
                Alan<DateEdit>(ekran, "dteFiyatTarih").DateTime = new DateTime(2026, 3, 6);
                // From Mar 5 the price is 11 with old price 10, and the margin column reads 10.
                Assert.Equal(new object[] { 11.0, 10.0, 10.0 }, new[] { "SATISFIYAT", "ESKIFIYAT1", "KARYUZDE" }.Select(s => Deger(ekran, "FG-L1", s)));

                // Choosing an account to fetch makes the account picker visible.
                Alan<LookUpEdit>(ekran, "lueCariGetir").EditValue = "FG-C1";
                Assert.True(Alan<GridLookUpEdit>(ekran, "lueCari").Visible);
                Alan<DateEdit>(ekran, "dteFiyatTarih").DateTime = new DateTime(2026, 3, 3);
                // For FG-C1 on Mar 3 its own 8.5 applies, and that row has no old price.
                Assert.Equal(new object[] { 8.5, 0.0 }, new[] { "SATISFIYAT", "ESKIFIYAT1" }.Select(s => Deger(ekran, "FG-L1", s)));
            }
        }

        [Fact]
        public void SonAlis_ShowsTheLastPurchasePriceWithTaxAndTheMarginOfThePrice()
        {
            Kart("FG-S1", 18);
            // 10 units for 104.56 with 18% VAT: 104.56 / 10 × 1.18 = 12.33808, shown as 12.34.
            Alis("FG-S1", new DateTime(2026, 3, 1), 10, 104.56);
            Fiyat("FG-S1", "", new DateTime(2026, 3, 1), 15);
            using (frmStokFiyatGunlukCari ekran = Ac(new DateTime(2026, 3, 2), sonAlis: true))
            {
                Assert.Equal(12.34, (double)Deger(ekran, "FG-S1", "SONALIS"), 6);
                // The margin on a price of 15 uses the rounded purchase: (15 − 12.34) / 15 =
                // 17.7333%.
                Assert.Equal(17.7333, (double)Deger(ekran, "FG-S1", "KARYUZDE"), 4);
            }
        }

        [Fact]
        public void Kaydet_WritesTheChangedPricesOfTheAccountForTheDays_AndTheyShowOnReopening()
        {
            Kart("FG-K1");
            Kart("FG-K2");
            Cari("FG-C2");
            Fiyat("FG-K1", "FG-C2A", new DateTime(2026, 4, 1), 6);
            DateTime gun = new DateTime(2026, 4, 10);
            using (frmStokFiyatGunlukCari ekran = Ac(gun, "FG-C2"))
            {
                // The second date extends the save to Apr 11, so it covers two days.
                Alan<DateEdit>(ekran, "dteFiyatTarih2").DateTime = gun.AddDays(1);
                FiyatYaz(ekran, "FG-K1", 12.5);
                // Editing the price marks the row for saving.
                Assert.Equal(true, Deger(ekran, "FG-K1", "KAYIT"));
                Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick();
            }
            // Two rows, one per day, carry the new 12.5 with the earlier 6 as old price.
            Assert.Equal("2 12.5 6", Convert.ToString(m_objDb.Calistir("SELECT CAST(COUNT(*) AS NVARCHAR(5)) + ' ' + CAST(MAX(Fiyat1) AS NVARCHAR(10)) + ' ' + CAST(MAX(Eski1Fiyat) AS NVARCHAR(10)) FROM FiyatKart WHERE StokKod = 'FG-K1' AND CariKod = 'FG-C2A' AND Tarih >= @p0", gun)));
            // FG-K2 was not edited, so nothing is written for it.
            Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM FiyatKart WHERE StokKod = 'FG-K2'")));

            // Reopened on Apr 11, the sheet shows the saved price with 6 as the old price.
            using (frmStokFiyatGunlukCari ekran = Ac(gun.AddDays(1), "FG-C2"))
                Assert.Equal(new object[] { 12.5, 6.0 }, new[] { "SATISFIYAT", "ESKIFIYAT1" }.Select(s => Deger(ekran, "FG-K1", s)));
        }

        [Fact]
        public void MobilDepo_WritesTheMobilePricesOfTheAccounts_OnceForStockRowsSideBySide()
        {
            Kart("FG-M1");
            Cari("FG-C3");
            // Two mobile rows for the same stock and account, 7.25 then 9; only one price row may
            // come of them.
            m_objDb.Calistir("INSERT INTO Operator2016.dbo.VeriMobil (StokKodu, CariKodu, Fiyat) VALUES ('FG-M1', 'FG-C3', 7.25), ('FG-M1', 'FG-C3', 9)");

            // Port 0 makes the system pick a free port, which is then released for the server to
            // take.
            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            string baglanti = new SqlConnectionStringBuilder(m_objDb.ConnStr) { InitialCatalog = "Operator2016" }.ConnectionString;
            // VeriMobil.exe runs under mono with the port and a connection string to the
            // Operator2016 database.
            Process sunucu = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VeriMobil.exe")}\" {port} \"{baglanti}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Reading the first output line waits until the server reports listening, before
                // the app is pointed at it.
                Assert.StartsWith("listening", sunucu.StandardOutput.ReadLine());
                m_objDb.Calistir("UPDATE Parametre SET Veri = @p0 WHERE Baslik = 'Veri Mobil Adresi'", "127.0.0.1:" + port);
                using (frmStokFiyatGunlukCari ekran = Ac(Sistem.Tarih, "FG-C3"))
                {
                    // The import raises no message, and the sheet shows 7.25, the first of the two
                    // prices.
                    Assert.Empty(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdDoldurMobilDepo").PerformClick()));
                    Assert.Equal(7.25, Deger(ekran, "FG-M1", "SATISFIYAT"));
                }
            }
            finally
            {
                // The server is killed even when an assert fails.
                sunucu.Kill();
            }
            // One price row for FG-C3A on today's date, and one ServisEntegrasyon row for the
            // stock with Baglan 0.
            Assert.Equal(1, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM FiyatKart WHERE StokKod = 'FG-M1' AND CariKod = 'FG-C3A' AND Tarih = @p0", Sistem.Tarih.Date)));
            Assert.Equal(1, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM ServisEntegrasyon WHERE StokKod = 'FG-M1' AND Baglan = 0")));

            // the mobile depot's own rows: a dotted price and a fractional count
            DateTime gun = new DateTime(2027, 5, 3);
            m_objDb.Calistir("INSERT INTO ServisEntegrasyon (GrupKod, VeriTransferKod, TarihSaat, StokKod, Tip, KaynakID, VA1, VA2, VA3) VALUES (98801, 98801, @p0, '', 'FIYAT', 701, '31', 'AD', '12.50'), (98802, 98802, @p0, '', 'SAYIM', 701, '31', '2.5', '')", gun);
            // For source 701 on that day, the FIYAT row's text 12.50 parses to the price 12.5 and
            // the SAYIM row's 2.5 to the count 2.5.
            Assert.Equal(12.5, MobilDepo.FiyatBilgiListe(MobilDepo.FiyatListe(gun, 701, false, false)).Single().Fiyat);
            Assert.Equal(2.5, MobilDepo.SayimBilgiListe(MobilDepo.SayimListe(gun, 701, false)).Single().Miktar);
        }

        [Fact]
        public void TemizleYazdirBarkod_ZeroTheSheet_PreviewIt_AndFindAStockByItsCode()
        {
            Kart("FG-Y1");
            Fiyat("FG-Y1", "", new DateTime(2026, 5, 1), 4);
            using (frmStokFiyatGunlukCari ekran = Ac(new DateTime(2026, 5, 2)))
            {
                Alan<ButtonEdit>(ekran, "beBarkod").Text = "FG-Y1";
                // Enter in the barcode box focuses the row whose stock code was typed.
                Cagir(ekran, "beBarkod_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal("FG-Y1", Alan<GridView>(ekran, "grvStokFiyat").GetFocusedRowCellValue("STOKKOD"));

                Alan<SimpleButton>(ekran, "cmdYazdir").PerformClick();
                // The preview must hold at least one rendered page; it is closed before the test
                // goes on.
                PrintPreviewFormEx onizleme = Alan<PrintingSystem>(ekran, "prsYazdir").PreviewFormEx;
                Assert.NotEmpty(onizleme.PageImages);
                onizleme.Close();

                Alan<SimpleButton>(ekran, "cmdTemizle").PerformClick();
                // Clearing zeroes the price and takes away the save mark.
                Assert.Equal(new object[] { 0.0, false }, new[] { "SATISFIYAT", "KAYIT" }.Select(s => Deger(ekran, "FG-Y1", s)));
            }
        }

        [Fact]
        public void KuralSonAlis_IsTheNewestEntryOverItsQuantityWithTax_ExitsAside_AndZeroWithoutOne()
        {
            Kart("FG-R1", 10);
            Kart("FG-R2", 10);
            // Entries: 5 for 40 on Jun 1, 4 for 50 on Jun 3, then an exit of 2 on Jun 5.
            Alis("FG-R1", new DateTime(2026, 6, 1), 5, 40);
            Alis("FG-R1", new DateTime(2026, 6, 3), 4, 50);
            Alis("FG-R1", new DateTime(2026, 6, 5), 0, 0, 2);
            using (frmStokFiyatGunlukCari ekran = Ac(new DateTime(2026, 6, 6), sonAlis: true))
            {
                // The newest entry counts and the exit is ignored: 50 / 4 = 12.5, plus 10% VAT =
                // 13.75.
                Assert.Equal(13.75, (double)Deger(ekran, "FG-R1", "SONALIS"), 6);
                // A card with no entries shows 0.
                Assert.Equal(0.0, Deger(ekran, "FG-R2", "SONALIS"));
            }
        }

        [Fact]
        public void KuralKarYuzde_IsTheShareOfThePriceAboveTheLastPurchase_AndAZeroPriceKeepsIt()
        {
            Kart("FG-R3");
            // One unit for 8 with no VAT, so the last purchase price is 8.
            Alis("FG-R3", new DateTime(2026, 6, 1), 1, 8);
            using (frmStokFiyatGunlukCari ekran = Ac(new DateTime(2026, 6, 2), sonAlis: true))
            {
                FiyatYaz(ekran, "FG-R3", 10);
                // (10 − 8) / 10 = 20%, a share of the selling price, not of the cost.
                Assert.Equal(20.0, (double)Deger(ekran, "FG-R3", "KARYUZDE"), 6);
                FiyatYaz(ekran, "FG-R3", 0);
                // A price of 0 leaves the margin at its previous 20.
                Assert.Equal(20.0, (double)Deger(ekran, "FG-R3", "KARYUZDE"), 6);
            }
        }
    }
}
