/*
 * Creates stock cards one at a time. The constructor fills the type lookup and the two VAT
 * options. The code is checked against existing cards when its field is left and again on save.
 * After StokKarti.YeniKart records the card, Temizle empties the fields for the next one while the
 * form stays open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    public class frmStokYeni : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The stock types bound to the type lookup; its kod column is the value read on save.
        /// </summary>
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
        /// Resets the text and number fields and unselects the VAT option. The stock type and the
        /// variable-unit box keep their values for the next card.
        /// </summary>
        private void Temizle()
        {
            teStokKod.EditValue = "";
            teStokIsim.EditValue = "";
            teStokBirim.EditValue = "";
            cbeStokKDVSekil.SelectedIndex = -1;
            teStokKDVYuzde.EditValue = 0;
            teBirim2.EditValue = "";
            teBirimCarpan2.EditValue = 0;
            teBirimBolen2.EditValue = 0;
        }

        public frmStokYeni()
        {
            InitializeComponent();

            // The stock types (without the "all" row) and the two ways VAT is given.
            StokTipTablo = StatikStok_Stok.StokTipTablosu();
            StokTipTablo.Rows.RemoveAt(0);
            lueStokTip.Properties.DataSource = StokTipTablo;
            // The first remaining type is preselected, so a card always has a type unless the
            // table is empty.
            lueStokTip.ItemIndex = 0;
            cbeStokKDVSekil.Properties.Items.AddRange(new object[] { "Dahil", "Hariç" });
        }

        /// <summary>A code another card has is refused as soon as it is typed.</summary>
        void teStokKod_Leave(object sender, EventArgs e)
        {
            // A blank or all-space code passes here; the save rejects it.
            if (Convert.ToString(teStokKod.EditValue).Trim().Length > 0 && StokKarti.KodVar(Convert.ToString(teStokKod.EditValue).Trim()))
            {
                System.Windows.Forms.MessageBox.Show("Bu stok kodu kullanılıyor.", VTM.ProgramAdi);
                teStokKod.EditValue = "";
            }
        }

        void cmdKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Records the card with its main unit and VAT and, when named, its second unit; a card needs a free code, a name and a unit.</summary>
        void cmdStokKaydet_Click(object sender, EventArgs e)
        {
            string kod = Convert.ToString(teStokKod.EditValue).Trim();
            if (kod.Length == 0 || Convert.ToString(teStokIsim.EditValue).Trim().Length == 0 || Convert.ToString(teStokBirim.EditValue).Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Stok kodu, ismi ve birimi girilmelidir.", VTM.ProgramAdi);
                return;
            }
            // The code is looked up again just before the card is written, whatever happened when
            // the field was left.
            if (StokKarti.KodVar(kod))
            {
                System.Windows.Forms.MessageBox.Show("Bu stok kodu kullanılıyor.", VTM.ProgramAdi);
                return;
            }
            // The type is the lookup's kod converted to int, and the VAT shape is the combo's
            // text, empty when none is chosen. The percent, multiplier and divisor are read by
            // Ortam.VeriOku_Input. The second unit name is passed trimmed and may be empty.
            StokKarti.YeniKart(kod, Convert.ToString(teStokIsim.EditValue).Trim(), Convert.ToInt32(lueStokTip.EditValue), Convert.ToString(teStokBirim.EditValue).Trim(),
                cbeStokKDVSekil.Text, Ortam.VeriOku_Input(teStokKDVYuzde), Convert.ToString(teBirim2.EditValue).Trim(), Ortam.VeriOku_Input(teBirimCarpan2), Ortam.VeriOku_Input(teBirimBolen2), chkBirimDegisken2.Checked);
            // Reached only after YeniKart returns, so the typed fields are kept if it throws.
            Temizle();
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
            this.SuspendLayout();

            this.lblStokKodTip.Location = new System.Drawing.Point(12, 15);
            this.lblStokKodTip.Name = "lblStokKodTip";
            this.lblStokKodTip.TabIndex = 0;
            this.lblStokKodTip.Text = "Stok Tipi / Kodu";

            this.lueStokTip.Location = new System.Drawing.Point(120, 12);
            this.lueStokTip.Name = "lueStokTip";
            this.lueStokTip.Properties.ValueMember = "kod";
            this.lueStokTip.Properties.DisplayMember = "bilgi";
            this.lueStokTip.Properties.NullText = "";
            this.lueStokTip.Size = new System.Drawing.Size(130, 20);
            this.lueStokTip.TabIndex = 1;

            this.teStokKod.Location = new System.Drawing.Point(256, 12);
            this.teStokKod.Name = "teStokKod";
            this.teStokKod.Size = new System.Drawing.Size(164, 20);
            this.teStokKod.TabIndex = 2;

            this.lblStokIsim.Location = new System.Drawing.Point(12, 41);
            this.lblStokIsim.Name = "lblStokIsim";
            this.lblStokIsim.TabIndex = 3;
            this.lblStokIsim.Text = "Stok İsmi";

            this.teStokIsim.Location = new System.Drawing.Point(120, 38);
            this.teStokIsim.Name = "teStokIsim";
            this.teStokIsim.Size = new System.Drawing.Size(300, 20);
            this.teStokIsim.TabIndex = 4;

            this.lblStokBirim.Location = new System.Drawing.Point(12, 67);
            this.lblStokBirim.Name = "lblStokBirim";
            this.lblStokBirim.TabIndex = 5;
            this.lblStokBirim.Text = "Birim";

            this.teStokBirim.Location = new System.Drawing.Point(120, 64);
            this.teStokBirim.Name = "teStokBirim";
            this.teStokBirim.Size = new System.Drawing.Size(130, 20);
            this.teStokBirim.TabIndex = 6;

            this.lblStokKDVSekil.Location = new System.Drawing.Point(12, 93);
            this.lblStokKDVSekil.Name = "lblStokKDVSekil";
            this.lblStokKDVSekil.TabIndex = 7;
            this.lblStokKDVSekil.Text = "KDV Şekli";

            this.cbeStokKDVSekil.Location = new System.Drawing.Point(120, 90);
            this.cbeStokKDVSekil.Name = "cbeStokKDVSekil";
            this.cbeStokKDVSekil.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeStokKDVSekil.Size = new System.Drawing.Size(130, 20);
            this.cbeStokKDVSekil.TabIndex = 8;

            this.lblStokKDVYuzde.Location = new System.Drawing.Point(266, 93);
            this.lblStokKDVYuzde.Name = "lblStokKDVYuzde";
            this.lblStokKDVYuzde.TabIndex = 9;
            this.lblStokKDVYuzde.Text = "KDV %";

            this.teStokKDVYuzde.Location = new System.Drawing.Point(320, 90);
            this.teStokKDVYuzde.Name = "teStokKDVYuzde";
            this.teStokKDVYuzde.Size = new System.Drawing.Size(100, 20);
            this.teStokKDVYuzde.TabIndex = 10;

            this.lblStokBirim2.Location = new System.Drawing.Point(12, 119);
            this.lblStokBirim2.Name = "lblStokBirim2";
            this.lblStokBirim2.TabIndex = 11;
            this.lblStokBirim2.Text = "2. Birim / Çarpan";

            this.teBirim2.Location = new System.Drawing.Point(120, 116);
            this.teBirim2.Name = "teBirim2";
            this.teBirim2.Size = new System.Drawing.Size(130, 20);
            this.teBirim2.TabIndex = 12;

            this.teBirimCarpan2.Location = new System.Drawing.Point(256, 116);
            this.teBirimCarpan2.Name = "teBirimCarpan2";
            this.teBirimCarpan2.Size = new System.Drawing.Size(60, 20);
            this.teBirimCarpan2.TabIndex = 13;

            this.lblBirimBolum2.Location = new System.Drawing.Point(324, 119);
            this.lblBirimBolum2.Name = "lblBirimBolum2";
            this.lblBirimBolum2.TabIndex = 14;
            this.lblBirimBolum2.Text = "Bölen";

            this.teBirimBolen2.Location = new System.Drawing.Point(360, 116);
            this.teBirimBolen2.Name = "teBirimBolen2";
            this.teBirimBolen2.Size = new System.Drawing.Size(60, 20);
            this.teBirimBolen2.TabIndex = 15;

            this.chkBirimDegisken2.Location = new System.Drawing.Point(120, 142);
            this.chkBirimDegisken2.Name = "chkBirimDegisken2";
            this.chkBirimDegisken2.Properties.Caption = "Değişken Birim";
            this.chkBirimDegisken2.Size = new System.Drawing.Size(196, 20);
            this.chkBirimDegisken2.TabIndex = 16;

            this.cmdStokKaydet.Location = new System.Drawing.Point(224, 180);
            this.cmdStokKaydet.Name = "cmdStokKaydet";
            this.cmdStokKaydet.Size = new System.Drawing.Size(95, 25);
            this.cmdStokKaydet.TabIndex = 17;
            this.cmdStokKaydet.Text = "Kaydet";

            this.cmdKapat.Location = new System.Drawing.Point(325, 180);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(95, 25);
            this.cmdKapat.TabIndex = 18;
            this.cmdKapat.Text = "Kapat";

            this.teStokKod.Leave += new System.EventHandler(this.teStokKod_Leave);
            this.cmdStokKaydet.Click += new System.EventHandler(this.cmdStokKaydet_Click);
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);

            this.CancelButton = this.cmdKapat;
            this.ClientSize = new System.Drawing.Size(432, 217);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmStokYeni";
            this.Text = "Yeni Stok Kartı";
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
