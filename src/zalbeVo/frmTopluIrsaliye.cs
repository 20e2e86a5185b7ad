/*
 * Enters, loads, stores, deletes and prints waybill documents whose lines are typed into a grid.
 * Irsaliye holds the current document and KalemTablo its lines. Leaving the serial or the
 * operation loads an existing document through TopluIrsaliye_Goster, while TopluIrsaliye_Yeni
 * starts an empty one with the serial open. Typing a stock code fills the line from StokListe, and
 * every grid change recomputes the Tutar column. Save copies the header fields into Irsaliye,
 * stores it with its lines and reloads it as stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using pumaSistem;
using pumaStok;
using pumaCari;

namespace zalbeVo
{
    public class frmTopluIrsaliye : DevExpress.XtraEditors.XtraForm
    {
        StokKartiList StokListe;
        StokDepoList DepoListe;
        StokFiyatList FiyatListe;
        CariKartList CariListe;
        EvrakDizaynList DizaynListesi;
        /// <summary>
        /// Never null after the constructor. The dteTarih, lueCari and lueIslem handlers write into
        /// it directly.
        /// </summary>
        IrsaliyeFatura Irsaliye;
        ParametreList Parametreler;
        DataTable IslemTipTablo;
        /// <summary>
        /// Filled by Sistem.HavuzDoldur for both new and loaded documents. KalemTutar_Hesapla works
        /// on its Miktar1, Fiyat and Tutar columns.
        /// </summary>
        DataTable KalemTablo;
        string strKaynakTip;
        bool blnFaturalanmis;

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
        private DevExpress.XtraEditors.SimpleButton cmdNotlar;
        private DevExpress.XtraEditors.SimpleButton cmdTevkifat;

        #region Form İşlemleri

        private void TopluIrsaliye_Temizle()
        {
            gctKalem.DataSource = null;
        }

        /// <summary>
        /// Reads the document of the given type and serial. When ReadTip returns false, nothing on
        /// the form changes.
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
                    Irsaliye.Tip.ToString() + "|" + Irsaliye.FisID.ToString(),
                    SeriNo);
                // Amounts are recomputed from the loaded quantities and prices rather than taken
                // as read.
                KalemTutar_Hesapla();
                
                // Document type 22 gets the designs with EvrakTip 22 and EvrakAlt 1, but the
                // design box stays hidden. Any other type lists the designs with EvrakTip 2 and
                // shows the box.
                if (Irsaliye.EvrakTip == 22)
                {
                    cbeIrsaliyeDizayn.Properties.Items.Clear();
                    for (int i = 0; i < DizaynListesi.Liste.Rows.Count; i++)
                    {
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

                // The last account is selected first and is then replaced by the document's own
                // account.
                lueCari.ItemIndex = CariListe.Tablo.Rows.Count - 1;
                cari = new CariKart(Irsaliye.CariID);
                lueCari.EditValue = cari.CariID;

                depo = new StokDepo(Irsaliye.DepoID);
                lueDepo.EditValue = depo.DepoID;

                // With the serial disabled, teSeriNo_Leave returns at once. The loaded document is
                // not read again until TopluIrsaliye_Yeni reopens the field.
                cmdIptal.Enabled = true;
                teSeriNo.Enabled = false;
            }
        }

        /// <summary>Each line's amount: its first quantity at its price, to the kuruş.</summary>
        private void KalemTutar_Hesapla()
        {
            // Deleted rows are skipped because reading their fields throws. Every other row gets
            // Miktar1 times Fiyat, rounded to two places with halves away from zero. For example,
            // 0.5 × 0.25 = 0.125 gives 0.13, where rounding to even would give 0.12.
            foreach (DataRow satir in KalemTablo.Rows)
                if (satir.RowState != DataRowState.Deleted)
                    satir["Tutar"] = Math.Round(satir.Value<double>("Miktar1") * satir.Value<double>("Fiyat"), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>A new, empty document: no lines, the serial open for typing.</summary>
        private void TopluIrsaliye_Yeni()
        {
            // A fresh document object replaces the old one. The key "0|0" with an empty serial
            // fills KalemTablo for a document not yet stored.
            Irsaliye = new IrsaliyeFatura();
            Sistem.HavuzDoldur(grvKalem, KalemTablo, "Recid", "0|0", string.Empty);
            teSeriNo.Text = string.Empty;
            teSeriNo.Enabled = true;
        }

        #endregion

        public frmTopluIrsaliye()
        {
            InitializeComponent();

            IslemTipTablo = new DataTable();
            IslemTipTablo.Columns.Add("Tip", typeof(int));
            IslemTipTablo.Columns.Add("Isim", typeof(string));
            // One row for each IrsaliyeTip value, with its int as Tip and its enum name as Isim,
            // so the lookup's value casts straight back to IrsaliyeTip.
            foreach (IrsaliyeTip tip in Enum.GetValues(typeof(IrsaliyeTip)))
                IslemTipTablo.Rows.Add((int)tip, tip.ToString());
            lueIslem.Properties.ValueMember = "Tip";
            lueIslem.Properties.DisplayMember = "Isim";
            lueIslem.Properties.DataSource = IslemTipTablo;

            CariListe = new CariKartList();
            // The accounts are ordered by CariKod; the lookup stores CariID.
            CariListe.Doldur("CariKod");
            lueCari.Properties.ValueMember = "CariID";
            lueCari.Properties.DisplayMember = "CariKisaUnvan";
            lueCari.Properties.DataSource = CariListe.Tablo;

            DepoListe = new StokDepoList(true);
            DepoListe.DataSourceLueDoldur(lueDepo);
            // Every card of Tanimlar.Mekan, with no filter, ordered by StokKod.
            // grvKalem_CellValueChanged searches this list by code.
            StokListe = StokKartiList.HepsiniGetir(Tanimlar.Mekan, string.Empty, "StokKod");
            DizaynListesi = new EvrakDizaynList();
            // Created empty here; TopluIrsaliye_Yeni fills it through HavuzDoldur on the next
            // line.
            KalemTablo = new DataTable();
            TopluIrsaliye_Yeni();
            // Set after TopluIrsaliye_Yeni because the date's change handler writes into Irsaliye,
            // which is null until then.
            dteTarih.DateTime = Sistem.Tarih;
        }

        /// <summary>Stores the header and lines (a new document or over the loaded one) and shows it again as stored.</summary>
        void cmdKaydet_Click(object sender, EventArgs e)
        {
            // Closes an open cell editor first, so a value still being typed reaches KalemTablo
            // before the amounts and the save.
            grvKalem.CloseEditor();
            // Without an operation or a serial, nothing is stored.
            if (lueIslem.EditValue == null || teSeriNo.Text.Trim().Length == 0)
            {
                MessageBox.Show("İşlem ve seri no girilmeli.", Text);
                return;
            }
            Irsaliye.Tip = (IrsaliyeTip)Convert.ToInt32(lueIslem.EditValue);
            Irsaliye.FisSeri = teSeriNo.Text.Trim();
            Irsaliye.KarsiSeriNo = teKarsiSeriNo.Text.Trim();
            Irsaliye.FaturaSeriNo = teFaturaSeriNo.Text.Trim();
            // An empty account or depot is stored as 0.
            Irsaliye.CariID = Convert.ToInt64(lueCari.EditValue ?? 0L);
            Irsaliye.DepoID = Convert.ToInt64(lueDepo.EditValue ?? 0L);
            Irsaliye.Tarih = dteTarih.DateTime;
            Irsaliye.SevkNo = Convert.ToInt32(speSevkNo.Value);
            // Null when the time box is empty.
            Irsaliye.SevkSaat = tmeSevkSaat.EditValue as DateTime?;
            Irsaliye.Aciklama = teAciklama.Text;
            Irsaliye.Dizayn = cbeIrsaliyeDizayn.Text;
            KalemTutar_Hesapla();
            Irsaliye.Kaydet(new EvrakKalemList(KalemTablo));
            // Reloading by the stored type and serial refreshes the lines and locks the serial
            // field.
            TopluIrsaliye_Goster((int)Irsaliye.Tip, Irsaliye.FisSeri);
        }

        /// <summary>Deletes the loaded document once confirmed and starts a new one.</summary>
        void cmdSil_Click(object sender, EventArgs e)
        {
            // A document never stored (FisID 0), or any answer other than Yes, leaves everything
            // as it is.
            if (Irsaliye.FisID == 0 || MessageBox.Show(Irsaliye.FisSeri + " silinsin mi?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            Irsaliye.Sil();
            TopluIrsaliye_Yeni();
        }

        /// <summary>
        /// Cancelling starts over: a new document with no lines and the serial open again; the other
        /// header fields keep their values.
        /// </summary>
        void cmdIptal_Click(object sender, EventArgs e)
        {
            TopluIrsaliye_Temizle();
            TopluIrsaliye_Yeni();
        }

        void cmdYazdir_Click(object sender, EventArgs e)
        {
            Irsaliye.Yazdir();
        }

        void grvKalem_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            KalemTutar_Hesapla();
        }

        /// <summary>A stock code typed fills the line's name, unit, group and price; every change works the amounts out again.</summary>
        void grvKalem_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == grcStokKod)
            {
                // The typed code must match StokKod exactly as a string. With no match, the line's
                // other cells stay as typed.
                StokKarti stok = StokListe.Find(k => k.StokKod == Convert.ToString(e.Value));
                if (stok != null)
                {
                    grvKalem.SetRowCellValue(e.RowHandle, "Aciklama", stok.StokIsim);
                    grvKalem.SetRowCellValue(e.RowHandle, "Birim1", stok.StokBirim);
                    grvKalem.SetRowCellValue(e.RowHandle, "Gurup", stok.StokGurup);
                    // The price filled in is the card's PsfSatisFiyat.
                    grvKalem.SetRowCellValue(e.RowHandle, "Fiyat", stok.PsfSatisFiyat);
                }
            }
            // Runs for every cell change, so a new quantity or price updates Tutar at once.
            KalemTutar_Hesapla();
        }

        void lueIslem_Leave(object sender, EventArgs e)
        {
            // The type goes into Irsaliye before the serial check. Choosing an operation with a
            // serial already typed therefore loads that document.
            if (lueIslem.EditValue != null) Irsaliye.Tip = (IrsaliyeTip)Convert.ToInt32(lueIslem.EditValue);
            teSeriNo_Leave(sender, e);
        }

        /// <summary>The serial of the chosen operation loads its document with the header; an unknown serial starts a new one.</summary>
        void teSeriNo_Leave(object sender, EventArgs e)
        {
            // Needs an operation, a non-blank serial and an open serial field; a loaded document
            // has the field closed.
            if (lueIslem.EditValue == null || teSeriNo.Text.Trim().Length == 0 || !teSeriNo.Enabled) return;
            TopluIrsaliye_Goster(Convert.ToInt32(lueIslem.EditValue), teSeriNo.Text.Trim());
            // When no stored document was found, the header fields keep what was typed.
            if (Irsaliye.FisID == 0) return;
            dteTarih.DateTime = Irsaliye.Tarih;
            teKarsiSeriNo.Text = Irsaliye.KarsiSeriNo;
            teFaturaSeriNo.Text = Irsaliye.FaturaSeriNo;
            speSevkNo.Value = Irsaliye.SevkNo;
            tmeSevkSaat.EditValue = Irsaliye.SevkSaat;
            teAciklama.Text = Irsaliye.Aciklama;
            cbeIrsaliyeDizayn.Text = Irsaliye.Dizayn;
        }

        void lueCari_Leave(object sender, EventArgs e)
        {
            Irsaliye.CariID = Convert.ToInt64(lueCari.EditValue ?? 0L);
        }

        /// <summary>Moving to another column posts the value typed.</summary>
        void grvKalem_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Writes the edited value into the row before the next column is edited.
            grvKalem.PostEditor();
        }

        void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
            Irsaliye.Tarih = dteTarih.DateTime;
        }

        /// <summary>The notes of the stored document.</summary>
        void cmdNotlar_Click(object sender, EventArgs e)
        {
            // Only a stored document (FisID not 0) has notes to open.
            if (Irsaliye.FisID == 0) return;
            using (frmEvrakNotlar notlar = new frmEvrakNotlar(Irsaliye.Fatura, Irsaliye.FisID, Irsaliye.FisSeri))
                notlar.ShowDialog(this);
        }

        /// <summary>The withholding-tax code the document is saved with.</summary>
        void cmdTevkifat_Click(object sender, EventArgs e)
        {
            using (frmSecimTevkifat secim = new frmSecimTevkifat(new TevkifatList()))
            {
                secim.ShowDialog(this);
                // Closing the picker with no choice keeps the previous code.
                if (secim.Secim != null) Irsaliye.TevkifatKod = secim.Secim.Kod;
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
            this.cmdNotlar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTevkifat = new DevExpress.XtraEditors.SimpleButton();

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

            this.grcStokKod.FieldName = "StokKod";
            this.grcStokKod.Caption = "Stok Kodu";
            this.grcStokKod.Visible = true;
            this.grcAciklama.ColumnEdit = this.ritAciklama;
            this.grcAciklama.FieldName = "Aciklama";
            this.grcAciklama.Caption = "Açıklama";
            this.grcAciklama.Visible = true;
            this.grcMiktar1.ColumnEdit = this.ritMiktar;
            this.grcMiktar1.FieldName = "Miktar1";
            this.grcMiktar1.Caption = "Miktar 1";
            this.grcMiktar1.Visible = true;
            this.grcBirim1.FieldName = "Birim1";
            this.grcBirim1.Caption = "Birim 1";
            this.grcBirim1.Visible = true;
            this.grcMiktar2.ColumnEdit = this.ritMiktar;
            this.grcMiktar2.FieldName = "Miktar2";
            this.grcMiktar2.Caption = "Miktar 2";
            this.grcMiktar2.Visible = true;
            this.grcBirim2.FieldName = "Birim2";
            this.grcBirim2.Caption = "Birim 2";
            this.grcBirim2.Visible = true;
            this.grcFiyat.ColumnEdit = this.ritFiyat;
            this.grcFiyat.FieldName = "Fiyat";
            this.grcFiyat.Caption = "Fiyat";
            this.grcFiyat.Visible = true;
            this.grcTutar.FieldName = "Tutar";
            this.grcTutar.Caption = "Tutar";
            this.grcTutar.Visible = true;
            this.grcGurup.FieldName = "Gurup";
            this.grcGurup.Caption = "Grup";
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
            this.cmdNotlar.Click += new System.EventHandler(this.cmdNotlar_Click);
            this.cmdTevkifat.Click += new System.EventHandler(this.cmdTevkifat_Click);
            this.grvKalem.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grcTutar.OptionsColumn.AllowEdit = false;

            this.lblIslem.Location = new System.Drawing.Point(12, 15);
            this.lblIslem.Text = "İşlem";
            this.lueIslem.Location = new System.Drawing.Point(90, 12);
            this.lueIslem.Size = new System.Drawing.Size(160, 20);
            this.lblSeriNo.Location = new System.Drawing.Point(270, 15);
            this.lblSeriNo.Text = "Seri No";
            this.teSeriNo.Location = new System.Drawing.Point(340, 12);
            this.teSeriNo.Size = new System.Drawing.Size(110, 20);
            this.lblKarsiSeriNo.Location = new System.Drawing.Point(470, 15);
            this.lblKarsiSeriNo.Text = "Karşı Seri No";
            this.teKarsiSeriNo.Location = new System.Drawing.Point(560, 12);
            this.teKarsiSeriNo.Size = new System.Drawing.Size(110, 20);
            this.lblFaturaNo.Location = new System.Drawing.Point(690, 15);
            this.lblFaturaNo.Text = "Fatura No";
            this.teFaturaSeriNo.Location = new System.Drawing.Point(770, 12);
            this.teFaturaSeriNo.Size = new System.Drawing.Size(110, 20);
            this.lblDepo.Location = new System.Drawing.Point(12, 43);
            this.lblDepo.Text = "Depo";
            this.lueDepo.Location = new System.Drawing.Point(90, 40);
            this.lueDepo.Size = new System.Drawing.Size(160, 20);
            this.lblTarih.Location = new System.Drawing.Point(270, 43);
            this.lblTarih.Text = "Tarih";
            this.dteTarih.Location = new System.Drawing.Point(340, 40);
            this.dteTarih.Size = new System.Drawing.Size(110, 20);
            this.lblSevkNo.Location = new System.Drawing.Point(470, 43);
            this.lblSevkNo.Text = "Sevk No / Saat";
            this.speSevkNo.Location = new System.Drawing.Point(560, 40);
            this.speSevkNo.Size = new System.Drawing.Size(60, 20);
            this.tmeSevkSaat.Location = new System.Drawing.Point(625, 40);
            this.tmeSevkSaat.Size = new System.Drawing.Size(70, 20);
            this.lblCari.Location = new System.Drawing.Point(12, 71);
            this.lblCari.Text = "Cari";
            this.lueCari.Location = new System.Drawing.Point(90, 68);
            this.lueCari.Size = new System.Drawing.Size(360, 20);
            this.lblIrsaliyeDizayn.Location = new System.Drawing.Point(470, 71);
            this.lblIrsaliyeDizayn.Text = "Dizayn";
            this.cbeIrsaliyeDizayn.Location = new System.Drawing.Point(560, 68);
            this.cbeIrsaliyeDizayn.Size = new System.Drawing.Size(135, 20);
            this.lblAciklama.Location = new System.Drawing.Point(12, 99);
            this.lblAciklama.Text = "Açıklama";
            this.teAciklama.Location = new System.Drawing.Point(90, 96);
            this.teAciklama.Size = new System.Drawing.Size(605, 20);
            this.gctKalem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctKalem.Location = new System.Drawing.Point(12, 128);
            this.gctKalem.Size = new System.Drawing.Size(868, 380);
            this.cmdKaydet.Location = new System.Drawing.Point(12, 520);
            this.cmdKaydet.Text = "Kaydet";
            this.cmdSil.Location = new System.Drawing.Point(97, 520);
            this.cmdSil.Text = "Sil";
            this.cmdIptal.Location = new System.Drawing.Point(182, 520);
            this.cmdIptal.Text = "İptal";
            this.cmdYazdir.Location = new System.Drawing.Point(267, 520);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdNotlar.Location = new System.Drawing.Point(352, 520);
            this.cmdNotlar.Text = "Notlar";
            this.cmdTevkifat.Location = new System.Drawing.Point(437, 520);
            this.cmdTevkifat.Text = "Tevkifat";
            foreach (System.Windows.Forms.Control tus in new System.Windows.Forms.Control[] { this.cmdKaydet, this.cmdSil, this.cmdIptal, this.cmdYazdir, this.cmdNotlar, this.cmdTevkifat })
                tus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ClientSize = new System.Drawing.Size(892, 555);
            this.Text = "Toplu İrsaliye";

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
            this.Controls.Add(this.cmdNotlar);
            this.Controls.Add(this.cmdTevkifat);
        }
    }
}
