using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace pumaYazdir
{
    /// <summary>The page setup asked before printing: printer (when yazici), copies and margins in hundredths of an inch.</summary>
    public class SayfaAyar : Form
    {
        private ComboBox cbYazici;
        private NumericUpDown nudKopya;
        private NumericUpDown nudKenar;
        private Button cmdTamam;
        private Button cmdIptal;

        public SayfaAyar(bool yazici)
        {
            InitializeComponent();
            foreach (string ad in PrinterSettings.InstalledPrinters) cbYazici.Items.Add(ad);
            cbYazici.Text = new PrinterSettings().PrinterName;
            cbYazici.Enabled = yazici;
        }

        /// <summary>Gives the document the chosen printer, copies and margins.</summary>
        public void Uygula(PrintDocument pdoc)
        {
            if (cbYazici.Text != "") pdoc.PrinterSettings.PrinterName = cbYazici.Text;
            pdoc.PrinterSettings.Copies = (short)nudKopya.Value;
            int kenar = (int)nudKenar.Value;
            pdoc.DefaultPageSettings.Margins = new Margins(kenar, kenar, kenar, kenar);
        }

        private void InitializeComponent()
        {
            this.cbYazici = new ComboBox();
            this.nudKopya = new NumericUpDown();
            this.nudKenar = new NumericUpDown();
            this.cmdTamam = new Button();
            this.cmdIptal = new Button();
            this.cbYazici.Location = new System.Drawing.Point(12, 12);
            this.cbYazici.Size = new System.Drawing.Size(260, 21);
            this.nudKopya.Location = new System.Drawing.Point(12, 42);
            this.nudKopya.Minimum = 1;
            this.nudKenar.Location = new System.Drawing.Point(150, 42);
            this.nudKenar.Maximum = 200;
            this.nudKenar.Value = 40;
            this.cmdTamam.Location = new System.Drawing.Point(116, 76);
            this.cmdTamam.Text = "Tamam";
            this.cmdTamam.DialogResult = DialogResult.OK;
            this.cmdIptal.Location = new System.Drawing.Point(197, 76);
            this.cmdIptal.Text = "İptal";
            this.cmdIptal.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.cmdTamam;
            this.CancelButton = this.cmdIptal;
            this.ClientSize = new System.Drawing.Size(284, 111);
            this.Controls.AddRange(new Control[] { this.cbYazici, this.nudKopya, this.nudKenar, this.cmdTamam, this.cmdIptal });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sayfa Ayarları";
        }
    }
}
