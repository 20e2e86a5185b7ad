/*
 * Edits how costs are shared for a month, in one grid of staff accounts and one of cost centres,
 * with each row carrying a cost group and a percentage. Init loads the staff, cost-centre and
 * group lists and builds the two tables, which must exist before the load fills them. The load
 * takes the current cost period from Puma.MaliyetDonem and overwrites the month and year editors
 * with it; save and delete instead act on whatever period is typed in those editors. Cell edits
 * keep percentages non-negative and fill empty ones with 0, and a save writes every row of both
 * grids.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using pumaCari;
using pumaMaliyet;

namespace zalbeVo
{
    public partial class frmMaliyetDagilim : DevExpress.XtraEditors.XtraForm
    {
        CariKartList PersonelListesi;
        MasrafList MasrafMerkeziListesi;

        MaliyetGurupList GurupListesi;

        /// <summary>
        /// Each table holds code, name, group code and percentage, and every row is written on
        /// save.
        /// </summary>
        DataTable PersonelTablosu;
        DataTable MasrafMerkeziTablosu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblDonem;
        private DevExpress.XtraEditors.ComboBoxEdit cbeDonemAy;
        private DevExpress.XtraEditors.TextEdit teDonemYil;
        private DevExpress.XtraTab.XtraTabControl xtcMaliyetParametre;
        private DevExpress.XtraTab.XtraTabPage xtpPersonel;
        private DevExpress.XtraTab.XtraTabPage xtpMasrafMerkezi;
        private DevExpress.XtraGrid.GridControl gctPersonel;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPersonel;
        private DevExpress.XtraGrid.GridControl gctMasrafMerkezi;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMasrafMerkezi;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdYukle;
        private DevExpress.XtraEditors.SimpleButton cmdSil;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMPMaliyetYuzde;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMMMMaliyetYuzde;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.PanelControl pnlParametre;

        private void PersonelTablosu_Olustur()
        {
            PersonelTablosu = new DataTable();

            PersonelTablosu.Columns.Add("PersonelKodu", typeof(string));
            PersonelTablosu.Columns.Add("PersonelIsmi", typeof(string));
            PersonelTablosu.Columns.Add("PersonelMaliyetGurupKodu", typeof(string));
            PersonelTablosu.Columns.Add("PersonelMaliyetYuzde", typeof(double));

            // Bound inside a data update so the grid lays out once for the new table.
            grvPersonel.BeginDataUpdate();
                gctPersonel.DataSource = PersonelTablosu;
            grvPersonel.EndDataUpdate();

            // Turns the group column into a lookup over the cost groups, showing ISIM for a stored
            // KOD; GurupListesi has to be loaded first, which Init does.
            PumaTablo.Kolonlar(grvPersonel, grvPersonel.Columns["PersonelMaliyetGurupKodu"], GurupListesi.tblStokData, "KOD", "ISIM", 0);
        }

        private void MasrafMerkeziTablosu_Olustur()
        {
            MasrafMerkeziTablosu = new DataTable();

            MasrafMerkeziTablosu.Columns.Add("MasrafKodu", typeof(string));
            MasrafMerkeziTablosu.Columns.Add("MasrafIsmi", typeof(string));
            MasrafMerkeziTablosu.Columns.Add("MasrafMaliyetGurupKodu", typeof(string));
            MasrafMerkeziTablosu.Columns.Add("MasrafMaliyetYuzde", typeof(double));

            grvMasrafMerkezi.BeginDataUpdate();
                gctMasrafMerkezi.DataSource = MasrafMerkeziTablosu;
            grvMasrafMerkezi.EndDataUpdate();

            PumaTablo.Kolonlar(grvMasrafMerkezi, grvMasrafMerkezi.Columns["MasrafMaliyetGurupKodu"], GurupListesi.tblStokData, "KOD", "ISIM", 0);
        }

        /// <summary>
        /// Loads the percentages of the current cost period. Each staff member or cost centre with
        /// no saved share is shown at 0 with no group.
        /// </summary>
        private void MaliyetParametre_Yukle()
        {
            MaliyetDonem Donem = Puma.MaliyetDonem;

            if (Donem != null)
            {
                // The combo counts months from index 0, so month 3 is index 2.
                cbeDonemAy.SelectedIndex = Donem.DonemAy - 1;
                teDonemYil.Text = Donem.DonemYil.ToString();

                // Cleared and refilled, so a reload drops any unsaved edits.
                PersonelTablosu.Clear();

                if (PersonelListesi != null && PersonelListesi.Count > 0)
                {
                    for (int i = 0; i < PersonelListesi.Count; i++)
                    {
                        double dblYuzde = 0;

                        // Looked up by the type "PERSONEL" and the staff code, the same type the
                        // save writes for this grid.
                        MaliyetDagilim Dagilim = Donem.MaliyetDagilimlari.MaliyetAl("PERSONEL", PersonelListesi[i].CariKod);

                        if (Dagilim != null)
                        {
                            dblYuzde = Dagilim.DagilimYuzde;
                        }

                        // A staff member with no saved share still gets a row, with group "" and
                        // percentage 0.
                        PersonelTablosu.Rows.Add(
                            PersonelListesi[i].CariKod, PersonelListesi[i].CariKisaUnvan, Dagilim != null ? Dagilim.DagilimGurup : "", dblYuzde);
                    }
                }

                MasrafMerkeziTablosu.Clear();

                if (MasrafMerkeziListesi != null && MasrafMerkeziListesi.Count > 0)
                {
                    for (int i = 0; i < MasrafMerkeziListesi.Count; i++)
                    {
                        double dblYuzde = 0;

                        // Cost centres use the type "MASRAF", again matching the save.
                        MaliyetDagilim Dagilim = Donem.MaliyetDagilimlari.MaliyetAl("MASRAF", MasrafMerkeziListesi[i].MasrafMerkeziKodu);

                        if (Dagilim != null)
                        {
                            dblYuzde = Dagilim.DagilimYuzde;
                        }

                        MasrafMerkeziTablosu.Rows.Add(
                            MasrafMerkeziListesi[i].MasrafMerkeziKodu, MasrafMerkeziListesi[i].MasrafMerkeziIsmi, Dagilim != null ? Dagilim.DagilimGurup : "", dblYuzde);
                    }
                }
            }
            else
            {
                // With no current cost period, only the editors move to the month of the machine's
                // clock; both tables keep their rows.
                Donem = new MaliyetDonem(DateTime.Now.Year, DateTime.Now.Month);

                cbeDonemAy.SelectedIndex = Donem.DonemAy - 1;
                teDonemYil.Text = Donem.DonemYil.ToString();
            }
        }

        private void frmMaliyetDagilim_Init()
        {
            PersonelListesi = Puma.MaliyetPersonelListesi();
            MasrafMerkeziListesi = Puma.MaliyetDagilimList();

            // Groups are loaded before the tables, whose group columns are built from them.
            GurupListesi = Puma.MaliyetGurupList();

            PersonelTablosu_Olustur();
            MasrafMerkeziTablosu_Olustur();
        }

        public frmMaliyetDagilim()
        {
            InitializeComponent();

            frmMaliyetDagilim_Init();

            // Until a load, the editors show the first month of the working year.
            cbeDonemAy.SelectedIndex = 0;
            teDonemYil.Text = pumaSistem.Sistem.Tarih.Year.ToString();

        }

        private void frmMaliyetDagilim_Load(object sender, EventArgs e)
        {
            // The tab control is made wide enough for both page captions side by side plus 50
            // pixels, and the panel takes its width and 9 pixels more than its height.
            xtcMaliyetParametre.Width = xtpMasrafMerkezi.PaintAppearance.Header.CalcTextSize(
                CreateGraphics(), xtpPersonel.Text + xtpMasrafMerkezi.Text, 0).ToSize().Width + 50;

            pnlParametre.Width = xtcMaliyetParametre.Width;
            pnlParametre.Height = xtcMaliyetParametre.Height + 9;

            // Because the panel is as wide as the tab control, x works out to 0 (width 251 gives
            // 125 - 125); the tab sits 9 pixels from the top.
            xtcMaliyetParametre.Location = new System.Drawing.Point((pnlParametre.Width / 2) - (xtcMaliyetParametre.Width / 2), 9);
        }

        private void cmdYukle_Click(object sender, EventArgs e)
        {
            MaliyetParametre_Yukle();
        }

        private void grvPersonel_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // GetChanges is null when nothing has changed since the last AcceptChanges, and then
            // the sweep is skipped.
            if (PersonelTablosu.GetChanges() != null)
            {
                GridColumn ClmYuzde = grvPersonel.Columns["PersonelMaliyetYuzde"];

                grvPersonel.BeginUpdate();

                for (int i = 0; i < PersonelTablosu.Rows.Count; i++)
                {
                    // A negative percentage removes the whole row at once, so that staff member is
                    // left out of the next save. The sweep stops there, and later empty cells stay
                    // empty until the next edit.
                    if (!PersonelTablosu.Rows[i].IsNull("PersonelMaliyetYuzde") && (double)PersonelTablosu.Rows[i]["PersonelMaliyetYuzde"] < 0)
                    {
                        PersonelTablosu.Rows[i].Delete(); PersonelTablosu.AcceptChanges();

                        grvPersonel.EndUpdate();

                        PumaFonk.Uyari("Maliyet yüzdesi eksi olamaz!");

                        return;
                    }

                    // Empty percentages become 0. The table index i is used as the grid row
                    // handle, which matches while the grid shows rows in table order.
                    if (grvPersonel.GetRowCellValue(i, ClmYuzde) == DBNull.Value)
                    {
                        grvPersonel.SetRowCellValue(i, ClmYuzde, 0);
                    }
                }

                grvPersonel.EndUpdate();
            }
        }

        private void grvMasrafMerkezi_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The same sweep, applied to the cost-centre grid.
            if (MasrafMerkeziTablosu.GetChanges() != null)
            {
                GridColumn ClmYuzde = grvMasrafMerkezi.Columns["MasrafMaliyetYuzde"];

                grvMasrafMerkezi.BeginUpdate();

                for (int i = 0; i < MasrafMerkeziTablosu.Rows.Count; i++)
                {
                    if (!MasrafMerkeziTablosu.Rows[i].IsNull("MasrafMaliyetYuzde") && (double)MasrafMerkeziTablosu.Rows[i]["MasrafMaliyetYuzde"] < 0)
                    {
                        MasrafMerkeziTablosu.Rows[i].Delete(); MasrafMerkeziTablosu.AcceptChanges();

                        grvMasrafMerkezi.EndUpdate();

                        PumaFonk.Uyari("Maliyet yüzdesi eksi olamaz!");

                        return;
                    }

                    if (grvMasrafMerkezi.GetRowCellValue(i, ClmYuzde) == DBNull.Value)
                    {
                        grvMasrafMerkezi.SetRowCellValue(i, ClmYuzde, 0);
                    }
                }

                grvMasrafMerkezi.EndUpdate();
            }
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            // The period comes from the editors: the year text is parsed as an int and the month
            // is the index plus 1. A non-numeric year throws before anything is deleted.
            MaliyetDonem Donem = new MaliyetDonem(Convert.ToInt32(teDonemYil.Text), cbeDonemAy.SelectedIndex + 1);

            // Deletes the period's saved shares on its own, outside any transaction, and leaves
            // both grids as they are.
            Donem.DagilimTablosuSil();
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            using (SqlConnection scn = new SqlConnection(pumaSistem.Sistem.HedefDBConnStr))
            {
                scn.Open();
                // Every command below names trn, because a command on a connection with an open
                // local transaction fails unless it is given that transaction.
                SqlTransaction trn = scn.BeginTransaction();

                // The entered period's shares are rewritten from both grids, under the type and
                // period the load looks them up by, in one transaction, so a failed insert leaves
                // the period's saved shares as they were.
                MaliyetDonem Donem = new MaliyetDonem(Convert.ToInt32(teDonemYil.Text), cbeDonemAy.SelectedIndex + 1);
                Donem.DagilimTablosuSil(trn);
                for (int i = 0; i < PersonelTablosu.Rows.Count; i++)
                {
                    SqlCommand cmdPersonel = new SqlCommand(
                        @"INSERT INTO MASRAFDAGILIM (MASRAFTIP, MASRAFYIL, MASRAFAY, MASRAFKODU, MASRAFGURUP, MASRAFMALIYETYUZDE) 
                          VALUES ('PERSONEL', @MASRAFYIL, @MASRAFAY, @MASRAFKODU, @MASRAFGURUP, @MASRAFMALIYETYUZDE)", scn, trn);

                        // Year and month come from the same Donem used by the delete, so the
                        // inserts land in the period just cleared.
                        cmdPersonel.Parameters.Add("@MASRAFYIL", SqlDbType.Int).Value = Donem.DonemYil;
                        cmdPersonel.Parameters.Add("@MASRAFAY", SqlDbType.Int).Value = Donem.DonemAy;

                        cmdPersonel.Parameters.Add("@MASRAFKODU", SqlDbType.NVarChar).Value = PersonelTablosu.Rows[i]["PersonelKodu"];
                        // A row with no group is written with "", as the load supplies it.
                        cmdPersonel.Parameters.Add("@MASRAFGURUP", SqlDbType.NVarChar).Value = PersonelTablosu.Rows[i]["PersonelMaliyetGurupKodu"];
                        cmdPersonel.Parameters.Add("@MASRAFMALIYETYUZDE", SqlDbType.Float).Value = PersonelTablosu.Rows[i]["PersonelMaliyetYuzde"];

                    cmdPersonel.ExecuteNonQuery();
                }

                for (int i = 0; i < MasrafMerkeziTablosu.Rows.Count; i++)
                {
                    SqlCommand cmdMasraf = new SqlCommand(
                        @"INSERT INTO MASRAFDAGILIM (MASRAFTIP, MASRAFYIL, MASRAFAY, MASRAFKODU, MASRAFGURUP, MASRAFMALIYETYUZDE) 
                          VALUES ('MASRAF', @MASRAFYIL, @MASRAFAY, @MASRAFKODU, @MASRAFGURUP, @MASRAFMALIYETYUZDE)", scn, trn);

                        cmdMasraf.Parameters.Add("@MASRAFYIL", SqlDbType.Int).Value = Donem.DonemYil;
                        cmdMasraf.Parameters.Add("@MASRAFAY", SqlDbType.Int).Value = Donem.DonemAy;

                        cmdMasraf.Parameters.Add("@MASRAFKODU", SqlDbType.NVarChar).Value = MasrafMerkeziTablosu.Rows[i]["MasrafKodu"];
                        cmdMasraf.Parameters.Add("@MASRAFGURUP", SqlDbType.NVarChar).Value = MasrafMerkeziTablosu.Rows[i]["MasrafMaliyetGurupKodu"];
                        cmdMasraf.Parameters.Add("@MASRAFMALIYETYUZDE", SqlDbType.Float).Value = MasrafMerkeziTablosu.Rows[i]["MasrafMaliyetYuzde"];

                    cmdMasraf.ExecuteNonQuery();
                }

                // Without this commit, the using block disposes the connection and the pending
                // work is rolled back.
                trn.Commit();
            }

            PumaFonk.Uyari("İşlem tamamlandı!");
        }
    }
}
