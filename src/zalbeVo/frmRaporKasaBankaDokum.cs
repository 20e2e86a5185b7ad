/*
 * Lets the user pick a date range, an account type and an operation, runs KasaBankaDokum.Listele
 * with them and shows its Rapor table in a read-only grid whose columns are rebuilt on every
 * listing. The constructor binds both lookups to the report object's tables and starts the dates,
 * so nothing appears until Listele is pressed. Yazdır previews whatever the grid holds at that
 * moment.
 */
using System;
using System.Data;
using pumaRapor;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>The cash & bank listing (pumaRapor.KasaBankaDokum) for a period, account type and operation, with print preview.</summary>
    public class frmRaporKasaBankaDokum : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared by the constructor's lookups and the listing; each Listele call refills
        /// Dokum.Rapor, which the grid then shows.
        /// </summary>
        private KasaBankaDokum Dokum;

        public frmRaporKasaBankaDokum()
        {
            InitializeComponent();
            Dokum = new KasaBankaDokum();
            lueCariTip.Properties.DataSource = Dokum.CariTipTablo;
            // CariTipTablo must hold at least one row, since its first row's CariTip is the
            // starting choice.
            lueCariTip.EditValue = Dokum.CariTipTablo.Rows[0]["CariTip"];
            lueIslemTip.Properties.DataSource = Dokum.IslemTipTablo;
            lueIslemTip.EditValue = "";
            // Both ends start on Sistem.Tarih, so the first listing covers a single day.
            dteTarih0.DateTime = Sistem.Tarih;
            dteTarih1.DateTime = Sistem.Tarih;
        }

        /// <summary>The report's movements, a column for each shown field under its caption, the amounts summed.</summary>
        private void cmdListele_Click(object sender, EventArgs e)
        {
            // The lookups hold their ValueMember fields (CariTip, IslemTip), converted here to the
            // int and string Listele takes.
            Dokum.Listele(dteTarih0.DateTime, dteTarih1.DateTime, Convert.ToInt32(lueCariTip.EditValue), Convert.ToString(lueIslemTip.EditValue));
            DataTable tablo = Dokum.Rapor.Tables["Rapor"];
            // Clearing first keeps a second listing from leaving stale or doubled columns.
            grvRapor.Columns.Clear();
            foreach (DataColumn dc in tablo.Columns)
            {
                if (dc.ColumnMapping == MappingType.Hidden) continue;
                DevExpress.XtraGrid.Columns.GridColumn kolon = new DevExpress.XtraGrid.Columns.GridColumn();
                kolon.FieldName = dc.ColumnName;
                kolon.Caption = dc.Caption;
                // Numbering by the current count keeps shown columns in table order: with the
                // second table column hidden, the third gets index 1.
                kolon.VisibleIndex = grvRapor.Columns.Count;
                if (dc.DataType == typeof(double))
                {
                    kolon.DisplayFormat.FormatString = "n2";
                    // The sum shows in the footer that InitializeComponent turns on.
                    kolon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
                else if (dc.DataType == typeof(DateTime)) kolon.DisplayFormat.FormatString = "dd.MM.yyyy";
                grvRapor.Columns.Add(kolon);
            }
            gctRapor.DataSource = tablo;
        }

        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            gctRapor.ShowPrintPreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.lblCariTip = new DevExpress.XtraEditors.LabelControl();
            this.lueCariTip = new DevExpress.XtraEditors.LookUpEdit();
            this.lblIslemTip = new DevExpress.XtraEditors.LabelControl();
            this.lueIslemTip = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            //
            // pnlUst: the days, the account type, the operation
            //
            this.lblTarih.Location = new System.Drawing.Point(12, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Tarih";
            this.dteTarih0.Location = new System.Drawing.Point(50, 12);
            this.dteTarih0.Name = "dteTarih0";
            this.dteTarih0.Size = new System.Drawing.Size(110, 20);
            this.dteTarih1.Location = new System.Drawing.Point(165, 12);
            this.dteTarih1.Name = "dteTarih1";
            this.dteTarih1.Size = new System.Drawing.Size(110, 20);
            this.lblCariTip.Location = new System.Drawing.Point(290, 15);
            this.lblCariTip.Name = "lblCariTip";
            this.lblCariTip.Text = "Tip";
            this.lueCariTip.Location = new System.Drawing.Point(320, 12);
            this.lueCariTip.Name = "lueCariTip";
            this.lueCariTip.Properties.DisplayMember = "CariTipAdi";
            this.lueCariTip.Properties.ValueMember = "CariTip";
            this.lueCariTip.Size = new System.Drawing.Size(150, 20);
            this.lblIslemTip.Location = new System.Drawing.Point(485, 15);
            this.lblIslemTip.Name = "lblIslemTip";
            this.lblIslemTip.Text = "İşlem";
            this.lueIslemTip.Location = new System.Drawing.Point(525, 12);
            this.lueIslemTip.Name = "lueIslemTip";
            this.lueIslemTip.Properties.DisplayMember = "IslemTipAdi";
            this.lueIslemTip.Properties.ValueMember = "IslemTip";
            this.lueIslemTip.Size = new System.Drawing.Size(150, 20);
            this.cmdListele.Location = new System.Drawing.Point(690, 10);
            this.cmdListele.Name = "cmdListele";
            this.cmdListele.Size = new System.Drawing.Size(90, 23);
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
            this.cmdYazdir.Location = new System.Drawing.Point(790, 10);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(90, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.pnlUst.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblTarih, this.dteTarih0, this.dteTarih1, this.lblCariTip, this.lueCariTip, this.lblIslemTip, this.lueIslemTip, this.cmdListele, this.cmdYazdir});
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(900, 45);
            //
            // gctRapor
            //
            this.grvRapor.GridControl = this.gctRapor;
            this.grvRapor.Name = "grvRapor";
            this.grvRapor.OptionsBehavior.Editable = false;
            this.grvRapor.OptionsView.ShowFooter = true;
            this.grvRapor.OptionsView.ShowGroupPanel = false;
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.MainView = this.grvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvRapor });
            //
            // frmRaporKasaBankaDokum
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.gctRapor);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmRaporKasaBankaDokum";
            this.Text = "KASA / BANKA DÖKÜM RAPORU";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.LabelControl lblCariTip;
        private DevExpress.XtraEditors.LookUpEdit lueCariTip;
        private DevExpress.XtraEditors.LabelControl lblIslemTip;
        private DevExpress.XtraEditors.LookUpEdit lueIslemTip;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
    }
}
