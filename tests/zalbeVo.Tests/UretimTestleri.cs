/*
 * Exercises the bakery production screens: consumed materials, production correction and the
 * production report, plus the recipe expansion and rounding rules behind them. Helpers seed
 * depots, cards, recipes given as material/per-batch-quantity pairs, movements and production rows
 * directly. A screen is then driven through its controls, and the resulting StokHareket rows are
 * read back per stock and depot as signed in-less-out figures. Only cards carrying the
 * firin_harcanan parameter are loaded by the consumed-materials screen together with their recipe
 * lines. The trial test points the system at another database and reopens the fixture's session in
 * finally, so the tests after it see the normal one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>Bakery production: consumed materials, the production correction and the production report.</summary>
    [Collection("sql")]
    public class UretimTestleri
    {
        /// <summary>
        /// The shared fixture that runs the seeding SQL and opens the session.
        /// </summary>
        private readonly SqlFixture m_objDb;

        public UretimTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>
        /// SCOPE_IDENTITY() runs in the same batch, so the id returned is the one this insert
        /// generated.
        /// </summary>
        private long Ekle(string sql, params object[] degerler)
        {
            return Convert.ToInt64(m_objDb.Calistir(sql + "; SELECT SCOPE_IDENTITY()", degerler));
        }

        private long Depo(string kod, long bayatMasa = 0)
        {
            // Every depot gets DepoTip 2; bayatMasa stores another depot's id as its stale table,
            // and 0 links none.
            return Ekle("INSERT INTO StokDepo (DepoKodu, DepoAdi, DepoTip, BayatMasaStok) VALUES (@p0, @p0, 2, @p1)", kod, bayatMasa);
        }

        /// <summary>A card whose consumption takes its recipe's materials when harcanan.</summary>
        private long Stok(string kod, double fire = 0, int ondalik = 2, bool harcanan = false)
        {
            // The waste rate goes into Fire and ondalik into DVFonksiyon; with the default 2 the
            // rounding test expects 0.125 to post as 0.13.
            long id = Ekle("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim, Fire, DVFonksiyon) VALUES (@p0, @p0, 'kg', @p1, @p2)", kod, fire, ondalik);
            // Only harcanan cards get the parameter row.
            if (harcanan) m_objDb.Calistir("INSERT INTO StokParametre (StokID, TIP) VALUES (@p0, 'firin_harcanan')", id);
            return id;
        }

        /// <summary>A recipe making the card, uretim of it a batch, from the materials (stock, quantity a batch, ...).</summary>
        private long Recete(string kod, long stok, double uretim, params object[] malzemeler)
        {
            long id = Ekle("INSERT INTO RECETE (KOD, ISIM, STOKID, URETIM) VALUES (@p0, @p0, @p1, @p2)", kod, stok, uretim);
            // Materials must come in pairs of stock id and quantity per batch; an odd count throws
            // on the last pair.
            for (int i = 0; i < malzemeler.Length; i += 2)
                m_objDb.Calistir("INSERT INTO RECETEDETAY (RECETEID, STOKID, MIKTAR) VALUES (@p0, @p1, @p2)", id, malzemeler[i], malzemeler[i + 1]);
            return id;
        }

        private void Hareket(long stok, long depo, DateTime tarih, double giris, double cikis = 0, int islemTip = 1, string ozelKod = "")
        {
            m_objDb.Calistir("INSERT INTO StokHareket (StokID, DepoID, Tarih, IslemTip, Giris, Cikis, HareketOzelKod) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", stok, depo, tarih, islemTip, giris, cikis, ozelKod);
        }

        private void Uretim(long recete, DateTime tarih, long depo, long hedef, int vardiya, int no, double miktar)
        {
            // The date is written both as Tarih and as EvrakSNo.
            m_objDb.Calistir("INSERT INTO Uretim (ReceteID, Tarih, UretimDepoID, HedefDepoID, VardiyaNo, UretimNo, BirimMiktar, EvrakSNo) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p1)",
                recete, tarih, depo, hedef, vardiya, no, miktar);
        }

        /// <summary>The stock's movements in the depot, oldest first, as "in/out" figures (in less out).</summary>
        private string Hareketler(long stok, long depo)
        {
            // Ordering by date and then id keeps same-day rows in insert order, which the
            // correction test's expected "-3 -4 -3" depends on.
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Giris - Cikis FROM StokHareket WHERE StokID = @p0 AND DepoID = @p1 ORDER BY Tarih, HareketID", stok, depo);
            // Invariant culture prints decimals with a point, e.g. -2.5, whatever the machine's
            // culture.
            return string.Join(" ", dt.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[0]).ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>Chooses the depot (stale option as given) and the day on the consumed-materials screen.</summary>
        private static void Sec(frmUretimHarcanan ekran, long depo, bool bayat, DateTime tarih)
        {
            Alan<CheckEdit>(ekran, "chkBayat").Checked = bayat;
            Alan<LookUpEdit>(ekran, "lueUretimDepo").EditValue = depo;
            Alan<DateEdit>(ekran, "dteTarih").DateTime = tarih;
        }

        /// <summary>Clicks the + in the first row's header of the grid.</summary>
        private static void ArtiTikla(DevExpress.XtraGrid.GridControl gct)
        {
            // Finds the one DataGridView hosted inside the grid control and clicks five pixels
            // into its first row's header, where the + sits.
            System.Windows.Forms.DataGridView dgv = gct.Controls.OfType<System.Windows.Forms.DataGridView>().Single();
            Tikla(dgv, new System.Drawing.Point(5, dgv.GetRowDisplayRectangle(0, false).Top + 5));
        }

        private static int Satir(GridView grv, string kod)
        {
            // Picks the card's own row, the one with no RecId1, not a recipe material line under
            // another card; First throws if the code is absent.
            return Enumerable.Range(0, grv.RowCount).First(i => (string)grv.GetRowCellValue(i, "StokKod") == kod && grv.GetRowCellValue(i, "RecId1") == DBNull.Value);
        }

        [Fact]
        public void UretimHarcanan_LoadsBehindTheTrialCheckAndTakesTheMaterialsOutOnSave()
        {
            DateTime gun = new DateTime(2026, 5, 4);
            long depo = Depo("UR-F1"), ekmek = Stok("UR-EKMEK", harcanan: true), un = Stok("UR-UN");
            // Ten loaves a batch, taking 5 kg of flour per batch.
            Recete("UR-R1", ekmek, 10, un, 5.0);
            Hareket(ekmek, depo, gun, 100);
            Hareket(un, depo, gun, 3);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<BarButtonItem>(ana, "bbiUretimHarcanan").PerformClick();
                frmUretimHarcanan ekran = ana.MdiChildren.OfType<frmUretimHarcanan>().Single();
                Sec(ekran, depo, false, gun);

                // MesajlariYanitla gives the messages answered during the action; none are
                // expected on load.
                Assert.Empty(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYukle").PerformClick()));
                GridView grv = Alan<GridView>(ekran, "grvIslem");
                // the bread with its flour line, then the flour as a card of the depot
                Assert.Equal("UR-EKMEK UR-UN UR-UN", string.Join(" ", Enumerable.Range(0, grv.RowCount).Select(i => grv.GetRowCellValue(i, "StokKod"))));

                // Row 0 is the bread card; 10 loaves is exactly one batch.
                grv.SetRowCellValue(0, "Miktar", 10d);
                // Saving answers three messages.
                Assert.Equal(3, MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick()).Count);

                // ten loaves take 5 kg of flour; the depot held 3, so 2 are short
                Assert.Equal("3 -5", Hareketler(un, depo));
                Assert.Equal(2d, grv.GetDataRow(0)["Durum"]);
            }
        }

        [Fact]
        public void UretimHarcanan_LoadsNothingOnceTheTrialIsOver()
        {
            try
            {
                // The target connection is the fixture's with the catalog switched to URDENEME.
                Sistem.HedefDBConnStr = new SqlConnectionStringBuilder(m_objDb.ConnStr) { InitialCatalog = "URDENEME" }.ConnectionString;
                Ortam.Mekan = Tanimlar.Mekan = "URDENEME";
                // The trial start is moved one day past the trial length, so the trial has ended.
                VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "UPDATE Firma SET DenemeBaslangic = @p0", DateTime.Now.AddDays(-DenemeSuresi.Gun - 1));
                using (frmUretimHarcanan ekran = new frmUretimHarcanan())
                {
                    ekran.Show();
                    // Loading shows one message and leaves the grid unbound.
                    Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYukle").PerformClick()));
                    Assert.Null(Alan<GridControl>(ekran, "gctIslem").DataSource);
                }
            }
            finally
            {
                // Reopens the session on the fixture's own database for the tests that follow.
                m_objDb.OturumAc();
            }
        }

        [Fact]
        public void UretimDuzelt_PostsTheRecipesProductionOverTheDaysAgain()
        {
            DateTime gun = new DateTime(2026, 6, 10);
            long firin = Depo("UR-F3"), magaza = Depo("UR-M3");
            long simit = Stok("UR-SIMIT"), un = Stok("UR-UN3"), susam = Stok("UR-SUSAM3", 0.2);
            long recete = Recete("UR-R3", simit, 20, un, 4.0, susam, 1.0);
            // 40 simit on the first day's shift 1 and 20 on the next day's shift 2, made in the
            // oven depot and sent to the shop.
            Uretim(recete, gun, firin, magaza, 1, 1, 40);
            Uretim(recete, gun.AddDays(1), firin, magaza, 2, 1, 20);
            // what the recipe wrote before: a wrong flour figure in the range, a day before it
            Hareket(un, firin, gun, 0, 99, 5, "UR-R3");
            Hareket(simit, magaza, gun.AddDays(-10), 7, 0, 6, "UR-R3");

            using (frmUretimDuzelt ekran = new frmUretimDuzelt("UR-R3"))
            {
                ekran.Show();
                Alan<DateEdit>(ekran, "dteTarih0").DateTime = gun;
                Alan<DateEdit>(ekran, "dteTarih1").DateTime = gun.AddDays(1);
                // The correction answers exactly one message.
                Assert.Single(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdUretimDuzelt").PerformClick()));
            }

            // 40 and 20 simit: 2 and 1 batches of 4 kg flour and 1 kg sesame (20% waste)
            Assert.Equal("-8 -4", Hareketler(un, firin));
            // Sesame is grossed up by dividing by one less the waste: 2 / 0.8 = 2.5 and 1 / 0.8 =
            // 1.25 (multiplying by 1.2 would give 2.4).
            Assert.Equal("-2.5 -1.25", Hareketler(susam, firin));
            // The 7 from ten days before the range stays, followed by the 40 and 20 produced into
            // the shop.
            Assert.Equal("7 40 20", Hareketler(simit, magaza));
        }

        [Fact]
        public void RaporUretim_ListsTotalsShiftsAndProductionsAtTheChosenLevelAndPrints()
        {
            DateTime gun = new DateTime(2026, 7, 1);
            long firin = Depo("UR-F4"), pogaca = Stok("UR-POGACA");
            // A recipe with no materials; only the production quantities matter here.
            long recete = Recete("UR-R4", pogaca, 10);
            Uretim(recete, gun, firin, firin, 1, 1, 30);
            Uretim(recete, gun, firin, firin, 1, 2, 20);
            // 30 + 20 + 15 = 65 in total; shift 1 has two productions totalling 50, shift 2 one of
            // 15.
            Uretim(recete, gun, firin, firin, 2, 1, 15);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<BarButtonItem>(ana, "bbiRASUretim").PerformClick();
                frmRaporUretim rapor = ana.MdiChildren.OfType<frmRaporUretim>().Single();
                Alan<DateEdit>(rapor, "dteTarih0").DateTime = gun;
                Alan<DateEdit>(rapor, "dteTarih1").DateTime = gun;
                Alan<SimpleButton>(rapor, "cmdListele").PerformClick();

                GridView toplam = Alan<GridView>(rapor, "grvRapor"), vardiya = Alan<GridView>(rapor, "grvRaporVardiya");
                Assert.Equal(1, toplam.RowCount);
                Assert.Equal(65d, toplam.GetRowCellValue(0, "Miktar"));
                // A click on the row's + opens its shifts, and a shift's + its productions.
                ArtiTikla(Alan<DevExpress.XtraGrid.GridControl>(rapor, "gctRapor"));
                Assert.Equal("1:50 2:15", string.Join(" ", Enumerable.Range(0, vardiya.RowCount).Select(i => vardiya.GetRowCellValue(i, "VardiyaNo") + ":" + vardiya.GetRowCellValue(i, "Miktar"))));
                ArtiTikla(vardiya.GridControl);
                // Shift 1's two productions.
                Assert.Equal(2, Alan<GridView>(rapor, "grvRaporUretim").RowCount);

                // totals only: a row has no detail
                Alan<ComboBoxEdit>(rapor, "cbeDetay").SelectedIndex = 0;
                // At detail level 0 the expand request leaves the row collapsed.
                toplam.ExpandMasterRow(0);
                Assert.False(toplam.GetMasterRowExpanded(0));

                // The preview is made with detail level 2 chosen.
                Alan<ComboBoxEdit>(rapor, "cbeDetay").SelectedIndex = 2;
                Alan<SimpleButton>(rapor, "cmdYazdir").PerformClick();
                PrintingSystem prs = Alan<PrintingSystem>(rapor, "prsRapor");
                Assert.NotEmpty(prs.PreviewFormEx.PageImages);
                prs.PreviewFormEx.Close();

                // a recipe's total opens its correction
                Cagir(rapor, "grvRapor_DoubleClick", toplam, EventArgs.Empty);
                // Exactly one correction window opens among the main window's children.
                Assert.Single(ana.MdiChildren.OfType<frmUretimDuzelt>());
            }
        }

        [Fact]
        public void RecipeExpansion_ListsWhatTheStaleTableAndTheDepotCannotCoverGrossedUpForWaste()
        {
            DateTime gun = new DateTime(2026, 8, 3);
            // The oven depot names the first depot as its stale table.
            long bayat = Depo("UR-B5"), firin = Depo("UR-F5", bayat);
            // Only flour carries waste, 20%.
            long kek = Stok("UR-KEK5", harcanan: true), un = Stok("UR-UN5", 0.2), tuz = Stok("UR-TUZ5");
            Recete("UR-R5", kek, 10, un, 5.0, tuz, 1.0);
            Hareket(kek, bayat, gun, 1);
            Hareket(un, bayat, gun, 2);
            Hareket(un, firin, gun, 1);
            Hareket(tuz, bayat, gun, 5);
            using (frmUretimHarcanan ekran = new frmUretimHarcanan())
            {
                ekran.Show();
                Sec(ekran, firin, true, gun);
                // the recipe-less option lists only what falls short (nothing for nothing made)
                Assert.Empty(MesajlariYanitla(() => Alan<CheckEdit>(ekran, "chkRecetesiz").Checked = true));
                DataTable tablo = Alan<DataTable>(ekran, "IslemTablo");
                // Before any quantity is entered, the cake has no material lines.
                Assert.Empty(tablo.Select("RecId1 = " + kek));

                DataRow satir = tablo.Select("StokID = " + kek)[0];
                satir["Miktar"] = 10d;
                // The private calculation is called on the cake's row with true, which adds the
                // shortage lines for its materials.
                Cagir(ekran, "IslemSatir_Calc", satir, true);

                // 10 cakes take 5 kg flour: the stale table holds 2, the depot 1, the 2 left grossed
                // up for 20% waste; the salt (1 kg) is covered by the stale table
                DataRow eksik = tablo.Select("RecId1 = " + kek).Single();
                Assert.Equal(un, eksik["StokID"]);
                // Worked: 10 cakes take 5 kg of flour; the stale table covers 2 and the depot 1,
                // and the remaining 2 becomes 2 / (1 − 0.2) = 2.5. The comparison allows nine
                // decimals for the division. Salt needs 1 of the 5 in the stale table, so flour is
                // the single line.
                Assert.Equal(2.5, (double)eksik["Miktar"], 9);
                Assert.True((bool)eksik["RecGah1"] && (bool)eksik["RecGah2"]);
            }
        }

        [Fact]
        public void Rounding_HalvesGoAwayFromZeroAndStocks56001To56099TakeWholeUnits()
        {
            DateTime gun = new DateTime(2026, 9, 7);
            // 56077 falls in the range named by the test and is inserted with that explicit id and
            // DVFonksiyon 3; the normal card keeps 2 decimals.
            long depo = Depo("UR-F6"), ozel = 56077, normal = Stok("UR-N6", 0, 2, true), m1 = Stok("UR-M61"), m2 = Stok("UR-M62");
            m_objDb.Calistir("INSERT INTO StokKarti (StokID, StokKod, StokIsim, DVFonksiyon) VALUES (@p0, 'UR-S6', 'UR-S6', 3)", ozel);
            m_objDb.Calistir("INSERT INTO StokParametre (StokID, TIP) VALUES (@p0, 'firin_harcanan')", ozel);
            Recete("UR-R61", ozel, 1, m1, 1.0);
            Recete("UR-R62", normal, 1, m2, 1.0);
            foreach (long stok in new[] { ozel, normal })
                Hareket(stok, depo, gun, 10);
            using (frmUretimHarcanan ekran = new frmUretimHarcanan())
            {
                ekran.Show();
                Sec(ekran, depo, false, gun);
                Assert.Empty(MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdYukle").PerformClick()));
                GridView grv = Alan<GridView>(ekran, "grvIslem");
                // 2.5 of a one-per-batch recipe needs 2.5 of m1, which this card rounds to whole
                // units, half away from zero, giving 3.
                grv.SetRowCellValue(Satir(grv, "UR-S6"), "Miktar", 2.5);
                // 0.125 rounds half away from zero at 2 decimals to 0.13, where banker's rounding
                // would give 0.12.
                grv.SetRowCellValue(Satir(grv, "UR-N6"), "Miktar", 0.125);
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdKaydet").PerformClick());
            }
            Assert.Equal("-3", Hareketler(m1, depo));
            Assert.Equal("-0.13", Hareketler(m2, depo));
        }

        [Fact]
        public void CorrectionReversal_ReplacesTheRecipesMovementsAndLeavesOthersAlone()
        {
            DateTime gun = new DateTime(2026, 10, 12);
            long firin = Depo("UR-F7"), borek = Stok("UR-BOREK7"), yag = Stok("UR-YAG7");
            long recete = Recete("UR-R7", borek, 10, yag, 2.0);
            Uretim(recete, gun, firin, firin, 1, 1, 10);
            Hareket(yag, firin, gun, 0, 3, 5, "HARCANAN");
            Hareket(yag, firin, gun, 0, 4, 5, "UR-BASKA");
            using (frmUretimDuzelt ekran = new frmUretimDuzelt("UR-R7"))
            {
                ekran.Show();
                Alan<DateEdit>(ekran, "dteTarih0").DateTime = gun;
                Alan<DateEdit>(ekran, "dteTarih1").DateTime = gun;
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdUretimDuzelt").PerformClick());
                // The recipe now takes 3 of oil per batch instead of 2, before the second
                // correction.
                m_objDb.Calistir("UPDATE RECETEDETAY SET MIKTAR = 3 WHERE RECETEID = @p0", recete);
                MesajlariYanitla(() => Alan<SimpleButton>(ekran, "cmdUretimDuzelt").PerformClick());
            }
            // the other recipe's and the consumed-materials screen's stay; the recipe's is there once, as it stands now
            Assert.Equal("-3 -4 -3", Hareketler(yag, firin));
            // The 10 börek are posted once even though the correction ran twice.
            Assert.Equal("10", Hareketler(borek, firin));
        }
    }
}
