/*
 * Drives the stock screens against the shared SQL test database. Each test fills controls, clicks
 * buttons or calls event handlers directly, then reads the result back from the grid or by SQL
 * through the fixture. Controls and handlers are reached by name with the Alan and Cagir helpers.
 * Dialogs raised during an action are answered by MesajlariYanitla or SifreYanitla, so the test
 * never waits on a modal window. Ekran opens a screen as a user would, through the main window's
 * ribbon, while Odakla, Sirala and Guruplar focus rows, sort grids and seed group rows. Tests seed
 * their own prefixed codes and restore, in a finally block, any parameter or row they alter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using pumaSistem;
using pumaStok;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The stock screens: quick new card, bulk recoding, the stock and criteria pickers.</summary>
    [Collection("sql")]
    public class StokEkranTestleri
    {
        private readonly SqlFixture m_objDb;

        public StokEkranTestleri(SqlFixture db)
        {
            m_objDb = db;
            // xUnit builds a fresh instance of the class for every test, so this runs before each
            // test and each one starts with OturumAc already called.
            db.OturumAc();
        }

        /// <summary>Opens the screen by its button on Tanımlar > Stok Tanımları, which the main window shows.</summary>
        private static T Ekran<T>(frmMain ana, string dugme) where T : Form
        {
            DevExpress.XtraBars.BarButtonItem tus = Alan<DevExpress.XtraBars.BarButtonItem>(ana, dugme);
            // A screen is reached only through a button that is visible and linked in the
            // rpgStokTanim ribbon group, so a hidden or unlinked button fails here instead of
            // opening the form.
            Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, tus.Visibility);
            Assert.Contains(Alan<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(ana, "rpgStokTanim").ItemLinks, l => l.Item == tus);
            tus.PerformClick();
            // Single throws when the click opened no child of type T or more than one, so a second
            // copy of the same screen also fails the test.
            return ana.MdiChildren.OfType<T>().Single();
        }

        [Fact]
        public void StokYeni_RecordsTheCardWithTwoUnitsAndVat_AndRefusesAUsedCode()
        {
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmStokYeni ekran = Ekran<frmStokYeni>(ana, "bbiStokKart");
                Alan<TextEdit>(ekran, "teStokKod").EditValue = "SY-1";
                Alan<TextEdit>(ekran, "teStokIsim").EditValue = "Simit";
                Alan<TextEdit>(ekran, "teStokBirim").EditValue = "Adet";
                // Index 0 of the VAT style combo is stored as Dahil, as the first assert reads it
                // back.
                Alan<ComboBoxEdit>(ekran, "cbeStokKDVSekil").SelectedIndex = 0;
                Alan<TextEdit>(ekran, "teStokKDVYuzde").EditValue = 10;
                // The second unit is one Koli equal to 50 of the base unit; the check below reads
                // only its name and multiplier.
                Alan<TextEdit>(ekran, "teBirim2").EditValue = "Koli";
                Alan<TextEdit>(ekran, "teBirimCarpan2").EditValue = 50;
                Alan<TextEdit>(ekran, "teBirimBolen2").EditValue = 1;
                Alan<SimpleButton>(ekran, "cmdStokKaydet").PerformClick();

                // Name, unit, VAT style and VAT rate are joined into one string by SQL, so a
                // single query checks all four stored columns.
                Assert.Equal("Simit Adet Dahil 10", m_objDb.Calistir("SELECT StokIsim + ' ' + StokBirim + ' ' + KDVSekil + ' ' + CAST(KDVYuzde AS NVARCHAR(10)) FROM StokKarti WHERE StokKod = 'SY-1'"));
                Assert.Equal("Koli 50", m_objDb.Calistir("SELECT b.Birim + ' ' + CAST(b.Carpan AS NVARCHAR(10)) FROM StokBirim b JOIN StokKarti s ON s.StokID = b.StokID WHERE s.StokKod = 'SY-1'"));
                // A successful save empties the code field for the next card.
                Assert.Equal("", Alan<TextEdit>(ekran, "teStokKod").Text);

                Alan<TextEdit>(ekran, "teStokKod").EditValue = "SY-1";
                // Typing the code just saved and leaving the field must raise exactly one message
                // and clear the field, so a used code cannot be kept in the form.
                Assert.Single(MesajlariYanitla(() => Cagir(ekran, "teStokKod_Leave", null, EventArgs.Empty)));
                Assert.Equal("", Alan<TextEdit>(ekran, "teStokKod").Text);
            }
        }

        [Fact]
        public void TopluKod_GivesTheMarkedRecordsTheirNewCodes_ButNotACodeInUse()
        {
            // Two accounts of type 3 and one of type 1; TK-9 is the code the second rename below
            // collides with.
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariTipi) VALUES ('TK-1', 'Tarık', 3), ('TK-2', 'Tülin', 3), ('TK-9', 'Tuba', 1)");
            using (frmTopluKod ekran = new frmTopluKod())
            {
                ekran.Show();
                // Module index 2 works on the CariKart records; with type 3 chosen, TK-9, being
                // type 1, stays out of the list.
                Alan<ComboBoxEdit>(ekran, "cbeModul").SelectedIndex = 2;
                Alan<LookUpEdit>(ekran, "lueTip").EditValue = 3;
                DataTable kayitlar = Alan<DataTable>(ekran, "KayitTablosu");
                Assert.Empty(kayitlar.Select("Kod = 'TK-9'"));
                GridView grv = Alan<GridView>(ekran, "grvKayit");
                // TK-1 asks for the free code TK-10, TK-2 asks for TK-9, which Tuba still holds.
                foreach (string[] degisim in new[] { new[] { "TK-1", "TK-10" }, new[] { "TK-2", "TK-9" } })
                {
                    // First throws when the code is not in the grid, so this also proves both
                    // type-3 accounts were listed.
                    grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => grv.GetRowCellValue(i, "Kod").ToString() == degisim[0]);
                    grv.SetFocusedRowCellValue("YeniKod", degisim[1]);
                }
                Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick();
            }
            Assert.Equal("Tarık", m_objDb.Calistir("SELECT CariKisaUnvan FROM CariKart WHERE CariKod = 'TK-10'"));
            // Tülin keeps TK-2 because its new code is taken, while Tarık's rename in the same
            // save still goes through.
            Assert.Equal("Tülin", m_objDb.Calistir("SELECT CariKisaUnvan FROM CariKart WHERE CariKod = 'TK-2'"));

            // No type chosen: every card is listed, and a listed one gets its new code.
            using (frmTopluKod ekran = new frmTopluKod())
            {
                ekran.Show();
                Alan<ComboBoxEdit>(ekran, "cbeModul").SelectedIndex = 2;
                Alan<ComboBoxEdit>(ekran, "cbeKayit").SelectedIndex = 1;
                // TK-9 was hidden under type 3 above, so finding it here shows the list is no
                // longer filtered by type.
                Odakla(Alan<GridView>(ekran, "grvKayit"), "Kod", "TK-9");
                Alan<GridView>(ekran, "grvKayit").SetFocusedRowCellValue("YeniKod", "TK-90");
                Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick();
            }
            Assert.Equal("Tuba", m_objDb.Calistir("SELECT CariKisaUnvan FROM CariKart WHERE CariKod = 'TK-90'"));
        }

        [Fact]
        public void SecimStok_FiltersAsTypedAndReturnsTheChosenCardAndUnit()
        {
            // SS-1 keeps only its base unit; SS-2 gets a second unit Tepsi with multiplier 24 at
            // order 2.
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim) VALUES ('SS-1', 'Açma', 'Adet'), ('SS-2', 'Poğaça', 'Adet')");
            long id = Convert.ToInt64(m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = 'SS-2'"));
            m_objDb.Calistir("INSERT INTO StokBirim (StokID, Sira, Birim, Carpan) VALUES (@p0, 2, 'Tepsi', 24)", id);
            // The picker is handed only the SS- cards, ordered by code.
            using (frmSecimStok ekran = new frmSecimStok(StokKartiList.HepsiniGetir("TEST", "StokKod LIKE 'SS-%'", "StokKod")))
            {
                ekran.Show();
                // Lower-case poğ still matches Poğaça, and the grid then shows one row per unit of
                // the matching card: the base unit Adet, then Tepsi.
                Alan<TextEdit>(ekran, "teFiltre").EditValue = "poğ";
                GridView grv = Alan<GridView>(ekran, "grvListe");
                Assert.Equal("Adet Tepsi", string.Join(" ", Enumerable.Range(0, grv.RowCount).Select(i => grv.GetRowCellValue(i, "StokBirim"))));

                // Down moves from the Adet row to the Tepsi row and Enter accepts it; the key
                // handlers are called directly with the key events.
                Cagir(ekran, "teFiltre_KeyDown", null, new KeyEventArgs(Keys.Down));
                Cagir(ekran, "teFiltre_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal(DialogResult.OK, ekran.DialogResult);
                // The result carries both the card and the chosen unit with its multiplier.
                Assert.Equal("SS-2 Tepsi 24", ekran.Secim.StokKod + " " + ekran.SecimBirim.Birim + " " + ekran.SecimBirim.Carpan);
            }
        }

        [Fact]
        public void KriterSecim_ListsTheGroupsAndWritesThePickedCriterionIntoTheCallersRow()
        {
            // Two groups: BOY with two criteria and RENK with one.
            StokKriterList kriterler = new StokKriterList
            {
                new StokKriter { KriterKodu = "K1", KriterIsim = "Küçük", KriterGurupKodu = "BOY" },
                new StokKriter { KriterKodu = "K2", KriterIsim = "Büyük", KriterGurupKodu = "BOY" },
                new StokKriter { KriterKodu = "R1", KriterIsim = "Kırmızı", KriterGurupKodu = "RENK" }
            };
            DataTable cagiran = new DataTable();
            cagiran.Columns.Add("KRITERKOD");
            cagiran.Columns.Add("KRITERISIM");
            DataRow satir = cagiran.Rows.Add();
            // The two semicolon lists pair by position: KOD goes into KRITERKOD and ISIM into
            // KRITERISIM of the caller's row.
            using (frmKriterSecim ekran = new frmKriterSecim(kriterler, satir, "KOD;ISIM", "KRITERKOD;KRITERISIM"))
            {
                ekran.Show();
                GridView guruplar = Alan<GridView>(ekran, "gcvGuruplar"), secenekler = Alan<GridView>(ekran, "gcvKriterler");
                // One row per distinct group code, BOY and RENK.
                Assert.Equal(2, guruplar.RowCount);
                guruplar.FocusedRowHandle = 1;
                // The test calls the focus handler itself after each move, which refreshes the
                // criteria grid for the focused group.
                Cagir(ekran, "gcvGuruplar_FocusedRowChanged", null, null);
                // Row 1 is RENK, whose only criterion is R1.
                Assert.Equal(1, secenekler.RowCount);

                guruplar.FocusedRowHandle = 0;
                Cagir(ekran, "gcvGuruplar_FocusedRowChanged", null, null);
                // Row 1 under BOY is K2; the click writes its code and name straight into satir.
                secenekler.FocusedRowHandle = 1;
                Cagir(ekran, "gcvKriterler_Click", null, EventArgs.Empty);
                Assert.Equal("K2 Büyük", satir["KRITERKOD"] + " " + satir["KRITERISIM"]);
            }
            // A click on an empty list picks nothing.
            using (frmKriterSecim ekran = new frmKriterSecim(new StokKriterList(), satir, "KOD;ISIM", "KRITERKOD;KRITERISIM"))
            {
                ekran.Show();
                // No assert follows: the test passes as long as this click returns without an
                // exception.
                Cagir(ekran, "gcvKriterler_Click", null, EventArgs.Empty);
            }
        }
    
        /// <summary>Runs the action, answering the password prompts with the passwords in turn and every message with its first button; gives the messages' count.</summary>
        private static int SifreYanitla(Action islem, params string[] sifreler)
        {
            // sira points at the next password to type; mesaj counts the message boxes answered.
            int sira = 0, mesaj = 0;
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which
            // the modal loops of the action's dialogs do.
            Timer zamanlayici = new Timer { Interval = 100 };
            zamanlayici.Tick += delegate
            {
                // The open forms are copied to a list first, so a form closing or opening during
                // the loop cannot disturb the enumeration.
                foreach (Form acik in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Tag marks a dialog as answered so later ticks skip it; once the passwords
                    // run out, any further prompt stays open.
                    if (acik is dlgSifre dlg && dlg.Visible && dlg.Tag == null && sira < sifreler.Length)
                    {
                        dlg.Tag = "yanitlandi";
                        dlg.teSifre.Text = sifreler[sira++];
                        // BeginInvoke queues the click until this tick handler has returned, so
                        // the dialog closes through its own message loop.
                        dlg.BeginInvoke((Action)dlg.cmdTamam.PerformClick);
                    }
                    else if (acik.GetType().Name.Contains("MessageBox") && acik.Tag == null)
                    {
                        // Any form whose type name contains MessageBox is counted once and gets
                        // its first button clicked, whatever that button is.
                        acik.Tag = "yanitlandi";
                        mesaj++;
                        acik.BeginInvoke((Action)acik.Controls.OfType<Button>().First().PerformClick);
                    }
                }
            };
            zamanlayici.Start();
            // The timer is stopped and disposed even when the action throws, so no leftover ticks
            // answer dialogs of a later test.
            try { islem(); }
            finally { zamanlayici.Stop(); zamanlayici.Dispose(); }
            return mesaj;
        }

        [Fact]
        public void StokDurum_AfterItsPasswordShowsTheFreshAndStaleBalanceOfEachDepotOnTheDate()
        {
            // Sets the stock card password to 1234; the finally block empties it again.
            m_objDb.Calistir("UPDATE Parametre SET Veri = '1234' WHERE Baslik = 'Stok Kartı Şifresi'");
            m_objDb.Calistir("INSERT INTO StokDepo (DepoKodu, DepoAdi) VALUES ('SD', 'SD Depo')");
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim) VALUES ('SD-1', 'Lavaş', 'Adet')");
            long stok = Convert.ToInt64(m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = 'SD-1'")), depo = Convert.ToInt64(m_objDb.Calistir("SELECT DepoID FROM StokDepo WHERE DepoKodu = 'SD'"));
            // Movements on Dec 1, 5, 5 and 20: 10 in; 3 out; 2 in marked stale; 100 in.
            foreach (object[] h in new[] { new object[] { 1, 10, 0, 0 }, new object[] { 5, 0, 3, 0 }, new object[] { 5, 2, 0, 1 }, new object[] { 20, 100, 0, 0 } })
                m_objDb.Calistir("INSERT INTO StokHareket (StokID, DepoID, Tarih, Giris, Cikis, Bayat) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", stok, depo, new DateTime(2026, 12, (int)h[0]), h[1], h[2], h[3]);
            try
            {
                frmStokDurum ekran = null;
                // A wrong password is said so and asked again.
                Assert.Equal(1, SifreYanitla(() => ekran = new frmStokDurum(true, "SD-1"), "1111", "1234"));
                using (ekran)
                {
                    ekran.Show();
                    Alan<DateEdit>(ekran, "dteTarih").EditValue = new DateTime(2026, 12, 10);
                    DataTable durum = Alan<DataTable>(ekran, "DurumTablosu");
                    // On Dec 10 the Dec 20 entry is left out: fresh in 10, out 3, balance 7; stale
                    // in 2, out 0, balance 2.
                    Assert.Contains("SD-1 Lavaş Adet 10 3 7 2 0 2", durum.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
                }
                // Behind the recipe password the stock's balance shows at once too.
                SifreYanitla(() => ekran = new frmStokDurum(false, "SD-1"), "");
                using (ekran)
                    Assert.Contains("SD-1", Alan<DataTable>(ekran, "DurumTablosu").Rows.Cast<DataRow>().Select(r => r["KOD"]));
            }
            finally { m_objDb.Calistir("UPDATE Parametre SET Veri = '' WHERE Baslik = 'Stok Kartı Şifresi'"); }
        }

        [Fact]
        public void StokPaket_EntersThePackedStockWithTheBatchIntoTheDepot()
        {
            // Turns batch production on for the batch number entered below; the finally block sets
            // it back to 0.
            m_objDb.Calistir("UPDATE Parametre SET Veri = '1' WHERE Baslik = 'Partili Üretim'");
            m_objDb.Calistir("INSERT INTO StokDepo (DepoKodu, DepoAdi) VALUES ('SP', 'SP Depo')");
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim) VALUES ('SP-1', 'Kurabiye')");
            long stok = Convert.ToInt64(m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = 'SP-1'")), depo = Convert.ToInt64(m_objDb.Calistir("SELECT DepoID FROM StokDepo WHERE DepoKodu = 'SP'"));
            try
            {
                using (frmMain ana = new frmMain())
                {
                    ana.Show();
                    frmStokPaket ekran = Ekran<frmStokPaket>(ana, "bbiStokPaket");
                    // Without a depot nothing is asked or saved.
                    Alan<LookUpEdit>(ekran, "lueDepo").EditValue = null;
                    Assert.Empty(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick()));
                    Alan<LookUpEdit>(ekran, "lueDepo").EditValue = depo;
                    // Before it is changed, the date starts at the system date Sistem.Tarih.
                    Assert.Equal(Sistem.Tarih, Alan<DateEdit>(ekran, "dteTarih").DateTime);
                    Alan<DateEdit>(ekran, "dteTarih").EditValue = new DateTime(2026, 12, 9);
                    GridView grv = Alan<GridView>(ekran, "grvPaket");
                    grv.FocusedRowHandle = 0;
                    // Choosing the stock fills the row with a quantity of 1 and the unit Paket,
                    // although the card was inserted with no unit.
                    grv.SetFocusedRowCellValue("StokID", stok);
                    Assert.Equal(1.0, Convert.ToDouble(grv.GetRowCellValue(0, "Miktar1")));
                    grv.SetFocusedRowCellValue("Miktar1", 6.0);
                    Assert.Equal("Paket", grv.GetRowCellValue(0, "Birim1"));
                    Alan<TextEdit>(ekran, "tePartiNo").EditValue = "P-77";
                    // The leave handler is called directly, as if the batch field had lost focus.
                    Cagir(ekran, "tePartiNo_Leave", null, EventArgs.Empty);
                    MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                }
                // The movement is stored as an input of 6 Paket with batch P-77 and the special
                // code Paketleme.
                Assert.Equal("6 Paket P-77 Paketleme", m_objDb.Calistir("SELECT CAST(Giris AS NVARCHAR(10)) + ' ' + Birim + ' ' + PartiNo + ' ' + HareketOzelKod FROM StokHareket WHERE StokID = @p0 AND DepoID = @p1", stok, depo));
                // Exactly one movement in the new depot: the depot-less click wrote nothing there
                // and this save wrote a single row.
                Assert.Equal(1, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM StokHareket WHERE DepoID = @p0", depo)));
            }
            finally { m_objDb.Calistir("UPDATE Parametre SET Veri = '0' WHERE Baslik = 'Partili Üretim'"); }
        }

        /// <summary>Focuses the grid's row whose field holds the value.</summary>
        private static void Odakla(GridView grv, string saha, string deger)
        {
            // First throws when no row holds the value; Convert.ToString turns a null cell into an
            // empty string, so it never matches a non-empty value.
            grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => Convert.ToString(grv.GetRowCellValue(i, saha)) == deger);
        }

        /// <summary>Sorts the grid by the column of the caption, as a click on its header does.</summary>
        private static void Sirala(GridControl gct, string baslik)
        {
            // The header is clicked on the inner DataGridView that the grid control holds under
            // the name Grid.
            DataGridView dgv = Alan<DataGridView>(gct, "Grid");
            // Row index -1 is the header row, so this is the header cell of the column with that
            // caption; First throws when no column has it.
            Rectangle r = dgv.GetCellDisplayRectangle(dgv.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == baslik).Index, -1, false);
            // The click lands five pixels inside the header cell's top-left corner.
            Tikla(dgv, new Point(r.X + 5, r.Y + 5));
        }

        /// <summary>Adds the groups (SIRANO, KOD, TIP, MASTER), named by their codes.</summary>
        private void Guruplar(params string[] guruplar)
        {
            // Each entry splits on spaces, so "9204 SG-ALT DAL 9203" gives SIRANO 9204, KOD
            // SG-ALT, TIP DAL and MASTER 9203, while a three-part entry gets an empty MASTER; KOD
            // also fills ISIM and POSISIM, and NO is always -1.
            foreach (string[] g in guruplar.Select(g => g.Split(' ')))
                m_objDb.Calistir("INSERT INTO STOKGURUP (SIRANO, KOD, ISIM, POSISIM, TIP, MASTER, NO) VALUES (@p0, @p1, @p1, @p1, @p2, @p3, -1)", g[0], g[1], g[2], g.Length > 3 ? g[3] : "");
        }

        [Fact]
        public void StokGurupTanim_DefinesATopGroupAndASubGroupUnderIt()
        {
            using (frmStokGurupTanim ekran = new frmStokGurupTanim())
            {
                ekran.Show();
                // With no group yet, the sub-group list waits for a parent.
                m_objDb.Calistir("UPDATE STOKGURUP SET TIP = 'XDON' WHERE TIP = 'DON'");
                try
                {
                    Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
                    Alan<RadioGroup>(ekran, "rdgGurup").SelectedIndex = 1;
                    // No assert: listing sub-groups with no parent to choose must just return.
                    Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
                }
                finally { m_objDb.Calistir("UPDATE STOKGURUP SET TIP = 'DON' WHERE TIP = 'XDON'"); }
                Alan<RadioGroup>(ekran, "rdgGurup").SelectedIndex = 0;
                Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
                Alan<TextEdit>(ekran, "teYeniKod").Text = "SG-A";
                // Creating a top group raises exactly two messages, both answered.
                Assert.Equal(2, MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYeni").PerformClick()).Count);
                // The new top group is stored as DON with an empty MASTER and NO -1; its SIRANO
                // then serves as the parent below.
                string ana = Convert.ToString(m_objDb.Calistir("SELECT SIRANO FROM STOKGURUP WHERE KOD = 'SG-A' AND TIP = 'DON' AND MASTER = '' AND NO = -1"));
                Assert.NotEqual("", ana);

                Alan<RadioGroup>(ekran, "rdgGurup").SelectedIndex = 1;
                Alan<LookUpEdit>(ekran, "lueGurup").EditValue = ana;
                Alan<TextEdit>(ekran, "teYeniKod").Text = "SG-A1";
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYeni").PerformClick());
                // The sub-group is stored as DAL under that SIRANO with NO 0.
                Assert.Equal("DAL 0", m_objDb.Calistir("SELECT TIP + ' ' + CAST(NO AS NVARCHAR(5)) FROM STOKGURUP WHERE KOD = 'SG-A1' AND MASTER = @p0", ana));
                // The grid is relisted and shows the new sub-group in its first row.
                Assert.Equal("SG-A1", Alan<GridView>(ekran, "grvGurup").GetRowCellValue(0, "KOD"));
            }
        }

        [Fact]
        public void StokGurupTanim_RenamesAndRenumbersTheEditedGroupOnly()
        {
            Guruplar("9101 SG-R DON", "9102 SG-S DON");
            // SG-T is inserted by hand because its name Tost differs from its code and its POS
            // name is empty, which Guruplar cannot produce.
            m_objDb.Calistir("INSERT INTO STOKGURUP (SIRANO, KOD, ISIM, POSISIM, TIP, MASTER, NO) VALUES ('9103', 'SG-T', 'Tost', '', 'DON', '', -1)");
            using (frmStokGurupTanim ekran = new frmStokGurupTanim())
            {
                ekran.Show();
                Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
                GridView grv = Alan<GridView>(ekran, "grvGurup");
                Odakla(grv, "KOD", "SG-R");
                grv.SetFocusedRowCellValue("KOD", "SG-R2");
                grv.SetFocusedRowCellValue("ISIM", "Simitler");
                grv.SetFocusedRowCellValue("POSISIM", "SIMIT");
                // The grid's SIRANO column is saved into NO: the stored SIRANO stays 9101 while NO
                // becomes 5, as the asserts read it.
                grv.SetFocusedRowCellValue("SIRANO", 5);

                // A code other than the name, an empty POS name, an order number in a sorted list.
                Odakla(grv, "KOD", "SG-T");
                grv.SetFocusedRowCellValue("KOD", "SG-T2");
                grv.SetFocusedRowCellValue("POSISIM", "TOST");
                // Two clicks on the İsim header reorder the rows, so the row is found again by its
                // new code before the next edit.
                Sirala(Alan<GridControl>(ekran, "gctGurup"), "İsim");
                Sirala(Alan<GridControl>(ekran, "gctGurup"), "İsim");
                Odakla(grv, "KOD", "SG-T2");
                grv.SetFocusedRowCellValue("SIRANO", 7);
            }
            // No save button is pressed; the stored values are read after the form is disposed.
            Assert.Equal("SG-T2 Tost TOST 7", m_objDb.Calistir("SELECT KOD + ' ' + ISIM + ' ' + POSISIM + ' ' + CAST(NO AS NVARCHAR(5)) FROM STOKGURUP WHERE SIRANO = '9103'"));
            Assert.Equal("SG-R2 Simitler SIMIT 5", m_objDb.Calistir("SELECT KOD + ' ' + ISIM + ' ' + POSISIM + ' ' + CAST(NO AS NVARCHAR(5)) FROM STOKGURUP WHERE SIRANO = '9101'"));
            // SG-S was never edited and keeps NO -1.
            Assert.Equal("SG-S -1", m_objDb.Calistir("SELECT KOD + ' ' + CAST(NO AS NVARCHAR(5)) FROM STOKGURUP WHERE SIRANO = '9102'"));
        }

        [Fact]
        public void StokGurupTanim_DeletesAFreeGroup_ButNotOneACardARecipeOrASubGroupUses()
        {
            // SG-KART is used by a card, SG-RECETE by a recipe, SG-UST is the MASTER of SG-ALT,
            // and SG-BOS is used by nothing.
            Guruplar("9201 SG-KART DON", "9202 SG-RECETE DON", "9203 SG-UST DON", "9204 SG-ALT DAL 9203", "9205 SG-BOS DON");
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokGurup) VALUES ('SG-K9', 'Gevrek', '9201')");
            m_objDb.Calistir("INSERT INTO RECETE (GRUP) VALUES ('9202')");
            using (frmStokGurupTanim ekran = new frmStokGurupTanim())
            {
                ekran.Show();
                Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
                foreach (string kod in new[] { "SG-KART", "SG-RECETE", "SG-UST", "SG-BOS" })
                {
                    Odakla(Alan<GridView>(ekran, "grvGurup"), "KOD", kod);
                    // Each delete is tried with all its messages answered; only the unused group
                    // may go.
                    MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdSil").PerformClick());
                }
            }
            // SIRANO 9201 to 9205 are read back and a deleted row yields null, which is dropped,
            // so only SG-BOS may be missing; SG-ALT was never tried.
            Assert.Equal("SG-ALT SG-KART SG-RECETE SG-UST", string.Join(" ", Enumerable.Range(1, 5).Select(i => m_objDb.Calistir("SELECT KOD FROM STOKGURUP WHERE SIRANO = @p0", (9200 + i).ToString())).Where(k => k != null).OrderBy(k => k)));
        }

        [Fact]
        public void StokGurup_EnterFilesTheFocusedStockUnderTheGroupAndTakesItOut_EscCloses()
        {
            // SG-GA is a sub-group under SG-G.
            Guruplar("9301 SG-G DON", "9302 SG-GA DAL 9301");
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim) VALUES ('SG-K1', 'Açma'), ('SG-K2', 'Poğaça')");
            using (frmStokGurup ekran = new frmStokGurup())
            {
                ekran.Show();
                GridView guruplar = Alan<GridView>(ekran, "grvGurup"), stoklar = Alan<GridView>(ekran, "grvStok"), gurupStoklari = Alan<GridView>(ekran, "grvGurupStok");
                // Both the stock and group grids get two header clicks each, so the lookups below
                // run on reordered rows.
                foreach (string[] g in new[] { new[] { "gctStok", "Stok Kod" }, new[] { "gctGurup", "Gurup Kod" } })
                {
                    Sirala(Alan<GridControl>(ekran, g[0]), g[1]);
                    Sirala(Alan<GridControl>(ekran, g[0]), g[1]);
                }
                Odakla(stoklar, "KOD", "SG-K1");
                Odakla(guruplar, "KOD", "SG-G");
                // Enter on the stock grid files the focused stock under the focused group: SG-K1
                // under 9301 here, then SG-K2 under 9302.
                Cagir(ekran, "grvStok_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Odakla(stoklar, "KOD", "SG-K2");
                Odakla(guruplar, "KOD", "SG-GA");
                Cagir(ekran, "grvStok_KeyDown", null, new KeyEventArgs(Keys.Enter));
                // The group's stock grid follows the focused group, SG-GA, so it holds only SG-K2.
                Assert.Equal("SG-K2", gurupStoklari.GetRowCellValue(0, "KOD"));
                Assert.Equal("9301 9302", string.Join(" ", new[] { "SG-K1", "SG-K2" }.Select(k => m_objDb.Calistir("SELECT StokGurup FROM StokKarti WHERE StokKod = @p0", k))));

                // Enter on the group's stock grid takes the focused stock out of its group,
                // leaving an empty group code on the card.
                Cagir(ekran, "grvGurupStok_KeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal(0, gurupStoklari.RowCount);
                Assert.Equal("", m_objDb.Calistir("SELECT StokGurup FROM StokKarti WHERE StokKod = 'SG-K2'"));
                // On the now empty grid, Enter raises exactly one message.
                Assert.Single(MesajlariYanitla(() => Cagir(ekran, "grvGurupStok_KeyDown", null, new KeyEventArgs(Keys.Enter))));

                // Escape only hides the form; the using block still disposes it.
                Cagir(ekran, "grvGurupStok_KeyDown", null, new KeyEventArgs(Keys.Escape));
                Assert.False(ekran.Visible);
            }
        }
    }
}
