/*
 * Enters packed stock into a chosen depot on a chosen date through a grid that starts with five
 * blank rows. Load runs the setup: it binds the depot lookup, the date and the batch field, and
 * builds PaketTablosu with a stock lookup in its code column. Changing the depot or the date
 * refills the rows. Grid edits fill in the quantity, unit and batch, and Kaydet sends each table
 * row to the depot's PaketKaydet once the user confirms.
 */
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
    public class frmStokPaket : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The depots of the system's stock-depot list; its Liste feeds the depot lookup.
        /// </summary>
        StokDepoList DepoListesi;
        ParametreList Parametreler;
        /// <summary>
        /// The rows the grid edits. cmdKaydet_Click reads this table directly, so the values reach
        /// it through the grid's binding.
        /// </summary>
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
        /// Runs from Load, after InitializeComponent has wired the change handlers, so the
        /// assignments below already raise those handlers.
        /// </summary>
        private void frmStokPaket_Init()
        {
            //Depo Tablosu
            DepoListesi = (StokDepoList)Sistem.NesneBilgisi("stokdepo.liste", "stokdepo.liste", "stokdepo.liste");
            lueDepo.Properties.DataSource = DepoListesi.Liste;
            lueDepo.Properties.DisplayMember = "DepoAdi";
            lueDepo.Properties.ValueMember = "DepoID";
            // The first depot in the list is preselected.
            lueDepo.ItemIndex = 0;
            // The packing is dated the working day until another day is picked (an empty date cannot be stored).
            dteTarih.DateTime = Sistem.Tarih;

            //Firin Parametreleri
            Parametreler = new ParametreList("firin");
            // The batch field and its label show only when the oven parameters turn on batch
            // production. tePartiNo_Leave copies the field's value into every row.
            tePartiNo.Visible = (Parametreler.ItemValueBoolean("prmPartiliUretim"));
            lblPartiNo.Visible = tePartiNo.Visible;

            // The packing rows: a stock picked from its lookup, its unit, quantity, note and batch.
            PaketTablosu = new DataTable();
            PaketTablosu.Columns.Add("StokID", typeof(long));
            PaketTablosu.Columns.Add("Birim1");
            PaketTablosu.Columns.Add("Miktar1", typeof(double));
            PaketTablosu.Columns.Add("Aciklama");
            // PaketTablosu_Doldur gives PartiNo no value, so it stays DBNull until the batch field
            // is left. ToString then turns it into an empty string on save.
            PaketTablosu.Columns.Add("PartiNo");
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleStok = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            rleStok.ValueMember = "StokID";
            rleStok.DisplayMember = "StokIsim";
            // The lookup lists the stock cards of Tanimlar.Mekan that match the filter "Silindi =
            // 0", ordered by StokIsim. It shows the name and stores StokID in the row.
            rleStok.DataSource = StokKartiList.HepsiniGetir(Tanimlar.Mekan, "Silindi = 0", "StokIsim");
            gctPaket.RepositoryItems.Add(rleStok);
            grcPaketKod.ColumnEdit = rleStok;
            // The rows are filled before binding, so the grid opens on five blank rows.
            PaketTablosu_Doldur();
            gctPaket.DataSource = PaketTablosu;
        }

        /// <summary>
        /// Clears the rows and adds five blank ones, each with stock 0, an empty unit and note, and
        /// quantity 0.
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
            // Marks the blank rows as unchanged, so the table starts with no pending changes.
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

        /// <summary>A new depot or date starts the packing rows afresh.</summary>
        void PaketKriter_EditValueChanged(object sender, EventArgs e)
        {
            // Preselecting the first depot and setting the date during setup raise this before
            // PaketTablosu exists. The null check lets those early calls pass.
            if (PaketTablosu != null) PaketTablosu_Doldur();
        }

        void cmdKaydet_Click(object sender, EventArgs e)
        {
            StokDepo depo;
            
            // Nothing is asked or saved when the grid has no rows or no store is chosen.
            if (grvPaket.RowCount > 0 && lueDepo.EditValue != null)
            {
                if (pumaTamamIslemler.Soru("Paket girişi yapılacak. Emin misiniz?"))
                {
                    // The store ID is parsed from the lookup's text form.
                    depo = new StokDepo(long.Parse(lueDepo.EditValue.ToString()));
                    
                    // Every table row is sent; rows with no stock or no quantity record nothing.
                    for (int i = 0; i < PaketTablosu.Rows.Count; i++)
                    {
                        // Every row takes the same date from the date field. StokID 0 is sent as
                        // it stands for a row where no stock was picked.
                        depo.PaketKaydet("Paketleme", PaketTablosu.Rows[i]["Birim1"].ToString(), 
                            tmpConvert.ToDateTime(dteTarih.EditValue), 
                            Convert.ToDouble(PaketTablosu.Rows[i]["Miktar1"]), PaketTablosu.Rows[i]["PartiNo"].ToString(), 
                            PaketTablosu.Rows[i]["Aciklama"].ToString(), Convert.ToInt64(PaketTablosu.Rows[i]["StokID"]));
                    }                    
                }
            }
        }

        #endregion

        /// <summary>
        /// Picking a stock puts 1 into that row's quantity. A quantity change then puts "Paket" on
        /// every row whose quantity is above zero. For example, rows with 3, 0 and 2 get the unit
        /// on the first and third; the second keeps its own.
        /// </summary>
        void grvPaket_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "StokID")
            {
                grvPaket.SetFocusedRowCellValue("Miktar1", 1);
            }
            else if (e.Column.FieldName == "Miktar1")
            {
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
        /// Leaving the batch field writes its value into the PartiNo of every grid row, replacing
        /// any batch already there.
        /// </summary>
        void tePartiNo_Leave(object sender, EventArgs e)
        {
            for (int i = 0; i < grvPaket.RowCount; i++)
            {
                grvPaket.SetRowCellValue(i, "PartiNo", tePartiNo.EditValue);
            }
        }

        /// <summary>
        /// Any button of the depot lookup opens the stock card form through Sistem.FormGoster.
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
            this.SuspendLayout();

            this.lblDepo.Location = new System.Drawing.Point(12, 15);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.TabIndex = 0;
            this.lblDepo.Text = "Depo";

            this.lueDepo.Location = new System.Drawing.Point(80, 12);
            this.lueDepo.Name = "lueDepo";
            this.lueDepo.Size = new System.Drawing.Size(220, 20);
            this.lueDepo.TabIndex = 1;

            this.lblTarih.Location = new System.Drawing.Point(320, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.TabIndex = 2;
            this.lblTarih.Text = "Tarih";

            this.dteTarih.Location = new System.Drawing.Point(370, 12);
            this.dteTarih.Name = "dteTarih";
            this.dteTarih.Size = new System.Drawing.Size(120, 20);
            this.dteTarih.TabIndex = 3;

            this.cmdKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdKaydet.Location = new System.Drawing.Point(448, 407);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(100, 25);
            this.cmdKaydet.TabIndex = 7;
            this.cmdKaydet.Text = "Kaydet";

            this.lueDepo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueDepo_ButtonClick);
            this.lueDepo.EditValueChanged += new System.EventHandler(this.PaketKriter_EditValueChanged);
            this.dteTarih.EditValueChanged += new System.EventHandler(this.PaketKriter_EditValueChanged);
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

            this.gctPaket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctPaket.Location = new System.Drawing.Point(0, 68);
            this.gctPaket.Name = "gctPaket";
            this.gctPaket.Size = new System.Drawing.Size(560, 376);
            this.gctPaket.TabIndex = 6;
            this.gctPaket.MainView = this.grvPaket;
            this.gctPaket.RepositoryItems.Add(this.ritMiktar);
            this.gctPaket.ViewCollection.Add(this.grvPaket);

            this.ritMiktar.Name = "ritMiktar";

            this.grcPaketKod.Caption = "Paket Kodu";
            this.grcPaketKod.Name = "grcPaketKod";
            this.grcPaketKod.Width = 90;
            this.grcPaketKod.FieldName = "StokID";
            this.grcPaketKod.Visible = true;
            this.grcPaketKod.VisibleIndex = 0;
            this.grcPaketIsim.Caption = "Paket İsmi";
            this.grcPaketIsim.FieldName = "Aciklama";
            this.grcPaketIsim.Name = "grcPaketIsim";
            this.grcPaketIsim.Width = 220;
            this.grcPaketIsim.Visible = true;
            this.grcPaketIsim.VisibleIndex = 1;
            this.grcPaketBirim.Caption = "Birim";
            this.grcPaketBirim.Name = "grcPaketBirim";
            this.grcPaketBirim.Width = 70;
            this.grcPaketBirim.FieldName = "Birim1";
            this.grcPaketBirim.Visible = true;
            this.grcPaketBirim.VisibleIndex = 2;
            this.grcMiktarYeni.Caption = "Miktar";
            this.grcMiktarYeni.Name = "grcMiktarYeni";
            this.grcMiktarYeni.Width = 80;
            this.grcMiktarYeni.FieldName = "Miktar1";
            this.grcMiktarYeni.ColumnEdit = this.ritMiktar;
            this.grcMiktarYeni.Visible = true;
            this.grcMiktarYeni.VisibleIndex = 3;

            this.grvPaket.Name = "grvPaket";
            this.grvPaket.OptionsView.ShowGroupPanel = false;
            this.grvPaket.GridControl = this.gctPaket;
            this.grvPaket.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcPaketKod,
                this.grcPaketIsim,
                this.grcPaketBirim,
                this.grcMiktarYeni});
            this.grvPaket.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvPaket_CellValueChanged);
            this.grvPaket.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvPaket_FocusedRowChanged);

            this.lblPartiNo.Location = new System.Drawing.Point(12, 41);
            this.lblPartiNo.Name = "lblPartiNo";
            this.lblPartiNo.TabIndex = 4;
            this.lblPartiNo.Text = "Parti No";

            this.tePartiNo.Location = new System.Drawing.Point(80, 38);
            this.tePartiNo.Name = "tePartiNo";
            this.tePartiNo.Size = new System.Drawing.Size(220, 20);
            this.tePartiNo.TabIndex = 5;
            this.tePartiNo.Leave += new System.EventHandler(this.tePartiNo_Leave);

            this.ClientSize = new System.Drawing.Size(560, 444);
            this.Name = "frmStokPaket";
            this.Padding = new System.Windows.Forms.Padding(0, 68, 0, 44);
            this.Text = "Paket Girişi";
            this.Controls.Add(this.lblDepo);
            this.Controls.Add(this.lueDepo);
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dteTarih);
            this.Controls.Add(this.lblPartiNo);
            this.Controls.Add(this.tePartiNo);
            this.Controls.Add(this.gctPaket);
            this.Controls.Add(this.cmdKaydet);
            this.Load += new System.EventHandler(this.frmStokPaket_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
