using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Data.SqlClient;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// Screen for booking packed goods into the chosen store; each grid row becomes one packing
    /// record on save.
    /// </summary>
    public class frmStokPaket : DevExpress.XtraEditors.XtraForm
    {
        StokDepoList DepoListesi;
        ParametreList Parametreler;
        DataTable PaketTablosu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblDepo;
        private DevExpress.XtraEditors.LookUpEdit lueDepo;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraGrid.GridControl gctPaket;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPaket;
        private DevExpress.XtraGrid.Columns.GridColumn grcPaketKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcPaketIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcPaketBirim;
        private DevExpress.XtraGrid.Columns.GridColumn grcMiktarYeni;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar;
        private DevExpress.XtraEditors.LabelControl lblPartiNo;
        private DevExpress.XtraEditors.TextEdit tePartiNo;

        #region Form Olayları

        /// <summary>
        /// Runs on Load, after InitializeComponent, so the lookup and batch controls already exist
        /// when they are filled.
        /// </summary>
        private void frmStokPaket_Init()
        {
            //Depo Tablosu
            DepoListesi = (StokDepoList)Sistem.NesneBilgisi("stokdepo.liste", "stokdepo.liste", "stokdepo.liste");
            lueDepo.Properties.DataSource = DepoListesi.Liste;
            lueDepo.Properties.DisplayMember = "Isim";
            lueDepo.Properties.ValueMember = "ID";
            // Index 0 preselects the first store, so a save never starts with an empty store value
            // unless the list is empty.
            lueDepo.ItemIndex = 0;

            //Firin Parametreleri
            Parametreler = new ParametreList("firin");
            // The batch number box and its label are shown only when the bakery parameter for
            // batch production is on.
            tePartiNo.Visible = (Parametreler.ItemValueBoolean("prmPartiliUretim"));
            lblPartiNo.Visible = tePartiNo.Visible;
        }

        /// <summary>
        /// Resets the grid source to five blank rows with zero stock and quantity.
        /// </summary>
        private void PaketTablosu_Doldur()
        {
            DataRow dr;

            PaketTablosu.Clear();
            for (int i = 0; i < 5; i++)
            {
                dr = PaketTablosu.NewRow();
                dr["StokID"] = 0;
                dr["Birim1"] = "";
                dr["Miktar1"] = 0;
                dr["Aciklama"] = "";
                PaketTablosu.Rows.Add(dr);
            }
            // Accepting changes marks the blank rows as unchanged, so they are not seen as user
            // edits.
            PaketTablosu.AcceptChanges();
        }

        #endregion

        public frmStokPaket()
        {
            InitializeComponent();
        }

        void frmStokPaket_Load(object sender, EventArgs e)
        {
            frmStokPaket_Init();
        }

        #region Buton İşlemleri

        void PaketKriter_EditValueChanged(object sender, EventArgs e)
        {
        }

        void cmdKaydet_Click(object sender, EventArgs e)
        {
            StokDepo depo;
            
            // Nothing is asked or saved when the grid has no rows.
            if (grvPaket.RowCount > 0)
            {
                if (pumaTamamIslemler.Soru("Paket girişi yapılacak. Emin misiniz?"))
                {
                    // The store ID is parsed from the lookup's text form; an empty selection makes
                    // the parse throw.
                    depo = new StokDepo(long.Parse(lueDepo.EditValue.ToString()));
                    
                    // Every table row is sent, including rows whose quantity is still zero.
                    for (int i = 0; i < PaketTablosu.Rows.Count; i++)
                    {
                        // The batch number is read from each row, where leaving the batch box
                        // copies it.
                        depo.PaketKaydet("Paketleme", PaketTablosu.Rows[i]["Birim1"].ToString(), 
                            tmpConvert.ToDateTime(dteTarih.EditValue), 
                            Convert.ToDouble(PaketTablosu.Rows[i]["Miktar1"]), PaketTablosu.Rows[i]["PartiNo"].ToString(), 
                            "");
                    }                    
                }
            }
        }

        #endregion

        void grvPaket_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "StokID")
            {
                // Picking a stock item sets its row quantity to 1 as a starting value.
                grvPaket.SetFocusedRowCellValue("Miktar1", 1);
            }
            else if (e.Column.FieldName == "Miktar1")
            {
                // Any quantity change rechecks all rows and sets the unit to "Paket" wherever
                // quantity is above zero.
                for (int i = 0; i < grvPaket.RowCount; i++)
                {
                    if (tmpConvert.ToDouble(grvPaket.GetRowCellValue(i, "Miktar1")) > 0)
                    {
                        grvPaket.SetRowCellValue(i, grcPaketBirim, "Paket");
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the batch box writes its value to every row, overwriting any per-row batch
        /// number.
        /// </summary>
        void tePartiNo_Leave(object sender, EventArgs e)
        {
            for (int i = 0; i < grvPaket.RowCount; i++)
            {
                grvPaket.SetRowCellValue(i, "PartiNo", tePartiNo.EditValue);
            }
        }

        /// <summary>
        /// The lookup button opens the stock card screen rather than a store screen.
        /// </summary>
        private void lueDepo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Sistem.FormGoster("Stok", "frmStokKart");
        }

        void grvPaket_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDepo = new DevExpress.XtraEditors.LabelControl();
            this.lueDepo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih = new DevExpress.XtraEditors.DateEdit();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.gctPaket = new DevExpress.XtraGrid.GridControl();
            this.grvPaket = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcPaketKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPaketIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPaketBirim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcMiktarYeni = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritMiktar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lblPartiNo = new DevExpress.XtraEditors.LabelControl();
            this.tePartiNo = new DevExpress.XtraEditors.TextEdit();

            this.lueDepo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueDepo_ButtonClick);
            this.lueDepo.EditValueChanged += new System.EventHandler(this.PaketKriter_EditValueChanged);
            this.dteTarih.EditValueChanged += new System.EventHandler(this.PaketKriter_EditValueChanged);
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

            this.gctPaket.MainView = this.grvPaket;
            this.gctPaket.RepositoryItems.Add(this.ritMiktar);
            this.gctPaket.ViewCollection.Add(this.grvPaket);

            this.grcPaketKod.FieldName = "StokID";
            this.grcPaketKod.Visible = true;
            this.grcPaketIsim.Visible = true;
            this.grcPaketBirim.FieldName = "Birim1";
            this.grcPaketBirim.Visible = true;
            this.grcMiktarYeni.FieldName = "Miktar1";
            this.grcMiktarYeni.ColumnEdit = this.ritMiktar;
            this.grcMiktarYeni.Visible = true;

            this.grvPaket.GridControl = this.gctPaket;
            this.grvPaket.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcPaketKod,
                this.grcPaketIsim,
                this.grcPaketBirim,
                this.grcMiktarYeni});
            this.grvPaket.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvPaket_CellValueChanged);
            this.grvPaket.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvPaket_FocusedRowChanged);

            this.tePartiNo.Leave += new System.EventHandler(this.tePartiNo_Leave);

            this.Controls.Add(this.lblDepo);
            this.Controls.Add(this.lueDepo);
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dteTarih);
            this.Controls.Add(this.lblPartiNo);
            this.Controls.Add(this.tePartiNo);
            this.Controls.Add(this.gctPaket);
            this.Controls.Add(this.cmdKaydet);
            this.Load += new System.EventHandler(this.frmStokPaket_Load);
        }
    }
}
