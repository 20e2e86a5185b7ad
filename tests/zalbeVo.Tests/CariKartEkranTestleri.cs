/*
 * Tests the account card screens end to end against the SQL database. Each test seeds CariKart,
 * StokKarti and related rows with the helpers, then drives frmCariKartToplu, frmCariTuret,
 * frmCariKonum or frmKartKonsolidasyon through their controls. It checks the screen and, after the
 * form is disposed, the stored rows. Ribbon screens come from a new frmMain through Ekran, and
 * some tests build a form directly. Clicks that raise messages are wrapped in MesajlariYanitla,
 * and the tests count the entries it returns.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaCari;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The account card screens: the bulk editor, deriving an account, its map position, and merging two cards.</summary>
    [Collection("sql")]
    public class CariKartEkranTestleri
    {
        private readonly SqlFixture m_objDb;

        /// <summary>
        /// xUnit makes a new instance per test, so OturumAc runs before every test here.
        /// </summary>
        public CariKartEkranTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>
        /// Inserts a card whose short title equals its code. It reads the id back by that code
        /// rather than by identity, so each test uses codes of its own.
        /// </summary>
        private long Cari(string kod)
        {
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES (@p0, @p0)", kod);
            return Convert.ToInt64(m_objDb.Calistir("SELECT CariID FROM CariKart WHERE CariKod = @p0", kod));
        }

        /// <summary>
        /// The same for a stock card, always with unit 'Adet'.
        /// </summary>
        private long Stok(string kod)
        {
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim) VALUES (@p0, @p0, 'Adet')", kod);
            return Convert.ToInt64(m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = @p0", kod));
        }

        /// <summary>
        /// Reads one scalar as text, so numbers compare as strings: a count of zero is "0".
        /// </summary>
        private string Oku(string sql, params object[] degerler)
        {
            return Convert.ToString(m_objDb.Calistir(sql, degerler));
        }

        /// <summary>
        /// As in the reports: Single fails if the screen is not open, or is open twice, in this
        /// main window.
        /// </summary>
        private static T Ekran<T>(frmMain ana, string dugme) where T : Form
        {
            Alan<BarButtonItem>(ana, dugme).PerformClick();
            return ana.MdiChildren.OfType<T>().Single();
        }

        /// <summary>Loads the accounts and selects the account of the code.</summary>
        private static void Sec(frmCariKartToplu ekran, string kod)
        {
            // Load is clicked first, so the grid holds the cards before the search. First throws
            // if the code is not among its rows.
            Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
            GridView grv = Alan<GridView>(ekran, "grvCariler");
            grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => Convert.ToString(grv.GetRowCellValue(i, "CariKod")) == kod);
        }

        [Fact]
        public void TopluCari_FromTheRibbon_EditsAddsAndDeletesAccounts_AUsedCodeIsRefused()
        {
            Cari("CK-L1");
            Cari("CK-L2");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmCariKartToplu ekran = Ekran<frmCariKartToplu>(ana, "bbiCariKartToplu");
                Sec(ekran, "CK-L1");
                GridView grv = Alan<GridView>(ekran, "grvCariler");
                // The new title is kept, as the check after the form closes shows.
                grv.SetRowCellValue(grv.FocusedRowHandle, "CariKisaUnvan", "Köşe Fırın");
                // Changing the code to CK-L2, which another card holds, gives exactly one message.
                Assert.Single(MesajlariYanitla(() => grv.SetRowCellValue(grv.FocusedRowHandle, "CariKod", "CK-L2")));
                Assert.Equal("CK-L1", grv.GetFocusedRowCellValue("CariKod"));

                Alan<SimpleButton>(ekran, "cmdYeniCari").PerformClick();
                Alan<TextEdit>(ekran, "teCariKod").EditValue = "CK-Y1";
                Alan<TextEdit>(ekran, "teCariKisaUnvan").EditValue = "Yeni Market";
                // The types are the rows of CariTip: a till (4) can be made.
                ComboBoxEdit tip = Alan<ComboBoxEdit>(ekran, "cbeCariTip");
                Assert.Equal(new object[] { "Ticari", "Araç", "Personel", "Kasa", "Banka" }, tip.Properties.Items.Cast<object>());
                // Index 3 is Kasa, and it is stored as CariTipi 4, one more than the index.
                tip.SelectedIndex = 3;
                Alan<SimpleButton>(ekran, "cmdYeniCariKaydet").PerformClick();
                // After saving, the new card becomes the selected one.
                Assert.Equal("CK-Y1", Alan<CariKart>(ekran, "SeciliCari").CariKod);
                // Takes the DataGridView inside the grid control, then the column whose Tag is the
                // CariTipi GridColumn, to read the cell as displayed.
                System.Windows.Forms.DataGridView dgv = Alan<DevExpress.XtraGrid.GridControl>(ekran, "gctCariler").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                int tipSutun = dgv.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "CariTipi").Index;
                // The new card's type cell shows the name Kasa, not the stored number 4.
                Assert.Equal("Kasa", dgv[tipSutun, Enumerable.Range(0, grv.RowCount).First(i => (string)grv.GetRowCellValue(i, "CariKod") == "CK-Y1")].FormattedValue);
                Alan<TextEdit>(ekran, "teCariKod").EditValue = "CK-Y1";
                // Leaving the code field with a code that now exists gives one message.
                Assert.Single(MesajlariYanitla(() => Cagir(ekran, "teCariKod_Leave", null, EventArgs.Empty)));

                Sec(ekran, "CK-L2");
                // Deleting brings one message before the card goes.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdCariSil").PerformClick()));
                // The card leaves the grid, but its row stays in CariKart, as the check on
                // CariKartDurum shows.
                Assert.DoesNotContain("CK-L2", Enumerable.Range(0, grv.RowCount).Select(i => grv.GetRowCellValue(i, "CariKod")));
            }
            // Stored values are checked after the using block, once the form is disposed.
            Assert.Equal("Köşe Fırın", Oku("SELECT CariKisaUnvan FROM CariKart WHERE CariKod = 'CK-L1'"));
            Assert.Equal("Yeni Market 4", Oku("SELECT CariKisaUnvan + ' ' + CAST(CariTipi AS NVARCHAR(5)) FROM CariKart WHERE CariKod = 'CK-Y1'"));
            // Deleting sets CariKartDurum to 3 instead of removing the row.
            Assert.Equal("3", Oku("SELECT CariKartDurum FROM CariKart WHERE CariKod = 'CK-L2'"));
            // Each action writes one CariLog row with its operation name. With default settings, a
            // missing row would turn the whole concatenation to NULL and fail the check.
            Assert.Equal("Degistir Ekle Sil", Oku("SELECT (SELECT Islem FROM CariLog WHERE CariKod = 'CK-L1') + ' ' + (SELECT Islem FROM CariLog WHERE CariKod = 'CK-Y1') + ' ' + (SELECT Islem FROM CariLog WHERE CariKod = 'CK-L2')"));
        }

        [Fact]
        public void TopluCari_Panels_DetailsParentsFilesAndOpeningBalance_AnAccountWithMovementsIsKept()
        {
            long id = Cari("CK-P1");
            Cari("CK-P0");
            // A real file in the temp folder to attach. Only its name is stored.
            string dosya = Path.Combine(Path.GetTempPath(), "ck-sozlesme.txt");
            File.WriteAllText(dosya, "sözleşme");
            using (frmCariKartToplu ekran = new frmCariKartToplu())
            {
                ekran.Show();
                Sec(ekran, "CK-P1");
                Alan<SimpleButton>(ekran, "cmdOzelBilgi").PerformClick();
                // Row handle 2 of the special info grid is saved as BilgiNo 3.
                Alan<GridView>(ekran, "grvCariOB").SetRowCellValue(2, "Bilgi", "Sabah teslim");
                Alan<SimpleButton>(ekran, "cmdCariOBKaydet").PerformClick();

                Alan<SimpleButton>(ekran, "cmdUstCari").PerformClick();
                // Date, parent code and invoice parent code; CK-YOK is not a card.
                Alan<DataTable>(ekran, "UstCariTablosu").Rows.Add(new DateTime(2026, 1, 1), "CK-P0", "CK-YOK");
                // The unknown invoice parent code gives one message.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdUstCariKaydet").PerformClick()));
                // Fixing the same row to an existing code lets the second save through.
                Alan<DataTable>(ekran, "UstCariTablosu").Rows[0]["FaturaUstCariKod"] = "CK-P0";
                Alan<SimpleButton>(ekran, "cmdUstCariKaydet").PerformClick();

                Alan<SimpleButton>(ekran, "cmdArsiv").PerformClick();
                Alan<ButtonEdit>(ekran, "beDosyaIsmi").EditValue = dosya;
                Alan<SimpleButton>(ekran, "cmdDosyaEkle").PerformClick();
                Assert.Equal(1, Alan<GridView>(ekran, "grvCariDosya").RowCount);

                Alan<SimpleButton>(ekran, "cmdDevir").PerformClick();
                Alan<DateEdit>(ekran, "dteDevirTarih").DateTime = new DateTime(2026, 1, 1);
                // 150 as debit and then 40 as credit leave 150 − 40 = 110. The label shows two
                // decimals, a comma and (B).
                Alan<TextEdit>(ekran, "teDevirTutar").EditValue = 150m;
                Alan<SimpleButton>(ekran, "cmdDevirBorc").PerformClick();
                Alan<TextEdit>(ekran, "teDevirTutar").EditValue = 40m;
                Alan<SimpleButton>(ekran, "cmdDevirAlacak").PerformClick();
                Assert.Equal(2, Alan<GridView>(ekran, "grvDevir").RowCount);
                Assert.Equal("Bakiye: 110,00 (B)", Alan<LabelControl>(ekran, "lblDevirBakiye").Text);

                // Asked, then refused: the opening entries are movements.
                Assert.Equal(2, MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdCariSil").PerformClick()).Count);
                // State 1 remains, unlike the 3 a completed delete writes.
                Assert.Equal("1", Oku("SELECT CariKartDurum FROM CariKart WHERE CariID = @p0", id));

                // Handle 1 is the 40 credit entry: removing it brings the balance back to 150.
                Alan<GridView>(ekran, "grvDevir").FocusedRowHandle = 1;
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdDevirSil").PerformClick());
                Assert.Equal("Bakiye: 150,00 (B)", Alan<LabelControl>(ekran, "lblDevirBakiye").Text);

                Alan<SimpleButton>(ekran, "cmdYazdir").PerformClick();
                // Here the preview is read from the form's PrintingSystem rather than from
                // OpenForms.
                PrintPreviewFormEx onizleme = Alan<PrintingSystem>(ekran, "prsRapor").PreviewFormEx;
                Assert.NotEmpty(onizleme.PageImages);
                onizleme.Close();
            }
            Assert.Equal("3 Sabah teslim", Oku("SELECT CAST(BilgiNo AS NVARCHAR(5)) + ' ' + Bilgi FROM CariOzelBilgi WHERE CariID = @p0", id));
            // Both parent codes end up as CK-P0 under the start date.
            Assert.Equal("CK-P0 CK-P0", Oku("SELECT UstCariKod + ' ' + FaturaUstCariKod FROM CariUstCari WHERE CariID = @p0 AND Baslangic = @p1", id, new DateTime(2026, 1, 1)));
            // The Arsiv row holds the bare file name, not the temp path.
            Assert.Equal("ck-sozlesme.txt", Oku("SELECT DosyaIsmi FROM Arsiv WHERE Tablo = 'CARI' AND KartID = @p0", id));
            // Only the 150 debit remains as the opening entry.
            Assert.Equal("B 150", Oku("SELECT BA + ' ' + CAST(Borc AS NVARCHAR(10)) FROM CariHareket WHERE CariID = @p0 AND HareketOzelKod = 'DEVIR'", id));
        }

        [Fact]
        public void CariTuret_CopiesTheCardAndOnlyTheTickedGroups_WithTheOpeningBalance()
        {
            long kaynak = Cari("CK-T1");
            long stok = Stok("CK-TS1");
            // Fields of the source card: the checks below expect the address copied and the
            // official title not.
            m_objDb.Calistir("UPDATE CariKart SET CariAdres = 'Çarşı Cad. 5', CariResmiUnvan = 'Tüt A.Ş.', CariVergiNo = '123' WHERE CariID = @p0", kaynak);
            m_objDb.Calistir("INSERT INTO CariUstCari (CariID, Baslangic, UstCariKod, FaturaUstCariKod) VALUES (@p0, @p1, 'CK-UST', 'CK-FUST')", kaynak, new DateTime(2025, 1, 1));
            m_objDb.Calistir("INSERT INTO CariGuzergah (CariID, GuzergahID, Sira) VALUES (@p0, 7, 3)", kaynak);
            // FiyatKart is keyed by the card code plus 'A', so the derived card's price is looked
            // up under CK-T2A.
            m_objDb.Calistir("INSERT INTO FiyatKart (StokKod, CariKod, Tarih, Fiyat1, OlusturmaTarihi, DegistirmeTarihi) VALUES ('CK-TS1', 'CK-T1A', @p0, 12.5, @p0, @p0)", new DateTime(2026, 2, 1));
            // Shipping prices and account stock codes have no box ticked below, and neither is
            // copied.
            m_objDb.Calistir("INSERT INTO SevkiyatFiyat (CariID, StokID, Fiyat) VALUES (@p0, @p1, 9)", kaynak, stok);
            m_objDb.Calistir("INSERT INTO IskontoTanim (CariID, StokID, Iskonto) VALUES (@p0, @p1, 5)", kaynak, stok);
            m_objDb.Calistir("INSERT INTO CariStokKod (StokID, CariID, StokKod) VALUES (@p0, @p1, 'T-100')", stok, kaynak);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmCariKartToplu toplu = Ekran<frmCariKartToplu>(ana, "bbiCariKartToplu");
                Sec(toplu, "CK-T1");
                Alan<SimpleButton>(toplu, "cmdTuret").PerformClick();
                frmCariTuret ekran = ana.MdiChildren.OfType<frmCariTuret>().Single();
                Alan<TextEdit>(ekran, "teCariKod").EditValue = "CK-T2";
                Alan<TextEdit>(ekran, "teCariKisaUnvan").EditValue = "Tüt Şube";
                // The four groups that are copied.
                foreach (string kutu in new[] { "chkUstCari", "chkGuzergah", "chkStokFiyat", "chkIskontoTanim" })
                    Alan<CheckEdit>(ekran, kutu).Checked = true;
                // The copied parent starts on this date rather than on the source's 2025 start.
                Alan<DateEdit>(ekran, "dteUstCari").DateTime = new DateTime(2026, 3, 1);
                Alan<DateEdit>(ekran, "dteDevirTarih").DateTime = new DateTime(2026, 3, 1);
                Alan<TextEdit>(ekran, "teDevirAlacak").EditValue = 75m;
                // Deriving with a credit opening balance of 75 gives exactly one message.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdCariTuret").PerformClick()));

                Alan<TextEdit>(ekran, "teCariKod").EditValue = "CK-T2";
                // The derived code now exists, so leaving the field with it gives one message.
                Assert.Single(MesajlariYanitla(() => Cagir(ekran, "teCariKod_Leave", null, EventArgs.Empty)));
            }
            long yeni = Convert.ToInt64(m_objDb.Calistir("SELECT CariID FROM CariKart WHERE CariKod = 'CK-T2'"));
            // The short title comes from the form, the address is copied and the official title
            // comes back empty.
            Assert.Equal("Tüt Şube|Çarşı Cad. 5|", Oku("SELECT CariKisaUnvan + '|' + CariAdres + '|' + CariResmiUnvan FROM CariKart WHERE CariID = @p0", yeni));
            // ISNULL keeps the concatenation from turning NULL. Only UstCariKod is copied, and the
            // invoice parent adds nothing.
            Assert.Equal("CK-UST", Oku("SELECT ISNULL(UstCariKod, '') + ISNULL(FaturaUstCariKod, '') FROM CariUstCari WHERE CariID = @p0 AND Baslangic = @p1", yeni, new DateTime(2026, 3, 1)));
            // Route 7 at position 3 is copied as it is.
            Assert.Equal("7 3", Oku("SELECT CAST(GuzergahID AS NVARCHAR(5)) + ' ' + CAST(Sira AS NVARCHAR(5)) FROM CariGuzergah WHERE CariID = @p0", yeni));
            // Price 12.5 under CK-T2A, printed as "12,5" in the comma culture.
            Assert.Equal("12,5", Convert.ToDouble(m_objDb.Calistir("SELECT Fiyat1 FROM FiyatKart WHERE CariKod = 'CK-T2A' AND StokKod = 'CK-TS1'")).ToString());
            Assert.Equal("5", Oku("SELECT CAST(Iskonto AS NVARCHAR(5)) FROM IskontoTanim WHERE CariID = @p0", yeni));
            // Neither shipping prices nor account stock codes were copied: both counts are 0.
            Assert.Equal("0 0", Oku("SELECT CAST((SELECT COUNT(*) FROM SevkiyatFiyat WHERE CariID = @p0) AS NVARCHAR(5)) + ' ' + CAST((SELECT COUNT(*) FROM CariStokKod WHERE CariID = @p0) AS NVARCHAR(5))", yeni));
            // The opening balance is stored as a credit: BA 'A' with 75 in Alacak.
            Assert.Equal("A 75", Oku("SELECT BA + ' ' + CAST(Alacak AS NVARCHAR(10)) FROM CariHareket WHERE CariID = @p0 AND HareketOzelKod = 'DEVIR'", yeni));
        }

        [Fact]
        public void CariKonum_AFoundAddressIsShownStoredAndDeleted()
        {
            long id = Cari("CK-K1");
            // The card object reopens the location screen directly once the ribbon one is closed.
            CariKart cari = new CariKart("CK-K1", false, false);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmCariKartToplu toplu = Ekran<frmCariKartToplu>(ana, "bbiCariKartToplu");
                Sec(toplu, "CK-K1");
                Alan<SimpleButton>(toplu, "cmdKonum").PerformClick();
                frmCariKonum ekran = ana.MdiChildren.OfType<frmCariKonum>().Single();
                ButtonEdit adres = Alan<ButtonEdit>(ekran, "beAdres");
                adres.EditValue = "kadıköy istanbul";
                // PerformClick(null) presses the button edit's button. Afterwards the list holds
                // one match and the picture is set.
                adres.PerformClick(null);
                ListBox liste = Alan<ListBox>(ekran, "lstKonum");
                Assert.Equal(new object[] { "Kadıköy, İstanbul" }, liste.Items.Cast<object>().ToArray());
                Assert.NotNull(Alan<PictureEdit>(ekran, "picKonum").Image);
                Alan<SimpleButton>(ekran, "cmdKonumKaydet").PerformClick();
                // Latitude 40.9901 and longitude 29.029 are saved; the doubles print with a comma.
                Assert.Equal("40,9901 29,029", Convert.ToDouble(m_objDb.Calistir("SELECT Enlem FROM CariKonum WHERE CariID = @p0", id)) + " " + Convert.ToDouble(m_objDb.Calistir("SELECT Boylam FROM CariKonum WHERE CariID = @p0", id)));
            }
            using (frmCariKonum ekran = new frmCariKonum(cari))
            {
                ekran.Show();
                // Reopened, the screen shows the stored latitude.
                Assert.Equal(40.9901, Convert.ToDouble(Alan<TextEdit>(ekran, "teEnlem").EditValue));
                // Deleting clears the picture and, as the count below shows, removes the stored
                // row.
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKonumSil").PerformClick());
                Assert.Null(Alan<PictureEdit>(ekran, "picKonum").Image);
            }
            Assert.Equal("0", Oku("SELECT COUNT(*) FROM CariKonum WHERE CariID = @p0", id));
        }

        [Fact]
        public void KartKonsolidasyon_FromTheRibbon_MovesEveryReferenceOfTheSourceAccountToTheTargetAndRemovesIt()
        {
            long kaynak = Cari("CK-M1"), hedef = Cari("CK-M2");
            // One movement on each card: 10 on the source and 5 on the target.
            m_objDb.Calistir("INSERT INTO CariHareket (CariID, Tarih, Borc) VALUES (@p0, @p1, 10), (@p2, @p1, 5)", kaynak, new DateTime(2026, 4, 1), hedef);
            // An order, a price card (code plus 'A'), an archive file and a location, each
            // pointing at the source by code or id.
            m_objDb.Calistir("INSERT INTO SIPARIS (SIPARISNO, CARIKODU, FISTARIH, KALEMSTOKKODU) VALUES ('CK-S1', 'CK-M1', @p0, 'X')", new DateTime(2026, 4, 1));
            m_objDb.Calistir("INSERT INTO FiyatKart (StokKod, CariKod, Tarih, OlusturmaTarihi, DegistirmeTarihi) VALUES ('X', 'CK-M1A', @p0, @p0, @p0)", new DateTime(2026, 4, 1));
            m_objDb.Calistir("INSERT INTO Arsiv (Tablo, KartID, KayitZamani, DosyaIsmi) VALUES ('CARI', @p0, @p1, 'ck-m1.txt')", kaynak, new DateTime(2026, 4, 1));
            m_objDb.Calistir("INSERT INTO CariKonum (CariID, Enlem, Boylam) VALUES (@p0, 1, 2)", kaynak);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmKartKonsolidasyon ekran = Ekran<frmKartKonsolidasyon>(ana, "bbiKartKonsolidasyon");
                Alan<LookUpEdit>(ekran, "lueKaynak").EditValue = "CK-M1";
                // Once the source is chosen, the target list no longer offers it, so a card cannot
                // be merged into itself.
                Assert.Empty(Alan<DataTable>(ekran, "HedefTablo").Select("KOD = 'CK-M1'"));
                Alan<LookUpEdit>(ekran, "lueHedef").EditValue = "CK-M2";
                // Merging gives two messages.
                Assert.Equal(2, MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdAktar").PerformClick()).Count);
                // The source also drops out of the source list.
                Assert.Empty(Alan<DataTable>(ekran, "KaynakTablo").Select("KOD = 'CK-M1'"));
            }
            Assert.Equal("0", Oku("SELECT COUNT(*) FROM CariKart WHERE CariID = @p0", kaynak));
            // Both movements are now on the target: 2 rows, 10 + 5 = 15.
            Assert.Equal("2 15", Oku("SELECT CAST(COUNT(*) AS NVARCHAR(5)) + ' ' + CAST(SUM(Borc) AS NVARCHAR(10)) FROM CariHareket WHERE CariID = @p0", hedef));
            // The order's code and the price card's code move to the target, and the price card
            // keeps its 'A' suffix.
            Assert.Equal("CK-M2 CK-M2A", Oku("SELECT (SELECT CARIKODU FROM SIPARIS WHERE SIPARISNO = 'CK-S1') + ' ' + (SELECT CariKod FROM FiyatKart WHERE StokKod = 'X' AND Tarih = @p0)", new DateTime(2026, 4, 1)));
            // The archive row moves to the target, and no location row remains under the source.
            Assert.Equal("1 0", Oku("SELECT CAST((SELECT COUNT(*) FROM Arsiv WHERE Tablo = 'CARI' AND KartID = @p0) AS NVARCHAR(5)) + ' ' + CAST((SELECT COUNT(*) FROM CariKonum WHERE CariID = @p1) AS NVARCHAR(5))", hedef, kaynak));
        }

        [Fact]
        public void KartKonsolidasyon_MovesTheSourceStocksMovementsCodesAndAccountCodesToTheTargetStock()
        {
            long kaynak = Stok("CK-MS1"), hedef = Stok("CK-MS2"), cari = Cari("CK-MC");
            m_objDb.Calistir("INSERT INTO StokHareket (StokID, DepoID, Tarih, Giris) VALUES (@p0, 1, @p1, 4)", kaynak, new DateTime(2026, 4, 1));
            m_objDb.Calistir("INSERT INTO CariStokKod (StokID, CariID, StokKod) VALUES (@p0, @p1, 'MC-1')", kaynak, cari);
            m_objDb.Calistir("INSERT INTO StokBankaTanim (StokKod, CariKod, Fiyat1) VALUES ('CK-MS1', 'CK-MC', 3)");
            using (frmKartKonsolidasyon ekran = new frmKartKonsolidasyon())
            {
                ekran.Show();
                // Index 1 switches the card type to stock, so the lookups take stock codes.
                Alan<ComboBoxEdit>(ekran, "cbeKartTip").SelectedIndex = 1;
                Alan<LookUpEdit>(ekran, "lueKaynak").EditValue = "CK-MS1";
                Alan<LookUpEdit>(ekran, "lueHedef").EditValue = "CK-MS2";
                // The messages are not counted; only the stored rows are checked.
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdAktar").PerformClick());
            }
            Assert.Equal("0", Oku("SELECT COUNT(*) FROM StokKarti WHERE StokID = @p0", kaynak));
            // The source's movement of 4 is now on the target stock.
            Assert.Equal("4", Oku("SELECT CAST(SUM(Giris) AS NVARCHAR(10)) FROM StokHareket WHERE StokID = @p0", hedef));
            // The account stock code row keeps its code but points at the target id.
            Assert.Equal("MC-1", Oku("SELECT StokKod FROM CariStokKod WHERE StokID = @p0 AND CariID = @p1", hedef, cari));
            // StokBankaTanim is keyed by stock code, which now reads CK-MS2.
            Assert.Equal("CK-MS2", Oku("SELECT StokKod FROM StokBankaTanim WHERE CariKod = 'CK-MC'"));
        }
    }
}
