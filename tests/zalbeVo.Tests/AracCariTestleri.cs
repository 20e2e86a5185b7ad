/*
 * Drives the vehicle dispatch screen and the account movement screen through their controls
 * against a shared SQL fixture, and checks the rows they write. The constructor opens a session
 * and fixes the working date for every test, but it seeds the accounts, rates, depot and stocks
 * only once. Each test sets editor values and presses buttons while a timer answers the dialogs
 * they raise, then queries the tables directly. Seeded rows are never removed, so tests that add
 * data or switch features undo those changes in finally blocks to keep the other tests' counts
 * stable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>Vehicle dispatch (frmAracSevk) and account movements (frmCariHareket), on accounts H-01/H-02, vehicle H-ARAC and stocks 8101/8102.</summary>
    [Collection("sql")]
    public class AracCariTestleri
    {
        private readonly SqlFixture m_objDb;
        /// <summary>
        /// The flag is static because xUnit builds a new instance for every test, so it limits
        /// seeding to one run per process. Inserting the same codes again would give duplicate
        /// accounts and stocks.
        /// </summary>
        private static bool m_blnVeriVar;

        public AracCariTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
            // Every test runs on 11 December 2026, a Friday. The period test's expected counts and
            // the default dates of both screens are reckoned from this day.
            Sistem.Tarih = new DateTime(2026, 12, 11);
            if (m_blnVeriVar) return;
            m_blnVeriVar = true;
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES ('H-01', 'Hasan Gıda'), ('H-02', 'Hilal Market'), ('H-03', 'Hüma Fırın')");
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariTipi) VALUES ('H-ARAC', 'Kamyon H', 2)");
            // Two USD rates, 30 from 1 November and 34.5 from 1 December. The transfer test
            // expects 34.5 on the working date and 30 on 20 November, so a movement's date picks
            // the rate.
            m_objDb.Calistir("INSERT INTO DovizKur (Kod, Tarih, Kur) VALUES ('USD', @p0, 30), ('USD', @p1, 34.5)", new DateTime(2026, 11, 1), new DateTime(2026, 12, 1));
            m_objDb.Calistir("INSERT INTO StokDepo (DepoKodu, DepoAdi) VALUES ('81', 'H-Depo')");
            // Both codes begin with 81, which is the prefix Miktarlar filters on, so stock lines
            // seeded by other tests never reach these assertions.
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, StokGurup, Sevkiyat, Degisken) VALUES ('8101', 'H-Ekmek', 'EKMEK', 1, 1), ('8102', 'H-Simit', 'SIMIT', 1, 1)");
        }

        /// <summary>
        /// Converts the single value the query yields to a long. It is used to look up the ids of
        /// seeded rows by their codes.
        /// </summary>
        private long Id(string sql)
        {
            return Convert.ToInt64(m_objDb.Calistir(sql));
        }

        /// <summary>Runs the action, answering the delete-reason dialog with the reason and every message box with its first button; gives the messages' texts.</summary>
        private static List<string> NedenYanitla(string neden, Action islem)
        {
            // Texts of the message boxes answered, in the order they were met, returned so callers
            // can count them.
            List<string> mesajlar = new List<string>();
            // A Windows Forms timer ticks on the UI thread. The modal loop of an open dialog keeps
            // pumping messages, so the ticks still fire while islem is blocked inside ShowDialog.
            Timer zamanlayici = new Timer { Interval = 100 };
            zamanlayici.Tick += delegate
            {
                // The open forms are copied first because a click that closes a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form acik in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Comparing the text with the reason keeps a dialog that is already filled in
                    // from being filled and clicked again on every tick before it closes.
                    if (acik is dlgDosyaS dlg && dlg.Visible && dlg.teNeden.Text != neden)
                    {
                        dlg.teNeden.Text = neden;
                        // BeginInvoke queues the click, so the tick handler returns before the
                        // dialog's modal loop ends.
                        dlg.BeginInvoke((Action)dlg.cmdTamam.PerformClick);
                    }
                    else if (acik.GetType().Name.Contains("MessageBox") && acik.Tag == null)
                    {
                        // The tag marks a box as answered, so each message is recorded once even
                        // if the box is still open on the next tick.
                        acik.Tag = "yanitlandi";
                        mesajlar.Add(string.Join(" ", acik.Controls.Cast<Control>().Select(c => c.Text)));
                        acik.BeginInvoke((Action)acik.Controls.OfType<Button>().First().PerformClick);
                    }
                }
            };
            zamanlayici.Start();
            // The finally block stops and disposes the timer even when the action throws, so no
            // later test sees stray clicks.
            try { islem(); }
            finally { zamanlayici.Stop(); zamanlayici.Dispose(); }
            return mesajlar;
        }

        private static frmCariHareket Hareketler()
        {
            frmCariHareket ekran = new frmCariHareket();
            // The form is shown so it loads its lists and grid before the test reads or sets them.
            ekran.Show();
            return ekran;
        }

        [Fact]
        public void CariHareket_AClickOnTheEmptyListOpensANewCollectionThatIsSavedWithIds()
        {
            long cari = Id("SELECT CariID FROM CariKart WHERE CariKod = 'H-02'");
            using (frmCariHareket ekran = Hareketler())
            {
                // Expects an empty list for the default period before the click.
                Assert.Equal(0, Alan<DevExpress.XtraGrid.Views.Grid.GridView>(ekran, "grvHareket").RowCount);
                Cagir(ekran, "grvHareket_Click", null, EventArgs.Empty);
                Assert.True(Alan<PanelControl>(ekran, "pnlIslem").Visible);

                Alan<DateEdit>(ekran, "dteTarih").EditValue = new DateTime(2026, 12, 11);
                Alan<LookUpEdit>(ekran, "lueIslem").Text = "Nakit Tahsilat";
                Alan<LookUpEdit>(ekran, "lueCari").EditValue = cari;
                // The comma is the decimal separator here, and the saved Alacak of 100.25 below
                // confirms it.
                Alan<TextEdit>(ekran, "teTutar").Text = "100,25";
                Alan<TextEdit>(ekran, "teBA").Text = "A";
                Alan<TextEdit>(ekran, "teMakbuzSNo").Text = "M-1";
                // Exactly one message, the success notice, is expected.
                List<string> mesajlar = MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());

                Assert.Single(mesajlar);
                // Nakit Tahsilat is stored with IslemTip 4, and side A puts the amount in Alacak.
                Assert.Equal(100.25, Convert.ToDouble(m_objDb.Calistir("SELECT Alacak FROM CariHareket WHERE CariID = @p0 AND IslemTip = 4 AND MakbuzSNo = 'M-1'", cari)));
                // Joins the grid row found by receipt number into one string: date, type with its
                // code, account, amount and side.
                Assert.Equal("11.12.2026 (4) Nakit Tahsilat H-02 - Hilal Market 100,25 A", string.Join(" | ", ((DataTable)Alan<DevExpress.XtraGrid.GridControl>(ekran, "gctHareket").DataSource).Rows.Cast<DataRow>()
                    .Where(r => r["MAKSNO"].ToString() == "M-1").Select(r => r["TARIH"] + " " + r["ISLEM"] + " " + r["CARI"] + " " + Convert.ToDouble(r["DTUTAR"]).ToString() + " " + r["BA"])));
            }
        }

        /// <summary>Clicks the movement's row in the list, which opens it for editing.</summary>
        private static void Goster(frmCariHareket ekran, long id)
        {
            DevExpress.XtraGrid.Views.Grid.GridView grv = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(ekran, "grvHareket");
            // First throws if the id is not among the rows the current filter shows, which is why
            // the caller widens the filter first.
            grv.FocusedRowHandle = Enumerable.Range(0, grv.RowCount).First(i => Convert.ToInt64(grv.GetRowCellValue(i, "ID")) == id);
            Cagir(ekran, "grvHareket_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void CariHareket_ATransferTakesTheRateOfItsDayAndACounterMovement_ThenIsEditedAndDeletedWithItsPair()
        {
            long h1 = Id("SELECT CariID FROM CariKart WHERE CariKod = 'H-01'"), h2 = Id("SELECT CariID FROM CariKart WHERE CariKod = 'H-02'");
            using (frmCariHareket ekran = Hareketler())
            {
                Cagir(ekran, "grvHareket_Click", null, EventArgs.Empty);
                Alan<LookUpEdit>(ekran, "lueIslem").Text = "Virman";
                Alan<LookUpEdit>(ekran, "lueCari").EditValue = h1;
                Alan<LookUpEdit>(ekran, "lueParaBirimi").Text = "USD";
                // Choosing USD on the working date takes the 1 December rate.
                Assert.Equal(34.5, Convert.ToDouble(Alan<TextEdit>(ekran, "teKur").EditValue));
                Alan<DateEdit>(ekran, "dteTarih").EditValue = new DateTime(2026, 11, 20);
                // Moving the date to 20 November changes the rate to the one from 1 November.
                Assert.Equal(30.0, Convert.ToDouble(Alan<TextEdit>(ekran, "teKur").EditValue));
                Alan<TextEdit>(ekran, "teTutar").Text = "10";
                Alan<TextEdit>(ekran, "teBA").Text = "B";

                // A transfer needs its counter-account.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick()));
                // With no counter-account the save is refused with one message and nothing is
                // written.
                Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM CariHareket WHERE CariID = @p0", h1)));

                Alan<LookUpEdit>(ekran, "lueKarsiCari").EditValue = h2;
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                long id = Id("SELECT HareketID FROM CariHareket WHERE CariID = " + h1);
                // Worked example: 10 USD at 30 gives 300. The chosen account gets B 300 and the
                // counter-account gets the mirror A 300.
                Assert.Equal("B 300 A 300", string.Join(" ", new[] { h1, h2 }.Select(c => m_objDb.Calistir("SELECT BA FROM CariHareket WHERE CariID = @p0", c) + " " + Convert.ToDouble(m_objDb.Calistir("SELECT Borc + Alacak FROM CariHareket WHERE CariID = @p0", c)))));
                // The counter row points back at the main movement through KarsiID.
                Assert.Equal(id, Id("SELECT KarsiID FROM CariHareket WHERE CariID = " + h2));

                // Index 5 lists all periods, which the 20 November movement needs because it falls
                // outside today.
                Alan<RadioGroup>(ekran, "rgFiltre").SelectedIndex = 5;
                Goster(ekran, id);
                Assert.Equal("H-02 - Hilal Market", Alan<LookUpEdit>(ekran, "lueKarsiCari").Text);
                Alan<TextEdit>(ekran, "teTutar").Text = "20";
                Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick();
                // Editing the amount to 20 gives 20 × 30 = 600 on each side, 1200 in all. Both
                // rows change, so the edit updates the pair in place and adds no new row.
                Assert.Equal(1200.0, Convert.ToDouble(m_objDb.Calistir("SELECT SUM(Borc + Alacak) FROM CariHareket WHERE CariID IN (@p0, @p1)", h1, h2)));

                // A locked month refuses the delete; an open one deletes the pair.
                Goster(ekran, id);
                // Locking November 2026, the movement's month, makes the delete fail with one
                // message.
                m_objDb.Calistir("INSERT INTO AyKilit (Yil, Ay) VALUES (2026, 11)");
                Assert.Single(NedenYanitla("yanlış giriş", () => Alan<SimpleButton>(ekran, "cmdSil").PerformClick()));
                m_objDb.Calistir("DELETE FROM AyKilit");
                NedenYanitla("yanlış giriş", () => Alan<SimpleButton>(ekran, "cmdSil").PerformClick());
                // Once the month is unlocked, one delete removes both the movement and its counter
                // row.
                Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM CariHareket WHERE CariID IN (@p0, @p1)", h1, h2)));
            }
        }

        [Fact]
        public void CariHareket_PeriodsCountFromTheWorkingDayAndTheListPrints()
        {
            long h3 = Id("SELECT CariID FROM CariKart WHERE CariKod = 'H-03'");
            // Counted from 11 December 2026: today has 1, the week from Monday the 7th has 2, the
            // month has 3, November has 1, 2026 has 5, and all periods have 6.
            foreach (DateTime gun in new[] { new DateTime(2026, 12, 11), new DateTime(2026, 12, 7), new DateTime(2026, 12, 1), new DateTime(2026, 11, 30), new DateTime(2026, 1, 2), new DateTime(2025, 12, 31) })
                m_objDb.Calistir("INSERT INTO CariHareket (CariID, Tarih, IslemTip, Aciklama) VALUES (@p0, @p1, 4, 'donem')", h3, gun);
            // The finally block deletes the tagged rows so the other tests' lists are not changed.
            try
            {
            using (frmCariHareket ekran = Hareketler())
            {
                RadioGroup filtre = Alan<RadioGroup>(ekran, "rgFiltre");
                List<int> sayilar = new List<int>();
                for (int i = 0; i < 6; i++)
                {
                    filtre.SelectedIndex = i;
                    // Counts only the rows this test inserted, tagged by their description.
                    sayilar.Add(((DataTable)Alan<DevExpress.XtraGrid.GridControl>(ekran, "gctHareket").DataSource).Select("ACIKLAMA = 'donem'").Length);
                }
                // Today, this week (from Monday 7th), this month, last month, this year, all.
                Assert.Equal(new[] { 1, 2, 3, 1, 5, 6 }, sayilar);

                Alan<SimpleButton>(ekran, "cmdYazdir").PerformClick();
                // Takes the newest preview window, the one the print button just opened.
                Form onizleme = Application.OpenForms.OfType<DevExpress.XtraPrinting.PrintPreviewFormEx>().Last();
                Assert.StartsWith("Makbuz Listesi - ", onizleme.Text);
                onizleme.Close();
            }
            }
            finally { m_objDb.Calistir("DELETE FROM CariHareket WHERE Aciklama = 'donem'"); }
        }

        /// <summary>
        /// Sets the date and loads the stock lines first, then the number, vehicle and depot. The
        /// later blocks show that this choice brings back a saved dispatch.
        /// </summary>
        private static frmAracSevk Sevk(long depo, long arac, int no)
        {
            frmAracSevk ekran = new frmAracSevk();
            ekran.Show();
            Alan<DateEdit>(ekran, "dteTarih").EditValue = new DateTime(2026, 12, 11);
            Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
            Alan<SpinEdit>(ekran, "speSevkNo").EditValue = no;
            Alan<LookUpEdit>(ekran, "lueArac").EditValue = arac;
            Alan<LookUpEdit>(ekran, "lueDepo").EditValue = depo;
            return ekran;
        }

        /// <summary>
        /// Gives each 81-prefixed line as code, fresh sent, fresh returned, stale sent and stale
        /// returned, with lines joined by a bar.
        /// </summary>
        private static string Miktarlar(frmAracSevk ekran)
        {
            return string.Join(" | ", Alan<DataTable>(ekran, "SevkTablosu").Rows.Cast<DataRow>().Where(r => r["KOD"].ToString().StartsWith("81"))
                .Select(r => r["KOD"] + " " + r["TAZESEVK"] + " " + r["TAZEIADE"] + " " + r["BAYATSEVK"] + " " + r["BAYATIADE"]));
        }

        [Fact]
        public void AracSevk_LoadsTheStocksSavesTheQuantitiesShowsThemAgainAndDeletesWithAReason()
        {
            long depo = Id("SELECT DepoID FROM StokDepo WHERE DepoKodu = '81'"), arac = Id("SELECT CariID FROM CariKart WHERE CariKod = 'H-ARAC'");
            m_objDb.Calistir("INSERT INTO AracGuzergah (ISIM, KM) VALUES ('H-Rota', 12.5)");
            using (frmAracSevk ekran = Sevk(depo, arac, 7))
            {
                DataTable sevk = Alan<DataTable>(ekran, "SevkTablosu");
                // Both seeded stocks load with all four quantities at zero.
                Assert.Equal("8101 0 0 0 0 | 8102 0 0 0 0", Miktarlar(ekran));
                DataRow ekmek = sevk.Select("KOD = '8101'")[0];
                ekmek["TAZESEVK"] = 40; ekmek["TAZEIADE"] = 3; ekmek["BAYATSEVK"] = 5; ekmek["BAYATIADE"] = 1;
                // 8102 has only a return and no dispatch.
                sevk.Select("KOD = '8102'")[0]["TAZEIADE"] = 2; // a line of returns alone is saved too
                // The route of the km popup gives every line its name and length.
                Alan<LookUpEdit>(ekran, "lueAKGGuzergah").EditValue = Id("SELECT ID FROM AracGuzergah WHERE ISIM = 'H-Rota'");
                // Only the success message is expected.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick()));
                // The route name is written to the line, and its length 12.5 is formatted with a
                // decimal comma as 12,5.
                Assert.Equal("40 H-Rota 12,5", m_objDb.Calistir("SELECT CAST(TAZESEVK AS NVARCHAR(10)) + ' ' + KMBASLIK FROM ARACSEVK WHERE FISKODU = 7 AND KODU = '8101' AND DEPOID = @p0 AND ARACID = @p1", depo, arac)
                    + " " + Convert.ToDecimal(m_objDb.Calistir("SELECT KM FROM ARACSEVK WHERE FISKODU = 7")).ToString("0.0"));
            }
            using (frmAracSevk ekran = Sevk(depo, arac, 7))
            {
                // With no depot chosen no dispatch is shown, and none is deleted.
                Alan<LookUpEdit>(ekran, "lueDepo").EditValue = null;
                // The delete still raises one message, but without a depot nothing goes.
                Assert.Single(NedenYanitla("araç arızalı", () => Alan<SimpleButton>(ekran, "cmdSil").PerformClick()));
                // Two rows remain, one for 8101 and one for the returns-only 8102.
                Assert.Equal(2, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM ARACSEVK WHERE FISKODU = 7")));
            }
            using (frmAracSevk ekran = Sevk(depo, arac, 7))
            {
                // The same number, vehicle and depot bring back the saved quantities.
                Assert.Equal("8101 40 3 5 1 | 8102 0 2 0 0", Miktarlar(ekran));
                NedenYanitla("araç arızalı", () => Alan<SimpleButton>(ekran, "cmdSil").PerformClick());
                Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM ARACSEVK WHERE FISKODU = 7")));
                // The reason typed into the dialog is logged with the dispatch number.
                Assert.Equal("araç arızalı", m_objDb.Calistir("SELECT NEDEN FROM SevkSilme WHERE FISKODU = 7"));
            }
        }

        [Fact]
        public void AracSevk_TheCriteriaPopupFiltersTheStocksAndAUsedNumberIsReplacedByAFreeOne()
        {
            long depo = Id("SELECT DepoID FROM StokDepo WHERE DepoKodu = '81'"), arac = Id("SELECT CariID FROM CariKart WHERE CariKod = 'H-ARAC'");
            // Turns on the feature that replaces a used dispatch number; the finally block turns
            // it off again.
            m_objDb.Calistir("UPDATE KullanimDurumu SET Durum = 1 WHERE Anahtar = 'ARACSEVKNO'");
            try
            {
                using (frmAracSevk ekran = Sevk(depo, arac, 12))
                {
                    DataTable kriter = Alan<DataTable>(ekran, "StokKriterTablosu");
                    // Only 8102 is ticked in the criteria, so loading keeps only that line.
                    kriter.Select("KOD = '8102'")[0]["SECIM"] = true;
                    Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
                    Assert.Equal("8102 0 0 0 0", Miktarlar(ekran));
                    // Quantities from the production costs: a stock with none starts at nothing.
                    Degerler.ShUygulama = true;
                    Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
                    Assert.Equal("8102 0 0 0 0", Miktarlar(ekran));

                    // With the vehicle barcode feature off no line is written: the screen says so and keeps the lines (no success that clears them).
                    m_objDb.Calistir("UPDATE KullanimDurumu SET Durum = 0 WHERE Anahtar = 'ARAÇBARKOD'");
                    // With the barcode feature off, the save fails with one message, the line
                    // keeps its 9 and no row is written for number 12.
                    Alan<DataTable>(ekran, "SevkTablosu").Rows[0]["TAZESEVK"] = 9;
                    Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick()));
                    Assert.Equal("8102 9 0 0 0", Miktarlar(ekran));
                    Assert.Equal(0, Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM ARACSEVK WHERE FISKODU = 12")));
                    m_objDb.Calistir("UPDATE KullanimDurumu SET Durum = 1 WHERE Anahtar = 'ARAÇBARKOD'");
                    // With the feature back on, number 12 is saved. A reload and a second save
                    // then find 12 in use and move the screen to 13.
                    MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                    Alan<SimpleButton>(ekran, "cmdYukle").PerformClick();
                    Alan<DataTable>(ekran, "SevkTablosu").Rows[0]["TAZESEVK"] = 9;
                    List<string> mesajlar = MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
                    Assert.Single(mesajlar);
                    Assert.Equal(13m, Alan<SpinEdit>(ekran, "speSevkNo").Value);
                }
            }
            finally
            {
                Degerler.ShUygulama = false;
                m_objDb.Calistir("UPDATE KullanimDurumu SET Durum = 1 WHERE Anahtar = 'ARAÇBARKOD'");
                m_objDb.Calistir("UPDATE KullanimDurumu SET Durum = 0 WHERE Anahtar = 'ARACSEVKNO'");
                // Removes the rows saved under number 12.
                m_objDb.Calistir("DELETE FROM ARACSEVK WHERE FISKODU = 12");
            }
        }
    }
}
