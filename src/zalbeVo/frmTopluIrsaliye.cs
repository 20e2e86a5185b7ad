using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using pumaSistem;
using pumaStok;
using pumaCari;

namespace zalbeVo
{
    /// <summary>
    /// Screen for issuing delivery notes in bulk, showing the lines of the loaded document in a
    /// grid.
    /// </summary>
    public class frmTopluIrsaliye : DevExpress.XtraEditors.XtraForm
    {
        StokKartiList StokListe;
        StokDepoList DepoListe;
        StokFiyatList FiyatListe;
        CariKartList CariListe;
        EvrakDizaynList DizaynListesi;
        IrsaliyeFatura Irsaliye;
        ParametreList Parametreler;
        DataTable IslemTipTablo;
        DataTable KalemTablo;
        string strKaynakTip;
        bool blnFaturalanmis;
        EIrsaliye objEIrsaliye;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblIslem;
        private DevExpress.XtraEditors.LookUpEdit lueIslem;
        private DevExpress.XtraEditors.LabelControl lblDepo;
        private DevExpress.XtraEditors.LookUpEdit lueDepo;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih;
        private DevExpress.XtraEditors.LabelControl lblCari;
        private DevExpress.XtraEditors.LookUpEdit lueCari;
        private DevExpress.XtraEditors.LabelControl lblSeriNo;
        private DevExpress.XtraEditors.TextEdit teSeriNo;
        private DevExpress.XtraGrid.GridControl gctKalem;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKalem;
        private DevExpress.XtraGrid.Columns.GridColumn grcStokKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcAciklama;
        private DevExpress.XtraEditors.LabelControl lblKarsiSeriNo;
        private DevExpress.XtraEditors.TextEdit teKarsiSeriNo;
        private DevExpress.XtraGrid.Columns.GridColumn grcMiktar1;
        private DevExpress.XtraGrid.Columns.GridColumn grcBirim1;
        private DevExpress.XtraGrid.Columns.GridColumn grcMiktar2;
        private DevExpress.XtraGrid.Columns.GridColumn grcBirim2;
        private DevExpress.XtraEditors.TextEdit teAciklama;
        private DevExpress.XtraEditors.LabelControl lblAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcTutar;
        private DevExpress.XtraEditors.LabelControl lblFaturaNo;
        private DevExpress.XtraEditors.TextEdit teFaturaSeriNo;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdSil;
        private DevExpress.XtraEditors.SimpleButton cmdIptal;
        private DevExpress.XtraGrid.Columns.GridColumn grcFiyat;
        private DevExpress.XtraEditors.SpinEdit speSevkNo;
        private DevExpress.XtraEditors.LabelControl lblSevkNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritFiyat;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritAciklama;
        private DevExpress.XtraEditors.TimeEdit tmeSevkSaat;
        private DevExpress.XtraEditors.ComboBoxEdit cbeIrsaliyeDizayn;
        private DevExpress.XtraEditors.LabelControl lblIrsaliyeDizayn;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraGrid.Columns.GridColumn grcGurup;

        #region Form İşlemleri

        private void TopluIrsaliye_Temizle()
        {
            gctKalem.DataSource = null;
        }

