/*
 * A small progress window: callers set its caption with setBilgi and its bar position with
 * setYuzde while a long task runs.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using pumaSistem;

namespace zalbeVo
{
    public class frmSurecBilgi : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ProgressBarControl pbcSurec;
        private DevExpress.XtraEditors.LabelControl lblSurec;

        public void setBilgi(string bilgi)
        {
            this.lblSurec.Text = bilgi;
        }

        public void setYuzde(int yuzde)
        {
            // No range check is made here; the value goes to the bar as given.
            this.pbcSurec.Position = yuzde;
        }

        public frmSurecBilgi()
        {
            InitializeComponent();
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
            this.pbcSurec = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblSurec = new DevExpress.XtraEditors.LabelControl();

            this.lblSurec.Location = new System.Drawing.Point(12, 12);
            this.pbcSurec.Location = new System.Drawing.Point(12, 36);
            this.pbcSurec.Size = new System.Drawing.Size(360, 22);
            this.ClientSize = new System.Drawing.Size(384, 72);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "İşlem";
            this.Controls.Add(this.lblSurec);
            this.Controls.Add(this.pbcSurec);
        }
    }
}
