using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using pumaCari;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Picker for withholding-tax codes. Each code carries a numerator and denominator rate shown
    /// in separate columns.
    /// </summary>
    public class frmSecimTevkifat : DevExpress.XtraEditors.XtraForm
    {
        private TevkifatList TevkifatListe;
        /// <summary>
        /// Chosen code, set on apply. It stays null if the form is closed without applying.
        /// </summary>
        public Tevkifat Secim;
        /// <summary>
        /// Alternating row colours and page size, used the same way as in the stock picker.
        /// </summary>
        private System.Drawing.Color clrTek;
        private System.Drawing.Color clrCift;
        private int intSayfaSatir;

        ///////////////////////////////////

        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;
        private DevExpress.XtraEditors.SimpleButton cmdUygula;
        private DevExpress.XtraEditors.PanelControl pnlAciklama;
        /// <summary>
        /// Read-only description of the focused code, refreshed whenever focus moves to another
        /// row.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit teAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcIsim;
        /// <summary>
        /// The rate is kept as a pay/payda pair rather than a single percentage. For example, 5 and
        /// 10 mean five tenths withheld.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grcPay;
        private DevExpress.XtraGrid.Columns.GridColumn grcPayda;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmSecimTevkifat(TevkifatList liste)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvListe_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdUygula_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvListe_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

#region Windows Form Designer generated code

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

#endregion
    }
}
