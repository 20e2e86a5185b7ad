/*
 * A form that edits, for one account and one day, the account movements of a chosen operation
 * type, saving each grid edit straight to the database. Choosing a type loads that day's movements
 * into HareketTablo. GuncelTutar and GuncelAciklama hold the focused line's values from before an
 * edit. grvHareket_CellValueChanged compares against them to decide whether to write the line
 * through CariIslemList.Yaz, delete it, or leave it. A HareketID of 0 marks a line not yet saved.
 */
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
    public class frmKasaBankaGelir : XtraForm 
    { 
        pumaCari.CariKart HareketCari; 
        DateTime HareketTarih;
        /// <summary>
        /// IslemTipTablo holds the operation types with a non-empty BA side; the side of the chosen
        /// type is written with each line.
        /// </summary>
        DataTable IslemTipTablo, HareketTablo;
        /// <summary>
        /// 0 until a type is chosen, and edits are ignored while it is 0.
        /// </summary>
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
            HareketTablo = new DataTable("Hareket");
            // New grid rows start with HareketID 0 and an empty description, which SatirSil and
            // the change handler read as unsaved.
            HareketTablo.Columns.Add("HareketID", typeof(long)).DefaultValue = 0L;
            HareketTablo.Columns.Add("Tutar", typeof(double));
            HareketTablo.Columns.Add("Aciklama", typeof(string)).DefaultValue = "";
            gctHareket.DataSource = HareketTablo;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HareketYukle()
        {
            HareketTablo.Clear();
            // The day window runs from the day's midnight up to the next day's, for the chosen
            // type only, in ID order.
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT HareketID, Tutar, Aciklama FROM CariHareket WHERE CariID = @p0 AND Tarih >= @p1 AND Tarih < @p2 AND IslemTip = @p3 ORDER BY HareketID",
                HareketCari.CariID, HareketTarih.Date, HareketTarih.Date.AddDays(1), SecimIslemTipi).Rows)
                HareketTablo.Rows.Add(dr["HareketID"], dr["Tutar"], dr["Aciklama"]);
            // Accepting leaves the loaded rows Unchanged before any edit.
            HareketTablo.AcceptChanges();
            // The remembered values are refreshed for the focused row of the new list.
            GuncelVeriler();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool HareketSil(long id)
        {
            // True only when at least one row was actually deleted.
            return VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM CariHareket WHERE HareketID = @p0", id) > 0;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        long HareketKaydet(long hareketid, double tutar,string aciklama)
        {
            // The BA side of the chosen type, found by KOD in IslemTipTablo.
            string ba = IslemTipTablo.Select("KOD = " + SecimIslemTipi)[0]["BA"].ToString();
            using (System.Data.SqlClient.SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
            {
                baglanti.Open();
                // Values go as text: the day as dd.MM.yyyy, the amount through ToString, the
                // currency TL with a rate of 1. The existing ID is passed for a saved line, and
                // the returned ID is taken as the line's.
                return pumaCari.CariIslemList.Yaz(baglanti, hareketid, HareketTarih.ToString("dd.MM.yyyy"), SecimIslemTipi.ToString(), HareketCari.CariID.ToString(), tutar.ToString(), ba, "TL", "1",
                    "", "", "", "", "", "", aciklama, 0, "");
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GuncelVeriler()
        {
            GuncelDoldur(grvHareket.GetFocusedDataRow());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void GuncelDoldur(DataRow dr)
        {
            // An empty amount counts as 0.
            GuncelTutar = dr == null || dr["Tutar"] == DBNull.Value ? 0 : (double)dr["Tutar"];
            GuncelAciklama = dr == null ? "" : dr["Aciklama"].ToString();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SatirSil(DataRow dr)
        {
            // An unsaved line (ID 0) or a failed delete leaves the row in the grid.
            if ((long)dr["HareketID"] == 0 || !HareketSil((long)dr["HareketID"])) return;
            HareketTablo.Rows.Remove(dr);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SatirEkle(DataRow dr)
        {
            // The returned ID replaces 0 on a new line, so the next edit updates the same movement
            // instead of adding another.
            dr["HareketID"] = HareketKaydet((long)dr["HareketID"], (double)dr["Tutar"], dr["Aciklama"].ToString());
            dr.AcceptChanges();
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmKasaBankaGelir(pumaCari.CariKart cari, DateTime tarih)
        {
            InitializeComponent();
            HareketCari = cari;
            HareketTarih = tarih;
            // The window title is the account's short title followed by the day as dd.MM.yyyy.
            this.Text = cari.CariKisaUnvan + " " + tarih.ToString("dd.MM.yyyy");
            IslemTipTablo = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT KOD, ISIM, BA FROM CariIslemTip WHERE BA <> '' ORDER BY KOD");
            HareketTablo_Olustur();
            lueIslemTipi.Properties.DataSource = IslemTipTablo;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIslemTipi_EditValueChanged(object sender, System.EventArgs e)
        {
            // A cleared type keeps the last type and its lines.
            if (lueIslemTipi.EditValue == null) return;
            SecimIslemTipi = Convert.ToInt32(lueIslemTipi.EditValue);
            HareketYukle();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvHareket_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            GuncelVeriler();
        }
        
        /// <summary>A line with an amount is saved (inserted or updated); an amount taken to nothing deletes the line.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvHareket_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow dr = grvHareket.GetDataRow(e.RowHandle);
            if (SecimIslemTipi == 0 || dr == null) return;
            // An amount emptied or set to 0 deletes the line. Otherwise the line is written when
            // its amount or description differs from the remembered values, or when it was never
            // saved. Changing only the description of a saved line of 50 still writes it.
            if (dr["Tutar"] == DBNull.Value || (double)dr["Tutar"] == 0)
                SatirSil(dr);
            else if ((double)dr["Tutar"] != GuncelTutar || dr["Aciklama"].ToString() != GuncelAciklama || (long)dr["HareketID"] == 0)
                SatirEkle(dr);
            // The remembered values are refreshed after the write, so the next edit compares with
            // what was saved.
            GuncelVeriler();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUst = new PanelControl();
            this.lblIslemTipi = new LabelControl();
            this.lueIslemTipi = new LookUpEdit();
            this.pnlHareket = new PanelControl();
            this.gctHareket = new DevExpress.XtraGrid.GridControl();
            this.grvHareket = new GridView();
            this.grcTutar = new GridColumn();
            this.ritTutar = new RepositoryItemTextEdit();
            this.grcAciklama = new GridColumn();
            this.ritAciklama = new RepositoryItemTextEdit();
            this.SuspendLayout();
            //
            // pnlUst: the operation type
            //
            this.lblIslemTipi.Location = new System.Drawing.Point(12, 15);
            this.lblIslemTipi.Name = "lblIslemTipi";
            this.lblIslemTipi.Text = "İşlem Tipi";
            this.lueIslemTipi.Location = new System.Drawing.Point(90, 12);
            this.lueIslemTipi.Name = "lueIslemTipi";
            this.lueIslemTipi.Properties.DisplayMember = "ISIM";
            this.lueIslemTipi.Properties.ValueMember = "KOD";
            this.lueIslemTipi.Size = new System.Drawing.Size(200, 20);
            this.lueIslemTipi.EditValueChanged += new System.EventHandler(this.lueIslemTipi_EditValueChanged);
            this.pnlUst.Controls.Add(this.lblIslemTipi);
            this.pnlUst.Controls.Add(this.lueIslemTipi);
            this.pnlUst.Dock = DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(500, 45);
            //
            // grvHareket: the lines (amount, description), a new one in the last row
            //
            this.ritTutar.Mask.EditMask = "n2";
            this.ritTutar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritTutar.Name = "ritTutar";
            this.ritAciklama.MaxLength = 100;
            this.ritAciklama.Name = "ritAciklama";
            this.grcTutar.Caption = "Tutar";
            this.grcTutar.ColumnEdit = this.ritTutar;
            this.grcTutar.DisplayFormat.FormatString = "n2";
            this.grcTutar.FieldName = "Tutar";
            this.grcTutar.Name = "grcTutar";
            this.grcTutar.VisibleIndex = 0;
            this.grcAciklama.Caption = "Açıklama";
            this.grcAciklama.ColumnEdit = this.ritAciklama;
            this.grcAciklama.FieldName = "Aciklama";
            this.grcAciklama.Name = "grcAciklama";
            this.grcAciklama.VisibleIndex = 1;
            this.grvHareket.Columns.AddRange(new GridColumn[] { this.grcTutar, this.grcAciklama });
            this.grvHareket.GridControl = this.gctHareket;
            this.grvHareket.Name = "grvHareket";
            this.grvHareket.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.grvHareket.OptionsView.ShowGroupPanel = false;
            this.grvHareket.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvHareket_FocusedRowChanged);
            this.grvHareket.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvHareket_CellValueChanged);
            this.gctHareket.Dock = DockStyle.Fill;
            this.gctHareket.MainView = this.grvHareket;
            this.gctHareket.Name = "gctHareket";
            this.gctHareket.RepositoryItems.AddRange(new RepositoryItem[] { this.ritTutar, this.ritAciklama });
            this.gctHareket.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvHareket });
            this.pnlHareket.Controls.Add(this.gctHareket);
            this.pnlHareket.Dock = DockStyle.Fill;
            this.pnlHareket.Name = "pnlHareket";
            //
            // frmKasaBankaGelir
            //
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.pnlHareket);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmKasaBankaGelir";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
