using System;
using System.ComponentModel;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Screen for refreshing delivery note and invoice details between two dates, with checked
    /// items choosing what is refreshed.
    /// </summary>
    public class frmTIrsFatBilgi : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.CheckedListBoxControl clbBilgi;
        private DevExpress.XtraEditors.SimpleButton cmdGuncelle;
        private DevExpress.XtraEditors.LabelControl lblCFG;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCFG;

        public frmTIrsFatBilgi()
        {
            InitializeComponent();
        }

        void cmdGuncelle_Click(object sender, EventArgs e)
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
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.clbBilgi = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.cmdGuncelle = new DevExpress.XtraEditors.SimpleButton();
            this.lblCFG = new DevExpress.XtraEditors.LabelControl();
            this.cbeCFG = new DevExpress.XtraEditors.ComboBoxEdit();

            this.cmdGuncelle.Click += new System.EventHandler(this.cmdGuncelle_Click);

            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dteTarih0);
            this.Controls.Add(this.dteTarih1);
            this.Controls.Add(this.lblCFG);
            this.Controls.Add(this.cbeCFG);
            this.Controls.Add(this.clbBilgi);
            this.Controls.Add(this.cmdGuncelle);
        }
    }
}
