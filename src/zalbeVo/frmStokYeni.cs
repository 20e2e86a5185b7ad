using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// Screen for adding a stock card with its main unit, VAT settings and a second unit with
    /// multiplier and divisor.
    /// </summary>
    public class frmStokYeni : DevExpress.XtraEditors.XtraForm
    {
        DataTable StokTipTablo;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblStokKodTip;
        private DevExpress.XtraEditors.TextEdit teStokKod;
        private DevExpress.XtraEditors.LabelControl lblStokIsim;
        private DevExpress.XtraEditors.TextEdit teStokIsim;
        private DevExpress.XtraEditors.LabelControl lblStokBirim;
        private DevExpress.XtraEditors.TextEdit teStokBirim;
        private DevExpress.XtraEditors.LabelControl lblStokKDVSekil;
        private DevExpress.XtraEditors.ComboBoxEdit cbeStokKDVSekil;
        private DevExpress.XtraEditors.TextEdit teStokKDVYuzde;
        private DevExpress.XtraEditors.LabelControl lblStokKDVYuzde;
        private DevExpress.XtraEditors.LabelControl lblStokBirim2;
        private DevExpress.XtraEditors.TextEdit teBirimCarpan2;
        private DevExpress.XtraEditors.LabelControl lblBirimBolum2;
        private DevExpress.XtraEditors.TextEdit teBirimBolen2;
        private DevExpress.XtraEditors.SimpleButton cmdStokKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;
        private DevExpress.XtraEditors.TextEdit teBirim2;
        private DevExpress.XtraEditors.CheckEdit chkBirimDegisken2;
        private DevExpress.XtraEditors.LookUpEdit lueStokTip;

        /// <summary>
        /// Resets the entry fields for the next card; the stock type lookup and variable-unit check
        /// are left as they are.
        /// </summary>
        private void Temizle()
        {
            teStokKod.EditValue = "";
            teStokIsim.EditValue = "";
            teStokBirim.EditValue = "";
            // Index -1 leaves the VAT type combo with no selection.
            cbeStokKDVSekil.SelectedIndex = -1;
            teStokKDVYuzde.EditValue = 0;
            teBirim2.EditValue = "";
            // The second unit's multiplier and divisor are both reset to 0, so any ratio built
            // from them must not divide by the divisor unchecked.
            teBirimCarpan2.EditValue = 0;
            teBirimBolen2.EditValue = 0;
        }

        public frmStokYeni()
        {
            InitializeComponent();
        }

        void teStokKod_Leave(object sender, EventArgs e)
        {
        }

        void cmdKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void cmdStokKaydet_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStokKodTip = new DevExpress.XtraEditors.LabelControl();
            this.teStokKod = new DevExpress.XtraEditors.TextEdit();
            this.lblStokIsim = new DevExpress.XtraEditors.LabelControl();
            this.teStokIsim = new DevExpress.XtraEditors.TextEdit();
            this.lblStokBirim = new DevExpress.XtraEditors.LabelControl();
            this.teStokBirim = new DevExpress.XtraEditors.TextEdit();
            this.lblStokKDVSekil = new DevExpress.XtraEditors.LabelControl();
            this.cbeStokKDVSekil = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teStokKDVYuzde = new DevExpress.XtraEditors.TextEdit();
            this.lblStokKDVYuzde = new DevExpress.XtraEditors.LabelControl();
            this.lblStokBirim2 = new DevExpress.XtraEditors.LabelControl();
            this.teBirimCarpan2 = new DevExpress.XtraEditors.TextEdit();
            this.lblBirimBolum2 = new DevExpress.XtraEditors.LabelControl();
            this.teBirimBolen2 = new DevExpress.XtraEditors.TextEdit();
            this.cmdStokKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
            this.teBirim2 = new DevExpress.XtraEditors.TextEdit();
            this.chkBirimDegisken2 = new DevExpress.XtraEditors.CheckEdit();
            this.lueStokTip = new DevExpress.XtraEditors.LookUpEdit();

            this.teStokKod.Leave += new System.EventHandler(this.teStokKod_Leave);
            this.cmdStokKaydet.Click += new System.EventHandler(this.cmdStokKaydet_Click);
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);

            this.Controls.Add(this.lblStokKodTip);
            this.Controls.Add(this.lueStokTip);
            this.Controls.Add(this.teStokKod);
            this.Controls.Add(this.lblStokIsim);
            this.Controls.Add(this.teStokIsim);
            this.Controls.Add(this.lblStokBirim);
            this.Controls.Add(this.teStokBirim);
            this.Controls.Add(this.lblStokKDVSekil);
            this.Controls.Add(this.cbeStokKDVSekil);
            this.Controls.Add(this.lblStokKDVYuzde);
            this.Controls.Add(this.teStokKDVYuzde);
            this.Controls.Add(this.lblStokBirim2);
            this.Controls.Add(this.teBirim2);
            this.Controls.Add(this.teBirimCarpan2);
            this.Controls.Add(this.lblBirimBolum2);
            this.Controls.Add(this.teBirimBolen2);
            this.Controls.Add(this.chkBirimDegisken2);
            this.Controls.Add(this.cmdStokKaydet);
            this.Controls.Add(this.cmdKapat);
        }
    }
}
