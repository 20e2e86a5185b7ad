/*
 * Checks the cash book and the screens it opens, against rows written straight into CariKart and
 * CariHareket. Kasa creates a till or bank card, and Hareket posts one movement; KasaDefteri then
 * opens the book from the main menu on a given till and day. Toplamlar reads nine labels into one
 * string, so a test can compare the opening, the day's turnover and the closing at once. The
 * income entry and the cash count are driven from a timer, because the click that opens them
 * returns only after the form is closed, and the test's own steps would otherwise never run while
 * the form is up.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaSistem.App;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The cash book, the income entry, the cash & bank listing and the cash count.</summary>
    [Collection("sql")]
    public class KasaTestleri
    {
        /// <summary>
        /// Shared by the "sql" collection; each test uses its own KS- codes.
        /// </summary>
        private readonly SqlFixture m_objDb;

        /// <summary>
        /// xUnit makes one instance per test, so the session is opened before each test.
        /// </summary>
        public KasaTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>A till (type 4) or bank (type 5) account card.</summary>
        private long Kasa(string kod, int tip = 4) =>
            Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariTipi) VALUES (@p0, @p0, @p1); SELECT SCOPE_IDENTITY()", kod, tip));

        /// <summary>
        /// Tutar holds the amount on either side. With B it goes to Borc and Alacak is 0; with A it
        /// is the other way round. Any other BA leaves both at 0.
        /// </summary>
        private void Hareket(long kasa, DateTime gun, int islem, string ba, double tutar) =>
            m_objDb.Calistir("INSERT INTO CariHareket (CariID, Tarih, IslemTip, BA, Tutar, Borc, Alacak) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                kasa, gun, islem, ba, tutar, ba == "B" ? tutar : 0, ba == "A" ? tutar : 0);

        private static frmKasaDefteri KasaDefteri(frmMain ana, long kasa, DateTime gun)
        {
            Alan<BarButtonItem>(ana, "bbiKasaDefteri").PerformClick();
            // Single: a new main form is expected to hold only this book.
            frmKasaDefteri defter = ana.MdiChildren.OfType<frmKasaDefteri>().Single();
            Alan<LookUpEdit>(defter, "lueKasa").EditValue = kasa;
            Alan<DateEdit>(defter, "dteTarih").DateTime = gun;
            return defter;
        }

        /// <summary>The opening, turnover and closing totals: debit/credit/balance each.</summary>
        private static string Toplamlar(frmKasaDefteri defter) =>
            string.Join(" ", new[] { "GunBasi", "Toplam", "GunSonu" }.Select(k => string.Join("/", "BAT".Select(x => Alan<LabelControl>(defter, "lblKT" + k + x).Text))));

        [Fact]
        public void KasaDefteri_QuickExpenseMovesTheTotalsAndDeleteTakesItBack()
        {
            DateTime gun = new DateTime(2027, 1, 11);
            long kasa = Kasa("KS-K1");
            // The 100 on the day before makes the opening; the 40 on the day itself makes the
            // turnover.
            Hareket(kasa, gun.AddDays(-1), 8, "B", 100);
            Hareket(kasa, gun.AddHours(9), 8, "B", 40);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmKasaDefteri defter = KasaDefteri(ana, kasa, gun);
                // Closing 140 = opening 100 + turnover 40.
                Assert.Equal("100,00/0,00/100,00 40,00/0,00/40,00 140,00/0,00/140,00", Toplamlar(defter));

                Alan<LookUpEdit>(defter, "lueKMMasraf").EditValue = "AKARYAKIT";
                Alan<LookUpEdit>(defter, "lueKMMasrafMerkez").EditValue = "SEVKIYAT";
                Alan<TextEdit>(defter, "teKMTutar").Text = "20";
                // An amount of 20 at a rate of 1,5, typed with the culture's comma, is posted as a
                // credit of 30.
                Alan<TextEdit>(defter, "teKMKur").Text = "1,5";
                Alan<TextEdit>(defter, "teKMMasrafGun").Text = "3";
                Alan<TextEdit>(defter, "teKMAciklama").Text = "yakıt";
                Alan<SimpleButton>(defter, "cmdKMKaydet").PerformClick();
                // The turnover becomes 40 debit and 30 credit, leaving 10; the closing is 140 − 30
                // = 110; the opening is untouched.
                Assert.Equal("100,00/0,00/100,00 40,00/30,00/10,00 140,00/30,00/110,00", Toplamlar(defter));
                GridView gider = Alan<GridView>(defter, "grvKasaGider");
                Assert.Equal(1, gider.RowCount);
                // The expense line keeps its code, centre, day count and note; its amount is the
                // converted 30, not the 20 that was typed.
                Assert.Equal("Kasa Masraf AKARYAKIT SEVKIYAT 3 yakıt 30", string.Join(" ", new[] { "Islem", "MasrafKod", "MasrafMerkeziKod", "MasrafGun", "Aciklama", "Tutar" }.Select(s => gider.GetRowCellValue(0, s))));
                GridView rapor = Alan<GridView>(defter, "grvRapor");
                // Running balance in the report: 100 after the opening, 140 after the income, 110
                // after the expense.
                Assert.Equal("100 140 110", string.Join(" ", Enumerable.Range(0, rapor.RowCount).Select(i => rapor.GetRowCellValue(i, "Bakiye"))));

                gider.FocusedRowHandle = 0;
                // Delete in the expense grid, once its prompt is answered, takes the expense out
                // of the totals.
                MesajlariYanitla(() => Cagir(defter, "grvKasaGider_KeyDown", gider, new KeyEventArgs(Keys.Delete)));
                Assert.Equal(0, gider.RowCount);
                // Only the closing group is checked: back to 140 with no credit.
                Assert.Equal("140,00/0,00/140,00", Toplamlar(defter).Split(' ')[2]);
            }
        }

        [Fact]
        public void KasaDefteri_DayClosingCarriesOverAndIsPrinted()
        {
            DateTime gun = new DateTime(2027, 1, 21);
            long kasa = Kasa("KS-K2");
            Hareket(kasa, gun, 8, "B", 50);
            // The 20 posted late in the day still counts for that day; the 5 falls on the next
            // day.
            Hareket(kasa, gun.AddHours(23), 9, "A", 20);
            Hareket(kasa, gun.AddDays(1), 9, "A", 5);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmKasaDefteri defter = KasaDefteri(ana, kasa, gun);
                // 50 − 20 = 30 at the close.
                Assert.Equal("50,00/20,00/30,00", Toplamlar(defter).Split(' ')[2]);
                Alan<SimpleButton>(defter, "cmdSonrakiGun").PerformClick();
                // On the next day the opening carries 50/20/30 over, the turnover is just the 5
                // out, and the close is 50/25/25.
                Assert.Equal("50,00/20,00/30,00 0,00/5,00/-5,00 50,00/25,00/25,00", Toplamlar(defter));
                Alan<SimpleButton>(defter, "cmdOncekiGun").PerformClick();
                Alan<SimpleButton>(defter, "cmdOncekiGun").PerformClick();
                // Two days back, before any movement, every group is zero.
                Assert.Equal("0,00/0,00/0,00 0,00/0,00/0,00 0,00/0,00/0,00", Toplamlar(defter));

                Alan<SimpleButton>(defter, "cmdSonrakiGun").PerformClick();
                // Back on the seeded day, printing opens a preview whose caption holds the till
                // code and the day.
                Alan<SimpleButton>(defter, "cmdYazdir").PerformClick();
                // Last: the newest open preview.
                PrintPreviewFormEx onizleme = Application.OpenForms.OfType<PrintPreviewFormEx>().Last();
                Assert.Contains("KS-K2 21.01.2027", onizleme.Text);
                Assert.NotEmpty(onizleme.PageImages);
                onizleme.Close();
            }
        }

        [Fact]
        public void TopluGelir_LinesAreSavedEditedAndDeletedForTheTillsDay()
        {
            DateTime gun = new DateTime(2027, 2, 3);
            long kasa = Kasa("KS-K3");
            // Filled inside the timer: the first line's id after its amount, the same line's id
            // after its note, and the second line's id after its amount.
            long[] idler = new long[3];
            // Set in the handler and checked after the click returns; if the handler never runs,
            // these starting values fail the asserts.
            System.Collections.Generic.List<string> hatalar = null;
            int sonSatir = -1;
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmKasaDefteri defter = KasaDefteri(ana, kasa, gun);
                // Every 100 ms the handler looks for the entry form, and stops the timer once it
                // is found, so its steps run only once.
                Timer zamanlayici = new Timer { Interval = 100 };
                zamanlayici.Tick += delegate
                {
                    frmKasaBankaGelir giris = Application.OpenForms.OfType<frmKasaBankaGelir>().FirstOrDefault();
                    if (giris == null) return;
                    zamanlayici.Stop();
                    // Operation 8, which the listing test shows as till income.
                    Alan<LookUpEdit>(giris, "lueIslemTipi").EditValue = 8;
                    GridView grv = Alan<GridView>(giris, "grvHareket");
                    Alan<DataTable>(giris, "HareketTablo").Rows.Add();
                    grv.SetRowCellValue(0, "Tutar", 75.0);
                    // Setting the amount already gives the line an id, before the form is closed.
                    idler[0] = (long)grv.GetRowCellValue(0, "HareketID");
                    grv.SetRowCellValue(0, "Aciklama", "satış");
                    // Editing the note keeps the id, so the line is updated rather than inserted
                    // again.
                    idler[1] = (long)grv.GetRowCellValue(0, "HareketID");
                    Alan<DataTable>(giris, "HareketTablo").Rows.Add();
                    grv.SetRowCellValue(1, "Tutar", 5.0);
                    idler[2] = (long)grv.GetRowCellValue(1, "HareketID");
                    // Taking the amount to 0 removes the saved line; its id is no longer found in
                    // the table afterwards.
                    grv.SetRowCellValue(1, "Tutar", 0.0);

                    // The last line taken to nothing in its cell with Enter goes, and the screen stays usable.
                    Alan<DataTable>(giris, "HareketTablo").Rows.Add();
                    grv.SetRowCellValue(1, "Tutar", 8.0);
                    // The edit goes through the grid's own cell editor, so the zero and the Enter
                    // arrive as typed input.
                    DataGridView dgv = Alan<DevExpress.XtraGrid.GridControl>(giris, "gctHareket").Controls.OfType<DataGridView>().Single();
                    dgv.CurrentCell = dgv[0, 1];
                    dgv.BeginEdit(true);
                    dgv.EditingControl.Text = "0";
                    // The list returned here must stay empty.
                    hatalar = HataGosterIle(() => Tus(dgv.EditingControl, Keys.Enter));
                    // Read before Close, so the count reflects the grid after the Enter.
                    sonSatir = dgv.RowCount;
                    giris.Close();
                };
                zamanlayici.Start();
                // Returns only once the handler has closed the entry form.
                Alan<SimpleButton>(defter, "cmdTopluGelir").PerformClick();
                zamanlayici.Dispose();

                Assert.NotEqual(0, idler[0]);
                Assert.Equal(idler[0], idler[1]);
                // The day's turnover holds only the 75; the removed lines add nothing.
                Assert.Equal("75,00/0,00/75,00", Toplamlar(defter).Split(' ')[1]);
                Assert.Equal("satış", m_objDb.Calistir("SELECT Aciklama FROM CariHareket WHERE HareketID = @p0", idler[0]));
                Assert.Equal(0L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM CariHareket WHERE HareketID = @p0", idler[2])));
                Assert.Empty(hatalar);
                Assert.Equal(2, sonSatir);   // the line left and the new-item row
                // One movement on the till in all: the 5 and the 8 are gone.
                Assert.Equal(1L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM CariHareket WHERE CariID = @p0", kasa)));
            }
        }

        [Fact]
        public void KasaBankaDokum_ListsTheTillsAndBanksMovementsOfThePeriodTypeAndOperation()
        {
            DateTime gun = new DateTime(2027, 3, 1);
            // A till, a bank and a type 1 card; the listing never shows the type 1 card.
            long kasa = Kasa("KS-K4"), banka = Kasa("KS-B4", 5), ticari = Kasa("KS-T4", 1);
            Hareket(kasa, gun, 8, "B", 1);
            Hareket(kasa, gun.AddDays(1), 9, "A", 2);
            Hareket(banka, gun.AddDays(1), 5, "B", 4);
            Hareket(ticari, gun, 8, "B", 8);
            // Two days on, past the end of the period.
            Hareket(kasa, gun.AddDays(2), 8, "B", 16);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<BarButtonItem>(ana, "bbiRASKasaBankaDokum").PerformClick();
                frmRaporKasaBankaDokum rapor = ana.MdiChildren.OfType<frmRaporKasaBankaDokum>().Single();
                // Sets a two-day period, the card type and the operation, lists, then joins
                // code:operation name:balance for each row.
                Func<int, string, string> listele = (tip, islem) =>
                {
                    Alan<DateEdit>(rapor, "dteTarih0").DateTime = gun;
                    Alan<DateEdit>(rapor, "dteTarih1").DateTime = gun.AddDays(1);
                    Alan<LookUpEdit>(rapor, "lueCariTip").EditValue = tip;
                    Alan<LookUpEdit>(rapor, "lueIslemTip").EditValue = islem;
                    Alan<SimpleButton>(rapor, "cmdListele").PerformClick();
                    GridView grv = Alan<GridView>(rapor, "grvRapor");
                    return string.Join(" ", Enumerable.Range(0, grv.RowCount).Select(i => grv.GetRowCellValue(i, "CariKod") + ":" + grv.GetRowCellValue(i, "IslemTipAdi") + ":" + grv.GetRowCellValue(i, "Bakiye")));
                };
                // Type 0 lists tills and banks. The credit of 2 shows as −2, while the 16 outside
                // the period and the type 1 card's 8 are left out.
                Assert.Equal("KS-B4:Banka Tahsilat:4 KS-K4:Kasa Gelir:1 KS-K4:Kasa Masraf:-2", listele(0, ""));
                Assert.Equal("KS-K4:Kasa Gelir:1 KS-K4:Kasa Masraf:-2", listele(4, ""));
                // Operation 9 keeps only the till's expense.
                Assert.Equal("KS-K4:Kasa Masraf:-2", listele(4, "9"));
                Assert.Equal("Tip", Alan<GridView>(rapor, "grvRapor").Columns["CariTipAdi"].Caption);
            }
        }

        [Fact]
        public void ParaSayim_TotalsFollowTheCountAndApplyKeepsIt()
        {
            long id = Kasa("KS-PS");
            DialogResult sonuc = DialogResult.None;
            string toplamlar = null;
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmKasaDefteri defter = KasaDefteri(ana, id, new DateTime(2027, 2, 4));
                Timer zamanlayici = new Timer { Interval = 100 };
                zamanlayici.Tick += delegate
                {
                    frmParaSayim sayim = Application.OpenForms.OfType<frmParaSayim>().FirstOrDefault();
                    if (sayim == null) return;
                    zamanlayici.Stop();
                    GridView grv = Alan<GridView>(sayim, "grvListe");
                    // Finds a denomination's row by its Para text; Single fails if the label is
                    // missing or appears twice.
                    int Satir(string para) => Enumerable.Range(0, grv.RowCount).Single(i => (string)grv.GetRowCellValue(i, "Para") == para);
                    // 2 × 200 = 400 in notes.
                    grv.SetRowCellValue(Satir("200 TL"), "Sayim", 2);
                    // 3 × 0.50 plus the 1 TL below makes 2.50 in coins, so 1 TL is counted with
                    // the coins.
                    grv.SetRowCellValue(Satir("50 Kr"), "Sayim", 3);
                    grv.SetRowCellValue(Satir("1 TL"), "Sayim", 1);
                    // Read before Apply: the labels follow the counts as they are entered.
                    toplamlar = Alan<LabelControl>(sayim, "lblBanknot").Text + " " + Alan<LabelControl>(sayim, "lblMadeni").Text;
                    Alan<SimpleButton>(sayim, "cmdUygula").PerformClick();
                    sonuc = sayim.DialogResult;
                };
                zamanlayici.Start();
                Alan<SimpleButton>(defter, "cmdParaSayim").PerformClick();
                zamanlayici.Dispose();
            }
            // Apply closes the count with OK.
            Assert.Equal(DialogResult.OK, sonuc);
            Assert.Equal("400,00 2,50", toplamlar);
            // The saved count, reloaded under BN, holds only the notes: 400, no coin total and no
            // 50 Kr row.
            ParaSayim banknot = new ParaSayim(id, "BN");
            Assert.Equal(400, banknot.Deger_Banknot());
            Assert.Equal(0, banknot.Deger_Madeni());
            Assert.DoesNotContain(banknot.SayimDataTable().Rows.Cast<DataRow>(), r => (string)r["Para"] == "50 Kr");
            // Reloaded under BM, it holds the coins: 2.50.
            Assert.Equal(2.5, new ParaSayim(id, "BM").Deger_Madeni());
        }
    }
}
