/*
 * Declares a selection form built over either an object array or a DataTable. Each constructor
 * takes a title, a multiple-selection flag and the string arrays sahalar and basliklar. The
 * outcome is exposed through the public fields Secim, an object, and SecimListe, a List<object>.
 * Further public members take a row index with a flag (Sec), a field name with a table (EnumYazi),
 * two display flags (GosterimModu), and a field with a format type and pattern (SahaFormat).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using pumaSistem;

namespace zalbeVo
{
    public class frmSecim : DevExpress.XtraEditors.XtraForm
    {
        private object[] Liste;
        private DataTable Tablo;
        private DataTable ListeTablo;
        /// <summary>
        /// Matches the coklusecim flag each constructor receives.
        /// </summary>
        private bool CokluSecim;
        /// <summary>
        /// Typed object, so a caller casts it to whatever it expects.
        /// </summary>
        public object Secim;
        public List<object> SecimListe;

        ///////////////////////////////////

        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;
        private DevExpress.XtraEditors.SimpleButton cmdUygula;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Sec(int ind, bool secim)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EnumYazi(string saha, DataTable tablo)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GosterimModu(bool mod, bool filtre)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SahaFormat(string saha, DevExpress.Utils.FormatType ft, string format)
        {
        }

        /// <summary>
        /// Returns null for any field, so a caller that uses the result needs a null check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GridColumn GridKolon(string field)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListeTabloHazirla(string[] sahalar, string[] basliklar)
        {
        }

        /// <summary>
        /// The two constructors differ only in their source: this one takes an object array, the
        /// next a DataTable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmSecim(string baslik, object[] liste, bool coklusecim, string[] sahalar, string[] basliklar)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmSecim(string baslik, DataTable tablo, bool coklusecim, string[] sahalar, string[] basliklar)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdKapat_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdUygula_Click(object sender, EventArgs e)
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
