using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using pumaCari;
using pumaSistem;
using pumaMerkez;
using pumaMerkez.Helpers;
using Fonksiyonlar;

namespace zalbeVo
{
    public class frmEvrakNotlar : DevExpress.XtraEditors.XtraForm
    {
        private long lngEvrakID;
        private string strModul;
        private string strNesneTip;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit teNot01;
        private DevExpress.XtraEditors.TextEdit teNot02;
        private DevExpress.XtraEditors.TextEdit teNot03;
        private DevExpress.XtraEditors.TextEdit teNot04;
        private DevExpress.XtraEditors.TextEdit teNot05;
        private DevExpress.XtraEditors.TextEdit teNot06;
        private DevExpress.XtraEditors.TextEdit teNot07;
        private DevExpress.XtraEditors.TextEdit teNot08;
        private DevExpress.XtraEditors.TextEdit teNot09;
        private DevExpress.XtraEditors.TextEdit teNot10;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;

        private void Yukle()
        {
        }
        private bool Kaydet()
        {
            return true;
        }

        /// <summary>
        /// fatura is not used here; the module and object type come from the series number alone.
        /// Any series other than the two service series keeps the waybill/invoice type for both
        /// fields.
        /// </summary>
        public frmEvrakNotlar(bool fatura, long id, string serino)
        {
            InitializeComponent();

            strModul = DB_MODUL_TIPI.CARI_IRSALIYEFATURA.Tipi;
            strNesneTip = DB_MODUL_TIPI.CARI_IRSALIYEFATURA.Tipi;
            // The e-waybill purchase series overrides the defaults, so notes for these documents
            // are kept under the service module with the purchase waybill type.
            if (serino == DB_CONST.SERVIS_EIRSALIYEALIS_SERNO)
            {
                strModul = DB_MODUL_TIPI.SERVIS_EIRSALIYEALIS.Tipi;
                strNesneTip = DB_OZELIRSALIYE_TIPI.ALIS_IRSALIYE.Tipi;
            }
            else if (serino == DB_CONST.SERVIS_EFATURAALIS_SERNO)
            {
                strModul = DB_MODUL_TIPI.SERVIS_EFATURAALIS.Tipi;
                strNesneTip = DB_OZELFATURA_TIPI.ALIS_FATURA.Tipi;
            }

            // The document id is stored last; module and type must already be settled before Yukle
            // or Kaydet can use them.
            lngEvrakID = id;
        }
        private void cmdKaydet_Click(object sender, EventArgs e)
        {
        }
        private void cmdKapat_Click(object sender, EventArgs e)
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
