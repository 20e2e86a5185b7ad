/*
 * Refreshes the stored details of the waybills or invoices dated within a chosen range. The
 * constructor sets both dates to the working day, adds the two check items and selects the waybill
 * option. Güncelle lists the documents and writes each one's details inside one transaction.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using pumaCari;
using DevExpress.XtraEditors;
using pumaSistem;

namespace zalbeVo
{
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
            dteTarih0.DateTime = Sistem.Tarih;
            dteTarih1.DateTime = Sistem.Tarih;
            // Item order matters: cmdGuncelle_Click reads the check of index 1 as Referans.
            clbBilgi.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Tasiyici", "Taşıyıcı bilgileri"));
            clbBilgi.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Referans", "Referans evraklar"));
            cbeCFG.Properties.Items.AddRange(new object[] { "İrsaliye", "Fatura" });
            cbeCFG.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the details of the waybills (or invoices) of the days as preferences: the carrier and
        /// the GTIP and limits always, the referenced documents synchronised when Referans is checked.
        /// </summary>
        void cmdGuncelle_Click(object sender, EventArgs e)
        {
            // With nothing checked the button does nothing. Taşıyıcı checked alone still runs the
            // update, with no referenced documents.
            if (clbBilgi.CheckedItems.Count == 0) return;
            bool referans = clbBilgi.GetItemChecked(1);
            // Selected index 1 (Fatura) lists invoices; index 0 lists waybills.
            IrsaliyeFaturaList belgeler = IrsaliyeFaturaList.Listele(dteTarih0.DateTime, dteTarih1.DateTime, cbeCFG.SelectedIndex == 1);
            using (SqlConnection scn = Sistem.SqlConnection())
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // Each document's references are looked up on the same connection and transaction
                // as its write.
                foreach (IrsaliyeFatura belge in belgeler)
                    IrsFatBilgi.ReferansIrsaliyeKayit(scn, trn, belge, referans ? IrsFatBilgi.ReferansIrsaliye(scn, trn, belge) : null);
                // The commit follows the whole loop. An exception skips it, and the connection is
                // closed with the work uncommitted.
                trn.Commit();
            }
            // The count is every listed document, so an empty range reports 0.
            MessageBox.Show(belgeler.Count + " evrakın bilgileri güncellendi.", Text);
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
            this.lblTarih.Location = new System.Drawing.Point(12, 15);
            this.lblTarih.Text = "Tarih";
            this.dteTarih0.Location = new System.Drawing.Point(70, 12);
            this.dteTarih0.Size = new System.Drawing.Size(100, 20);
            this.dteTarih1.Location = new System.Drawing.Point(180, 12);
            this.dteTarih1.Size = new System.Drawing.Size(100, 20);
            this.lblCFG.Location = new System.Drawing.Point(12, 43);
            this.lblCFG.Text = "Evrak";
            this.cbeCFG.Location = new System.Drawing.Point(70, 40);
            this.cbeCFG.Size = new System.Drawing.Size(210, 20);
            this.clbBilgi.Location = new System.Drawing.Point(12, 70);
            this.clbBilgi.Size = new System.Drawing.Size(268, 60);
            this.cmdGuncelle.Location = new System.Drawing.Point(205, 140);
            this.cmdGuncelle.Text = "Güncelle";
            this.ClientSize = new System.Drawing.Size(292, 175);
            this.Text = "İrsaliye / Fatura Bilgi Güncelle";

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
