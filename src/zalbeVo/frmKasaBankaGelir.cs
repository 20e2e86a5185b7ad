using pumaMerkez;
using pumaSistem;
using System; 
using System.ComponentModel; 
using System.Data; 
using System.Windows.Forms; 
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Runtime.CompilerServices; 
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace zalbeVo
{
    /// <summary>
    /// Form for entering cash or bank income lines for one customer and one date, given at
    /// construction.
    /// </summary>
    public class frmKasaBankaGelir : XtraForm 
    { 
        pumaCari.CariKart HareketCari; 
        DateTime HareketTarih;
        DataTable IslemTipTablo, HareketTablo;
        int SecimIslemTipi;
        double GuncelTutar; 
        string GuncelAciklama;
        private IContainer components;
        private PanelControl pnlHareket;
        private DevExpress.XtraGrid.GridControl gctHareket;
        private GridView grvHareket;
        private GridColumn grcTutar;
        private RepositoryItemTextEdit ritTutar;
        private GridColumn grcAciklama;
        private RepositoryItemTextEdit ritAciklama;
        private PanelControl pnlUst;
        private LookUpEdit lueIslemTipi;
        private LabelControl lblIslemTipi;
        #region Subroutines
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HareketTablo_Olustur()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HareketYukle()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HareketSil(long id)
        {
            return true;
        }
        
        /// <summary>
        /// Receives the row's current id together with the amount and description, and returns an
        /// id as a long.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        long HareketKaydet(long hareketid, double tutar,string aciklama)
        {
            return 0;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GuncelVeriler()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GuncelDoldur(DataRow dr)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SatirSil(DataRow dr)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SatirEkle(DataRow dr)
        {
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmKasaBankaGelir(pumaCari.CariKart cari, DateTime tarih)
        {
            // InitializeComponent runs before the customer and date are stored. Anything it
            // triggers still sees HareketCari as null and HareketTarih as the default DateTime.
            InitializeComponent();
            HareketCari = cari;
            HareketTarih = tarih;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIslemTipi_EditValueChanged(object sender, System.EventArgs e)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvHareket_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvHareket_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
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
