using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using pumaCari;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// Report of counter sales filtered by date range, counter and stock item. Results go into a
    /// banded grid so that related columns can share a header band.
    /// </summary>
    public class frmRaporTezgahSatis : DevExpress.XtraEditors.XtraForm
    {
        private bool SIP;

        ///////////////////////////////////

        private DevExpress.XtraEditors.PanelControl pnlKriter;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.LabelControl lblTezgah;
        private DevExpress.XtraEditors.CheckEdit chkDetayKriter;
        private DevExpress.XtraEditors.ListBoxControl lstStok;
        private DevExpress.XtraEditors.LookUpEdit lueStok;
        private DevExpress.XtraEditors.LabelControl lblStok;
        private DevExpress.XtraEditors.ListBoxControl lstTezgah;
        private DevExpress.XtraEditors.LookUpEdit lueTezgah;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        /// <summary>
        /// Counter and item filters each keep two lists of the same type. One holds the full set
        /// offered in the lookup, the other holds only the entries the user has added to the list
        /// box.
        /// </summary>
        private StokDepoList TezgahListe;
        private StokDepoList TezgahSecimListe;
        private StokKartiList StokListe;
        private StokKartiList StokSecimListe;
        /// <summary>
        /// Result table for the current query. The banded grid columns are built from its
        /// DataColumns.
        /// </summary>
        private DataTable RaporSonuc;

        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        /// <summary>
        /// Table of record types from the pumaCari library, held for the report.
        /// </summary>
        private DataTable CariTipTablo;
        /// <summary>
        /// Deduct-returns option. Toggling it changes what the report sums, so results listed
        /// before the toggle no longer match it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkIadeDus;
        /// <summary>
        /// Banded view instead of a plain GridView, so each band groups several data columns under
        /// one caption.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvRapor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

#region  Rapor Bilgileri

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporTemizle()
        {
        }

        /// <summary>
        /// NoInlining on every method keeps each one a separate frame in stack traces and profiler
        /// output, since the JIT may not fold it into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporSorgula()
        {
        }

#endregion

#region  Grid Duzenle

        /// <summary>
        /// Adds one column to the banded view. The name, caption and source DataColumn are supplied
        /// per column, so the same helper serves every field in the result table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GridBandColumn(string name, string caption, DataColumn dc)
        {
        }

        /// <summary>
        /// Rebuilds the banded layout. It runs after a query because the column set comes from the
        /// result table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GridDuzenle()
        {
        }

#endregion

///////////////////////////////////

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmRaporTezgahSatis()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdListele_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One handler is shared by both date edits, so a change to either end of the range takes
        /// the same path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles whether the detailed counter and item criteria apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkDetayKriter_CheckedChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkIadeDus_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lookup button handlers move the chosen counter or item into the matching selection list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lueTezgah_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lueStok_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Key handlers on the selection lists let entries be edited from the keyboard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstTezgah_KeyDown(object sender, KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstStok_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer components container along with the form.
        /// </summary>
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
