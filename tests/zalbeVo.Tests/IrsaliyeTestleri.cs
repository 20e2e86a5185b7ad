/*
 * Drives the waybill and invoice screens against the shared SQL fixture. Each test seeds rows with
 * plain INSERTs, works the forms, and then checks both what the forms show and what they write
 * back. Cari and Belge each insert one row and return its new identity, which the tests pass on as
 * account and document keys. Irsaliye is the common way into the bulk waybill form: it reuses an
 * open child of the main form or opens one from the menu, sets the operation and serial, and fires
 * the serial's Leave handler, which loads a stored document. Kalemler flattens the line grid to
 * one string, so a whole document compares in a single assertion.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using pumaCari;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>Waybills and invoices: bulk waybill entry, the invoice check, details refresh, notes and withholding codes.</summary>
    [Collection("sql")]
    public class IrsaliyeTestleri
    {
        /// <summary>
        /// Shared by every class in the "sql" collection, so all of them work on one database; each
        /// test seeds its own TI- codes to keep its rows apart.
        /// </summary>
        private readonly SqlFixture m_objDb;

        /// <summary>
        /// xUnit builds a new instance for every test, so a session is opened again before each
        /// one.
        /// </summary>
        public IrsaliyeTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>
        /// SCOPE_IDENTITY comes back as a numeric value, hence the conversion to long.
        /// </summary>
        private long Cari(string kod, string unvan) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES (@p0, @p1); SELECT SCOPE_IDENTITY()", kod, unvan));

        /// <summary>
        /// faturaSeri defaults to empty; a waybill given an invoice's serial here is drawn under
        /// that invoice by the invoice check below.
        /// </summary>
        private long Belge(int tip, string seri, DateTime tarih, long cari, string faturaSeri = "") =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO IrsaliyeFatura (Tip, FisSeri, Tarih, CariID, FaturaSeriNo) VALUES (@p0, @p1, @p2, @p3, @p4); SELECT SCOPE_IDENTITY()", tip, seri, tarih, cari, faturaSeri));

        private static frmTopluIrsaliye Irsaliye(frmMain ana, string seri)
        {
            // At most one bulk waybill child is expected, so the reload steps call this again on
            // the same form instead of opening a second one.
            frmTopluIrsaliye irs = ana.MdiChildren.OfType<frmTopluIrsaliye>().SingleOrDefault();
            if (irs == null)
            {
                Alan<BarButtonItem>(ana, "bbiSevkiyatIrsaliye").PerformClick();
                irs = ana.MdiChildren.OfType<frmTopluIrsaliye>().Single();
            }
            // The serial lookup depends on the operation (see ReadTip in Kurallar), so the
            // operation is set before the serial is left.
            Alan<LookUpEdit>(irs, "lueIslem").EditValue = (int)IrsaliyeTip.SatisIrsaliye;
            Alan<TextEdit>(irs, "teSeriNo").Text = seri;
            // After this call the test sees the stored document's lines, note and account, or an
            // empty form for a new serial.
            Cagir(irs, "teSeriNo_Leave", irs, EventArgs.Empty);
            return irs;
        }

        /// <summary>
        /// Each row becomes StokKod/Aciklama/Miktar1/Birim1/Fiyat/Tutar, and rows are separated by
        /// spaces; numbers print in the current culture, so a price of 2.5 reads 2,5.
        /// </summary>
        private static string Kalemler(GridView kalem) =>
            string.Join(" ", Enumerable.Range(0, kalem.RowCount).Select(i => string.Join("/", new[] { "StokKod", "Aciklama", "Miktar1", "Birim1", "Fiyat", "Tutar" }.Select(s => kalem.GetRowCellValue(i, s)))));

        [Fact]
        public void TopluIrsaliye_WaybillSavedReloadedBySerialChangedPrintedAndDeleted()
        {
            // Only the stock code and quantity are typed below; the name, the unit and the 2.5
            // price are expected from this card.
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim, StokGurup, PsfSatisFiyat) VALUES ('TI-S1', 'Somun', 'AD', 'EKMEK', 2.5)");
            long cari = Cari("TI-C1", "Bakkal Ali");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmTopluIrsaliye irs = Irsaliye(ana, "TI-0001");
                Alan<LookUpEdit>(irs, "lueCari").EditValue = cari;
                Alan<TextEdit>(irs, "teAciklama").Text = "sabah";
                // Adding to the bound table gives the grid its row 0 to type into.
                Alan<DataTable>(irs, "KalemTablo").Rows.Add();
                GridView kalem = Alan<GridView>(irs, "grvKalem");
                kalem.SetRowCellValue(0, "StokKod", "TI-S1");
                kalem.SetRowCellValue(0, "Miktar1", 4.0);
                Alan<SimpleButton>(irs, "cmdKaydet").PerformClick();
                Assert.Equal("Bakkal Ali", m_objDb.Calistir("SELECT k.CariKisaUnvan FROM IrsaliyeFatura f INNER JOIN CariKart k ON k.CariID = f.CariID WHERE f.FisSeri = 'TI-0001'"));
                // A saved document locks its serial.
                Assert.False(Alan<TextEdit>(irs, "teSeriNo").Enabled);
                irs.Close();

                irs = Irsaliye(ana, "TI-0001");
                kalem = Alan<GridView>(irs, "grvKalem");
                // Reloaded line: 4 × 2.5 = 10, with the name and unit taken from the stock card.
                Assert.Equal("TI-S1/Somun/4/AD/2,5/10", Kalemler(kalem));
                Assert.Equal("sabah", Alan<TextEdit>(irs, "teAciklama").Text);
                Assert.Equal(cari, Alan<LookUpEdit>(irs, "lueCari").EditValue);
                // Only one print design is offered for this operation.
                Assert.Equal(new[] { "IRSALIYE" }, Alan<ComboBoxEdit>(irs, "cbeIrsaliyeDizayn").Properties.Items.Cast<object>().Select(o => o.ToString()).ToArray());

                // Quantity 6 and a second save update the loaded document in place: its lines now
                // sum to 6 × 2.5 = 15.
                kalem.SetRowCellValue(0, "Miktar1", 6.0);
                Alan<SimpleButton>(irs, "cmdKaydet").PerformClick();
                Assert.Equal(15.0, Convert.ToDouble(m_objDb.Calistir("SELECT SUM(Tutar) FROM EvrakKalem k INNER JOIN IrsaliyeFatura f ON f.FAS_ID = k.EvrakID WHERE f.FisSeri = 'TI-0001'")));

                // The printed text shows the quantity and price to two decimals.
                string metin = YazdirTestleri.Pdf("TI-0001", () => Alan<SimpleButton>(irs, "cmdYazdir").PerformClick(), out int sayfa);
                Assert.Contains("TI-0001", metin);
                Assert.Contains("Bakkal Ali", metin);
                Assert.Contains("Somun 6,00 AD x 2,50", metin);
                Assert.Contains("15,00", metin);

                // İptal starts over: no lines, the serial open to load a document again.
                Alan<SimpleButton>(irs, "cmdIptal").PerformClick();
                Assert.True(Alan<TextEdit>(irs, "teSeriNo").Enabled);
                Assert.Equal(0, kalem.RowCount);
                // The return value is not needed: the same form is reused, and kalem still points
                // at its grid.
                Irsaliye(ana, "TI-0001");
                Assert.Equal("TI-S1/Somun/6/AD/2,5/15", Kalemler(kalem));

                // Deletion asks for confirmation; once it is answered, the form is back to no
                // lines and an open serial.
                MesajlariYanitla(() => Alan<SimpleButton>(irs, "cmdSil").PerformClick());
                Assert.Equal("0", m_objDb.Calistir("SELECT COUNT(*) FROM IrsaliyeFatura WHERE FisSeri = 'TI-0001'").ToString());
                Assert.Equal(0, kalem.RowCount);
                Assert.True(Alan<TextEdit>(irs, "teSeriNo").Enabled);
            }
        }

        [Fact]
        public void FaturaKontrol_DrawsTheDaysInvoicesWithLinesAndWaybills()
        {
            long cari = Cari("TI-C2", "Market Veli");
            // Both documents carry the system's working date, which is the day the invoice check
            // lists.
            long fatura = Belge((int)IrsaliyeTip.SatisFatura, "TI-F1", pumaSistem.Sistem.Tarih, cari);
            Belge((int)IrsaliyeTip.SatisIrsaliye, "TI-I1", pumaSistem.Sistem.Tarih, cari, "TI-F1");
            // One line on the invoice: 10 × 1.5 = 15.
            m_objDb.Calistir("INSERT INTO EvrakKalem (EvrakID, StokKod, Aciklama, Miktar1, Birim1, Fiyat, Tutar) VALUES (@p0, 'TI-S2', 'Simit', 10, 'AD', 1.5, 15)", fatura);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<BarButtonItem>(ana, "bbiTopluFatura").PerformClick();
                frmFaturaKontrol kontrol = ana.MdiChildren.OfType<frmFaturaKontrol>().Single();
                // Each invoice gets its own panel in the scrollable area; this one is found by a
                // child whose text is its serial.
                PanelControl pnl = Alan<XtraScrollableControl>(kontrol, "sctFaturaKontrol").Controls.OfType<PanelControl>()
                    .Single(p => p.Controls.Cast<Control>().Any(c => c.Text == "TI-F1"));
                // Joining the child texts in order means the line's code, name, quantity-and-price
                // text and amount must sit side by side.
                string yazi = string.Join("|", pnl.Controls.Cast<Control>().Select(c => c.Text));
                Assert.Contains("Market Veli", yazi);
                Assert.Contains("TI-S2|Simit|10,00 AD x 1,50|15,00", yazi);
                // The waybill shows in the invoice's panel through its FaturaSeriNo.
                Assert.Contains("İrsaliye|TI-I1", yazi);
            }
        }

        [Fact]
        public void TIrsFatBilgi_RefreshKeepsTheCarrierAsPreferences()
        {
            DateTime gun = new DateTime(2027, 3, 4);
            long belge = Belge((int)IrsaliyeTip.SatisIrsaliye, "TI-B1", gun, 0);
            // These are the values the refresh is expected to copy into preferences.
            m_objDb.Calistir("UPDATE IrsaliyeFatura SET TasiyiciPlaka = '34TI001', FaturaGTIP = '1905' WHERE FAS_ID = @p0", belge);
            using (frmTIrsFatBilgi bilgi = new frmTIrsFatBilgi())
            {
                bilgi.Show();
                // A one-day range that holds the seeded waybill.
                Alan<DateEdit>(bilgi, "dteTarih0").DateTime = gun;
                Alan<DateEdit>(bilgi, "dteTarih1").DateTime = gun;
                // Only the first item is checked, yet both the plate and the GTIP are expected
                // afterwards.
                Alan<CheckedListBoxControl>(bilgi, "clbBilgi").SetItemChecked(0, true);
                // Exactly one message comes up during the refresh.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(bilgi, "cmdGuncelle").PerformClick()));
            }
            // Preferences are keyed by Anahtar plus the document id in NesneID; they are read
            // after the form is disposed.
            Assert.Equal("34TI001", m_objDb.Calistir("SELECT Deger FROM AppPref WHERE Anahtar = 'refirs_TasiyiciPlaka' AND NesneID = @p0", belge));
            Assert.Equal("1905", m_objDb.Calistir("SELECT Deger FROM AppPref WHERE Anahtar = 'refirs_GTIP' AND NesneID = @p0", belge));
        }

        [Fact]
        public void EvrakNotlar_SavedAndReloaded_SecimTevkifat_ShowsAndReturnsTheCode()
        {
            // A second form opened with the same id and serial reaches these saved notes.
            using (frmEvrakNotlar notlar = new frmEvrakNotlar(false, 9001, "TI-N1"))
            {
                notlar.Show();
                Alan<TextEdit>(notlar, "teNot01").Text = "kapıya bırak";
                Alan<TextEdit>(notlar, "teNot03").Text = "zil çalmıyor";
                Alan<SimpleButton>(notlar, "cmdKaydet").PerformClick();
            }
            // The unfilled second note reloads empty, hence the double bar.
            using (frmEvrakNotlar notlar = new frmEvrakNotlar(false, 9001, "TI-N1"))
                Assert.Equal("kapıya bırak||zil çalmıyor", string.Join("|", new[] { "teNot01", "teNot02", "teNot03" }.Select(n => Alan<TextEdit>(notlar, n).Text)));

            using (frmSecimTevkifat secim = new frmSecimTevkifat(new TevkifatList()))
            {
                secim.Show();
                GridView liste = Alan<GridView>(secim, "grvListe");
                // Single: the code must be listed exactly once.
                int satir = Enumerable.Range(0, liste.RowCount).Single(i => (string)liste.GetRowCellValue(i, "Kod") == "624");
                // Focusing a row fills the description box.
                liste.FocusedRowHandle = satir;
                Assert.Equal("Karayoluyla yapılan yük taşımacılığı", Alan<TextEdit>(secim, "teAciklama").Text);
                Alan<SimpleButton>(secim, "cmdUygula").PerformClick();
                // Secim carries the chosen code with its share as Pay over Payda.
                Assert.Equal("624 2/10", secim.Secim.Kod + " " + secim.Secim.Pay + "/" + secim.Secim.Payda);
            }
        }

        [Fact]
        public void Kurallar_LineAmountsSerialLookupAndNoteKeys()
        {
            // Line amount: first quantity at the price, to the kuruş; lines without a stock are not saved.
            using (frmTopluIrsaliye irs = new frmTopluIrsaliye())
            {
                DataTable kalemler = Alan<DataTable>(irs, "KalemTablo");
                // Expected amount: 3.0 × 1.115 = 3.345, kept as 3.35; the 7.0 KG does not enter
                // it.
                kalemler.Rows.Add().ItemArray = new object[] { null, null, "TI-K1", "", 3.0, "AD", 7.0, "KG", 1.115, 0.0, "" };
                // A second row with no stock code.
                kalemler.Rows.Add();
                // Run on a form that is never shown.
                Cagir(irs, "KalemTutar_Hesapla");
                Assert.Equal(3.35, kalemler.Rows[0]["Tutar"]);
                // The row without a stock is dropped, so the list built from the table holds one
                // line.
                Assert.Single(new EvrakKalemList(kalemler));
            }

            // Serial lookup: by operation and serial.
            Belge((int)IrsaliyeTip.AlisIrsaliye, "TI-R1", new DateTime(2027, 3, 5), 0);
            // The serial is found under its own operation and not under another.
            Assert.True(new IrsaliyeFatura().ReadTip(IrsaliyeTip.AlisIrsaliye, "TI-R1"));
            Assert.False(new IrsaliyeFatura().ReadTip(IrsaliyeTip.SatisIrsaliye, "TI-R1"));

            // Note keys: an incoming e-waybill's notes are kept under the service module and purchase waybill type.
            using (frmEvrakNotlar notlar = new frmEvrakNotlar(false, 9002, pumaMerkez.Helpers.DB_CONST.SERVIS_EIRSALIYEALIS_SERNO))
            {
                Alan<TextEdit>(notlar, "teNot02").Text = "gelen";
                Cagir(notlar, "cmdKaydet_Click", notlar, EventArgs.Empty);
            }
            // teNot02 is stored as SiraNo 2.
            Assert.Equal("SERVIS_EIRSALIYEALIS ALIS_IRSALIYE 2", m_objDb.Calistir("SELECT Modul + ' ' + NesneTip + ' ' + CAST(SiraNo AS NVARCHAR(5)) FROM EvrakNot WHERE EvrakID = 9002"));
        }
    }
}
