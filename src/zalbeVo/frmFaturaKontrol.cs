/*
 * Shows the working day's invoices one below another in a scrolling area. Each invoice gets a
 * panel with its header, its lines and their total, and the waybills matched to it. On load, two
 * dictionaries keyed by invoice are built, one holding lines and one holding waybill text, and
 * both go to FaturaKontrol. FaturaKontrol sizes each panel with FaturaCiz and fills it with
 * KalemYaz and IrsaliyeYazi. All positions come from the layout fields set in InitializeComponent.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using pumaCari;
using pumaSistem;

namespace zalbeVo
{
    public class frmFaturaKontrol : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Layout values in pixels: the margins, the field-label width and row height, and the
        /// heights of the header block, one line and the waybill strip.
        /// </summary>
        private int intX0;
        private int intY0;
        private int intDX;
        private int intDY;
        private int intBaslikDY;
        private int intKalemDY;
        private int intIrsaliyeYaziDY;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl sctFaturaKontrol;

        /// <summary>Writes the field's name at x, y and its value after it (farwidth wide, bold when asked).</summary>
        private void BilgiYaz(DevExpress.XtraEditors.PanelControl pnl, string saha, int x, int y, string bilgi, bool bold, int farwidth)
        {
            // The name label takes intDX pixels and the value follows right after it, so a call at
            // x covers x to x + intDX + farwidth. Values that are too long are cut with an
            // ellipsis.
            Label lblSaha = new Label { AutoSize = false, Location = new System.Drawing.Point(x, y), Size = new System.Drawing.Size(intDX, intDY), Text = saha };
            Label lblBilgi = new Label { AutoSize = false, Location = new System.Drawing.Point(x + intDX, y), Size = new System.Drawing.Size(farwidth, intDY), Text = bilgi, AutoEllipsis = true };
            if (bold) lblBilgi.Font = new System.Drawing.Font(pnl.Font, System.Drawing.FontStyle.Bold);
            pnl.Controls.Add(lblSaha);
            pnl.Controls.Add(lblBilgi);
        }
        /// <summary>The invoice's serial, day, account and withholding code.</summary>
        private void BaslikYaz(DevExpress.XtraEditors.PanelControl pnl, IrsaliyeFatura fatura)
        {
            BilgiYaz(pnl, "Fatura No", intX0, intY0, fatura.FisSeri, true, 150);
            // The date sits beside the invoice number. With intDX 100 it starts at x 270, after
            // the number's value, which ends at 260.
            BilgiYaz(pnl, "Tarih", intX0 + intDX + 160, intY0, fatura.Tarih.ToString("dd.MM.yyyy"), false, 100);
            // A CariKart is built from the account id to get its short title.
            BilgiYaz(pnl, "Cari", intX0, intY0 + intDY, new CariKart(fatura.CariID).CariKisaUnvan, true, 300);
            BilgiYaz(pnl, "Tevkifat", intX0 + intDX + 310, intY0 + intDY, fatura.TevkifatKod, false, 60);
        }
        /// <summary>One line a row: stock code and name, then quantity, unit and price with the amount; the total below.</summary>
        private void KalemYaz(DevExpress.XtraEditors.PanelControl pnl, EvrakKalemList kalemler)
        {
            // Lines start below the header block: with the default layout the column captions are
            // at y = 10 + 46 = 56, and each line is one row lower.
            int y = intY0 + intBaslikDY;
            double toplam = 0;
            BilgiYaz(pnl, "Stok Kodu", intX0, y, "Açıklama", true, 250);
            BilgiYaz(pnl, "Miktar x Fiyat", intX0 + intDX + 260, y, "Tutar", true, 100);
            foreach (EvrakKalem kalem in kalemler)
            {
                y += intKalemDY;
                // The total is summed from each line's own Tutar, not from quantity times price.
                toplam += kalem.Tutar;
                BilgiYaz(pnl, kalem.StokKod, intX0, y, kalem.Aciklama, false, 250);
                BilgiYaz(pnl, kalem.Miktar1.ToString("N2") + " " + kalem.Birim1 + " x " + kalem.Fiyat.ToString("N2"), intX0 + intDX + 260, y, kalem.Tutar.ToString("N2"), false, 100);
            }
            // The total row sits one row below the last line, or below the captions when there are
            // no lines.
            BilgiYaz(pnl, "Toplam", intX0 + intDX + 260, y + intKalemDY, toplam.ToString("N2"), true, 100);
        }
        private void IrsaliyeYazi(DevExpress.XtraEditors.PanelControl pnl, string yazi)
        {
            // Anchored to the panel's bottom edge, so it relies on FaturaCiz having set the final
            // height. The value width fills the panel minus both margins and the label.
            BilgiYaz(pnl, "İrsaliye", intX0, pnl.Height - intIrsaliyeYaziDY, yazi, false, pnl.Width - intX0 * 2 - intDX);
        }
        /// <summary>The invoice's panel, tall enough for its header, lines with their total and the waybill text, its header written.</summary>
        private DevExpress.XtraEditors.PanelControl FaturaCiz(IrsaliyeFatura fatura, int kalemsayi)
        {
            DevExpress.XtraEditors.PanelControl pnl = new DevExpress.XtraEditors.PanelControl();
            // Height leaves room for the captions, every line and the total (kalemsayi + 2 rows).
            // Example with three lines: width 10*2 + 100*2 + 360 = 580 and height 10 + 46 + 5*18 +
            // 24 = 170. The total row then ends at 146, exactly where the 24-pixel waybill strip
            // starts.
            pnl.Size = new System.Drawing.Size(intX0 * 2 + intDX * 2 + 360, intY0 + intBaslikDY + (kalemsayi + 2) * intKalemDY + intIrsaliyeYaziDY);
            BaslikYaz(pnl, fatura);
            return pnl;
        }
        public void FaturaKontrol(Dictionary<IrsaliyeFatura, EvrakKalemList> data, Dictionary<IrsaliyeFatura, string> irsaliyeyazi)
        {
            int y = intY0;
            string yazi;
            // Earlier panels are removed, so a repeated call redraws from scratch.
            sctFaturaKontrol.Controls.Clear();
            foreach (KeyValuePair<IrsaliyeFatura, EvrakKalemList> fatura in data)
            {
                DevExpress.XtraEditors.PanelControl pnl = FaturaCiz(fatura.Key, fatura.Value.Count);
                KalemYaz(pnl, fatura.Value);
                // An invoice with no waybill entry gets empty text.
                IrsaliyeYazi(pnl, irsaliyeyazi.TryGetValue(fatura.Key, out yazi) ? yazi : string.Empty);
                pnl.Location = new System.Drawing.Point(intX0, y);
                sctFaturaKontrol.Controls.Add(pnl);
                // Panels stack downward with intY0 pixels between them.
                y += pnl.Height + intY0;
            }
        }
        public frmFaturaKontrol()
        {
            InitializeComponent();
        }

        /// <summary>The bulk invoicing check: the invoices of the working day, each with its lines and the waybills invoiced on it.</summary>
        private void frmFaturaKontrol_Load(object sender, System.EventArgs e)
        {
            Dictionary<IrsaliyeFatura, EvrakKalemList> data = new Dictionary<IrsaliyeFatura, EvrakKalemList>();
            Dictionary<IrsaliyeFatura, string> irsaliyeyazi = new Dictionary<IrsaliyeFatura, string>();
            // For the same single day, records listed with the false flag are matched to each
            // record listed with the true flag, by their FaturaSeriNo against its FisSeri.
            IrsaliyeFaturaList irsaliyeler = IrsaliyeFaturaList.Listele(Sistem.Tarih, Sistem.Tarih, false);
            foreach (IrsaliyeFatura fatura in IrsaliyeFaturaList.Listele(Sistem.Tarih, Sistem.Tarih, true))
            {
                data[fatura] = new EvrakKalemList(fatura.FisID);
                // Matching waybill serials are joined with commas; when none match, the result is
                // an empty string.
                irsaliyeyazi[fatura] = string.Join(", ", irsaliyeler.FindAll(i => i.FaturaSeriNo == fatura.FisSeri).ConvertAll(i => i.FisSeri));
            }
            FaturaKontrol(data, irsaliyeyazi);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// intBaslikDY is two rows plus 10 pixels (46 at an intDY of 18), and the waybill strip is
        /// one row plus 6 (24).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sctFaturaKontrol = new DevExpress.XtraEditors.XtraScrollableControl();
            this.intX0 = 10;
            this.intY0 = 10;
            this.intDX = 100;
            this.intDY = 18;
            this.intBaslikDY = 2 * this.intDY + 10;
            this.intKalemDY = this.intDY;
            this.intIrsaliyeYaziDY = this.intDY + 6;
            this.sctFaturaKontrol.Dock = DockStyle.Fill;
            this.Controls.Add(this.sctFaturaKontrol);
            this.ClientSize = new System.Drawing.Size(640, 560);
            this.Text = "Fatura Kontrol";
            this.Load += new System.EventHandler(this.frmFaturaKontrol_Load);
        }
    }
}
