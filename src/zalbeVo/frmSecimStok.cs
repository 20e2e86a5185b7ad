using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// Stock item picker with a text filter. It returns both the chosen card and the chosen unit.
    /// </summary>
    public class frmSecimStok : DevExpress.XtraEditors.XtraForm
    {
        private StokKartiList StokListe;
        public StokKarti Secim;
        /// <summary>
        /// A stock card can have several units, so the chosen unit is returned separately from the
        /// card.
        /// </summary>
        public StokBirim SecimBirim;
        private DataTable StokTablo;
        private DataTable StokTipTablo;
        /// <summary>
        /// Alternating row colours for odd and even rows, applied in RowStyle.
        /// </summary>
        private System.Drawing.Color clrTek;
        private System.Drawing.Color clrCift;
        /// <summary>
        /// Rows per page, used for paging keys in the filter box.
        /// </summary>
        private int intSayfaSatir;

        ///////////////////////////////////

        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;
        private DevExpress.XtraEditors.SimpleButton cmdUygula;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.TextEdit teFiltre;
        private DevExpress.XtraGrid.Columns.GridColumn grcTip;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcBirim;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

#region  Tablo Islemleri

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StokTablo_Temizle()
        {
        }

        /// <summary>
        /// Refills StokTablo from StokListe. Clear first so repeated filtering does not duplicate
        /// rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StokTablo_Doldur()
        {
        }

#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmSecimStok(StokKartiList liste)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvListe_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
        }

        /// <summary>
        /// Filter reapplies on each edit, so the grid always reflects the current text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void teFiltre_EditValueChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdUygula_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets navigation keys typed in the filter box move the grid focus without leaving the
        /// box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void teFiltre_KeyDown(object sender, KeyEventArgs e)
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
