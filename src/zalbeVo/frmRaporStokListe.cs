using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using pumaStok;
using DevExpress.XtraPivotGrid;
using pumaMaliyet;
using pumaSistem;
using pumaMerkez;



namespace zalbeVo
{
    /// <summary>
    /// Report window listing stock items with brand, unit, quantity on hand, stale stock, run-out
    /// and last purchase details. The list is filtered by stock type, a code range, a date and
    /// special codes, and the result can be printed.
    /// </summary>
    public class frmRaporStokListe : DevExpress.XtraEditors.XtraForm
    {
        #region Degiskenler

            StokKartiList StokListe;

            /// <summary>
            /// These tables are created at field initialisation, so they are never null, even
            /// before a report has been listed.
            /// </summary>
            DataTable StokTipTablo = new DataTable();
            DataTable RaporSonuc = new DataTable();
            DataTable OzelKodTablosu = new DataTable();


        #endregion        

        #region Kontroller

            private IContainer components;
            private DevExpress.XtraEditors.LookUpEdit lueStokKod1;
            private DevExpress.XtraEditors.LookUpEdit lueStokKod0;
            private DevExpress.XtraEditors.LookUpEdit lueStokTip;
            private DevExpress.XtraEditors.LabelControl lblStok;
            private DevExpress.XtraEditors.CheckEdit chkStokMarka;
            private DevExpress.XtraEditors.SimpleButton cmdYazdir;
            private DevExpress.XtraEditors.SimpleButton cmdListele;
            private DevExpress.XtraPrinting.PrintingSystem prsRapor;
            private DevExpress.XtraGrid.GridControl gctRapor;
            private GridView grvRapor;
            private GridColumn grcStokKod;
            private GridColumn grcStokIsim;
            private GridColumn grcStokMarka;
            private GridColumn grcStokMevcut;
            private GridColumn grcSonAlisTarih;
            private GridColumn grcSonAlisFiyat;
            private DevExpress.XtraEditors.CheckEdit chkStokBayat;
            private GridColumn grcStokBayat;
            private GridColumn grcStokBirim;
            private GridColumn grcSonAlisMiktar;
            private DevExpress.XtraEditors.LabelControl lblTarih;
            private DevExpress.XtraEditors.DateEdit dteTarih;
            private GridColumn grcSonAlisCariKisaUnvan;
            private GridColumn grcStokTukenme;
            private DevExpress.XtraEditors.SimpleButton cmdOzelKod;
            private DevExpress.XtraEditors.PanelControl pnlUst;
            private DevExpress.XtraEditors.PanelControl pnlRapor;

        #endregion

        #region Metotlar

            private void RaporTemizle()
            {
            
            
            }            

            private void RaporSorgula()
            {
                                        
                    
            }

            private void GridDuzenle()
            {
                                                                                               
            }


        #endregion

        #region Olusturucu

            public frmRaporStokListe()
            {
                // This must run before any control is used, since every control field is null
                // until it has run.
                InitializeComponent();
            }

        #endregion

        #region Olaylar

            private void dteTarih_EditValueChanged(object sender, EventArgs e)
            {
            
            }
            private void lueStokTip_EditValueChanged(object sender, EventArgs e)
            {
            
            }

            private void lueStokKod0_KeyDown(object sender, KeyEventArgs e)
            {
            
            
            }

            private void lueStokKod1_KeyDown(object sender, KeyEventArgs e)
            {
                        
            
            }

            /// <summary>
            /// Shared handler for the filter check boxes.
            /// </summary>
            private void RaporFiltre_CheckStateChanged(object sender, EventArgs e)
            {
            
            
            }

            private void cmdListele_Click(object sender, EventArgs e)
            {
            
            }

            private void cmdYazdir_Click(object sender, EventArgs e)
            {
            
            }

            private void cmdOzelKod_Click(object sender, EventArgs e)
            {
            
            }


        #endregion

        #region Tasarim

            protected override void Dispose(bool disposing)
            {
                // Managed components are released only when disposing is true. On the finalizer
                // path (false), other managed objects may already be finalized and must not be
                // touched. The null check covers forms whose designer code never creates the
                // container.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                // The base call comes last so the form's own resources are released after the
                // components it owns.
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
            }

        #endregion
    }
}
