namespace zalbeVo
{
partial class frmStokFiyatGunlukCari
{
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
		this.pnlIslem = new DevExpress.XtraEditors.PanelControl();
		this.pnlListe = new DevExpress.XtraEditors.PanelControl();
		this.lblFiyatTarih = new DevExpress.XtraEditors.LabelControl();
		this.dteFiyatTarih = new DevExpress.XtraEditors.DateEdit();
		this.dteFiyatTarih2 = new DevExpress.XtraEditors.DateEdit();
		this.lblCari = new DevExpress.XtraEditors.LabelControl();
		this.lueCari = new DevExpress.XtraEditors.GridLookUpEdit();
		this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
		this.lueCariGetir = new DevExpress.XtraEditors.LookUpEdit();
		this.lblBarkod = new DevExpress.XtraEditors.LabelControl();
		this.beBarkod = new DevExpress.XtraEditors.ButtonEdit();
		this.chkSonAlis = new DevExpress.XtraEditors.CheckEdit();
		this.chkTezgahMasa = new DevExpress.XtraEditors.CheckEdit();
		this.chkBayatStok = new DevExpress.XtraEditors.CheckEdit();
		this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
		this.cmdTemizle = new DevExpress.XtraEditors.SimpleButton();
		this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
		this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
		this.cmdDoldurMobilDepo = new DevExpress.XtraEditors.SimpleButton();
		this.gctStokFiyat = new DevExpress.XtraGrid.GridControl();
		this.grvStokFiyat = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcSFStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFStokIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFStokBirim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFSonAlis = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFEskiFiyat2 = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFEskiFiyat1 = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFSatisFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFKarYuzde = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFIskontoTutar = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSFKayit = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritSFFiyat = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.prsYazdir = new DevExpress.XtraPrinting.PrintingSystem(this.components);
		this.SuspendLayout();

		// lblFiyatTarih / dteFiyatTarih / dteFiyatTarih2: the price day and the last day a save writes
		this.lblFiyatTarih.Location = new System.Drawing.Point(12, 12);
		this.lblFiyatTarih.Name = "lblFiyatTarih";
		this.lblFiyatTarih.Text = "Fiyat Tarihi";
		this.dteFiyatTarih.Location = new System.Drawing.Point(90, 9);
		this.dteFiyatTarih.Name = "dteFiyatTarih";
		this.dteFiyatTarih.Size = new System.Drawing.Size(110, 20);
		this.dteFiyatTarih.EditValueChanged += new System.EventHandler(this.dteFiyatTarih_EditValueChanged);
		this.dteFiyatTarih2.Location = new System.Drawing.Point(205, 9);
		this.dteFiyatTarih2.Name = "dteFiyatTarih2";
		this.dteFiyatTarih2.Size = new System.Drawing.Size(110, 20);

