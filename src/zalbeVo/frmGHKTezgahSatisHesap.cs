using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using pumaCari;
using pumaStok;
using pumaUretim;

namespace zalbeVo
{
    public class frmGHKTezgahSatisHesap : DevExpress.XtraEditors.XtraForm
    {
        #region Değişkenler

        private System.DateTime RaporTarih;
        private GHKTezgahSatisHesap RaporData;
        private StokKartiList RaporStokListe = new StokKartiList();
        private DataTable RaporTablo;

        #endregion

        #region Kontroller

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraEditors.LabelControl lblBilgi;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView grvRapor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;

        #endregion

        #region Tablolar

        private void RaporTablo_Olustur()
        {
        }

        private void SatirEkle(int gsn, StokKarti stok)
        {
        }

        private void RaporTablo_Doldur()
        {
        }
        private void GridDuzenle()
        {
        }

        #endregion

        #region Eventler

        /// <summary>
        /// Keeps the date, copies the given stock cards into a list owned by this form, and holds
        /// the sales data by reference.
        /// </summary>
        public frmGHKTezgahSatisHesap(DateTime tarih, StokKartiList stoklar, GHKTezgahSatisHesap satislar)
        {
            InitializeComponent();

            RaporTarih = tarih;
            // Added into the form's own list, so later changes to the caller's list do not change
            // the rows of the report.
            RaporStokListe.Ekle(stoklar);
            RaporData = satislar;

            // Order matters: the table must exist before it is filled, and the grid is set up
            // before binding.
            RaporTablo_Olustur();
            RaporTablo_Doldur();
            GridDuzenle();

            // The grid shows table "T" from the sales data's Tablo.
            gctRapor.DataSource = RaporData.Tablo;
            gctRapor.DataMember = "T";
        }

        private void cmdYazdir_Click(object sender, EventArgs e)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }
    }
}
