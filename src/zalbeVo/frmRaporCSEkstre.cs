/*
 * Lists the individual firin_cs entries, with every column plus the type name, whose cs_in_tarih
 * falls between two days. The list can be narrowed to the checked transaction kinds and to one
 * type. The query is assembled as text, using invariant-format date literals and integer values,
 * then bound to a grid whose layout is kept under "GL0" and printed landscape. Load sets up the
 * criteria: all kinds checked and both days set to Sistem.Tarih. Any criterion change empties the
 * bound result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    public class frmRaporCSEkstre : DevExpress.XtraEditors.XtraForm
    {
        #region Veri Tanımları
        /// <summary>
        /// Rows of firin_cs_tip ordered by name, used as the data source of lueTip.
        /// </summary>
        DataTable CSTipTablo;
        /// <summary>
        /// Two rows built in code whose values come from GlobalSabitler. Its columns are added
        /// without a type, so they are string columns.
        /// </summary>
        DataTable CSIslemTablo;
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
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.CheckedListBoxControl clbIslem;
        private DevExpress.XtraEditors.LookUpEdit lueTip;
        private DevExpress.XtraEditors.LabelControl lblTip;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        #endregion

        #region Form Olayları

        public frmRaporCSEkstre()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties the rows of the bound table so the grid goes blank, then drops the reference;
        /// nothing is cleared when no listing has run.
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
            DateTime tarokbas;
            DateTime tarokson;
            String islem_id;
            int index, ind;
            String sorgu;

            // An empty or non-date start falls back to a fixed early day, and an empty end falls
            // back to a fixed late day, so a missing bound leaves that side of the range open.
            if (dteTarih0.EditValue == null || !(dteTarih0.EditValue is DateTime))

                tarokbas = VM.dtarih(Convert.ToDateTime("01.01.2010").ToString(VM.BilgiGoster(7)));

            else

                tarokbas = VM.dtarih(Convert.ToDateTime(NM.FormatTarih(dteTarih0.EditValue.ToString(), "yyyy-MM-dd")).ToString(VM.BilgiGoster(7)));

            if (dteTarih1.EditValue == null || !(dteTarih1.EditValue is DateTime))

                tarokson = VM.dtarih(Convert.ToDateTime("31.12.2030").ToString(VM.BilgiGoster(7)));

            else

                tarokson = VM.dtarih(Convert.ToDateTime(NM.FormatTarih(dteTarih1.EditValue.ToString(), "yyyy-MM-dd")).ToString(VM.BilgiGoster(7)));

            // The end day counts whole: up to its last minute, the last a smalldatetime holds.
            tarokson = tarokson.AddDays(1).AddMinutes(-1);

            this.Cursor = Cursors.WaitCursor;
            // The bounds are written as "yyyy-MM-dd HH:mm:ss" in the invariant culture and read
            // with CONVERT style 120, which expects that pattern, so the server's language
            // settings do not change how they are parsed. BETWEEN includes both ends: for a range
            // from D0 to D1 it matches D0 00:00 through D1 23:59.
            sorgu = @"
                select
    firin_cs.*, tips.cs_tip_ad 
from firin_cs
left outer join firin_cs_tip as tips ON tips.cs_tip_id=firin_cs.tip_id
where firin_cs.cs_in_tarih between CONVERT(smalldatetime, '" + tarokbas.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + @"', 120) and convert(smalldatetime,'" + tarokson.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + @"', 120)";
            // Builds " and ( cs_in_tip=A or cs_in_tip=B )" from the checked items, and ind makes "
            // or " appear only between items. When nothing is checked, no clause is added, so
            // every kind is listed, just as when all are checked.
            islem_id = " and (";
            ind = 0;
            for (index = 0; index <= clbIslem.ItemCount - 1; index++)
            {
                if (clbIslem.GetItemChecked(index) == true)
                {
                    if (ind != 0)
                        islem_id = islem_id + " or ";
                    // The item value is the string stored in CSIslemTablo; Convert.ToInt32 throws
                    // on a value that is not numeric.
                    islem_id = islem_id + " cs_in_tip=" + Convert.ToInt32(clbIslem.GetItemValue(index)).ToString() + " ";
                    ind = 1;
                }
            }
            if (ind != 0)
            {
                islem_id = islem_id + " )";
                sorgu = sorgu + islem_id;
            }
            // The type filter applies only when a value is chosen and its text is not blank;
            // Ctrl+Delete clears both.
            if ((lueTip.EditValue != null) && (!(lueTip.Text.Trim() == "")))
                sorgu = sorgu + " and firin_cs.tip_id = " + Convert.ToInt32(lueTip.EditValue).ToString();
            RaporSonuc = DataTable_Yardimcisi.DataTableSorgula(sorgu);
            //------------------------------------------
            //Sonuç gösterimi
            gctRapor.DataSource = RaporSonuc;
            // Runs after binding so that the stored layout is applied to the new table's columns.
            GridDuzenle();
            this.Cursor = Cursors.Default;
        }

        private void GridDuzenle()
        {
            PrintableComponentLink linkYazdir = new PrintableComponentLink(prsRapor);

            linkYazdir.Component = grvRapor.GridControl;

            grvRapor.AppearancePrint.GroupRow.Font = new System.Drawing.Font("Verdana", 10, FontStyle.Bold);

            grvRapor.OptionsView.ColumnAutoWidth = false;
            grvRapor.OptionsPrint.AutoWidth = false;

            // Prints landscape, whereas the summary form prints portrait.
            linkYazdir.Landscape = true;

            // The first listing lays the grid out as the user's stored layout says; from the next
            // one on, the arrangement shown is stored first.
            if (DuzenYuklendi) GV.GorunumDuzeniKaydet(grvRapor, "GL0");
            GV.GorunumDuzeniYukle(grvRapor, "GL0");
            DuzenYuklendi = true;
        }

        /// <summary>
        /// clbIslem's data source is set to null and its items are cleared before binding, so its
        /// list is replaced rather than added to. CheckAll starts with every kind selected, and
        /// both days default to Sistem.Tarih, so the first listing covers that single day.
        /// </summary>
        private void frmRaporCSEkstre_Load(object sender, EventArgs e)
        {
            #region Tip Kriteri
            CSTipTablo = DataTable_Yardimcisi.DataTableSorgula("select cs_tip_id, cs_tip_ad from firin_cs_tip order by cs_tip_ad");

            lueTip.Properties.DataSource = CSTipTablo;
            lueTip.Properties.DisplayMember = "cs_tip_ad";
            lueTip.Properties.ValueMember = "cs_tip_id";
            lueTip.Properties.NullText = "Tümü";
            lueTip.Text = "";
            #endregion
            #region İşlem Kriteri
            CSIslemTablo = new DataTable();
            CSIslemTablo.Columns.Add("cs_in_tip");
            CSIslemTablo.Columns.Add("cs_in_tip_ad");
            CSIslemTablo.Rows.Add(new object[2] { GlobalSabitler.CS_GELEN, "Gelen" });
            CSIslemTablo.Rows.Add(new object[2] { GlobalSabitler.CS_GOREN, "Giden" });
            clbIslem.DataSource = null;
            clbIslem.Items.Clear();
            clbIslem.DataSource = CSIslemTablo;
            clbIslem.DisplayMember = "cs_in_tip_ad";
            clbIslem.ValueMember = "cs_in_tip";
            clbIslem.CheckAll();
            // Diger
            dteTarih0.EditValue = Sistem.Tarih;
            dteTarih1.EditValue = Sistem.Tarih;
            #endregion

            UC.FormTemasiAyarla(this);
        }

        #endregion

        #region Nesne Olayları
        /// <summary>
        /// Ctrl+Delete resets Tip to all types, and the EditValue change clears the report.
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
        /// Shared by lueTip, dteTarih0 and dteTarih1.
        /// </summary>
        private void lueKriter_EditValueChanged(object sender, EventArgs e)
        {
            RaporTemizle();
        }

        /// <summary>
        /// Checking or unchecking a kind discards the listed result until Listele is pressed again.
        /// </summary>
        private void clbIslem_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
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
        /// As in the summary form, pnlRapor is added before pnlKriter, so the 70-pixel top panel is
        /// docked first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlKriter = new DevExpress.XtraEditors.PanelControl();
            this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.clbIslem = new DevExpress.XtraEditors.CheckedListBoxControl();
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
            this.pnlKriter.Controls.Add(this.clbIslem);
            this.pnlKriter.Controls.Add(this.dteTarih1);
            this.pnlKriter.Controls.Add(this.dteTarih0);
            this.pnlKriter.Controls.Add(this.lblTarih);
            this.pnlKriter.Controls.Add(this.lueTip);
            this.pnlKriter.Controls.Add(this.lblTip);
            this.pnlKriter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKriter.Location = new System.Drawing.Point(0, 0);
            this.pnlKriter.Name = "pnlKriter";
            this.pnlKriter.Size = new System.Drawing.Size(900, 70);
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
            // lblTarih
            // 
            this.lblTarih.Location = new System.Drawing.Point(12, 40);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new System.Drawing.Size(40, 13);
            this.lblTarih.TabIndex = 2;
            this.lblTarih.Text = "Tarih";
            // 
            // dteTarih0
            // 
            this.dteTarih0.EditValue = null;
            this.dteTarih0.Location = new System.Drawing.Point(70, 37);
            this.dteTarih0.Name = "dteTarih0";
            this.dteTarih0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTarih0.Size = new System.Drawing.Size(95, 20);
            this.dteTarih0.TabIndex = 3;
            this.dteTarih0.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            // 
            // dteTarih1
            // 
            this.dteTarih1.EditValue = null;
            this.dteTarih1.Location = new System.Drawing.Point(175, 37);
            this.dteTarih1.Name = "dteTarih1";
            this.dteTarih1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTarih1.Size = new System.Drawing.Size(95, 20);
            this.dteTarih1.TabIndex = 4;
            this.dteTarih1.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            // 
            // clbIslem
            // 
            this.clbIslem.Location = new System.Drawing.Point(290, 9);
            this.clbIslem.Name = "clbIslem";
            this.clbIslem.Size = new System.Drawing.Size(150, 48);
            this.clbIslem.TabIndex = 5;
            this.clbIslem.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbIslem_ItemCheck);
            // 
            // cmdListele
            // 
            this.cmdListele.Location = new System.Drawing.Point(460, 9);
            this.cmdListele.Name = "cmdListele";
            this.cmdListele.Size = new System.Drawing.Size(100, 48);
            this.cmdListele.TabIndex = 6;
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
            // 
            // cmdYazdir
            // 
            this.cmdYazdir.Location = new System.Drawing.Point(570, 9);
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
            this.pnlRapor.Size = new System.Drawing.Size(900, 430);
            this.pnlRapor.TabIndex = 1;
            // 
            // gctRapor
            // 
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.Location = new System.Drawing.Point(2, 2);
            this.gctRapor.MainView = this.grvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.Size = new System.Drawing.Size(896, 426);
            this.gctRapor.TabIndex = 0;
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvRapor});
            // 
            // grvRapor
            // 
            this.grvRapor.GridControl = this.gctRapor;
            this.grvRapor.Name = "grvRapor";
            // 
            // frmRaporCSEkstre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.pnlRapor);
            this.Controls.Add(this.pnlKriter);
            this.Name = "frmRaporCSEkstre";
            this.Text = "CS Ekstre Raporu";
            this.Load += new System.EventHandler(this.frmRaporCSEkstre_Load);
            this.pnlKriter.ResumeLayout(false);
            this.pnlKriter.PerformLayout();
            this.pnlRapor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
