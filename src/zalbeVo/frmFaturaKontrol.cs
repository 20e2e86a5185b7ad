using System.Windows.Forms;
using System.Collections.Generic;
using pumaCari;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Draws each invoice as its own panel inside a scrolling control so the invoices can be
    /// checked before use. The intX0/intY0 and intDX/intDY fields hold the drawing origin and step
    /// sizes; the other DY fields hold the row heights of header, line and waybill-text blocks.
    /// </summary>
    public class frmFaturaKontrol : DevExpress.XtraEditors.XtraForm
    {
        private int intX0;
        private int intY0;
        private int intDX;
        private int intDY;
        private int intBaslikDY;
        private int intKalemDY;
        private int intIrsaliyeYaziDY;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraScrollableControl sctFaturaKontrol;

        private void BilgiYaz(DevExpress.XtraEditors.PanelControl pnl, string saha, int x, int y, string bilgi, bool bold, int farwidth)
        {
        }
        private void BaslikYaz(DevExpress.XtraEditors.PanelControl pnl, IrsaliyeFatura fatura)
        {
        }
        private void KalemYaz(DevExpress.XtraEditors.PanelControl pnl, EvrakKalemList kalemler)
        {
        }
        private void IrsaliyeYazi(DevExpress.XtraEditors.PanelControl pnl, string yazi)
        {
        }
        private DevExpress.XtraEditors.PanelControl FaturaCiz(IrsaliyeFatura fatura, int kalemsayi)
        {
            return null;
        }
        /// <summary>
        /// The two dictionaries are keyed by the same invoice objects.
        /// </summary>
        public void FaturaKontrol(Dictionary<IrsaliyeFatura, EvrakKalemList> data, Dictionary<IrsaliyeFatura, string> irsaliyeyazi)
        {
        }
        public frmFaturaKontrol()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }
    }
}