        /// <summary>
        /// Loads the document of the given type and serial number; when it is not found the screen
        /// is left unchanged.
        /// </summary>
        private void TopluIrsaliye_Goster(int Tip, string SeriNo)
        {
            StokDepo depo;
            CariKart cari;

            if (Irsaliye.ReadTip((IrsaliyeTip)Tip, SeriNo))
            {
                //Evrak hareketlerini tab havuz tablosuna atıyor
                Sistem.HavuzDoldur(gctKalem.MainView,
                    KalemTablo,
                    "Recid",
                    Irsaliye.Tip.ToString() + "|" + Irsaliye.ID.ToString(),
                    SeriNo);
                KalemTutar_Hesapla();
                
                // Type 22 lists only designs of type 22 with subtype 1 and hides the picker; other
                // types list type-2 designs and show it.
                if (Irsaliye.EvrakTip == 22)
                {
                    cbeIrsaliyeDizayn.Properties.Items.Clear();
                    for (int i = 0; i < DizaynListesi.Liste.Rows.Count; i++)
                    {
                        // Equals compares boxed values, so a column typed other than int never
                        // matches the int literal.
                        if (DizaynListesi.Liste.Rows[i]["EvrakTip"].Equals(22) &
                            DizaynListesi.Liste.Rows[i]["EvrakAlt"].Equals(1))
                            cbeIrsaliyeDizayn.Properties.Items.Add(DizaynListesi.Liste.Rows[i]["Isim"]);
                    }
                    lblIrsaliyeDizayn.Visible = false;
                    cbeIrsaliyeDizayn.Visible = false;
                }
                else
                {
                    cbeIrsaliyeDizayn.Properties.Items.Clear();
                    for (int i = 0; i < DizaynListesi.Liste.Rows.Count; i++)
                    {
                        if (DizaynListesi.Liste.Rows[i]["EvrakTip"].Equals(2))
                            cbeIrsaliyeDizayn.Properties.Items.Add(DizaynListesi.Liste.Rows[i]["Isim"]);
                    }
                    lblIrsaliyeDizayn.Visible = true;
                    cbeIrsaliyeDizayn.Visible = true;
                }

                // Moves the customer lookup to the last index of the customer table before setting
                // the document's customer.
                lueCari.ItemIndex = CariListe.Liste.NewRow().Table.Rows.Count - 1;
                cari = new CariKart(Irsaliye.CariID);
                lueCari.EditValue = cari.Tanim.ID;

                depo = new StokDepo(Irsaliye.DepoID);
                lueDepo.EditValue = depo.Tanim.ID;

                // Once a document is loaded, cancel is enabled and its serial number is locked
                // against editing.
                cmdIptal.Enabled = true;
                teSeriNo.Enabled = false;
            }
        }

        private void KalemTutar_Hesapla()
        {
        }

        #endregion

        public frmTopluIrsaliye()
        {
            InitializeComponent();
        }

        void cmdKaydet_Click(object sender, EventArgs e)
        {
        }

        void cmdSil_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancelling only clears the lines grid; header fields keep their values.
        /// </summary>
        void cmdIptal_Click(object sender, EventArgs e)
        {
            TopluIrsaliye_Temizle();
        }

        void cmdYazdir_Click(object sender, EventArgs e)
        {
            Irsaliye.Yazdir();
        }

        void grvKalem_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        void grvKalem_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        void lueIslem_Leave(object sender, EventArgs e)
        {
        }

        void teSeriNo_Leave(object sender, EventArgs e)
        {
        }

        void lueCari_Leave(object sender, EventArgs e)
        {
        }

        void grvKalem_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
        }

        void dteTarih_EditValueChanged(object sender, EventArgs e)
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
            this.lblIslem = new DevExpress.XtraEditors.LabelControl();
            this.lueIslem = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDepo = new DevExpress.XtraEditors.LabelControl();
            this.lueDepo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih = new DevExpress.XtraEditors.DateEdit();
            this.lblCari = new DevExpress.XtraEditors.LabelControl();
            this.lueCari = new DevExpress.XtraEditors.LookUpEdit();
            this.lblSeriNo = new DevExpress.XtraEditors.LabelControl();
            this.teSeriNo = new DevExpress.XtraEditors.TextEdit();
            this.gctKalem = new DevExpress.XtraGrid.GridControl();
            this.grvKalem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblKarsiSeriNo = new DevExpress.XtraEditors.LabelControl();
            this.teKarsiSeriNo = new DevExpress.XtraEditors.TextEdit();
            this.grcMiktar1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBirim1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcMiktar2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBirim2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.teAciklama = new DevExpress.XtraEditors.TextEdit();
            this.lblAciklama = new DevExpress.XtraEditors.LabelControl();
            this.grcTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblFaturaNo = new DevExpress.XtraEditors.LabelControl();
            this.teFaturaSeriNo = new DevExpress.XtraEditors.TextEdit();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
            this.cmdIptal = new DevExpress.XtraEditors.SimpleButton();
            this.grcFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.speSevkNo = new DevExpress.XtraEditors.SpinEdit();
            this.lblSevkNo = new DevExpress.XtraEditors.LabelControl();
            this.ritMiktar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritFiyat = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritAciklama = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tmeSevkSaat = new DevExpress.XtraEditors.TimeEdit();
            this.cbeIrsaliyeDizayn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblIrsaliyeDizayn = new DevExpress.XtraEditors.LabelControl();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.grcGurup = new DevExpress.XtraGrid.Columns.GridColumn();

