using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using pumaArac;
using pumaCari;
using pumaSistem;
using pumaUretim;

namespace zalbeVo
{
    /// <summary>
    /// Prepares letters for accounts chosen by type and code range.
    /// </summary>
    public class frmCariMektup : DevExpress.XtraEditors.XtraForm
    {
        private CariKartList CariListe;
        /// <summary>
        /// Routes, used to narrow the choice of accounts.
        /// </summary>
        private AracGuzergahList Guzergahlar;
        private DataTable CariTipTablo;
        /// <summary>
        /// Special codes the letter recipients can be filtered by.
        /// </summary>
        private DataTable OzelKodTablosu;

        private IContainer components;
        private LabelControl lblCari;
        private SimpleButton cmdOzelKod;
        private LookUpEdit lueCariTip;
        /// <summary>
        /// These two lookups give the start and end of the account code range.
        /// </summary>
        private LookUpEdit lueCariKod0;
        private LookUpEdit lueCariKod1;
        private ComboBoxEdit cbeMektup;
        private DateEdit dteMektup;
        private LabelControl lblTarih;
        private DateEdit dteDuzenleme;
        private LabelControl lblDizayn;
        private PanelControl pnlMektup;
        private SimpleButton cmdOlustur;

        /// <summary>
        /// Preselects the given account as the letter recipient.
        /// </summary>
        public void CariSec(CariKart cari)
        {
            
        }

        /// <summary>
        /// Fills the letter template choices.
        /// </summary>
        private void MektupTaslakDoldur()
        {
            
        }

        public frmCariMektup()
        {

        }

        private void cmdOlustur_Click(object sender, EventArgs e)
        {
            
        }
        
        private void cbeMektup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Changing the account type changes which accounts the code lookups offer.
        /// </summary>
        private void lueCariTip_EditValueChanged(object sender, EventArgs e)
        {
            
        }
        
        private void cmdOzelKod_Click(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            
        }

        private void InitializeComponent()
        {
            
        }
    }
}
