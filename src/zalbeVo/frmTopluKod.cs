using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaCari;
using pumaPersonel;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// Screen for recoding stock, customer or staff records in bulk by entering new codes in the
    /// grid.
    /// </summary>
    public class frmTopluKod : DevExpress.XtraEditors.XtraForm
    {
        string TabloAdi;
        DataTable EnumTablosu;
        DataTable KayitTablosu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblModul;
        private DevExpress.XtraEditors.ComboBoxEdit cbeModul;
        private DevExpress.XtraEditors.LabelControl lblKayit;
        private DevExpress.XtraEditors.ComboBoxEdit cbeKayit;
        private DevExpress.XtraEditors.LabelControl lblTip;
        private DevExpress.XtraEditors.LookUpEdit lueTip;
        private DevExpress.XtraGrid.GridControl gctKayit;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKayit;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcYeniKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritYeniKod;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;

        string TabloAdi_Getir()
        {
            return "";
        }

        #region Merkez Veritabanından İşlemler

        void KayitDoldurMerkez()
        {
        }

        void KaydetMerkez()
        {
        }

        #endregion

        void KayitDoldur()
        {
        }

        public frmTopluKod()
        {
            InitializeComponent();
        }

        void cbeModul_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabloAdi = TabloAdi_Getir();
            lueTip.Properties.DataSource = EnumTablosu;
        }

        void cbeKayit_SelectedIndexChanged(object sender, EventArgs e)
        {
            KayitDoldur();
        }

        void lueTip_EditValueChanged(object sender, EventArgs e)
        {
            KayitDoldur();
        }

        /// <summary>
        /// Entering a new code marks the row with "*" and moves focus to the next row, so codes can
        /// be typed one after another.
        /// </summary>
        void grvKayit_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "YeniKod")
            {
                grvKayit.SetFocusedRowCellValue("Yazilacak", "*");
                grvKayit.MoveNext();
            }
        }

        void cmdKaydet_Click(object sender, EventArgs e)
        {
            SqlConnection scn;

            // In offline mode the save goes through the central database path and the form stays
            // open.
            if (Sistem.OfflineMode)
            {
                KaydetMerkez();
            }
            else
            {
                // The connection is opened here and closed after the switch; an exception in a
                // save leaves it open.
                scn = new SqlConnection(Sistem.HedefDBConnStr);
                scn.Open();

                // A table name other than the three listed saves nothing, yet the form still
                // closes.
                switch (TabloAdi)
                {
                    case "stokkart":
                        StokKarti.TopluKaydet(scn, KayitTablosu);
                        break;
                    case "carikart":
                        CariKart.TopluKaydet(scn, KayitTablosu);
                        break;
                    case "personel":
                        // The staff save needs the type lookup to hold an int; an empty or
                        // other-typed value throws at the cast.
                        Personel.TopluKaydet(scn, KayitTablosu, (int)lueTip.EditValue);
                        break;
                }

                scn.Close();

                this.Close();
            }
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
            this.lblModul = new DevExpress.XtraEditors.LabelControl();
            this.cbeModul = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblKayit = new DevExpress.XtraEditors.LabelControl();
            this.cbeKayit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTip = new DevExpress.XtraEditors.LabelControl();
            this.lueTip = new DevExpress.XtraEditors.LookUpEdit();
            this.gctKayit = new DevExpress.XtraGrid.GridControl();
            this.grvKayit = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcYeniKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritYeniKod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();

            this.cbeModul.SelectedIndexChanged += new System.EventHandler(this.cbeModul_SelectedIndexChanged);
            this.cbeKayit.SelectedIndexChanged += new System.EventHandler(this.cbeKayit_SelectedIndexChanged);
            this.lueTip.EditValueChanged += new System.EventHandler(this.lueTip_EditValueChanged);

            this.gctKayit.MainView = this.grvKayit;
            this.gctKayit.RepositoryItems.Add(this.ritYeniKod);
            this.gctKayit.ViewCollection.Add(this.grvKayit);

            this.grcKod.Visible = true;
            this.grcIsim.Visible = true;
            this.grcYeniKod.FieldName = "YeniKod";
            this.grcYeniKod.ColumnEdit = this.ritYeniKod;
            this.grcYeniKod.Visible = true;

            this.grvKayit.GridControl = this.gctKayit;
            this.grvKayit.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcKod,
                this.grcIsim,
                this.grcYeniKod});
            this.grvKayit.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvKayit_CellValueChanged);

            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

            this.Controls.Add(this.lblModul);
            this.Controls.Add(this.cbeModul);
            this.Controls.Add(this.lblKayit);
            this.Controls.Add(this.cbeKayit);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lueTip);
            this.Controls.Add(this.gctKayit);
            this.Controls.Add(this.cmdKaydet);
        }
    }
}
