using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Form that shows one document's header fields and lines. The public grids, tables and flags
    /// are read and set by the caller.
    /// </summary>
    public class frmIrsFatGosterIcerik : XtraForm
    {
        /// <summary>
        /// Public flags the caller can read after the form closes to tell whether a serial number
        /// or a quantity was changed.
        /// </summary>
        public bool DegisimSNo;
        public bool DegisimMiktar;
        public string EvrakTip;
        public string GecerliSNo;
        private double KalemMiktar;
        public pumaCari.IrsaliyeFatura IrsFat;
        private pumaCari.IrsaliyeFaturaList Irsaliyeler;
        public pumaSistem.ParametreList Parametreler;
        public DataTable BaslikTablo;
        public DataTable KalemTablo;
        private IContainer components;
        private PanelControl pnlIrsaliyeler;
        private PanelControl pnlBaslik;
        private GridColumn grcBaslikSaha;
        private GridColumn grcBaslikBilgi;
        public GridView grvBaslik;
        public DevExpress.XtraGrid.GridControl gctBaslik;
        public GridView grvKalem;
        public DevExpress.XtraGrid.GridControl gctKalem;
        public MemoEdit meIrsaliyeler;
        private RepositoryItemTextEdit ritSeriNo;
        private RepositoryItemTextEdit ritMiktar;
        private SimpleButton cmdIrsaliyeGoster;
        private LookUpEdit lueIrsaliye;
        private LabelControl lblIrsaliyeSayi;
        private TextEdit teFaturalar;
        private LabelControl lblFaturalar;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setIrsaliyeler(pumaCari.IrsaliyeFaturaList irsaliyeler)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setFaturalar(pumaCari.IrsaliyeFaturaList faturalar)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmIrsFatGosterIcerik()
        {
            // Lists and the document object are created here, so a caller can fill or read them
            // right after construction without a null check.
            this.Parametreler = new pumaSistem.ParametreList();
            this.Irsaliyeler = new pumaCari.IrsaliyeFaturaList();
            this.IrsFat = new pumaCari.IrsaliyeFatura();
            // Starting state: no line quantity, an empty current serial number, and no change
            // flagged.
            KalemMiktar = 0;
            GecerliSNo = "";
            DegisimSNo = false;
            DegisimMiktar = false;
            InitializeComponent();
            // Set after InitializeComponent, so any value assigned during designer setup is
            // replaced by "Excel".
            EvrakTip = "Excel";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void frmIrsFatGosterIcerik_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvKalem_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvKalem_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdIrsaliyeGoster_Click(object sender, System.EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIrsaliye_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvBaslik_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvBaslik_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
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
