using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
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
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using pumaSistem;
using System.Web.UI;

namespace zalbeVo
{
    /// <summary>
    /// Production report by date range and shift. It is shown as a master-detail grid with totals,
    /// then shifts, then production lines.
    /// </summary>
    public class frmRaporUretim : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the three report tables below. Keeping them in one DataSet lets relations between
        /// them drive the master-detail levels.
        /// </summary>
        private DataSet RaporSonuc;
        private DataTable RaporToplam;
        private DataTable RaporVardiya;
        private DataTable RaporUretim;
        /// <summary>
        /// Parameter list from pumaSistem, read when building the report.
        /// </summary>
        private ParametreList ParametreListe;

        ///////////////////////////////////

        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        /// <summary>
        /// Memo editor for multi-line text cells in the master view.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rimData;
        /// <summary>
        /// Detail views: shift level under the totals, production level under each shift.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView grvRaporVardiya;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRaporUretim;
        /// <summary>
        /// Text editor for quantity cells, so quantities get their own display format.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.LabelControl lblDetay;
        /// <summary>
        /// Detail-level selector. Changing it reshapes the report without changing the date range.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeDetay;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

#region  Rapor Bilgileri

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporTemizle()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporSorgula()
        {
        }

#endregion

#region  Grid Duzenle

        /// <summary>
        /// Configures the master view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GridDuzenle()
        {
        }

        /// <summary>
        /// Overload that returns the view for a given detail level. The level number picks the
        /// shift or production view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GridView GridDuzenle(int Level)
        {
            return null;
        }

#endregion

///////////////////////////////////

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmRaporUretim()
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
        /// Shared by both date edits, like the handler in the counter report.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Tarih_EditValueChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbeDetay_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Master-row events pick which view each expanded row shows, one event per nesting level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRapor_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRaporVardiya_MasterRowGetLevelDefaultView(object sender, MasterRowGetLevelDefaultViewEventArgs e)
        {
        }

        /// <summary>
        /// Per-row editor choice lets quantity and text cells in the same column use different
        /// editors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRapor_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRaporVardiya_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvRaporUretim_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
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
