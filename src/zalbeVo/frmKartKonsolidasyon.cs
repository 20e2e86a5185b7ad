using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using pumaCari;
using pumaSistem;
namespace zalbeVo
{
    /// <summary>
    /// Form that merges one customer or stock card into another, chosen by card type, source and
    /// target.
    /// </summary>
    public class frmKartKonsolidasyon : XtraForm
    {
        DataTable KaynakTablo;
        DataTable HedefTablo;
        private IContainer components;
        private LabelControl lblKartTip;
        private ComboBoxEdit cbeKartTip;
        private LookUpEdit lueKaynak;
        private LabelControl lblYon;
        private LookUpEdit lueHedef;
        private SimpleButton cmdAktar;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void KartTipSecim()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HedefTabloDoldur()
        {
        }
        
        /// <summary>
        /// Both take the caller's connection and transaction, so the card transfer commits or rolls
        /// back as one unit with the caller's other steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CariAktar(SqlConnection scn,SqlTransaction trn,string kaynakkod, string hedefkod)
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool StokAktar(SqlConnection scn,SqlTransaction trn,string kaynakkod, string hedefkod)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmKartKonsolidasyon()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cbeKartTip_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueKaynak_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdAktar_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
        }
    }
}
