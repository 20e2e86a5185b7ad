/*
 * Exercises the bulk stock-card screen against the SQL test database. Each test seeds rows through
 * m_objDb, opens frmStokKartToplu, drives its buttons, grids and editors by member name, and then
 * checks both the screen and the tables it wrote. Kart, Oku and Satir seed cards and read values
 * back. Ac loads the list and focuses one card, which the panel tests do before clicking their
 * panel button. Several assertions read the database only after the using block has disposed the
 * screen, so the saves they check must already have been made by then.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaStok;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The bulk stock-card screen: the list and its edits, new cards, the side panels, opening stock, delete, print.</summary>
    [Collection("sql")]
    public class StokKartTopluTestleri
    {
        /// <summary>
        /// Fixture for the test database. Calistir runs statements and also returns single values;
        /// every card code seeded in this class starts with KT-.
        /// </summary>
        private readonly SqlFixture m_objDb;

        public StokKartTopluTestleri(SqlFixture db)
        {
            m_objDb = db;
            // xUnit builds a new instance for every test, so OturumAc runs before each test in
            // this class.
            db.OturumAc();
        }

        /// <summary>
        /// Inserts a card whose name equals its code, so Kart("KT-P2", "Tepsi") gives name KT-P2
        /// and unit Tepsi, and returns the new StokID.
        /// </summary>
        private long Kart(string kod, string birim = "Adet")
        {
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim) VALUES (@p0, @p0, @p1)", kod, birim);
            // The id is read back by code, so this relies on the code being unique in StokKarti;
            // with duplicates the query would return just one of the matching ids.
            return Convert.ToInt64(m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = @p0", kod));
        }

        private string Oku(string sql, params object[] degerler)
        {
            // Converts the scalar to text so assertions compare strings: a COUNT(*) of 2 becomes
            // "2", and a null or DBNull result becomes "".
            return Convert.ToString(m_objDb.Calistir(sql, degerler));
        }

        private static int Satir(GridView grv, string saha, object deger)
        {
            // Compares as strings so a long id matches whatever type the grid holds. First throws
            // InvalidOperationException when no row matches, and the delete test relies on that to
            // show a card has left the list.
            return Enumerable.Range(0, grv.RowCount).First(i => Convert.ToString(grv.GetRowCellValue(i, saha)) == Convert.ToString(deger));
        }

        /// <summary>Opens the screen, loads the cards and selects the card of the code.</summary>
        private static frmStokKartToplu Ac(string kod)
        {
            frmStokKartToplu ekran = new frmStokKartToplu();
            ekran.Show();
            // Without this load the grid has no rows and the Satir call below throws.
            Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
            GridView grv = Alan<GridView>(ekran, "grvStoklar");
            // The focused row is the card that the side panels in these tests act on.
            grv.FocusedRowHandle = Satir(grv, "StokKod", kod);
            return ekran;
        }

        /// <summary>Adds a row to the panel's table and types the values into its cells.</summary>
        private static void SatirEkle(frmStokKartToplu ekran, string tablo, string grid, params object[] sahaDeger)
        {
            // Adds an empty row to the panel's DataTable first; the grid then shows it, and the
            // values are typed into the grid afterwards.
            DataRow dr = Alan<DataTable>(ekran, tablo).Rows.Add();
            GridView grv = Alan<GridView>(ekran, grid);
            // The row is found by DataRow identity instead of table index, because the view's row
            // handle need not equal the row's position in the table.
            int satir = Enumerable.Range(0, grv.RowCount).First(i => grv.GetDataRow(i) == dr);
            // sahaDeger holds name/value pairs: even positions are field names and odd ones their
            // values. For example "Birim", "Koli", "Carpan", 12.0 makes two SetRowCellValue calls.
            // An odd-length array would read past its end.
            for (int i = 0; i < sahaDeger.Length; i += 2) grv.SetRowCellValue(satir, (string)sahaDeger[i], sahaDeger[i + 1]);
        }

        [Fact]
        public void Liste_AnEditedCellIsSavedLoggedAndShownOnReopening_ButNotACodeInUse()
        {
            // A second card is seeded so its code can collide with the edited card's code.
            Kart("KT-L1");
            Kart("KT-L2");
            using (frmStokKartToplu ekran = Ac("KT-L1"))
            {
                GridView grv = Alan<GridView>(ekran, "grvStoklar");
                int satir = grv.FocusedRowHandle;
                grv.SetRowCellValue(satir, "StokIsim", "Kepek Ekmeği");
                grv.SetRowCellValue(satir, "KDVYuzde", 8.0);
                // Changing the code to one that already exists must raise exactly one message.
                Assert.Single(MesajlariYanitla(() => grv.SetRowCellValue(satir, "StokKod", "KT-L2")));
                // After the refusal, the cell goes back to the old code.
                Assert.Equal("KT-L1", grv.GetRowCellValue(satir, "StokKod"));
            }
            // Read after the screen is disposed, so both cell edits must have been written as they
            // were made.
            Assert.Equal("Kepek Ekmeği 8", Oku("SELECT StokIsim + ' ' + CAST(KDVYuzde AS NVARCHAR(10)) FROM StokKarti WHERE StokKod = 'KT-L1'"));
            // Two log rows are expected, one for the name and one for the VAT rate. The refused
            // code change adds none.
            Assert.Equal("2", Oku("SELECT COUNT(*) FROM StokLog WHERE StokKod = 'KT-L1' AND Islem = 'Degistir' AND Kullanici = 'ADMIN'"));
            // A fresh screen reads the card again from the database, so this shows the saved name
            // and not a cached one.
            using (frmStokKartToplu ekran = Ac("KT-L1"))
                Assert.Equal("Kepek Ekmeği", Alan<GridView>(ekran, "grvStoklar").GetFocusedRowCellValue("StokIsim"));
        }

        [Fact]
        public void YeniStok_RecordsLogsAndSelectsTheCard_AndRefusesAUsedCode()
        {
            // No card is seeded or focused, because this test creates the card itself.
            using (frmStokKartToplu ekran = new frmStokKartToplu())
            {
                ekran.Show();
                Alan<SimpleButton>(ekran, "cmdYeniStok").PerformClick();
                Alan<TextEdit>(ekran, "teStokKod").EditValue = "KT-Y1";
                Alan<TextEdit>(ekran, "teStokIsim").EditValue = "Simit";
                Alan<TextEdit>(ekran, "teStokBirim").EditValue = "Adet";
                // Index 1 of the type combo is stored as StokTip 2, as the assertion below shows.
                Alan<ComboBoxEdit>(ekran, "cbeStokTip").SelectedIndex = 1;
                Alan<SimpleButton>(ekran, "cmdYeniStokKaydet").PerformClick();

                Assert.Equal("Simit Adet 2", Oku("SELECT StokIsim + ' ' + StokBirim + ' ' + CAST(StokTip AS NVARCHAR(5)) FROM StokKarti WHERE StokKod = 'KT-Y1'"));
                Assert.Equal("Ekle", Oku("SELECT Islem FROM StokLog WHERE StokKod = 'KT-Y1'"));
                // After saving, the new card becomes the selected card.
                Assert.Equal("KT-Y1", Alan<StokKarti>(ekran, "SeciliStok").StokKod);

                Alan<TextEdit>(ekran, "teStokKod").EditValue = "KT-Y1";
                // The Leave handler is invoked directly. Re-entering a code already in use gives
                // one message, and the code field is cleared.
                Assert.Single(MesajlariYanitla(() => Cagir(ekran, "teStokKod_Leave", null, EventArgs.Empty)));
                Assert.Equal("", Alan<TextEdit>(ekran, "teStokKod").Text);
            }
        }

        [Fact]
        public void BirimlerVeBarkodlar_AreSaved_ABarcodeOfAnotherCardIsRefused_AndTheSearchFindsItsCard()
        {
            long id = Kart("KT-B1");
            long diger = Kart("KT-B2");
            // The other card owns this barcode, so adding it to KT-B1 later must be refused.
            m_objDb.Calistir("INSERT INTO StokBarkod (StokID, Barkod) VALUES (@p0, 'KT-8690002')", diger);
            using (frmStokKartToplu ekran = Ac("KT-B1"))
            {
                Alan<SimpleButton>(ekran, "cmdBirimler").PerformClick();
                SatirEkle(ekran, "StokBirimTablosu", "grvBirimler", "Birim", "Koli", "Carpan", 12.0);
                // The new unit gets Sira 2, after the card's own unit Adet, and its factor of 12
                // is saved as soon as it is typed.
                Assert.Equal("2 Koli 12", Oku("SELECT CAST(Sira AS NVARCHAR(5)) + ' ' + Birim + ' ' + CAST(Carpan AS NVARCHAR(10)) FROM StokBirim WHERE StokID = @p0", id));

                Alan<SimpleButton>(ekran, "cmdBarkodlar").PerformClick();
                // The barcode panel's unit list holds the card's base unit followed by the units
                // added in the unit panel.
                Assert.Equal(new object[] { "Adet", "Koli" }, Alan<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(ekran, "ricBKStokBirim").Items.ToArray());
                SatirEkle(ekran, "StokBarkodTablosu", "grvBarkodlar", "Barkod", "KT-8690001", "Birim", "Koli");
                // The barcode already belonging to KT-B2 raises one message, and only the first
                // barcode stays on this card.
                Assert.Single(MesajlariYanitla(() => SatirEkle(ekran, "StokBarkodTablosu", "grvBarkodlar", "Barkod", "KT-8690002")));
                Assert.Equal("KT-8690001 Koli", Oku("SELECT Barkod + ' ' + Birim FROM StokBarkod WHERE StokID = @p0", id));
                Assert.Equal("1", Oku("SELECT COUNT(*) FROM StokBarkod WHERE StokID = @p0", id));

                Alan<ButtonEdit>(ekran, "beBarkodAra").EditValue = "KT-8690002";
                // Searching by barcode switches the selection to the card that owns the barcode,
                // here KT-B2.
                Alan<ButtonEdit>(ekran, "beBarkodAra").PerformClick(null);
                Assert.Equal("KT-B2", Alan<StokKarti>(ekran, "SeciliStok").StokKod);
            }
        }

        [Fact]
        public void Kriterler_AGroupBringsItsCriteria_WhosePricesAndRecipeAreSaved()
        {
            m_objDb.Calistir("INSERT INTO StokKriterGurup (KOD, ISIM) VALUES ('KT-BOY', 'Boy')");
            m_objDb.Calistir("INSERT INTO StokKriter (KriterKodu, KriterIsim, KriterGurupKodu) VALUES ('KT-K', 'Küçük', 'KT-BOY'), ('KT-B', 'Büyük', 'KT-BOY')");
            m_objDb.Calistir("INSERT INTO RECETE (ISIM) VALUES ('KT-Reçete')");
            long recete = Convert.ToInt64(m_objDb.Calistir("SELECT SIRANO FROM RECETE WHERE ISIM = 'KT-Reçete'"));
            long id = Kart("KT-R1");
            using (frmStokKartToplu ekran = Ac("KT-R1"))
            {
                Alan<SimpleButton>(ekran, "cmdKriterler").PerformClick();
                ButtonEdit gurup = Alan<ButtonEdit>(ekran, "beSKGurup");
                gurup.EditValue = "KT-YOK";
                // A group code that does not exist gives one message and loads nothing.
                Assert.Single(MesajlariYanitla(() => gurup.PerformClick(null)));
                gurup.EditValue = "KT-BOY";
                gurup.PerformClick(null);

                GridView grv = Alan<GridView>(ekran, "grvSKKriter");
                // A known group brings in both of its criteria as rows.
                Assert.Equal(2, grv.RowCount);
                int satir = Satir(grv, "KriterKodu", "KT-B");
                grv.SetRowCellValue(satir, "FiyatYuzde", 15.0);
                grv.SetRowCellValue(satir, "ReceteID", recete);
            }
            // Both criteria of the group are saved for the card, although only KT-B was edited.
            Assert.Equal("2", Oku("SELECT COUNT(*) FROM StokKriterFiyat WHERE StokID = @p0 AND KriterGurupKodu = 'KT-BOY'", id));
            // The edited row keeps both its percentage and its recipe id.
            Assert.Equal("KT-B 15", Oku("SELECT KriterKodu + ' ' + CAST(FiyatYuzde AS NVARCHAR(10)) FROM StokKriterFiyat WHERE StokID = @p0 AND ReceteID = @p1", id, recete));
        }

        [Fact]
        public void CariKodlariVeFaturaGuruplari_AreSavedForTheAccountAndListedAgain()
        {
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES ('KT-C1', 'Zincir Market')");
            long cari = Convert.ToInt64(m_objDb.Calistir("SELECT CariID FROM CariKart WHERE CariKod = 'KT-C1'"));
            long id = Kart("KT-A1");
            using (frmStokKartToplu ekran = Ac("KT-A1"))
            {
                Alan<SimpleButton>(ekran, "cmdCariStokKod").PerformClick();
                SatirEkle(ekran, "CariStokKodTablosu", "grvCariStokKod", "CariID", cari, "StokKod", "ZM-100", "StokIsim", "Ekmek 350 g");
                Alan<SimpleButton>(ekran, "cmdCariFaturaGurup").PerformClick();
                SatirEkle(ekran, "CariFaturaGurupTablosu", "grvCariFaturaGurup", "CariID", cari, "FaturaGurup", "Unlu Mamuller");

                // Reopening the panel reloads its rows from the database, so the saved account
                // code appears again.
                Alan<SimpleButton>(ekran, "cmdCariStokKod").PerformClick();
                Assert.Equal("ZM-100", Alan<GridView>(ekran, "grvCariStokKod").GetRowCellValue(0, "StokKod"));
            }
            Assert.Equal("ZM-100 Ekmek 350 g", Oku("SELECT StokKod + ' ' + StokIsim FROM CariStokKod WHERE StokID = @p0 AND CariID = @p1", id, cari));
            Assert.Equal("Unlu Mamuller", Oku("SELECT FaturaGurup FROM CariFaturaGurup WHERE StokID = @p0 AND CariID = @p1", id, cari));
        }

        [Fact]
        public void PaketIcerik_TheChosenStockBringsItsUnitAndIsSaved()
        {
            long id = Kart("KT-P1");
            long icerik = Kart("KT-P2", "Tepsi");
            using (frmStokKartToplu ekran = Ac("KT-P1"))
            {
                Alan<SimpleButton>(ekran, "cmdPaketIcerik").PerformClick();
                SatirEkle(ekran, "PaketIcerikTablosu", "grvPaketIcerik", "IcerikStokID", icerik, "Miktar", 6.0);
                // Choosing the content stock fills the row's unit from that card, Tepsi, rather
                // than from the package card.
                Assert.Equal("Tepsi", Alan<GridView>(ekran, "grvPaketIcerik").GetRowCellValue(0, "StokBirim"));
            }
            Assert.Equal("6", Oku("SELECT CAST(Miktar AS NVARCHAR(10)) FROM StokPaketIcerik WHERE StokID = @p0 AND IcerikStokID = @p1", id, icerik));
        }

        [Fact]
        public void Arsiv_TheChosenFileIsRecordedAndKeptUnderTheProgramsFolder()
        {
            long id = Kart("KT-F1");
            // A real file in the temp folder is used so its content can be compared after it is
            // copied.
            string dosya = Path.Combine(Path.GetTempPath(), "kt-analiz.txt");
            File.WriteAllText(dosya, "analiz");
            using (frmStokKartToplu ekran = Ac("KT-F1"))
            {
                Alan<SimpleButton>(ekran, "cmdArsiv").PerformClick();
                // Index 1 of the file type is stored as VeriTipi 'Belge'.
                Alan<ComboBoxEdit>(ekran, "cbeDosyaTipi").SelectedIndex = 1;
                // DosyaYanitla answers the file dialog that the button opens with this path.
                DosyaYanitla(dosya, () => Alan<ButtonEdit>(ekran, "beDosyaIsmi").PerformClick(null));
                Assert.Equal(dosya, Alan<ButtonEdit>(ekran, "beDosyaIsmi").EditValue);
                Alan<TextEdit>(ekran, "teDosyaAciklama").EditValue = "Analiz raporu";
                Alan<SimpleButton>(ekran, "cmdDosyaEkle").PerformClick();

                Assert.Equal(1, Alan<GridView>(ekran, "grvStokDosya").RowCount);
                // Editing the description in the grid changes the saved Aciklama, which the query
                // below filters on.
                Alan<GridView>(ekran, "grvStokDosya").SetRowCellValue(0, "Aciklama", "Un analizi");
            }
            string arsivID = Oku("SELECT ArsivID FROM Arsiv WHERE Tablo = 'STOK' AND KartID = @p0 AND VeriTipi = 'Belge' AND DosyaIsmi = 'kt-analiz.txt' AND Aciklama = 'Un analizi'", id);
            // The copy is kept under the program folder's Arsiv directory and named
            // ArsivID_original file name.
            Assert.Equal("analiz", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Arsiv", arsivID + "_kt-analiz.txt")));
        }

        [Fact]
        public void DevirVeSil_AnOpeningEntryIsAMovementThatKeepsTheCard_OnceRemovedTheCardIsDeleted()
        {
            m_objDb.Calistir("INSERT INTO StokDepo (DepoKodu, DepoAdi) VALUES ('KT-D', 'Devir Deposu')");
            long depo = Convert.ToInt64(m_objDb.Calistir("SELECT DepoID FROM StokDepo WHERE DepoKodu = 'KT-D'"));
            long id = Kart("KT-D1");
            using (frmStokKartToplu ekran = Ac("KT-D1"))
            {
                Alan<SimpleButton>(ekran, "cmdDevir").PerformClick();
                Alan<LookUpEdit>(ekran, "lueDevirDepo").EditValue = depo;
                Alan<DateEdit>(ekran, "dteDevirTarih").DateTime = new DateTime(2026, 12, 1);
                Alan<TextEdit>(ekran, "teDevirMiktar").EditValue = 5m;
                Alan<TextEdit>(ekran, "teDevirFiyat").EditValue = 2m;
                Alan<SimpleButton>(ekran, "cmdDevirGiris").PerformClick();

                // Giris holds the quantity 5 and Tutar holds quantity times price, 5 × 2 = 10.
                Assert.Equal("5 10", Oku("SELECT CAST(Giris AS NVARCHAR(10)) + ' ' + CAST(Tutar AS NVARCHAR(10)) FROM StokHareket WHERE StokID = @p0 AND DepoID = @p1 AND HareketOzelKod = 'DEVIR'", id, depo));
                Assert.Equal(1, Alan<GridView>(ekran, "grvDevir").RowCount);
                // The label shows the stock on hand formatted as 5,00.
                Assert.Contains("5,00", Alan<LabelControl>(ekran, "lblDevirMevcut").Text);

                // Asked, then refused.
                Assert.Equal(2, MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdStokSil").PerformClick()).Count);
                // The card is still there after the refused delete.
                Assert.Equal("1", Oku("SELECT COUNT(*) FROM StokKarti WHERE StokID = @p0", id));

                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdDevirSil").PerformClick());
                // Removing the opening entry empties the grid, and with it the movement that
                // blocked the delete.
                Assert.Equal(0, Alan<GridView>(ekran, "grvDevir").RowCount);
                // With no movements left, one message is raised and the card leaves the list,
                // which makes Satir throw.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdStokSil").PerformClick()));
                Assert.Throws<InvalidOperationException>(() => Satir(Alan<GridView>(ekran, "grvStoklar"), "StokKod", "KT-D1"));
            }
            Assert.Equal("0", Oku("SELECT COUNT(*) FROM StokKarti WHERE StokID = @p0", id));
            // The delete is logged under the removed card's id.
            Assert.Equal("Sil", Oku("SELECT Islem FROM StokLog WHERE StokID = @p0 AND Islem = 'Sil'", id));
        }

        [Fact]
        public void Yazdir_ShowsThePrintPreviewOfTheList()
        {
            Kart("KT-Z1");
            using (frmStokKartToplu ekran = Ac("KT-Z1"))
            {
                Alan<SimpleButton>(ekran, "cmdYazdir").PerformClick();
                // The preview belongs to the screen's printing system, not to the screen's
                // controls.
                PrintPreviewFormEx onizleme = Alan<PrintingSystem>(ekran, "prsRapor").PreviewFormEx;
                Assert.True(onizleme.Visible);
                Assert.NotEmpty(onizleme.PageImages);
                // The preview is a separate window, so it is closed here explicitly.
                onizleme.Close();
            }
        }
    }
}