            this.lueIslem.Leave += new System.EventHandler(this.lueIslem_Leave);
            this.dteTarih.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);
            this.lueCari.Leave += new System.EventHandler(this.lueCari_Leave);
            this.teSeriNo.Leave += new System.EventHandler(this.teSeriNo_Leave);

            this.gctKalem.MainView = this.grvKalem;
            this.gctKalem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.ritMiktar,
                this.ritFiyat,
                this.ritAciklama});
            this.gctKalem.ViewCollection.Add(this.grvKalem);

            this.grcStokKod.Visible = true;
            this.grcAciklama.ColumnEdit = this.ritAciklama;
            this.grcAciklama.Visible = true;
            this.grcMiktar1.ColumnEdit = this.ritMiktar;
            this.grcMiktar1.Visible = true;
            this.grcBirim1.Visible = true;
            this.grcMiktar2.ColumnEdit = this.ritMiktar;
            this.grcMiktar2.Visible = true;
            this.grcBirim2.Visible = true;
            this.grcFiyat.ColumnEdit = this.ritFiyat;
            this.grcFiyat.Visible = true;
            this.grcTutar.Visible = true;
            this.grcGurup.Visible = true;

            this.grvKalem.GridControl = this.gctKalem;
            this.grvKalem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcStokKod,
                this.grcAciklama,
                this.grcMiktar1,
                this.grcBirim1,
                this.grcMiktar2,
                this.grcBirim2,
                this.grcFiyat,
                this.grcTutar,
                this.grcGurup});
            this.grvKalem.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvKalem_FocusedRowChanged);
            this.grvKalem.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.grvKalem_FocusedColumnChanged);
            this.grvKalem.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvKalem_CellValueChanged);

            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);
            this.cmdIptal.Click += new System.EventHandler(this.cmdIptal_Click);
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);

            this.Controls.Add(this.lblIslem);
            this.Controls.Add(this.lueIslem);
            this.Controls.Add(this.lblDepo);
            this.Controls.Add(this.lueDepo);
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dteTarih);
            this.Controls.Add(this.lblCari);
            this.Controls.Add(this.lueCari);
            this.Controls.Add(this.lblSeriNo);
            this.Controls.Add(this.teSeriNo);
            this.Controls.Add(this.lblKarsiSeriNo);
            this.Controls.Add(this.teKarsiSeriNo);
            this.Controls.Add(this.lblFaturaNo);
            this.Controls.Add(this.teFaturaSeriNo);
            this.Controls.Add(this.lblSevkNo);
            this.Controls.Add(this.speSevkNo);
            this.Controls.Add(this.tmeSevkSaat);
            this.Controls.Add(this.lblAciklama);
            this.Controls.Add(this.teAciklama);
            this.Controls.Add(this.lblIrsaliyeDizayn);
            this.Controls.Add(this.cbeIrsaliyeDizayn);
            this.Controls.Add(this.gctKalem);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.cmdSil);
            this.Controls.Add(this.cmdIptal);
            this.Controls.Add(this.cmdYazdir);
        }
    }
}
