/*
 * Tests definition screens opened as the main window opens them. Most tests create frmMain, click
 * a ribbon button, pick the resulting MDI child, drive it by member name and check the tables. The
 * constructor sets Sistem.HedefDBConnStr to the fixture database and makes an administrator the
 * active user, static state set before any screen is built. The last two tests run without the
 * main window: one shows frmOzelKodSorgu as a dialog closed from a timer, and the other calls
 * OdemeGunSorgu.OdemeKontrol directly on hand-built tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using pumaArac;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>Parameters, cost groups, mobile branch plans, VAT exemptions and the special-code query.</summary>
    [Collection("sql")]
    public class TanimTestleri
    {
        private readonly SqlFixture m_objDb;

        public TanimTestleri(SqlFixture db)
        {
            m_objDb = db;
            // Both values are static, so they are set again for each test instance before any
            // screen exists.
            Sistem.HedefDBConnStr = db.ConnStr;
            Yonetim.AktifKullanici = new Kullanici { KullaniciKodu = 1, KullaniciAdi = "ADMIN", Yonetici = true };
        }

        /// <summary>Opens a screen from its ribbon button, as the main window does.</summary>
        private static T Ekran<T>(frmMain ana, string dugme) where T : Form
        {
            Alan<BarButtonItem>(ana, dugme).PerformClick();
            // Single throws when no child or more than one child of that type is open, so a screen
            // must be closed before the same button opens it again.
            return ana.MdiChildren.OfType<T>().Single();
        }

        private static int Satir(GridView view, string alan, object deger)
        {
            // Uses Equals, so the boxed types must match: unlike the string comparison in the
            // stock tests, 302 would not match "302".
            return Enumerable.Range(0, view.RowCount).First(i => Equals(view.GetRowCellValue(i, alan), deger));
        }

        [Fact]
        public void Parameters_EachKindOfValueIsKeptAfterReopeningAndF1ResetsThem()
        {
            // A yes/no parameter compared by formula shows and keeps its number, typed in the cell, in VeriD.
            m_objDb.Calistir("INSERT INTO Parametre (SatirNo, ModulBaslik, Baslik, Tip, KiyasTip, Veri, VeriD, Varsayilan) VALUES (18, 'Stok', 'Fire Oranı', 0, 2, '1', 2.5, '1')");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmParametreler prm = Ekran<frmParametreler>(ana, "bbiParametreler");
                GridView view = Alan<GridView>(prm, "grvParametreler");
                // Each pair holds a parameter title and a value of a different kind: text,
                // decimal, integer, date, time, date and time, option, and yes/no.
                object[][] degerler =
                {
                    new object[] { "Firma Ünvanı", "Zalbe Fırın" },
                    new object[] { "Varsayılan KDV Oranı", 18.5 },
                    new object[] { "Fatura Kopya Sayısı", 3 },
                    new object[] { "Dönem Başlangıç Tarihi", new DateTime(2026, 2, 1) },
                    new object[] { "Gün Sonu Saati", new DateTime(2000, 1, 1, 22, 30, 0) },
                    new object[] { "Son Yedekleme Zamanı", new DateTime(2026, 12, 10, 8, 15, 0) },
                    new object[] { "Fiyat Yuvarlama", "Lira" },
                    // The yes/no parameter comes after the list's option rows.
                    new object[] { "Eksi Stoğa İzin Ver", true },
                };
                foreach (object[] d in degerler)
                    view.SetRowCellValue(Satir(view, "Baslik", d[0]), "Veri", d[1]);
                // The number is typed into the DataGridView inside the grid control, so the text
                // "3,5" goes through editing and parsing instead of being assigned as a value.
                DataGridView dgv = Alan<DevExpress.XtraGrid.GridControl>(prm, "gctParametreler").Controls.OfType<DataGridView>().Single();
                dgv.CurrentCell = dgv[dgv.Columns["grcPrmVeri"].Index, Satir(view, "Baslik", "Fire Oranı")];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "3,5";
                // Enter ends the edit and commits the cell.
                Tus(dgv.EditingControl, Keys.Enter);
                // Closed so that Ekran finds only the reopened instance.
                prm.Close();

                prm = Ekran<frmParametreler>(ana, "bbiParametreler");
                view = Alan<GridView>(prm, "grvParametreler");
                foreach (object[] d in degerler)
                    Assert.Equal(d[1], view.GetRowCellValue(Satir(view, "Baslik", d[0]), "Veri"));
                Assert.Equal(3.5, view.GetRowCellValue(Satir(view, "Baslik", "Fire Oranı"), "Veri"));
                // The text column keeps its seeded "1" while the cell shows 3.5.
                Assert.Equal("1", m_objDb.Calistir("SELECT Veri FROM Parametre WHERE SatirNo = 18"));

                Cagir(prm, "grvParametreler_KeyDown", view, new KeyEventArgs(Keys.F1));
                // After F1, no row differs from its default.
                Assert.Equal(0L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM Parametre WHERE Veri <> Varsayilan")));
                // The reset also closes the parameters screen.
                Assert.Empty(ana.MdiChildren);
            }
        }

        [Fact]
        public void CostGroups_AddShowUpdateAndDeleteAndAnEmptyCodeIsRefused()
        {
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                // Its button stands shown on Tanımlar > Stok Tanımları.
                BarButtonItem tus = Alan<BarButtonItem>(ana, "bbiMaliyetGurupTanim");
                // The button must be visible and linked in the stock definitions group, not just
                // exist.
                Assert.Equal(BarItemVisibility.Always, tus.Visibility);
                Assert.Contains(Alan<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(ana, "rpgStokTanim").ItemLinks, l => l.Item == tus);
                frmMaliyetGurupTanim form = Ekran<frmMaliyetGurupTanim>(ana, "bbiMaliyetGurupTanim");
                Alan<TextEdit>(form, "teKod").Text = "MG1";
                Alan<TextEdit>(form, "teIsim").Text = "Hammadde";
                Alan<SimpleButton>(form, "cmdKaydet").PerformClick();
                Assert.Equal("Hammadde", m_objDb.Calistir("SELECT Isim FROM MaliyetGurup WHERE Kod = 'MG1'"));
                // A second save of the new group updates it.
                Alan<CheckEdit>(form, "chkAktif").Checked = false;
                // Updating raises no message at all.
                Assert.Empty(MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdKaydet").PerformClick()));
                Assert.Equal(false, m_objDb.Calistir("SELECT Aktif FROM MaliyetGurup WHERE Kod = 'MG1'"));

                Alan<SimpleButton>(form, "cmdTemizle").PerformClick();
                // After clearing, the code is empty; saving then gives one message and writes no
                // row.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdKaydet").PerformClick()));
                Assert.Equal(0L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM MaliyetGurup WHERE Kod = ''")));

                GridView liste = Alan<GridView>(form, "grvListe");
                liste.FocusedRowHandle = Satir(liste, "Kod", "MG1");
                // The row click handler is invoked directly, and it loads the focused group into
                // the editors.
                Cagir(form, "grvListe_RowClick", liste, null);
                Assert.Equal("Hammadde", Alan<TextEdit>(form, "teIsim").Text);
                Alan<TextEdit>(form, "teIsim").Text = "Hammadde ve Ambalaj";
                Alan<CheckEdit>(form, "chkRapor").Checked = false;
                Alan<SimpleButton>(form, "cmdKaydet").PerformClick();
                Assert.Equal(false, m_objDb.Calistir("SELECT Rapor FROM MaliyetGurup WHERE Kod = 'MG1'"));
                // An update also refreshes the list row without reopening the screen.
                Assert.Equal("Hammadde ve Ambalaj", liste.GetRowCellValue(Satir(liste, "Kod", "MG1"), "Isim"));

                Alan<SimpleButton>(form, "cmdSil").PerformClick();
                Assert.Equal(0L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM MaliyetGurup WHERE Kod = 'MG1'")));
            }
        }

        [Fact]
        public void MobileBranchPlan_SavesReloadsAndDeletesADevicePlan()
        {
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmMobilSubePlan plan = Ekran<frmMobilSubePlan>(ana, "bbiMobilSubePlan");
                // The device lookup starts on MOC01.
                Assert.Equal("MOC01", Alan<LookUpEdit>(plan, "lueMOC").EditValue);
                // Rows are added straight to the tables. The name contains an apostrophe, which
                // must survive the save and the reload.
                Alan<DataTable>(plan, "CariTablo").Rows.Add("1", "C001", "Ahmet'in Bakkalı", 2);
                Alan<DataTable>(plan, "MasrafTablo").Rows.Add("SEVKIYAT", "AKARYAKIT");
                Alan<DataTable>(plan, "DepoTablo").Rows.Add("2", "URT", "Üretim", 1);

                MesajlariYanitla(() => Alan<SimpleButton>(plan, "cmdKaydet").PerformClick());
                // Saving empties the tables.
                Assert.Empty(Alan<DataTable>(plan, "CariTablo").Rows);

                MesajlariYanitla(() => Alan<SimpleButton>(plan, "cmdYukle").PerformClick());
                // Reloading restores every value with its type, including the integer 2.
                Assert.Equal(new object[] { "1", "C001", "Ahmet'in Bakkalı", 2 }, Alan<DataTable>(plan, "CariTablo").Rows[0].ItemArray);
                Assert.Equal(new object[] { "SEVKIYAT", "AKARYAKIT" }, Alan<DataTable>(plan, "MasrafTablo").Rows[0].ItemArray);
                Assert.Equal(new object[] { "2", "URT", "Üretim", 1 }, Alan<DataTable>(plan, "DepoTablo").Rows[0].ItemArray);

                MesajlariYanitla(() => Alan<SimpleButton>(plan, "cmdSil").PerformClick());
                // Deleting leaves the plan column as an empty string.
                Assert.Equal("", m_objDb.Calistir("SELECT SubePlanKomut FROM MobilCihaz WHERE Kod = 'MOC01'"));
            }
        }

        [Fact]
        public void VatExemptions_AssignShowRefuseADuplicateAndDelete()
        {
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES ('IST-1', 'İhracatçı'), ('IST-2', 'Bakkal')");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmNesneVergiIstisna form = Ekran<frmNesneVergiIstisna>(ana, "bbiNesneVergiIstisna");
                GridView kartlar = Alan<GridView>(form, "grvNesne");
                LookUpEdit istisna = Alan<LookUpEdit>(form, "lueIstisnaKod");
                Alan<SimpleButton>(form, "cmdListele").PerformClick();
                kartlar.FocusedRowHandle = Satir(kartlar, "Kod", "IST-1");

                // Given as an integer, but stored and shown as the text '302'.
                istisna.EditValue = 302;
                Alan<SimpleButton>(form, "cmdKaydet").PerformClick();
                // Saving the same exemption a second time is a duplicate and gives one message.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdKaydet").PerformClick()));
                Assert.Equal(1L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM NesneVergiIstisna WHERE NesneTablo = 'CARIKART' AND NesneKod = 'IST-1' AND IstisnaKod = '302'")));

                kartlar.FocusedRowHandle = Satir(kartlar, "Kod", "IST-2");
                // Focusing a card without an exemption clears the lookup.
                Assert.Null(istisna.EditValue);
                kartlar.FocusedRowHandle = Satir(kartlar, "Kod", "IST-1");
                Assert.Equal("302", Convert.ToString(istisna.EditValue));
                // Returning to the card shows its code together with its description text.
                Assert.Equal("11/1-a Hizmet ihracatı", Alan<MemoEdit>(form, "meIstisnaBilgi").EditValue);

                // A code the card lacks is not found rather than reported deleted.
                istisna.EditValue = 301;
                string metin = null;
                // ShowDialog blocks, so a timer polls the open forms every 20 ms and reads the
                // message box text by reflection from its non-public msgbox_text field.
                Timer oku = new Timer { Interval = 20 };
                oku.Tick += delegate
                {
                    Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (m != null) metin = (string)m.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m);
                };
                oku.Start();
                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdSil").PerformClick());
                // Disposing the timer stops the polling before metin is checked.
                oku.Dispose();
                Assert.Equal("Kartın vergi istisnası bulunamadı.", metin);

                istisna.EditValue = 302;
                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdSil").PerformClick());
                // Deleting the code the card does have removes its row.
                Assert.Equal(0L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM NesneVergiIstisna WHERE NesneKod = 'IST-1'")));
            }
        }

        [Fact]
        public void SpecialCodeQuery_ClosedWithOkHandsTheEnteredRangesToTheCaller()
        {
            DataTable sonuc = new DataTable();
            foreach (string sutun in new[] { "OpKod", "Saha", "KosulBaslangic", "KosulBitis", "KayitTipKod", "KayitTipIsim" })
                sonuc.Columns.Add(sutun, typeof(string));
            // A single seeded row with Saha "eski" and open "*" ranges is passed in to be
            // overwritten.
            sonuc.Rows.Add("", "eski", "*", "*", "C", "");

            using (frmOzelKodSorgu sorgu = new frmOzelKodSorgu(sonuc, true, false, true, false))
            {
                // ShowDialog blocks the test, so this timer fills in the form's input row and
                // presses OK. It stops itself on its first tick, so it runs once.
                Timer zamanlayici = new Timer { Interval = 100 };
                zamanlayici.Tick += delegate
                {
                    zamanlayici.Stop();
                    DataRow kod = Alan<DataTable>(sorgu, "GirisTablosu").Rows[0];
                    kod["KosulBaslangic"] = "C001";
                    kod["KosulBitis"] = "C099";
                    Alan<SimpleButton>(sorgu, "cmdTamam").PerformClick();
                };
                zamanlayici.Start();
                Assert.Equal(DialogResult.OK, sorgu.ShowDialog());
            }

            DataRow satir = Assert.Single(sonuc.Rows.Cast<DataRow>());
            // The seeded row is replaced rather than kept: Saha becomes "Kod", the ranges are the
            // ones typed in, and record type C is given the name "Cari Kart".
            Assert.Equal(new object[] { "", "Kod", "C001", "C099", "C", "Cari Kart" }, satir.ItemArray);
        }

        [Fact]
        public void SpecialCodeQuery_PaymentDayMustBeKnownAndAnOpenRangeNeverCounts()
        {
            DataTable gunler = new DataTable();
            gunler.Columns.Add("Kod", typeof(string));
            gunler.Columns.Add("Gun", typeof(int));
            // The only known payment-day code is V30, worth 30.
            gunler.Rows.Add("V30", 30);
            DataTable kosul = new DataTable();
            foreach (string sutun in new[] { "KosulBaslangic", "KosulBitis" }) kosul.Columns.Add(sutun, typeof(string));
            // One row has a lower bound of "A" and an open "*" upper bound; the other is open at
            // both ends.
            DataRow aralik = kosul.Rows.Add("A", "*");
            DataRow acik = kosul.Rows.Add("*", "*");
            OdemeGunSorgu kontrol = new OdemeGunSorgu(null, gunler, 0, 0, 0, -1);
            string sonuc;

            kontrol.OdemeKontrol(aralik, out sonuc, new SorguKod("OdemeGunKod", "V30"));
            // A known code with a bounded range gives "*".
            Assert.Equal("*", sonuc);
            kontrol.OdemeKontrol(aralik, out sonuc, new SorguKod("OdemeGunKod", "V90"));
            // An unknown code such as V90 gives "".
            Assert.Equal("", sonuc);
            kontrol.OdemeKontrol(acik, out sonuc, new SorguKod("CARIID", 5), new SorguKod("OdemeGunKod", "V30"));
            // When both bounds are "*", the result is "" even for the known code V30.
            Assert.Equal("", sonuc);
        }
    }
}
