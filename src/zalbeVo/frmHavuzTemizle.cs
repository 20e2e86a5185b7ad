namespace zalbeVo
{
    using pumaMerkez;
    using pumaSistem;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Form for clearing old pooled records by date. Staff pick a date, list the matching records
    /// in the grid, then clear them.
    /// </summary>
    public class frmHavuzTemizle : XtraForm
    {
        /// <summary>
        /// Holds the rows for the chosen date, shown in the grid before anything is cleared.
        /// </summary>
        private DataTable HavuzTablo;
        private IContainer components;
        private PanelControl pnlUst;
        private PanelControl pnlListe;
        private PanelControl pnlAlt;
        private DateEdit dteTarih;
        private LabelControl lblTarih;
        private SimpleButton cmdListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private GridView grvListe;
        private SimpleButton cmdTemizle;
        private LabelControl lblUyarı;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HavuzTablo_Temizle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridDuzenle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HavuzListele()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HavuzTemizle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmHavuzTemizle()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdListe_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdTemizle_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
