/*
 * Drives the two CS report forms against the SQL database. Each test inserts types, statuses and
 * firin_cs rows through the helpers, then opens a report either from the main window's ribbon or
 * on its own. It sets the filter controls, presses the list button and reads the grid back as one
 * sorted string to compare. DurumListele and EkstreListele handle the controls, so a test only
 * chooses the rows to insert and the expected string. Each test makes its own type, and both
 * reports filter by that type, so rows from other tests stay out of its sums.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The CS reports: the status report (sums by type and status) and the statement (entries by day, direction and type).</summary>
    [Collection("sql")]
    public class CSRaporTestleri
    {
        /// <summary>
        /// Fixture of the "sql" collection; xUnit runs the tests of one collection one after
        /// another, so they can share one database.
        /// </summary>
        private readonly SqlFixture m_objDb;

        /// <summary>
        /// xUnit builds a new instance for every test, so OturumAc runs before each of them.
        /// </summary>
        public CSRaporTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>
        /// Inserts a type and returns its new identity; SCOPE_IDENTITY comes back as a decimal,
        /// hence the conversion to int.
        /// </summary>
        private int Tip(string ad) => Convert.ToInt32(m_objDb.Calistir("INSERT INTO firin_cs_tip (cs_tip_ad) VALUES (@p0); SELECT SCOPE_IDENTITY()", ad));

        /// <summary>A status, marked paid or not.</summary>
        private int Durum(string ad, bool odendi) =>
            Convert.ToInt32(m_objDb.Calistir("INSERT INTO firin_cs_durum (cs_durum_ad, cs_durum_odendi) VALUES (@p0, @p1); SELECT SCOPE_IDENTITY()", ad, odendi));

        /// <summary>
        /// Writes one firin_cs row. The last three quantities default to 0, so a call with only
        /// aksesuar gives a row whose total is that amount. A status of 0 is written as given, and
        /// the tests read such rows back with an empty status name.
        /// </summary>
        private void Cs(int tip, int durum, DateTime tarih, int yon, double aksesuar, double nakis = 0, double musamba = 0, double jari = 0)
        {
            m_objDb.Calistir("INSERT INTO firin_cs (tip_id, cs_durum, cs_in_tarih, cs_in_tip, cs_aksesuar_mik, cs_nakis_mik, cs_musamba_mik, cs_jari_mik) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                tip, durum, tarih, yon, aksesuar, nakis, musamba, jari);
        }

        /// <summary>The user's stored layout of the key: the column's width.</summary>
        private void Duzen(string anahtar, string kolon, int genislik) =>
            m_objDb.Calistir("DELETE FROM GorunumDuzeni WHERE Anahtar = @p0; INSERT INTO GorunumDuzeni (KullaniciKodu, Anahtar, Duzen) VALUES (1, @p0, @p1)", anahtar, kolon + "\t0\t" + genislik);

        /// <summary>
        /// Clicks the ribbon button and returns the one MDI child of that type. Single throws when
        /// none or two are open, so a second opening of the same report in one main window would
        /// fail here.
        /// </summary>
        private static T Ekran<T>(frmMain ana, string dugme) where T : Form
        {
            Alan<BarButtonItem>(ana, dugme).PerformClick();
            return ana.MdiChildren.OfType<T>().Single();
        }

        /// <summary>The status report of the type up to the day, with the status given: "status:total" a group, by status name.</summary>
        private static string DurumListele(frmRaporCSDurum rapor, int tip, DateTime gun, object durum)
        {
            // The filters must be set before the click, because the list reads them. The status
            // may be null for all statuses or a status id, and the tests also pass -1 and -2.
            Alan<LookUpEdit>(rapor, "lueTip").EditValue = tip;
            Alan<LookUpEdit>(rapor, "lueDurum").EditValue = durum;
            Alan<DateEdit>(rapor, "dteTarih").DateTime = gun;
            Alan<SimpleButton>(rapor, "cmdListele").PerformClick();
            GridView grv = Alan<GridView>(rapor, "grvRapor");
            // Rows are sorted, so the grid's own order does not matter. A row whose status has no
            // name gives ":total". The total is turned to text in the current culture, for example
            // "20,5".
            return string.Join(" ", Enumerable.Range(0, grv.RowCount).Select(i => grv.GetRowCellValue(i, "cs_durum_ad") + ":" + grv.GetRowCellValue(i, "topla")).OrderBy(s => s));
        }

        /// <summary>The statement of the type over the days, Giden checked or not: the entries' aksesuar quantities, ascending.</summary>
        private static string EkstreListele(frmRaporCSEkstre rapor, int tip, DateTime gun0, DateTime gun1, bool giden = true)
        {
            Alan<LookUpEdit>(rapor, "lueTip").EditValue = tip;
            Alan<DateEdit>(rapor, "dteTarih0").DateTime = gun0;
            Alan<DateEdit>(rapor, "dteTarih1").DateTime = gun1;
            // Item 1 of clbIslem is the one this helper toggles. In the statement test, unchecking
            // it removes the row written with CS_GOREN.
            Alan<CheckedListBoxControl>(rapor, "clbIslem").SetItemChecked(1, giden);
            Alan<SimpleButton>(rapor, "cmdListele").PerformClick();
            GridView grv = Alan<GridView>(rapor, "grvRapor");
            // Quantities are converted to double and sorted as numbers, so 2 comes before 10.
            return string.Join(" ", Enumerable.Range(0, grv.RowCount).Select(i => Convert.ToDouble(grv.GetRowCellValue(i, "cs_aksesuar_mik"))).OrderBy(m => m));
        }

        [Fact]
        public void CSDurum_SumsTheTypesRecordsByStatusUpToTheDay()
        {
            DateTime gun = new DateTime(2026, 9, 10);
            int tip = Tip("CS-T1"), portfoy = Durum("CS-D1-PORTFOY", false), odendi = Durum("CS-D1-ODENDI", true);
            // 1 + 2 + 3 + 4 = 10 under the unpaid status.
            Cs(tip, portfoy, gun, GlobalSabitler.CS_GELEN, 1, 2, 3, 4);
            // 15:00 on the same day, still inside "up to the day": 5 under the paid status.
            Cs(tip, odendi, gun.AddHours(15), GlobalSabitler.CS_GOREN, 5);
            // The next day: its 100 must stay out of both groups.
            Cs(tip, odendi, gun.AddDays(1), GlobalSabitler.CS_GELEN, 100);
            // GL1 is the key the status report reads, as the width check below shows.
            Duzen("GL1", "cs_durum_ad", 140);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmRaporCSDurum rapor = Ekran<frmRaporCSDurum>(ana, "bbiRASCSDurum");
                // A null status lists every status: 5 for the paid one and 10 for the unpaid one,
                // in name order.
                Assert.Equal("CS-D1-ODENDI:5 CS-D1-PORTFOY:10", DurumListele(rapor, tip, gun, null));
                // The first listing lays the grid out as the user's stored layout says.
                Assert.Equal(140, Alan<GridView>(rapor, "grvRapor").Columns["cs_durum_ad"].Width);
                // The unpaid status's id leaves only its own group.
                Assert.Equal("CS-D1-PORTFOY:10", DurumListele(rapor, tip, gun, portfoy));
            }
        }

        [Fact]
        public void CSEkstre_ListsTheTypesEntriesOfTheDaysInTheCheckedDirections()
        {
            DateTime gun = new DateTime(2026, 9, 20);
            // A second type whose row on the same day must not appear.
            int tip = Tip("CS-T2"), diger = Tip("CS-T2-DIGER");
            Cs(tip, 0, gun, GlobalSabitler.CS_GELEN, 1);
            Cs(tip, 0, gun.AddDays(1), GlobalSabitler.CS_GOREN, 2);
            // Day 3 lies past gun + 2, the end of the range listed below, so quantity 3 is out.
            Cs(tip, 0, gun.AddDays(3), GlobalSabitler.CS_GELEN, 3);
            Cs(diger, 0, gun, GlobalSabitler.CS_GELEN, 4);
            // GL0 is the statement report's key: its first listing makes cs_in_tarih 130 wide.
            Duzen("GL0", "cs_in_tarih", 130);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmRaporCSEkstre rapor = Ekran<frmRaporCSEkstre>(ana, "bbiRASCSEkstre");
                // Both directions are checked: day 0 gives 1 and day 1 gives 2. Quantity 3 is past
                // the range and 4 belongs to the other type.
                Assert.Equal("1 2", EkstreListele(rapor, tip, gun, gun.AddDays(2)));
                Assert.Equal(130, Alan<GridView>(rapor, "grvRapor").Columns["cs_in_tarih"].Width);
                // With item 1 unchecked, only the CS_GELEN row with quantity 1 remains.
                Assert.Equal("1", EkstreListele(rapor, tip, gun, gun.AddDays(2), false));
            }
        }

        [Fact]
        public void Yazdir_PreviewsBothReportsListedRows()
        {
            DateTime gun = new DateTime(2026, 9, 25);
            int tip = Tip("CS-T3");
            Cs(tip, 0, gun, GlobalSabitler.CS_GELEN, 7);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmRaporCSDurum durum = Ekran<frmRaporCSDurum>(ana, "bbiRASCSDurum");
                // Each report is listed first, so its preview has rows to print.
                DurumListele(durum, tip, gun, null);
                frmRaporCSEkstre ekstre = Ekran<frmRaporCSEkstre>(ana, "bbiRASCSEkstre");
                EkstreListele(ekstre, tip, gun, gun);
                foreach (Form rapor in new Form[] { durum, ekstre })
                {
                    Alan<SimpleButton>(rapor, "cmdYazdir").PerformClick();
                    // The newest preview is the last one in OpenForms. Closing it at the end of
                    // each turn keeps the next Last from picking the previous report's preview.
                    PrintPreviewFormEx onizleme = Application.OpenForms.OfType<PrintPreviewFormEx>().Last();
                    Assert.Equal(rapor.Text, onizleme.Text);
                    Assert.NotEmpty(onizleme.PageImages);
                    onizleme.Close();
                }
            }
        }

        [Fact]
        public void Topla_IsTheSumOfTheFourQuantities()
        {
            DateTime gun = new DateTime(2026, 10, 1);
            int tip = Tip("CS-T4"), durum = Durum("CS-D4", false);
            // 1.5 + 2 + 3 + 4 = 10.5 for the first row.
            Cs(tip, durum, gun, GlobalSabitler.CS_GELEN, 1.5, 2, 3, 4);
            // 10 from jari alone brings topla to 20.5. Both rows share the status, so there is one
            // group.
            Cs(tip, durum, gun, GlobalSabitler.CS_GOREN, 0, 0, 0, 10);
            using (frmRaporCSDurum rapor = new frmRaporCSDurum())
            {
                rapor.Show();
                // The form opened without frmMain is enough for DurumListele, which only touches
                // its controls.
                Assert.Equal("CS-D4:20,5", DurumListele(rapor, tip, gun, null));
            }
        }

        [Fact]
        public void OdenenOdenmeyen_TakeThePaidStatusesAndTheOthers()
        {
            DateTime gun = new DateTime(2026, 10, 5);
            int tip = Tip("CS-T5"), odendi = Durum("CS-D5-ODENDI", true), tahsil = Durum("CS-D5-TAHSIL", true), portfoy = Durum("CS-D5-PORTFOY", false);
            Cs(tip, odendi, gun, GlobalSabitler.CS_GELEN, 1);
            Cs(tip, tahsil, gun, GlobalSabitler.CS_GELEN, 2);
            Cs(tip, portfoy, gun, GlobalSabitler.CS_GELEN, 4);
            // Status 0 has no status row, and it falls in the unpaid group as the nameless ":8".
            Cs(tip, 0, gun, GlobalSabitler.CS_GELEN, 8);
            using (frmRaporCSDurum rapor = new frmRaporCSDurum())
            {
                rapor.Show();
                // -1 takes the statuses marked paid: 1 and 2, each in its own group.
                Assert.Equal("CS-D5-ODENDI:1 CS-D5-TAHSIL:2", DurumListele(rapor, tip, gun, -1));
                // -2 takes the rest: the unpaid status (4) and the nameless one (8). The empty
                // name sorts first.
                Assert.Equal(":8 CS-D5-PORTFOY:4", DurumListele(rapor, tip, gun, -2));
            }
        }

        [Fact]
        public void TarihSinirlari_TakeTheWholeFirstAndLastDayAndNothingAfter()
        {
            DateTime gun = new DateTime(2026, 10, 10);
            int tip = Tip("CS-T6");
            // One minute before the day: inside "up to the day" for the status report, but outside
            // the statement's range.
            Cs(tip, 0, gun.AddMinutes(-1), GlobalSabitler.CS_GELEN, 1);
            Cs(tip, 0, gun, GlobalSabitler.CS_GELEN, 2);
            // 23:59 of the day is still inside. Midnight of the next day (8) is outside for both
            // reports.
            Cs(tip, 0, gun.AddDays(1).AddMinutes(-1), GlobalSabitler.CS_GELEN, 4);
            Cs(tip, 0, gun.AddDays(1), GlobalSabitler.CS_GELEN, 8);
            using (frmRaporCSEkstre ekstre = new frmRaporCSEkstre())
            using (frmRaporCSDurum durum = new frmRaporCSDurum())
            {
                ekstre.Show();
                durum.Show();
                // From gun to gun the statement spans the whole day: quantities 2 and 4.
                Assert.Equal("2 4", EkstreListele(ekstre, tip, gun, gun));
                // The status report sums everything up to the end of the day: 1 + 2 + 4 = 7, under
                // the nameless status 0.
                Assert.Equal(":7", DurumListele(durum, tip, gun, null));
            }
        }
    }
}
