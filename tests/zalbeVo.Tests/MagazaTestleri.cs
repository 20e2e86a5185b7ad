/*
 * Drives the retail screens against the shared SQL fixture: head offices, their branches, branch
 * stock upload, cost-share allocation and the vehicle sales list. The constructor opens a session
 * and fixes the working year at 2026 and the system date at 11 December 2026, so every screen
 * works in period 2026/12. It seeds accounts MZ-01/MZ-02, staff MP-01 and stock MS-1 once for the
 * whole class. Each test reaches private controls and tables by name through Alan, calls private
 * handlers through Cagir, and answers message boxes through MesajlariYanitla, whose returned
 * messages are counted. Branch rows each test adds to MAGAZASUBE are deleted again so later tests
 * do not see them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>Retail head offices, branches and store stock, cost allocation and the vehicle sales list, on accounts MZ-01/MZ-02 and staff MP-01.</summary>
    [Collection("sql")]
    public class MagazaTestleri
    {
        private readonly SqlFixture m_objDb;
        /// <summary>
        /// xUnit builds a new instance for every test, so this static flag is what keeps the seed
        /// inserts to one run per process; the CariKart and StokKarti inserts have no existence
        /// check and would add duplicate codes if repeated.
        /// </summary>
        private static bool m_blnVeriVar;

        public MagazaTestleri(SqlFixture db)
        {
            m_objDb = db;
            // The session, year and date are set before any form is built, because the screens
            // read them when they load. The date's month 12 is why later checks expect MASRAFAY =
            // 12 and a month combo index of 11.
            db.OturumAc();
            Ortam.CalismaYili = 2026;
            Sistem.Tarih = new DateTime(2026, 12, 11);
            // The flag is set before the inserts run, so only the first instance ever tries them.
            if (m_blnVeriVar) return;
            m_blnVeriVar = true;
            // Only the year row is guarded by NOT EXISTS, so it is inserted only when it is
            // missing.
            m_objDb.Calistir("INSERT INTO CalismaYili (Yil) SELECT 2026 WHERE NOT EXISTS (SELECT 1 FROM CalismaYili WHERE Yil = 2026)");
            // MZ-02 has an empty official title, unlike MZ-01.
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariResmiUnvan, CariGurupKodu) VALUES ('MZ-01', 'Merkez Fırın', 'Merkez Fırın Gıda A.Ş.', 'PERAKENDE'), ('MZ-02', 'Kordon Şube', '', 'PERAKENDE')");
            // CariTipi 3 makes MP-01 a staff card, which the cost allocation screen lists in its
            // staff table.
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariTipi) VALUES ('MP-01', 'Murat Pehlivan', 3)");
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, Sevkiyat) VALUES ('MS-1', 'Poğaça', 1)");
        }

        [Fact]
        public void MagazaMerkez_CopiesTheAccountSavesShowsAndIsDeletedOnlyWithoutBranches()
        {
            // The screen is disposed at the end, so its data-bound tables do not outlive the test.
            using (frmMagazaMerkez ekran = new frmMagazaMerkez())
            {
                ekran.Show();
                Alan<TextEdit>(ekran, "teKod").Text = "MZ0";
                // With no account chosen, the save must still store the head office, with an empty
                // account code and an empty country.
                Alan<LookUpEdit>(ekran, "lueCari").EditValue = null;
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                Assert.Equal(1, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM MAGAZAMERKEZ WHERE MerkezKodu = 'MZ0' AND MerkezCariKodu = '' AND MerkezUlke = ''")));
                // Saving can also create branch rows under the head office (see the check on MZ1
                // below), so any such rows for MZ0 are removed.
                m_objDb.Calistir("DELETE FROM MAGAZASUBE WHERE MSUBEMERKEZKODU = 'MZ0'");
                Alan<TextEdit>(ekran, "teKod").Text = "MZ1";
                Alan<LookUpEdit>(ekran, "lueCari").EditValue = "MZ-01";
                // The aktar key on the account box copies the account's official title into the
                // form, so it shows MZ-01's full name.
                Cagir(ekran, "lueCari_KeyDown", null, new KeyEventArgs(PumaSabitleri.aktar));
                Assert.Equal("Merkez Fırın Gıda A.Ş.", Alan<TextEdit>(ekran, "teResmiUnvan").Text);
                Alan<TextEdit>(ekran, "teIl").Text = "Bursa";
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                Assert.Equal("Bursa", m_objDb.Calistir("SELECT MerkezIl FROM MAGAZAMERKEZ WHERE MerkezKodu = 'MZ1' AND MerkezCariKodu = 'MZ-01'"));
                // Saving with an account also records that account as a branch of the head office
                // for the working year's period, '2026'.
                Assert.Equal("MZ1", m_objDb.Calistir("SELECT MSUBEMERKEZKODU FROM MAGAZASUBE WHERE MSUBEKODU = 'MZ-01' AND MSUBEDONEM = '2026'"));

                // After Temizle empties the form, a grid click is the only way the saved values
                // can come back.
                Cagir(ekran, "Temizle");
                GridView grv = Alan<GridView>(ekran, "grvMerkez");
                // First throws if MZ1 is not in the grid, so this also checks that the saved head
                // office is listed.
                grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => grv.GetRowCellValue(i, "MerkezKodu").ToString() == "MZ1");
                Cagir(ekran, "grvMerkez_Click", null, EventArgs.Empty);
                Assert.Equal("Bursa", Alan<TextEdit>(ekran, "teIl").Text);

                // While MZ1 still has its branch, Sil shows exactly one message and keeps the head
                // office row.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdSil").PerformClick()));
                Assert.Equal(1, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM MAGAZAMERKEZ WHERE MerkezKodu = 'MZ1'")));
                // Once the branch is removed, the same Sil deletes the head office.
                m_objDb.Calistir("DELETE FROM MAGAZASUBE WHERE MSUBEMERKEZKODU = 'MZ1'");
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdSil").PerformClick());
                Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM MAGAZAMERKEZ WHERE MerkezKodu = 'MZ1'")));
            }
        }

        [Fact]
        public void MagazaSube_ACopiedBranchIsSavedOnceAndAnUntickedOneIsDeletedAfterConfirmation()
        {
            m_objDb.Calistir("INSERT INTO MAGAZAMERKEZ (MerkezKodu, MerkezCariKodu, MerkezKisaUnvan) VALUES ('MZ2', 'MZ-01', 'Merkez Fırın')");
            // The same branch is stored for periods 2026 and 2025, but only the working year's row
            // should reach the screen's table.
            m_objDb.Calistir("INSERT INTO MAGAZASUBE (MSUBEKODU, MSUBEMERKEZKODU, MSUBEDONEM) VALUES ('MZ-01', 'MZ2', '2026'), ('MZ-01', 'MZ2', '2025')");
            using (frmMagazaSube ekran = new frmMagazaSube())
            {
                ekran.Show();
                DataTable subeler = Alan<DataTable>(ekran, "SubeTablo");
                Assert.Single(subeler.Select("MERKEZ_KOD = 'MZ2'"));
                GridView grv = Alan<GridView>(ekran, "grvSube");
                grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => grv.GetRowCellValue(i, "CARI_KOD").ToString() == "MZ-01");
                Assert.Equal("MZ2", grv.GetRowCellValue(grv.FocusedRowHandle, "MERKEZ_KOD"));

                // The secim key on the focused branch adds a copied row, which the table holds
                // with SUBE_ID 0.
                Cagir(ekran, "grvSube_KeyDown", null, new KeyEventArgs(PumaSabitleri.secim));
                DataRow yeni = subeler.Select("SUBE_ID = 0")[0];
                yeni["CARI_KOD"] = "MZ-02";
                // The handler runs twice on purpose: the count of one afterwards shows that the
                // second call does not insert the copied branch again.
                Cagir(ekran, "grvSube_CellValueChanged", null, null);
                Cagir(ekran, "grvSube_CellValueChanged", null, null);
                Assert.Equal(1, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM MAGAZASUBE WHERE MSUBEKODU = 'MZ-02' AND MSUBEMERKEZKODU = 'MZ2'")));

                // Unticking SEC and answering the confirmation deletes the branch from the
                // database and removes its row from the table.
                subeler.Select("CARI_KOD = 'MZ-02'")[0]["SEC"] = false;
                MesajlariYanitla(() => Cagir(ekran, "grvSube_CellValueChanged", null, null));
                Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM MAGAZASUBE WHERE MSUBEKODU = 'MZ-02'")));
                Assert.Empty(subeler.Select("CARI_KOD = 'MZ-02'"));
            }
            // Cleanup runs outside the using block, after the screen is closed.
            m_objDb.Calistir("DELETE FROM MAGAZASUBE WHERE MSUBEMERKEZKODU = 'MZ2'");
        }

        [Fact]
        public void MagazaStok_UploadAddsTheEnteredQuantitiesToTheBranch_OnlyWithTheRight()
        {
            m_objDb.Calistir("INSERT INTO MAGAZAMERKEZ (MerkezKodu, MerkezCariKodu, MerkezKisaUnvan) VALUES ('MZ3', 'MZ-01', 'Merkez Fırın')");
            m_objDb.Calistir("INSERT INTO MAGAZASUBE (MSUBEKODU, MSUBEMERKEZKODU, MSUBEDONEM) VALUES ('MZ-02', 'MZ3', '2026')");
            try
            {
                // Each quantity is uploaded from a fresh screen, so 5 then 3 adding up to 8 shows
                // that an upload adds to the branch stock rather than replacing it.
                foreach (double miktar in new[] { 5.0, 3.0 })
                    using (frmMagazaStok ekran = new frmMagazaStok())
                    {
                        ekran.Show();
                        Alan<LookUpEdit>(ekran, "lueMerkez").EditValue = "MZ3";
                        Alan<LookUpEdit>(ekran, "lueSube").EditValue = "MZ-02";
                        Alan<DataTable>(ekran, "StokTablo").Select("STOK_KOD = 'MS-1'")[0]["Miktar"] = miktar;
                        MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYukle").PerformClick());
                    }
                Assert.Equal(8.0, Convert.ToDouble(m_objDb.Calistir("SELECT MSTOKMIKTAR FROM MAGAZASTOK WHERE MSUBEKODU = 'MZ-02' AND MSTOKKODU = 'MS-1'")));

                // User code 9 'KASA' is not an administrator; its upload should give one message
                // and leave the stock at 8.
                Yonetim.AktifKullanici = new Kullanici { KullaniciKodu = 9, KullaniciAdi = "KASA" };
                using (frmMagazaStok ekran = new frmMagazaStok())
                {
                    ekran.Show();
                    Alan<LookUpEdit>(ekran, "lueMerkez").EditValue = "MZ3";
                    Alan<LookUpEdit>(ekran, "lueSube").EditValue = "MZ-02";
                    Alan<DataTable>(ekran, "StokTablo").Select("STOK_KOD = 'MS-1'")[0]["Miktar"] = 4.0;
                    Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYukle").PerformClick()));
                }
                Assert.Equal(8.0, Convert.ToDouble(m_objDb.Calistir("SELECT MSTOKMIKTAR FROM MAGAZASTOK WHERE MSUBEKODU = 'MZ-02' AND MSTOKKODU = 'MS-1'")));

                // a negative line after a valid one saves nothing; emptied, it is skipped
                m_objDb.OturumAc();
                using (frmMagazaStok ekran = new frmMagazaStok())
                {
                    ekran.Show();
                    Alan<LookUpEdit>(ekran, "lueMerkez").EditValue = "MZ3";
                    Alan<LookUpEdit>(ekran, "lueSube").EditValue = "MZ-02";
                    DataTable stoklar = Alan<DataTable>(ekran, "StokTablo");
                    // The secim key copies the focused stock line, and the copy becomes the
                    // table's last row.
                    Cagir(ekran, "grvStok_KeyDown", null, new KeyEventArgs(PumaSabitleri.secim));
                    stoklar.Select("STOK_KOD = 'MS-1'")[0]["Miktar"] = 2.0;
                    DataRow kopya = stoklar.Rows[stoklar.Rows.Count - 1];
                    kopya["Miktar"] = -1.0;
                    // One negative line makes the whole upload give one message and save nothing,
                    // including the valid line of 2, so the stock stays 8.
                    Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYukle").PerformClick()));
                    Assert.Equal(8.0, Convert.ToDouble(m_objDb.Calistir("SELECT MSTOKMIKTAR FROM MAGAZASTOK WHERE MSUBEKODU = 'MZ-02' AND MSTOKKODU = 'MS-1'")));
                    // A copy with no quantity is skipped, so only the 2 is added: 8 + 2 = 10.
                    kopya["Miktar"] = DBNull.Value;
                    MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYukle").PerformClick());
                }
                Assert.Equal(10.0, Convert.ToDouble(m_objDb.Calistir("SELECT MSTOKMIKTAR FROM MAGAZASTOK WHERE MSUBEKODU = 'MZ-02' AND MSTOKKODU = 'MS-1'")));
            }
            finally { m_objDb.Calistir("DELETE FROM MAGAZASUBE WHERE MSUBEMERKEZKODU = 'MZ3'"); }
        }

        [Fact]
        public void MaliyetDagilim_SharesAndGroupsAreSavedForTheirPeriodReloadedAndDeleted()
        {
            m_objDb.Calistir("INSERT INTO MaliyetGurup (Kod, Isim) VALUES ('MGURT', 'Üretim')");
            using (frmMaliyetDagilim ekran = new frmMaliyetDagilim())
            {
                ekran.Show();
                // The period year is taken from the working year set in the constructor.
                Assert.Equal("2026", Alan<TextEdit>(ekran, "teDonemYil").Text);
                Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
                DataRow personel = Alan<DataTable>(ekran, "PersonelTablosu").Select("PersonelKodu = 'MP-01'")[0];
                personel["PersonelMaliyetYuzde"] = 40.0;
                personel["PersonelMaliyetGurupKodu"] = "MGURT";
                // 40 for the staff member and 60 for the SEVKIYAT cost centre are written straight
                // into the bound tables before the save.
                Alan<DataTable>(ekran, "MasrafMerkeziTablosu").Select("MasrafKodu = 'SEVKIYAT'")[0]["MasrafMaliyetYuzde"] = 60.0;
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
            }
            // For each code, the saved type and percentage are read and joined. The expected text
            // 'PERSONEL 40 MASRAF 60' checks that the staff share is typed PERSONEL, the
            // cost-centre share is typed MASRAF, and both are stored under year 2026 and month 12.
            Assert.Equal("PERSONEL 40 MASRAF 60", string.Join(" ", new[] { "MP-01", "SEVKIYAT" }.Select(k =>
                m_objDb.Calistir("SELECT MASRAFTIP FROM MASRAFDAGILIM WHERE MASRAFKODU = @p0 AND MASRAFYIL = 2026 AND MASRAFAY = 12", k) + " " + Convert.ToDouble(m_objDb.Calistir("SELECT MASRAFMALIYETYUZDE FROM MASRAFDAGILIM WHERE MASRAFKODU = @p0", k)))));

            using (frmMaliyetDagilim ekran = new frmMaliyetDagilim())
            {
                ekran.Show();
                Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
                DataRow personel = Alan<DataTable>(ekran, "PersonelTablosu").Select("PersonelKodu = 'MP-01'")[0];
                Assert.Equal("40 MGURT", personel["PersonelMaliyetYuzde"] + " " + personel["PersonelMaliyetGurupKodu"]);
                // The index is zero-based, so 11 is December, the month of the system date.
                Assert.Equal(11, Alan<ComboBoxEdit>(ekran, "cbeDonemAy").SelectedIndex);

                // a save that fails on a line keeps the period's saved shares
                personel["PersonelMaliyetYuzde"] = DBNull.Value;
                // A line with no percentage makes the save throw, and the shares already saved for
                // the period must remain at 40.
                Assert.ThrowsAny<Exception>(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                Assert.Equal(40.0, Convert.ToDouble(m_objDb.Calistir("SELECT MASRAFMALIYETYUZDE FROM MASRAFDAGILIM WHERE MASRAFKODU = 'MP-01' AND MASRAFYIL = 2026 AND MASRAFAY = 12")));

                // Sil removes every share of the loaded period, not just the changed line.
                Alan<SimpleButton>(ekran, "cmdSil").PerformClick();
                Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM MASRAFDAGILIM WHERE MASRAFYIL = 2026 AND MASRAFAY = 12")));
            }
        }

        [Fact]
        public void MaliyetDagilim_ANegativePercentageTypedInTheGridGivesItsMessageAndTheRowGoes()
        {
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<DevExpress.XtraBars.BarButtonItem>(ana, "bbiRASMaliyetDagilim").PerformClick();
                // The ribbon button opens the screen as an MDI child of the main form, and Single
                // requires exactly one.
                frmMaliyetDagilim ekran = ana.MdiChildren.OfType<frmMaliyetDagilim>().Single();
                Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
                DataTable personel = Alan<DataTable>(ekran, "PersonelTablosu");
                int satirSayisi = personel.Rows.Count;
                // The grid control here hosts a WinForms DataGridView whose column Tags hold the
                // grid columns, so typing is simulated on that inner grid.
                DataGridView dgv = Alan<DevExpress.XtraGrid.GridControl>(ekran, "gctPersonel").Controls.OfType<DataGridView>().Single();
                int sutun = dgv.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "PersonelMaliyetYuzde").Index;
                dgv.CurrentCell = dgv[sutun, personel.Rows.IndexOf(personel.Select("PersonelKodu = 'MP-01'")[0])];
                dgv.BeginEdit(true);
                // Emptying the cell and pressing Enter stores 0 in the row rather than removing
                // it.
                dgv.EditingControl.Text = "";
                HataGosterIle(() => Tus(dgv.EditingControl, Keys.Enter));
                Assert.Equal(0.0, personel.Select("PersonelKodu = 'MP-01'")[0]["PersonelMaliyetYuzde"]);
                dgv.CurrentCell = dgv[sutun, personel.Rows.IndexOf(personel.Select("PersonelKodu = 'MP-01'")[0])];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "-10";
                // HataGosterIle collects the messages shown while -10 is committed; exactly one is
                // expected, and it is recorded as VTM.ProgramAdi.
                List<string> mesajlar = HataGosterIle(() => Tus(dgv.EditingControl, Keys.Enter));
                // Pending window messages are processed before the checks, so the grids reflect
                // the removed row.
                Application.DoEvents();

                Assert.Equal(new[] { VTM.ProgramAdi }, mesajlar);
                // A negative percentage removes the staff member's row from the table, and both
                // the GridView and the inner DataGridView show one row fewer.
                Assert.Empty(personel.Select("PersonelKodu = 'MP-01'"));
                Assert.Equal(satirSayisi - 1, Alan<GridView>(ekran, "grvPersonel").RowCount);
                Assert.Equal(satirSayisi - 1, dgv.RowCount);
            }
        }

        [Fact]
        public void ListeAracSatis_ListsTheOrderAndInvoiceLinesOfTheStockInTheDatesAndPreviewsThem()
        {
            // S-2 is dated 1 November, outside the screen's 1 to 31 December range, so it must not
            // be listed.
            m_objDb.Calistir("INSERT INTO SIPARIS VALUES ('S-1', 'MZ-01', @p0, 'MS-1', 10, 50, 59), ('S-2', 'MZ-01', @p1, 'MS-1', 3, 50, 59)", new DateTime(2026, 12, 3), new DateTime(2026, 11, 1));
            m_objDb.Calistir("INSERT INTO FATURA VALUES ('F-1', 'MZ-02', @p0, 'MS-1', 4, 40, 47)", new DateTime(2026, 12, 5));
            using (frmListeAracSatis ekran = new frmListeAracSatis(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), "MS-1"))
            {
                ekran.Show();
                Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
                DataTable sonuc = Alan<DataTable>(ekran, "RaporSonuc");
                // Each row is keyed by its order number followed by its invoice number (one of
                // them empty), then account and quantity, and the keys are sorted. Only F-1 and
                // S-1 fall in the dates.
                Assert.Equal("F-1 MZ-02 4 | S-1 MZ-01 10", string.Join(" | ", sonuc.Rows.Cast<DataRow>().Select(r => r["SIPARIS_NO"].ToString() + r["FATURA_NO"] + " " + r["CARI_KOD"] + " " + r["STOK_MIK"]).OrderBy(s => s)));

                // an invoice joins the order of its net price; the other orders stay apart
                m_objDb.Calistir("INSERT INTO SIPARIS VALUES ('S-3', 'MZ-02', @p0, 'MS-1', 4, 40, 47), ('S-4', 'MZ-01', @p0, 'MS-1', 2, 59, 70), ('S-5', 'MZ-01', @p0, 'MS-1', 1, 50, 59)", new DateTime(2026, 12, 4));
                Alan<SimpleButton>(ekran, "cmdListele").PerformClick();
                Assert.Equal("S-1 MZ-01 10 | S-3F-1 MZ-02 4 | S-4 MZ-01 2 | S-5 MZ-01 1", string.Join(" | ", sonuc.Rows.Cast<DataRow>().Select(r => r["SIPARIS_NO"].ToString() + r["FATURA_NO"] + " " + r["CARI_KOD"] + " " + r["STOK_MIK"]).OrderBy(s => s)));

                // This is a WinForms timer, so its ticks run on the UI thread while the print
                // preview runs its own loop. Each tick records a preview's page count and closes
                // it through BeginInvoke, which lets the print click return.
                Timer kapat = new Timer { Interval = 200 };
                List<string> onizlemeler = new List<string>();
                kapat.Tick += delegate
                {
                    foreach (DevExpress.XtraPrinting.PrintPreviewFormEx f in Application.OpenForms.OfType<DevExpress.XtraPrinting.PrintPreviewFormEx>().ToList())
                    {
                        onizlemeler.Add(f.PageImages.Count.ToString());
                        f.BeginInvoke((Action)f.Close);
                    }
                };
                kapat.Start();
                Alan<SimpleButton>(ekran, "cmdYazdir").PerformClick();
                kapat.Stop();
                // The first preview must have at least one page.
                Assert.NotEqual("0", onizlemeler.First());
            }
        }
    }
}
