using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaStok;
using pumaCari;
using pumaPersonel;
using pumaArac;
using pumaIstatistik;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Window with two groups: gcMakbuzKes holds the filters, starting serial, layout and printer
    /// for issuing receipts; gcMakbuzSil holds the date and serial-number range for deleting them.
    /// </summary>
    public class frmSevkiyatMakbuz : DevExpress.XtraEditors.XtraForm
    {

        EvrakDizaynList DizaynListesi;
        AracGuzergahList GuzergahListesi;
        CariKartList BayiListesi;
        string VarsayilanYazici;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblMKTarih;
        private DevExpress.XtraEditors.DateEdit dteMKTarih1;
        private DevExpress.XtraEditors.DateEdit dteMKTarih0;
        private DevExpress.XtraEditors.LabelControl lblMKGuzergah;
        /// <summary>
        /// Controls prefixed MK belong to the issuing group and those prefixed MS to the deleting
        /// group, so keep new controls on the same prefix.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl gcMakbuzKes;
        private DevExpress.XtraEditors.LookUpEdit lueMKGuzergah;
        private DevExpress.XtraEditors.LabelControl lblMKSevkNo;
        private DevExpress.XtraEditors.LabelControl lblMKSevkNoAciklama;
        private DevExpress.XtraEditors.SpinEdit speSevkiyatNo;
        private DevExpress.XtraEditors.LabelControl lblMKCari;
        private DevExpress.XtraEditors.LookUpEdit lueMKBayi1;
        private DevExpress.XtraEditors.LookUpEdit lueMKBayi0;
        private DevExpress.XtraEditors.TextEdit teMKBaslangicSeri;
        private DevExpress.XtraEditors.LabelControl lblMKBaslangicSNo;
        private DevExpress.XtraEditors.TextEdit teMKBaslangicNo;
        private DevExpress.XtraEditors.LabelControl lblMKDizayn;
        private DevExpress.XtraEditors.ComboBoxEdit cbeMKDizayn;
        private DevExpress.XtraEditors.SimpleButton cmdMakbuzKes;
        private DevExpress.XtraEditors.GroupControl gcMakbuzSil;
        private DevExpress.XtraEditors.DateEdit dteMSTarih1;
        private DevExpress.XtraEditors.DateEdit dteMSTarih0;
        private DevExpress.XtraEditors.LabelControl lblMSTarih;
        private DevExpress.XtraEditors.LabelControl lblMSSeriNo;
        private DevExpress.XtraEditors.TextEdit teMSSeriNo0;
        private DevExpress.XtraEditors.TextEdit teMSSeriNo1;
        private DevExpress.XtraEditors.SimpleButton cmdMakbuzSil;
        private DevExpress.XtraEditors.ComboBoxEdit cbeMKYazici;
        private DevExpress.XtraEditors.LabelControl lblMKYazici;

        public void Makbuz_SeriNo()
        {
        }

        /// <summary>
        /// InitializeComponent must run first, because every control field stays null until it is
        /// created and any handler reaching a control earlier would throw.
        /// </summary>
        public frmSevkiyatMakbuz()
        {
            InitializeComponent();
        }

        private void cmdMakbuzKes_Click(object sender, EventArgs e)
        {
        }

        private void cmdMakbuzSil_Click(object sender, EventArgs e)
        {
        }

        private void lueMKGuzergah_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void lueMKGuzergah_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void teMKSeriNo_Leave(object sender, EventArgs e)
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
