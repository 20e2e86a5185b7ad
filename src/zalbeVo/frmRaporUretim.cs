/*
 * Shows production for a day range as a three-level master-detail grid: totals per recipe, their
 * shifts, and each shift's productions. RaporSorgula runs three queries over the same range on one
 * connection and joins the tables in a DataSet through the relations Vardiya and Uretim, which the
 * grid's level tree names. GridDuzenle then binds the recipe totals. When a row is expanded, the
 * grid asks the MasterRowGetLevelDefaultView handlers for a detail view, and GridDuzenle(int)
 * hands one out only down to the depth chosen in cbeDetay. Changing the dates empties the grid,
 * and a double-click on a total opens that recipe in frmUretimDuzelt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using pumaSistem;

namespace zalbeVo
{
    public class frmRaporUretim : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the three tables and their relations; null after RaporTemizle.
        /// </summary>
        private DataSet RaporSonuc;
        private DataTable RaporToplam;
        private DataTable RaporVardiya;
        private DataTable RaporUretim;
        /// <summary>
        /// Read again at each listing; GridDuzenle(int) reads the batch switch from it, and no
        /// detail can open before a listing has set it.
        /// </summary>
        private ParametreList ParametreListe;

        ///////////////////////////////////

        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rimData;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRaporVardiya;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRaporUretim;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.LabelControl lblDetay;
        private DevExpress.XtraEditors.ComboBoxEdit cbeDetay;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

#region  Rapor Bilgileri

        /// <summary>Takes the shown report away, as it no longer fits the chosen days.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporTemizle()
        {
            gctRapor.DataSource = null;
            RaporSonuc = null;
        }

        /// <summary>
        /// Reads the productions of the chosen days into RaporSonuc: each recipe's total (RaporToplam),
        /// its shifts (RaporVardiya, relation "Vardiya" by recipe) and each shift's productions
        /// (RaporUretim, relation "Uretim" by recipe and shift).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporSorgula()
        {
            ParametreListe = new ParametreList("firin");
            // @p0 and @p1 for all three queries: the 5th to the 7th gives Tarih >= 5th 00:00 and <
            // 8th 00:00, so the last day is counted in full.
            object[] aralik = { dteTarih0.DateTime.Date, dteTarih1.DateTime.Date.AddDays(1) };
            const string kosul = " WHERE u.Tarih >= @p0 AND u.Tarih < @p1";
            // One connection serves the three queries and is disposed once they end; the filled
            // tables are used after it closes.
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                // Groups per recipe, ordered by recipe code; UretimSayisi counts productions and
                // Miktar sums their unit quantities. The inner join keeps only productions whose
                // ReceteID has a RECETE row.
                RaporToplam = VTS.Tablo(scn, "SELECT u.ReceteID, r.KOD AS ReceteKod, r.ISIM AS ReceteIsim, COUNT(*) AS UretimSayisi, SUM(u.BirimMiktar) AS Miktar FROM Uretim u JOIN RECETE r ON r.SIRANO = u.ReceteID" + kosul +
                    " GROUP BY u.ReceteID, r.KOD, r.ISIM ORDER BY r.KOD", aralik);
                // Same range, grouped per recipe and shift; these are the child rows of relation
                // Vardiya.
                RaporVardiya = VTS.Tablo(scn, "SELECT u.ReceteID, u.VardiyaNo, COUNT(*) AS UretimSayisi, SUM(u.BirimMiktar) AS Miktar FROM Uretim u" + kosul +
                    " GROUP BY u.ReceteID, u.VardiyaNo ORDER BY u.VardiyaNo", aralik);
                // The left joins keep productions whose storage ids match no StokDepo row, with
                // null storage names.
                RaporUretim = VTS.Tablo(scn, "SELECT u.ReceteID, u.VardiyaNo, u.UretimNo, u.Tarih, d.DepoAdi AS UretimDepo, h.DepoAdi AS HedefDepo, u.BirimMiktar AS Miktar, u.EvrakSNo FROM Uretim u " +
                    "LEFT JOIN StokDepo d ON d.DepoID = u.UretimDepoID LEFT JOIN StokDepo h ON h.DepoID = u.HedefDepoID" + kosul + " ORDER BY u.Tarih, u.UretimNo", aralik);
            }
            // Each table gets its own name before all three go into one DataSet.
            RaporToplam.TableName = "RaporToplam";
            RaporVardiya.TableName = "RaporVardiya";
            RaporUretim.TableName = "RaporUretim";
            RaporSonuc = new DataSet("RaporSonuc");
            RaporSonuc.Tables.AddRange(new DataTable[] { RaporToplam, RaporVardiya, RaporUretim });
            // These relation names must match the RelationName of the grid's level nodes, since
            // that is how the grid finds each level's rows. Uretim links on recipe and shift
            // together, so the same shift number under two recipes stays apart.
            RaporSonuc.Relations.Add("Vardiya", RaporToplam.Columns["ReceteID"], RaporVardiya.Columns["ReceteID"]);
            RaporSonuc.Relations.Add("Uretim", new DataColumn[] { RaporVardiya.Columns["ReceteID"], RaporVardiya.Columns["VardiyaNo"] },
                new DataColumn[] { RaporUretim.Columns["ReceteID"], RaporUretim.Columns["VardiyaNo"] });
        }

#endregion

#region  Grid Duzenle

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GridDuzenle()
        {
            // Kolonlar lays out the master view only on the first listing; later listings just
            // rebind.
            Kolonlar(grvRapor, "ReceteKod:Reçete Kodu", "ReceteIsim:Reçete", "UretimSayisi:Üretim Sayısı", "Miktar:Miktar");
            // The master rows are RaporToplam's; its relations in RaporSonuc lead to the Vardiya
            // and Uretim detail rows.
            gctRapor.DataSource = RaporToplam;
        }

        /// <summary>Gives a view its columns ("field:caption") the first time.</summary>
        private static void Kolonlar(GridView view, params string[] kolonlar)
        {
            // Returns at once when the view already has columns, so a later call with another list
            // changes nothing.
            if (view.Columns.Count > 0) return;
            foreach (string kolon in kolonlar)
            {
                // Splitting on ':' gives field then caption: "Miktar:Miktar" becomes FieldName
                // Miktar with Caption Miktar. VisibleIndex follows the order given.
                string[] parca = kolon.Split(':');
                view.Columns.Add(new GridColumn { FieldName = parca[0], Caption = parca[1], Name = "grc" + parca[0], VisibleIndex = view.Columns.Count });
            }
        }

        /// <summary>
        /// Level is 1 for the shift view and 2 for the production view. Returning null leaves that
        /// level without a view, so the row does not open. With Vardiya chosen (index 1), level 1
        /// returns the shift view and level 2 returns null, so shifts open but their productions do
        /// not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GridView GridDuzenle(int Level)
        {
            // The detail-level choice: 0 totals only, 1 with the shifts, 2 with the productions too.
            if (Level > cbeDetay.SelectedIndex)
                return null;
            if (Level == 1)
            {
                Kolonlar(grvRaporVardiya, "VardiyaNo:Vardiya", "UretimSayisi:Üretim Sayısı", "Miktar:Miktar");
                return grvRaporVardiya;
            }
            // Any level other than 1 that passes the depth check gets the production view.
            Kolonlar(grvRaporUretim, "UretimNo:Üretim No", "Tarih:Tarih", "UretimDepo:Üretim Depo", "HedefDepo:Hedef Depo", "Miktar:Miktar", "EvrakSNo:Parti No");
            // The batch number is shown where production is by batch.
            grvRaporUretim.Columns["EvrakSNo"].Visible = ParametreListe.PrmGetir("prmPartiliUretim");
            return grvRaporUretim;
        }

#endregion

///////////////////////////////////

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmRaporUretim()
        {
            InitializeComponent();
            // Both dates start at Sistem.Tarih, so the first listing covers a single day.
            dteTarih0.DateTime = Sistem.Tarih;
            dteTarih1.DateTime = Sistem.Tarih;
            // Index 2 is Üretim, so all three levels open by default.
            cbeDetay.SelectedIndex = 2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdListele_Click(object sender, EventArgs e)
        {
            // Querying comes first because GridDuzenle binds the RaporToplam it builds.
            RaporSorgula();
            GridDuzenle();
        }

        /// <summary>Shows the report as listed, with the details of every row down to the chosen level.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            PrintableComponentLink lnkRapor = new PrintableComponentLink(prsRapor);
            lnkRapor.Component = gctRapor;
            // The master and shift views have PrintDetails and ExpandAllDetails set in
            // InitializeComponent, which brings their detail rows into the document; the
            // production view has no further level.
            lnkRapor.CreateDocument();
            prsRapor.PreviewFormEx.Text = this.Text;
            prsRapor.PreviewFormEx.Show();
        }

        /// <summary>A recipe's total opens its production correction for the chosen days.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRapor_DoubleClick(object sender, EventArgs e)
        {
            DataRow dr = grvRapor.GetFocusedDataRow();
            // With no focused data row, as on an empty grid, nothing opens. Only the master view
            // has this handler, so shift and production rows open nothing.
            if (dr == null) return;
            // Only the recipe code is passed on.
            frmUretimDuzelt duzelt = new frmUretimDuzelt(dr["ReceteKod"].ToString());
            // Opens under this form's MDI parent, beside the report.
            duzelt.MdiParent = this.MdiParent;
            duzelt.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Tarih_EditValueChanged(object sender, EventArgs e)
        {
            RaporTemizle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbeDetay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Open details keep the view they were given; collapsing them makes each one reopen
            // through GridDuzenle(int) at the new depth.
            grvRapor.CollapseAllDetails();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRapor_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            // A recipe row asks for level 1, the shifts.
            e.DefaultView = GridDuzenle(1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRaporVardiya_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
            // A shift row asks for level 2, the productions.
            e.DefaultView = GridDuzenle(2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRapor_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            HucreEditoru(grvRapor, e);
        }

        /// <summary>A cell holding a quantity gets the quantity editor, one holding text the memo editor.</summary>
        private void HucreEditoru(GridView view, CustomRowCellEditEventArgs e)
        {
            // The editor is chosen per cell by the value's runtime type; DBNull and other types,
            // such as integers or dates, keep the column's own editor.
            object deger = view.GetRowCellValue(e.RowHandle, e.Column);
            if (deger is double)
                e.RepositoryItem = ritMiktar;
            else if (deger is string)
                e.RepositoryItem = rimData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRaporVardiya_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            HucreEditoru(grvRaporVardiya, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRaporUretim_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            HucreEditoru(grvRaporUretim, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns prsRapor, so the printing system is disposed with the form.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// gridLevelNode1 hangs under the grid's root with relation Vardiya and grvRaporVardiya as
        /// its template, and gridLevelNode2 under it with Uretim and grvRaporUretim. The repository
        /// items are registered on the grid so HucreEditoru can hand them to cells; ritMiktar shows
        /// numbers with n2. cbeDetay's items are, in order, depths 0, 1 and 2, and its text cannot
        /// be typed. pnlRapor is added before pnlUst so it fills the space below the top panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.lblDetay = new DevExpress.XtraEditors.LabelControl();
            this.cbeDetay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grvRaporVardiya = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grvRaporUretim = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rimData = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.ritMiktar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.SuspendLayout();
            //
            // pnlUst
            //
            this.lblTarih.Location = new System.Drawing.Point(12, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Tarih";
            this.dteTarih0.Location = new System.Drawing.Point(60, 12);
            this.dteTarih0.Name = "dteTarih0";
            this.dteTarih0.Size = new System.Drawing.Size(110, 20);
            this.dteTarih0.EditValueChanged += new System.EventHandler(this.Tarih_EditValueChanged);
            this.dteTarih1.Location = new System.Drawing.Point(180, 12);
            this.dteTarih1.Name = "dteTarih1";
            this.dteTarih1.Size = new System.Drawing.Size(110, 20);
            this.dteTarih1.EditValueChanged += new System.EventHandler(this.Tarih_EditValueChanged);
            this.lblDetay.Location = new System.Drawing.Point(310, 15);
            this.lblDetay.Name = "lblDetay";
            this.lblDetay.Text = "Detay";
            this.cbeDetay.Location = new System.Drawing.Point(360, 12);
            this.cbeDetay.Name = "cbeDetay";
            this.cbeDetay.Properties.Items.AddRange(new object[] { "Toplam", "Vardiya", "Üretim" });
            this.cbeDetay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeDetay.Size = new System.Drawing.Size(110, 20);
            this.cbeDetay.SelectedIndexChanged += new System.EventHandler(this.cbeDetay_SelectedIndexChanged);
            this.cmdListele.Location = new System.Drawing.Point(490, 10);
            this.cmdListele.Name = "cmdListele";
            this.cmdListele.Size = new System.Drawing.Size(90, 23);
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
            this.cmdYazdir.Location = new System.Drawing.Point(590, 10);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(90, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.pnlUst.Controls.Add(this.lblTarih);
            this.pnlUst.Controls.Add(this.dteTarih0);
            this.pnlUst.Controls.Add(this.dteTarih1);
            this.pnlUst.Controls.Add(this.lblDetay);
            this.pnlUst.Controls.Add(this.cbeDetay);
            this.pnlUst.Controls.Add(this.cmdListele);
            this.pnlUst.Controls.Add(this.cmdYazdir);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(900, 45);
            //
            // rimData / ritMiktar
            //
            this.rimData.Name = "rimData";
            this.ritMiktar.Name = "ritMiktar";
            this.ritMiktar.DisplayFormat.FormatString = "n2";
            this.ritMiktar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            //
            // grvRapor / grvRaporVardiya / grvRaporUretim
            //
            this.grvRapor.GridControl = this.gctRapor;
            this.grvRapor.Name = "grvRapor";
            this.grvRapor.OptionsBehavior.Editable = false;
            this.grvRapor.OptionsPrint.PrintDetails = true;
            this.grvRapor.OptionsPrint.ExpandAllDetails = true;
            this.grvRapor.OptionsView.ShowGroupPanel = false;
            this.grvRapor.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(this.grvRapor_MasterRowGetLevelDefaultView);
            this.grvRapor.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvRapor_CustomRowCellEdit);
            this.grvRapor.DoubleClick += new System.EventHandler(this.grvRapor_DoubleClick);
            this.grvRaporVardiya.GridControl = this.gctRapor;
            this.grvRaporVardiya.Name = "grvRaporVardiya";
            this.grvRaporVardiya.OptionsBehavior.Editable = false;
            this.grvRaporVardiya.OptionsPrint.PrintDetails = true;
            this.grvRaporVardiya.OptionsPrint.ExpandAllDetails = true;
            this.grvRaporVardiya.OptionsView.ShowGroupPanel = false;
            this.grvRaporVardiya.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(this.grvRaporVardiya_MasterRowGetLevelDefaultView);
            this.grvRaporVardiya.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvRaporVardiya_CustomRowCellEdit);
            this.grvRaporUretim.GridControl = this.gctRapor;
            this.grvRaporUretim.Name = "grvRaporUretim";
            this.grvRaporUretim.OptionsBehavior.Editable = false;
            this.grvRaporUretim.OptionsView.ShowGroupPanel = false;
            this.grvRaporUretim.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvRaporUretim_CustomRowCellEdit);
            //
            // gctRapor: totals, their shifts (relation Vardiya), the shifts' productions (relation Uretim)
            //
            gridLevelNode2.LevelTemplate = this.grvRaporUretim;
            gridLevelNode2.RelationName = "Uretim";
            gridLevelNode1.LevelTemplate = this.grvRaporVardiya;
            gridLevelNode1.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode2 });
            gridLevelNode1.RelationName = "Vardiya";
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            this.gctRapor.MainView = this.grvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rimData, this.ritMiktar });
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvRapor, this.grvRaporVardiya, this.grvRaporUretim });
            this.pnlRapor.Controls.Add(this.gctRapor);
            this.pnlRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRapor.Name = "pnlRapor";
            //
            // frmRaporUretim
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlRapor);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmRaporUretim";
            this.Text = "ÜRETİM RAPORU";
            this.ResumeLayout(false);
        }

#endregion
    }
}
