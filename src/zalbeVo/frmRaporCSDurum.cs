/*
 * Runs a summary report that sums the four quantity columns of firin_cs per type and status and
 * shows them in a grid that can be print-previewed. Load fills the Tip and Durum lookups, and the
 * date defaults to Sistem.Tarih. Listele sends all three criteria as query parameters, binds the
 * grouped result, adds a computed total column and then applies the stored grid layout. Any change
 * to Tip, Durum or Tarih empties the bound result through RaporTemizle. DuzenYuklendi carries the
 * layout state from one listing to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// Summary report form: sums the four quantity columns of firin_cs per type and status, with
    /// their total (topla), over the records entered up to the Tarih day, of the Tip and Durum chosen.
    /// </summary>
    public class frmRaporCSDurum : DevExpress.XtraEditors.XtraForm
    {
        #region Veri Tanımları
        /// <summary>
        /// Rows of firin_cs_tip ordered by name, used as the data source of lueTip.
        /// </summary>
        DataTable CSTipTablo;
        /// <summary>
        /// Rows of firin_cs_durum ordered by id, plus the two negative entries added in Load, used
        /// as the data source of lueDurum.
        /// </summary>
        DataTable CSDurumTablo;
        /// <summary>
        /// Result of the last listing and the table bound to gctRapor; it is null before the first
        /// listing and after a criterion change.
        /// </summary>
        DataTable RaporSonuc;
        /// <summary>
        /// False until GridDuzenle first runs; it decides whether the shown layout is saved before
        /// the stored one is loaded.
        /// </summary>
        bool DuzenYuklendi;
        #endregion

        #region Nesneler
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlKriter;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraEditors.DateEdit dteTarih;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.LookUpEdit lueDurum;
        private DevExpress.XtraEditors.LabelControl lblDurum;
        private DevExpress.XtraEditors.LookUpEdit lueTip;
        private DevExpress.XtraEditors.LabelControl lblTip;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        #endregion

        #region Form Olayları

        public frmRaporCSDurum()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clear empties the rows of the table that gctRapor is still bound to, so the grid goes
        /// blank at once. Setting the field to null afterwards makes the next listing build a new
        /// table, and the null check skips Clear when nothing was listed.
        /// </summary>
        private void RaporTemizle()
        {
            if (RaporSonuc != null)
            {
                RaporSonuc.Clear();
            }
            RaporSonuc = null;
        }

        private void RaporSorgula()
        {
            this.Cursor = Cursors.WaitCursor;

            String sorgu = @"
                select
    firin_cs.tip_id, tips.cs_tip_ad, firin_cs.cs_durum, firins.cs_durum_ad,
    sum(firin_cs.cs_aksesuar_mik) as cs_aksesuar_mik,
    sum(firin_cs.cs_nakis_mik) as cs_nakis_mik,
    sum(firin_cs.cs_musamba_mik) as cs_musamba_mik,
    sum(firin_cs.cs_jari_mik) as cs_jari_mik
from firin_cs
left outer join firin_cs_tip as tips ON tips.cs_tip_id=firin_cs.tip_id
left outer join firin_cs_durum as firins ON firins.cs_durum_id=firin_cs.cs_durum
where (@p0 is null or firin_cs.cs_in_tarih < @p0)
  and (@p1 is null or firin_cs.tip_id = @p1)
  and (@p2 is null or firin_cs.cs_durum = @p2
       or @p2 = -1 and firins.cs_durum_odendi = 1
       or @p2 = -2 and isnull(firins.cs_durum_odendi, 0) = 0)
group by firin_cs.tip_id, tips.cs_tip_ad, firin_cs.cs_durum, firins.cs_durum_ad
";
            // The Tarih day counts whole; ÖDENEN (-1) and ÖDENMEYEN (-2) stand for the statuses
            // marked paid and for the others.
            RaporSonuc = DataTable_Yardimcisi.DataTableSorgula(sorgu,
                dteTarih.EditValue is DateTime ? (object)((DateTime)dteTarih.EditValue).Date.AddDays(1) : null,
                lueTip.EditValue, lueDurum.EditValue);
            // The total of the group's four quantities.
            RaporSonuc.Columns.Add("topla", typeof(double), "cs_aksesuar_mik + cs_nakis_mik + cs_musamba_mik + cs_jari_mik");
            //------------------------------------------
            //Sonuç gösterimi
            gctRapor.DataSource = RaporSonuc;
            // Runs after binding so that the stored layout is applied to the new table's columns,
            // topla included.
            GridDuzenle();
            this.Cursor = Cursors.Default;
        }

        private void GridDuzenle()
        {
            PrintableComponentLink linkYazdir = new PrintableComponentLink(prsRapor);

            linkYazdir.Component = grvRapor.GridControl;

            grvRapor.AppearancePrint.GroupRow.Font = new System.Drawing.Font("Verdana", 10, FontStyle.Bold);

            // Automatic column widths are turned off both on screen and in print, so columns keep
            // the widths that the layout gives them.
            grvRapor.OptionsView.ColumnAutoWidth = false;
            grvRapor.OptionsPrint.AutoWidth = false;

            linkYazdir.Landscape = false;

            // The layout is kept under "GL1" (the statement keeps its own under "GL0"). The first
            // listing lays the grid out as the user's stored layout says; from the next one on, the
            // arrangement shown is stored first.
            if (DuzenYuklendi) GV.GorunumDuzeniKaydet(grvRapor, "GL1");
            GV.GorunumDuzeniYukle(grvRapor, "GL1");
            DuzenYuklendi = true;
        }

        /// <summary>
        /// Empty lookups show their NullText ("Tümü", "Hepsi") and pass null to the query, so the
        /// first listing covers all types and statuses up to Sistem.Tarih.
        /// </summary>
        private void frmRaporCSDurum_Load(object sender, EventArgs e)
        {
            #region Tip Kriteri
            CSTipTablo = DataTable_Yardimcisi.DataTableSorgula("select cs_tip_id, cs_tip_ad from firin_cs_tip order by cs_tip_ad");

            lueTip.Properties.DataSource = CSTipTablo;
            lueTip.Properties.DisplayMember = "cs_tip_ad";
            lueTip.Properties.ValueMember = "cs_tip_id";
            lueTip.Properties.NullText = "Tümü";
            lueTip.Text = "";
            #endregion
            #region Durum Kriteri
            CSDurumTablo = DataTable_Yardimcisi.DataTableSorgula("select cs_durum_id, cs_durum_ad from firin_cs_durum order by cs_durum_id");
            // The two negative ids sit after the table rows so they cannot clash with real status
            // ids; the query reads them as the paid and the unpaid statuses.
            CSDurumTablo.Rows.Add(new object[2] { "-1", "ÖDENEN" });
            CSDurumTablo.Rows.Add(new object[2] { "-2", "ÖDENMEYEN" });
            lueDurum.Properties.DataSource = CSDurumTablo;
            lueDurum.Properties.DisplayMember = "cs_durum_ad";
            lueDurum.Properties.ValueMember = "cs_durum_id";
            lueDurum.Properties.NullText = "Hepsi";
            lueDurum.Text = "";
            #endregion
            #region Diger
            dteTarih.EditValue = Sistem.Tarih;
            #endregion

            UC.FormTemasiAyarla(this);
        }

        #endregion

        #region Nesne Olayları
        /// <summary>
        /// Ctrl+Delete resets Tip to all types. Changing EditValue raises
        /// lueKriter_EditValueChanged, which clears the report. Only lueTip is wired to this
        /// handler.
        /// </summary>
        private void lueTip_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.Delete)
            {
                lueTip.Text = "";
                lueTip.EditValue = null;
            }
        }

        /// <summary>
        /// Shared by lueTip, lueDurum and dteTarih, so any criterion change discards the listed
        /// result until Listele is pressed again.
        /// </summary>
        private void lueKriter_EditValueChanged(object sender, EventArgs e)
        {
            RaporTemizle();
        }

        private void cmdListele_Click(object sender, EventArgs e)
        {
            RaporSorgula();
        }

        /// <summary>
        /// Previews the grid as it stands, which may be empty after a criterion change.
        /// </summary>
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            gctRapor.ShowPrintPreview();
        }

        #endregion

        #region Tasarım

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlRapor is added to Controls before pnlKriter, so the top panel is docked first and the
        /// fill panel takes only the space below its 70 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlKriter = new DevExpress.XtraEditors.PanelControl();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem();
            this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dteTarih = new DevExpress.XtraEditors.DateEdit();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.lueDurum = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDurum = new DevExpress.XtraEditors.LabelControl();
            this.lueTip = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTip = new DevExpress.XtraEditors.LabelControl();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
            this.pnlKriter.SuspendLayout();
            this.pnlRapor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlKriter
            // 
            this.pnlKriter.Controls.Add(this.cmdYazdir);
            this.pnlKriter.Controls.Add(this.cmdListele);
            this.pnlKriter.Controls.Add(this.dteTarih);
            this.pnlKriter.Controls.Add(this.lblTarih);
            this.pnlKriter.Controls.Add(this.lueDurum);
            this.pnlKriter.Controls.Add(this.lblDurum);
            this.pnlKriter.Controls.Add(this.lueTip);
            this.pnlKriter.Controls.Add(this.lblTip);
            this.pnlKriter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKriter.Location = new System.Drawing.Point(0, 0);
            this.pnlKriter.Name = "pnlKriter";
            this.pnlKriter.Size = new System.Drawing.Size(800, 70);
            this.pnlKriter.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.Location = new System.Drawing.Point(12, 12);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(40, 13);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "Tip";
            // 
            // lueTip
            // 
            this.lueTip.Location = new System.Drawing.Point(70, 9);
            this.lueTip.Name = "lueTip";
            this.lueTip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTip.Size = new System.Drawing.Size(200, 20);
            this.lueTip.TabIndex = 1;
            this.lueTip.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            this.lueTip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueTip_KeyDown);
            // 
            // lblDurum
            // 
            this.lblDurum.Location = new System.Drawing.Point(12, 40);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(40, 13);
            this.lblDurum.TabIndex = 2;
            this.lblDurum.Text = "Durum";
            // 
            // lueDurum
            // 
            this.lueDurum.Location = new System.Drawing.Point(70, 37);
            this.lueDurum.Name = "lueDurum";
            this.lueDurum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDurum.Size = new System.Drawing.Size(200, 20);
            this.lueDurum.TabIndex = 3;
            this.lueDurum.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            // 
            // lblTarih
            // 
            this.lblTarih.Location = new System.Drawing.Point(290, 12);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new System.Drawing.Size(40, 13);
            this.lblTarih.TabIndex = 4;
            this.lblTarih.Text = "Tarih";
            // 
            // dteTarih
            // 
            this.dteTarih.EditValue = null;
            this.dteTarih.Location = new System.Drawing.Point(340, 9);
            this.dteTarih.Name = "dteTarih";
            this.dteTarih.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTarih.Size = new System.Drawing.Size(120, 20);
            this.dteTarih.TabIndex = 5;
            this.dteTarih.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            // 
            // cmdListele
            // 
            this.cmdListele.Location = new System.Drawing.Point(490, 9);
            this.cmdListele.Name = "cmdListele";
            this.cmdListele.Size = new System.Drawing.Size(100, 48);
            this.cmdListele.TabIndex = 6;
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
            // 
            // cmdYazdir
            // 
            this.cmdYazdir.Location = new System.Drawing.Point(600, 9);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(100, 48);
            this.cmdYazdir.TabIndex = 7;
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            // 
            // pnlRapor
            // 
            this.pnlRapor.Controls.Add(this.gctRapor);
            this.pnlRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRapor.Location = new System.Drawing.Point(0, 70);
            this.pnlRapor.Name = "pnlRapor";
            this.pnlRapor.Size = new System.Drawing.Size(800, 430);
            this.pnlRapor.TabIndex = 1;
            // 
            // gctRapor
            // 
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.Location = new System.Drawing.Point(2, 2);
            this.gctRapor.MainView = this.grvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.Size = new System.Drawing.Size(796, 426);
            this.gctRapor.TabIndex = 0;
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvRapor});
            // 
            // grvRapor
            // 
            this.grvRapor.GridControl = this.gctRapor;
            this.grvRapor.Name = "grvRapor";
            // 
            // frmRaporCSDurum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.pnlRapor);
            this.Controls.Add(this.pnlKriter);
            this.Name = "frmRaporCSDurum";
            this.Text = "CS Durum Raporu";
            this.Load += new System.EventHandler(this.frmRaporCSDurum_Load);
            this.pnlKriter.ResumeLayout(false);
            this.pnlKriter.PerformLayout();
            this.pnlRapor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