		// lblCari / lueCari / lueCariGetir (in the same place, one shown at a time)
		this.lblCari.Location = new System.Drawing.Point(330, 12);
		this.lblCari.Name = "lblCari";
		this.lblCari.Text = "Cari";
		this.grcCariKod.Caption = "Cari Kod";
		this.grcCariKod.FieldName = "CariKod";
		this.grcCariKod.Name = "grcCariKod";
		this.grcCariKod.Visible = true;
		this.grcCariKod.VisibleIndex = 0;
		this.grcCariKisaUnvan.Caption = "Kısa Ünvan";
		this.grcCariKisaUnvan.FieldName = "CariKisaUnvan";
		this.grcCariKisaUnvan.Name = "grcCariKisaUnvan";
		this.grcCariKisaUnvan.Visible = true;
		this.grcCariKisaUnvan.VisibleIndex = 1;
		this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcCariKod, this.grcCariKisaUnvan });
		this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
		this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
		this.lueCari.Location = new System.Drawing.Point(370, 9);
		this.lueCari.Name = "lueCari";
		this.lueCari.Properties.View = this.gridLookUpEdit1View;
		this.lueCari.Properties.ValueMember = "CariKod";
		this.lueCari.Properties.DisplayMember = "CariKisaUnvan";
		this.lueCari.Size = new System.Drawing.Size(220, 20);
		this.lueCari.EditValueChanged += new System.EventHandler(this.lueCari_EditValueChanged);
		this.lueCariGetir.Location = new System.Drawing.Point(370, 9);
		this.lueCariGetir.Name = "lueCariGetir";
		this.lueCariGetir.Properties.ValueMember = "CariKod";
		this.lueCariGetir.Properties.DisplayMember = "CariKisaUnvan";
		this.lueCariGetir.Size = new System.Drawing.Size(220, 20);
		this.lueCariGetir.EditValueChanged += new System.EventHandler(this.lueCariGetir_EditValueChanged);

		// lblBarkod / beBarkod
		this.lblBarkod.Location = new System.Drawing.Point(610, 12);
		this.lblBarkod.Name = "lblBarkod";
		this.lblBarkod.Text = "Barkod";
		this.beBarkod.Location = new System.Drawing.Point(660, 9);
		this.beBarkod.Name = "beBarkod";
		this.beBarkod.Size = new System.Drawing.Size(160, 20);
		this.beBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.beBarkod_KeyDown);
		this.beBarkod.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beBarkod_ButtonClick);

		// chkSonAlis / chkTezgahMasa / chkBayatStok
		this.chkSonAlis.Location = new System.Drawing.Point(12, 40);
		this.chkSonAlis.Name = "chkSonAlis";
		this.chkSonAlis.Properties.Caption = "Son Alış";
		this.chkSonAlis.Size = new System.Drawing.Size(90, 19);
		this.chkTezgahMasa.Location = new System.Drawing.Point(105, 40);
		this.chkTezgahMasa.Name = "chkTezgahMasa";
		this.chkTezgahMasa.Properties.Caption = "Tezgah / Masa";
		this.chkTezgahMasa.Size = new System.Drawing.Size(110, 19);
		this.chkBayatStok.Location = new System.Drawing.Point(218, 40);
		this.chkBayatStok.Name = "chkBayatStok";
		this.chkBayatStok.Properties.Caption = "Bayat Stok";
		this.chkBayatStok.Size = new System.Drawing.Size(100, 19);

		// buttons
		this.cmdListele.Location = new System.Drawing.Point(330, 38);
		this.cmdListele.Name = "cmdListele";
		this.cmdListele.Size = new System.Drawing.Size(90, 23);
		this.cmdListele.Text = "Listele";
		this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
		this.cmdTemizle.Location = new System.Drawing.Point(425, 38);
		this.cmdTemizle.Name = "cmdTemizle";
		this.cmdTemizle.Size = new System.Drawing.Size(90, 23);
		this.cmdTemizle.Text = "Temizle";
		this.cmdTemizle.Click += new System.EventHandler(this.cmdTemizle_Click);
		this.cmdKaydet.Location = new System.Drawing.Point(520, 38);
		this.cmdKaydet.Name = "cmdKaydet";
		this.cmdKaydet.Size = new System.Drawing.Size(90, 23);
		this.cmdKaydet.Text = "Kaydet";
		this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
		this.cmdYazdir.Location = new System.Drawing.Point(615, 38);
		this.cmdYazdir.Name = "cmdYazdir";
		this.cmdYazdir.Size = new System.Drawing.Size(90, 23);
		this.cmdYazdir.Text = "Yazdır";
		this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
		this.cmdDoldurMobilDepo.Location = new System.Drawing.Point(710, 38);
		this.cmdDoldurMobilDepo.Name = "cmdDoldurMobilDepo";
		this.cmdDoldurMobilDepo.Size = new System.Drawing.Size(110, 23);
		this.cmdDoldurMobilDepo.Text = "Mobil Depo";
		this.cmdDoldurMobilDepo.Click += new System.EventHandler(this.cmdDoldurMobilDepo_Click);

		// pnlIslem
		this.pnlIslem.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.lblFiyatTarih, this.dteFiyatTarih, this.dteFiyatTarih2, this.lblCari, this.lueCari, this.lueCariGetir, this.lblBarkod, this.beBarkod,
			this.chkSonAlis, this.chkTezgahMasa, this.chkBayatStok, this.cmdListele, this.cmdTemizle, this.cmdKaydet, this.cmdYazdir, this.cmdDoldurMobilDepo});
		this.pnlIslem.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlIslem.Name = "pnlIslem";
		this.pnlIslem.Size = new System.Drawing.Size(900, 70);

		// ritSFFiyat
		this.ritSFFiyat.Name = "ritSFFiyat";
		this.ritSFFiyat.Mask.EditMask = "n2";
		this.ritSFFiyat.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

		// grid columns: only the price and the save tick are edited
		this.grcSFStokKod.Caption = "Stok Kodu";
		this.grcSFStokKod.FieldName = "STOKKOD";
		this.grcSFStokKod.Name = "grcSFStokKod";
		this.grcSFStokKod.OptionsColumn.AllowEdit = false;
		this.grcSFStokKod.Visible = true;
		this.grcSFStokKod.VisibleIndex = 0;
		this.grcSFStokKod.Width = 90;
		this.grcSFStokIsim.Caption = "Stok İsmi";
		this.grcSFStokIsim.FieldName = "STOKISIM";
		this.grcSFStokIsim.Name = "grcSFStokIsim";
		this.grcSFStokIsim.OptionsColumn.AllowEdit = false;
		this.grcSFStokIsim.Visible = true;
		this.grcSFStokIsim.VisibleIndex = 1;
		this.grcSFStokIsim.Width = 200;
		this.grcSFStokBirim.Caption = "Birim";
		this.grcSFStokBirim.FieldName = "BIRIM";
		this.grcSFStokBirim.Name = "grcSFStokBirim";
		this.grcSFStokBirim.OptionsColumn.AllowEdit = false;
		this.grcSFStokBirim.Visible = true;
		this.grcSFStokBirim.VisibleIndex = 2;
		this.grcSFStokBirim.Width = 60;
		this.grcSFSonAlis.Caption = "Son Alış";
		this.grcSFSonAlis.FieldName = "SONALIS";
		this.grcSFSonAlis.Name = "grcSFSonAlis";
		this.grcSFSonAlis.OptionsColumn.AllowEdit = false;
		this.grcSFSonAlis.DisplayFormat.FormatString = "n2";
		this.grcSFSonAlis.Visible = true;
		this.grcSFSonAlis.VisibleIndex = 3;
		this.grcSFEskiFiyat2.Caption = "Eski Fiyat 2";
		this.grcSFEskiFiyat2.FieldName = "ESKIFIYAT2";
		this.grcSFEskiFiyat2.Name = "grcSFEskiFiyat2";
		this.grcSFEskiFiyat2.OptionsColumn.AllowEdit = false;
		this.grcSFEskiFiyat2.DisplayFormat.FormatString = "n2";
		this.grcSFEskiFiyat2.Visible = true;
		this.grcSFEskiFiyat2.VisibleIndex = 4;
		this.grcSFEskiFiyat1.Caption = "Eski Fiyat 1";
		this.grcSFEskiFiyat1.FieldName = "ESKIFIYAT1";
		this.grcSFEskiFiyat1.Name = "grcSFEskiFiyat1";
		this.grcSFEskiFiyat1.OptionsColumn.AllowEdit = false;
		this.grcSFEskiFiyat1.DisplayFormat.FormatString = "n2";
		this.grcSFEskiFiyat1.Visible = true;
		this.grcSFEskiFiyat1.VisibleIndex = 5;
		this.grcSFSatisFiyat.Caption = "Satış Fiyatı";
		this.grcSFSatisFiyat.ColumnEdit = this.ritSFFiyat;
		this.grcSFSatisFiyat.FieldName = "SATISFIYAT";
		this.grcSFSatisFiyat.Name = "grcSFSatisFiyat";
		this.grcSFSatisFiyat.Visible = true;
		this.grcSFSatisFiyat.VisibleIndex = 6;
		this.grcSFKarYuzde.Caption = "Kâr %";
		this.grcSFKarYuzde.FieldName = "KARYUZDE";
		this.grcSFKarYuzde.Name = "grcSFKarYuzde";
		this.grcSFKarYuzde.OptionsColumn.AllowEdit = false;
		this.grcSFKarYuzde.DisplayFormat.FormatString = "n2";
		this.grcSFKarYuzde.Visible = true;
		this.grcSFKarYuzde.VisibleIndex = 7;
		this.grcSFIskontoTutar.Caption = "İskonto Tutar";
		this.grcSFIskontoTutar.FieldName = "ISKONTOTUTAR";
		this.grcSFIskontoTutar.Name = "grcSFIskontoTutar";
		this.grcSFIskontoTutar.OptionsColumn.AllowEdit = false;
		this.grcSFIskontoTutar.DisplayFormat.FormatString = "n2";
		this.grcSFIskontoTutar.Visible = true;
		this.grcSFIskontoTutar.VisibleIndex = 8;
		this.grcSFKayit.Caption = "Kayıt";
		this.grcSFKayit.FieldName = "KAYIT";
		this.grcSFKayit.Name = "grcSFKayit";
		this.grcSFKayit.Visible = true;
		this.grcSFKayit.VisibleIndex = 9;
		this.grcSFKayit.Width = 50;

		// grvStokFiyat / gctStokFiyat
		this.grvStokFiyat.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcSFStokKod, this.grcSFStokIsim, this.grcSFStokBirim, this.grcSFSonAlis, this.grcSFEskiFiyat2,
			this.grcSFEskiFiyat1, this.grcSFSatisFiyat, this.grcSFKarYuzde, this.grcSFIskontoTutar, this.grcSFKayit});
		this.grvStokFiyat.GridControl = this.gctStokFiyat;
		this.grvStokFiyat.Name = "grvStokFiyat";
		this.grvStokFiyat.OptionsView.ShowGroupPanel = false;
		this.grvStokFiyat.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvStokFiyat_CellValueChanged);
		this.gctStokFiyat.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctStokFiyat.MainView = this.grvStokFiyat;
		this.gctStokFiyat.Name = "gctStokFiyat";
		this.gctStokFiyat.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritSFFiyat });
		this.gctStokFiyat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvStokFiyat });

		// pnlListe
		this.pnlListe.Controls.Add(this.gctStokFiyat);
		this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlListe.Name = "pnlListe";

		// frmStokFiyatGunlukCari
		this.ClientSize = new System.Drawing.Size(900, 600);
		this.Controls.Add(this.pnlListe);
		this.Controls.Add(this.pnlIslem);
		this.Name = "frmStokFiyatGunlukCari";
		this.Text = "CARİ GÜNLÜK STOK FİYAT";
		this.ResumeLayout(false);
	}
}
}
