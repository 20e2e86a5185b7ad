using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using pumaSistem;
using pumaCari;
using pumaUretim;
using pumaArsiv;
namespace zalbeVo
{
    /// <summary>
    /// Form that lists waybills and invoices for a type and date range, and runs the e-document
    /// actions on the chosen rows.
    /// </summary>
    public class frmIrsFatGoster : XtraForm
    {
        private bool Fatura;
        private DataTable IrsFatTablo;
        private DataTable IrsFatTipTablo;
        private IContainer components;
        private LabelControl lblIrsFatTip;
        private LabelControl lblTarih;
        private DateEdit dteTarih0;
        private DateEdit dteTarih1;
        private LookUpEdit lueIrsFatTip;
        private PanelControl pnlUst;
        private PanelControl pnlIslem;
        private DevExpress.XtraGrid.GridControl gctIrsFat;
        private DevExpress.XtraGrid.Views.Grid.GridView grvIrsFat;
        private SimpleButton cmdListele;
        private ComboBoxEdit cbeEFatura;
        private LabelControl lblEFatura;
        private PanelControl pnlKomut;
        private ComboBoxEdit cbeIrsFatDizayn;
        private SimpleButton cmdIrsFatBas;
        private SimpleButton cmdIrsFatGoster;
        private SimpleButton cmdEFaturaXML;
        private SimpleButton cmdSecimTers;
        private SimpleButton cmdSecimHepsi;
        private SimpleButton cmdSecimTemiz;
        private SimpleButton cmdEFaturaYazdir;
        private SimpleButton cmdEFaturaGoster;
        private SimpleButton cmdETTNSil;
        private GroupControl gcEntegratorIslem;
        private SimpleButton cmdEIGIBDurum;
        private SimpleButton cmdEIDurumGonderildi;
        private SimpleButton cmdEIDurumSifirla;
        private SimpleButton cmdXMLGonder;

        /// <summary>
        /// SetLastError lets a false return be explained through Marshal.GetLastWin32Error.
        /// CharSet.Auto binds to the Unicode export on NT-based Windows. The call changes the
        /// user's default printer for every program, not only this one.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDefaultPrinter(string Name);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFatTablo_Temizle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFatTablo_Listele()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFatTablo_Guncelle(long id)
        {
        }

        /// <summary>
        /// Callers that leave out arsiv pass false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string XMLDizin(SqlConnection scn, CariKart cari, IrsaliyeFatura irsfat, bool mesaj, bool arsiv = false)
        {
            return null;
        }

        /// <summary>
        /// Takes two connections, one for the main database and one for the archive database, so
        /// the caller owns and must open both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string XMLKontrol(SqlConnection scn, SqlConnection scnArsiv, CariKart cari, IrsaliyeFatura irsfat, bool mesaj)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string XMLIcerik(IrsaliyeFatura irsfat, string dizin)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFat_Goster()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FaturaXML(SqlConnection scn, IrsaliyeFatura irsfat, CariKart cari, EFaturaCari efc)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsaliyeXML(SqlConnection scn, IrsaliyeFatura irsfat, CariKart cari, EIrsaliyeCari eic)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        DataTable SeriNoKontrol()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ControlText()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Izibiz EntegratorKontrol(SqlConnection scn)
        {
            return null;
        }

        /// <summary>
        /// These four take the caller's connection and transaction, so their work is kept or rolled
        /// back together with the caller's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo FaturaIptal(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo FaturaSil(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo IrsaliyeIptal(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo IrsaliyeSil(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmIrsFatGoster()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIrsFatTip_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void dteTarih_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdIrsFatGoster_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdIrsFatBas_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cbeEFatura_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdListele_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEFaturaXML_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdXMLGonder_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void gctIrsFat_DoubleClick(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void gctIrsFat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdSecim_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEFaturaYazdir_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEFaturaGoster_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvIrsFat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdETTNSil_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIrsFatTip_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEIDurumSifirla_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEIDurumGonderildi_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEIGIBDurum_Click(object sender, System.EventArgs e)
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
