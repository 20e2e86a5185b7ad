namespace zalbeVo
{
partial class frmAracSevk
{
	private System.ComponentModel.IContainer components = null;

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
		this.lblTarih = new DevExpress.XtraEditors.LabelControl();
		this.dteTarih = new DevExpress.XtraEditors.DateEdit();
		this.lblSevkNo = new DevExpress.XtraEditors.LabelControl();
		this.speSevkNo = new DevExpress.XtraEditors.SpinEdit();
		this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
		this.ritMiktar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.ritAciklama = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.grvSevk = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcTazeSevk = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcTazeIade = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcBayatSevk = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcBayatIade = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
		this.gctSevk = new DevExpress.XtraGrid.GridControl();
		this.lblArac = new DevExpress.XtraEditors.LabelControl();
		this.lueArac = new DevExpress.XtraEditors.LookUpEdit();
		this.lblDepo = new DevExpress.XtraEditors.LabelControl();
		this.lueDepo = new DevExpress.XtraEditors.LookUpEdit();
		this.grcStokIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.lblZimmetStok = new DevExpress.XtraEditors.LabelControl();
		this.lueZimmetStok = new DevExpress.XtraEditors.LookUpEdit();
		this.lblKIOSK = new DevExpress.XtraEditors.LabelControl();
		this.lueKIOSK = new DevExpress.XtraEditors.LookUpEdit();
		this.cmdAracKilometre = new DevExpress.XtraEditors.SimpleButton();
		this.gcAracKilometre = new DevExpress.XtraEditors.GroupControl();
		this.lblAKGGuzergah = new DevExpress.XtraEditors.LabelControl();
		this.lueAKGSurucu = new DevExpress.XtraEditors.LookUpEdit();
		this.lblAKGSurucu = new DevExpress.XtraEditors.LabelControl();
		this.lueAKGGuzergah = new DevExpress.XtraEditors.LookUpEdit();
		this.teAKGGuzergah = new DevExpress.XtraEditors.TextEdit();
		this.cmdAKGKaydet = new DevExpress.XtraEditors.SimpleButton();
		this.teAKGAciklama = new DevExpress.XtraEditors.TextEdit();
		this.lblAKGAciklama = new DevExpress.XtraEditors.LabelControl();
		this.teAKGDonus = new DevExpress.XtraEditors.TextEdit();
		this.teAKGGidis = new DevExpress.XtraEditors.TextEdit();
		this.lblAKGGidisDonus = new DevExpress.XtraEditors.LabelControl();
		this.cmdAKGKapat = new DevExpress.XtraEditors.SimpleButton();
		this.lblSevk0 = new DevExpress.XtraEditors.LabelControl();
		this.grcGurup = new DevExpress.XtraGrid.Columns.GridColumn();
		this.gcStokKriter = new DevExpress.XtraEditors.GroupControl();
		this.cmdSKKapat = new DevExpress.XtraEditors.SimpleButton();
		this.gctSKGiris = new DevExpress.XtraGrid.GridControl();
		this.grvSKGiris = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcSKGGurup = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSKGKriter = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSKGSecim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cmdStokKriter = new DevExpress.XtraEditors.SimpleButton();
		this.pnlIslem = new DevExpress.XtraEditors.PanelControl();
		this.pnlListe = new DevExpress.XtraEditors.PanelControl();
		this.grcKriterler = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cmdYukle = new DevExpress.XtraEditors.SimpleButton();
		this.chkSevkiyatVeri = new DevExpress.XtraEditors.CheckEdit();
		this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
		this.grcSevkiyat = new DevExpress.XtraGrid.Columns.GridColumn();
		this.SuspendLayout();

		// lblTarih / dteTarih
		this.lblTarih.Location = new System.Drawing.Point(12, 15);
		this.lblTarih.Name = "lblTarih";
		this.lblTarih.Text = "Tarih";
		this.dteTarih.Location = new System.Drawing.Point(80, 12);
		this.dteTarih.Name = "dteTarih";
		this.dteTarih.Size = new System.Drawing.Size(120, 20);
		this.dteTarih.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);

		// lblSevkNo / speSevkNo
		this.lblSevkNo.Location = new System.Drawing.Point(220, 15);
		this.lblSevkNo.Name = "lblSevkNo";
		this.lblSevkNo.Text = "Sevk No";
		this.speSevkNo.Location = new System.Drawing.Point(290, 12);
		this.speSevkNo.Name = "speSevkNo";
		this.speSevkNo.Size = new System.Drawing.Size(80, 20);
		this.speSevkNo.Properties.IsFloatValue = false;
		this.speSevkNo.Properties.MinValue = 0;
		this.speSevkNo.Properties.MaxValue = 999999;
		this.speSevkNo.EditValueChanged += new System.EventHandler(this.speSevkNo_EditValueChanged);

		// lblDepo / lueDepo
		this.lblDepo.Location = new System.Drawing.Point(390, 15);
		this.lblDepo.Name = "lblDepo";
		this.lblDepo.Text = "Depo";
		this.lueDepo.Location = new System.Drawing.Point(440, 12);
		this.lueDepo.Name = "lueDepo";
		this.lueDepo.Size = new System.Drawing.Size(180, 20);
		this.lueDepo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueDepo_ButtonClick);
		this.lueDepo.EditValueChanged += new System.EventHandler(this.lueDepo_EditValueChanged);

		// lblArac / lueArac
		this.lblArac.Location = new System.Drawing.Point(640, 15);
		this.lblArac.Name = "lblArac";
		this.lblArac.Text = "Araç";
		this.lueArac.Location = new System.Drawing.Point(690, 12);
		this.lueArac.Name = "lueArac";
		this.lueArac.Size = new System.Drawing.Size(180, 20);
		this.lueArac.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueArac_ButtonClick);
		this.lueArac.EditValueChanged += new System.EventHandler(this.lueArac_EditValueChanged);

		// lblKIOSK / lueKIOSK
		this.lblKIOSK.Location = new System.Drawing.Point(12, 45);
		this.lblKIOSK.Name = "lblKIOSK";
		this.lblKIOSK.Text = "KIOSK";
		this.lueKIOSK.Location = new System.Drawing.Point(80, 42);
		this.lueKIOSK.Name = "lueKIOSK";
		this.lueKIOSK.Size = new System.Drawing.Size(180, 20);
		this.lueKIOSK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueKIOSK_KeyDown);
		this.lueKIOSK.EditValueChanged += new System.EventHandler(this.lueKIOSK_EditValueChanged);

		// lblZimmetStok / lueZimmetStok
		this.lblZimmetStok.Location = new System.Drawing.Point(280, 45);
		this.lblZimmetStok.Name = "lblZimmetStok";
		this.lblZimmetStok.Text = "Zimmet Stok";
		this.lueZimmetStok.Location = new System.Drawing.Point(370, 42);
		this.lueZimmetStok.Name = "lueZimmetStok";
		this.lueZimmetStok.Size = new System.Drawing.Size(180, 20);
		this.lueZimmetStok.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueZimmetStok_ButtonClick);

		// chkSevkiyatVeri
		this.chkSevkiyatVeri.Location = new System.Drawing.Point(570, 42);
		this.chkSevkiyatVeri.Name = "chkSevkiyatVeri";
		this.chkSevkiyatVeri.Properties.Caption = "Sevkiyat Verisi";
		this.chkSevkiyatVeri.Size = new System.Drawing.Size(150, 19);

		// buttons
		this.cmdStokKriter.Location = new System.Drawing.Point(12, 72);
		this.cmdStokKriter.Name = "cmdStokKriter";
		this.cmdStokKriter.Size = new System.Drawing.Size(100, 23);
		this.cmdStokKriter.Text = "Stok Kriter";
		this.cmdStokKriter.Click += new System.EventHandler(this.cmdStokKriter_Click);
		this.cmdYukle.Location = new System.Drawing.Point(120, 72);
		this.cmdYukle.Name = "cmdYukle";
		this.cmdYukle.Size = new System.Drawing.Size(100, 23);
		this.cmdYukle.Text = "Yükle";
		this.cmdYukle.Click += new System.EventHandler(this.cmdYukle_Click);
		this.cmdAracKilometre.Location = new System.Drawing.Point(228, 72);
		this.cmdAracKilometre.Name = "cmdAracKilometre";
		this.cmdAracKilometre.Size = new System.Drawing.Size(100, 23);
		this.cmdAracKilometre.Text = "Araç Kilometre";
		this.cmdAracKilometre.Click += new System.EventHandler(this.cmdAracKilometre_Click);
		this.cmdKaydet.Location = new System.Drawing.Point(336, 72);
		this.cmdKaydet.Name = "cmdKaydet";
		this.cmdKaydet.Size = new System.Drawing.Size(100, 23);
		this.cmdKaydet.Text = "Kaydet";
		this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
		this.cmdSil.Location = new System.Drawing.Point(444, 72);
		this.cmdSil.Name = "cmdSil";
		this.cmdSil.Size = new System.Drawing.Size(100, 23);
		this.cmdSil.Text = "Sil";
		this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);

		// grid columns
		this.grcStokKod.Caption = "Kod";
		this.grcStokKod.FieldName = "KOD";
		this.grcStokKod.Name = "grcStokKod";
		this.grcStokKod.OptionsColumn.AllowEdit = false;
		this.grcStokKod.Visible = true;
		this.grcStokKod.VisibleIndex = 0;
		this.grcStokIsim.Caption = "İsim";
		this.grcStokIsim.FieldName = "ISIM";
		this.grcStokIsim.Name = "grcStokIsim";
		this.grcStokIsim.OptionsColumn.AllowEdit = false;
		this.grcStokIsim.Visible = true;
		this.grcStokIsim.VisibleIndex = 1;
		this.grcTazeSevk.Caption = "Taze Sevk";
		this.grcTazeSevk.ColumnEdit = this.ritMiktar;
		this.grcTazeSevk.FieldName = "TAZESEVK";
		this.grcTazeSevk.Name = "grcTazeSevk";
		this.grcTazeSevk.Visible = true;
		this.grcTazeSevk.VisibleIndex = 2;
		this.grcTazeIade.Caption = "Taze İade";
		this.grcTazeIade.ColumnEdit = this.ritMiktar;
		this.grcTazeIade.FieldName = "TAZEIADE";
		this.grcTazeIade.Name = "grcTazeIade";
		this.grcTazeIade.Visible = true;
		this.grcTazeIade.VisibleIndex = 3;
		this.grcBayatSevk.Caption = "Bayat Sevk";
		this.grcBayatSevk.ColumnEdit = this.ritMiktar;
		this.grcBayatSevk.FieldName = "BAYATSEVK";
		this.grcBayatSevk.Name = "grcBayatSevk";
		this.grcBayatSevk.Visible = true;
		this.grcBayatSevk.VisibleIndex = 4;
		this.grcBayatIade.Caption = "Bayat İade";
		this.grcBayatIade.ColumnEdit = this.ritMiktar;
		this.grcBayatIade.FieldName = "BAYATIADE";
		this.grcBayatIade.Name = "grcBayatIade";
		this.grcBayatIade.Visible = true;
		this.grcBayatIade.VisibleIndex = 5;
		this.grcAciklama.Caption = "Açıklama";
		this.grcAciklama.ColumnEdit = this.ritAciklama;
		this.grcAciklama.FieldName = "ACIKLAMA";
		this.grcAciklama.Name = "grcAciklama";
		this.grcAciklama.Visible = true;
		this.grcAciklama.VisibleIndex = 6;
		this.grcGurup.Caption = "Gurup";
		this.grcGurup.FieldName = "GURUP";
		this.grcGurup.Name = "grcGurup";
		this.grcGurup.OptionsColumn.AllowEdit = false;
		this.grcGurup.Visible = true;
		this.grcGurup.VisibleIndex = 7;
		this.grcKriterler.Caption = "Kriterler";
		this.grcKriterler.FieldName = "KRITERLER";
		this.grcKriterler.Name = "grcKriterler";
		this.grcKriterler.OptionsColumn.AllowEdit = false;
		this.grcKriterler.Visible = true;
		this.grcKriterler.VisibleIndex = 8;
		this.grcSevkiyat.Caption = "Sevkiyat";
		this.grcSevkiyat.FieldName = "SEVKIYAT";
		this.grcSevkiyat.Name = "grcSevkiyat";
		this.grcSevkiyat.OptionsColumn.AllowEdit = false;
		this.grcSevkiyat.Visible = true;
		this.grcSevkiyat.VisibleIndex = 9;

		// ritMiktar / ritAciklama
		this.ritMiktar.Name = "ritMiktar";
		this.ritMiktar.Mask.EditMask = "d";
		this.ritMiktar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.ritAciklama.Name = "ritAciklama";
		this.ritAciklama.MaxLength = 50;

		// grvSevk / gctSevk
		this.grvSevk.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcStokKod, this.grcStokIsim, this.grcTazeSevk, this.grcTazeIade, this.grcBayatSevk,
			this.grcBayatIade, this.grcAciklama, this.grcGurup, this.grcKriterler, this.grcSevkiyat});
		this.grvSevk.GridControl = this.gctSevk;
		this.grvSevk.Name = "grvSevk";
		this.grvSevk.OptionsView.ShowGroupPanel = false;
		this.grvSevk.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvSevk_FocusedRowChanged);
		this.gctSevk.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctSevk.MainView = this.grvSevk;
		this.gctSevk.Name = "gctSevk";
		this.gctSevk.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritMiktar, this.ritAciklama });
		this.gctSevk.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvSevk });

		// lblSevk0
		this.lblSevk0.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblSevk0.Dock = System.Windows.Forms.DockStyle.Top;
		this.lblSevk0.Name = "lblSevk0";
		this.lblSevk0.Size = new System.Drawing.Size(1000, 20);
		this.lblSevk0.Text = "        SEVK  ------ 0 / 0";

		// pnlListe
		this.pnlListe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.pnlListe.Controls.Add(this.gctSevk);
		this.pnlListe.Controls.Add(this.lblSevk0);
		this.pnlListe.Location = new System.Drawing.Point(0, 105);
		this.pnlListe.Name = "pnlListe";
		this.pnlListe.Size = new System.Drawing.Size(1000, 545);

		// pnlIslem
		this.pnlIslem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.pnlIslem.Location = new System.Drawing.Point(0, 105);
		this.pnlIslem.Name = "pnlIslem";
		this.pnlIslem.Size = new System.Drawing.Size(1000, 545);
		this.pnlIslem.Visible = false;

		// gcAracKilometre
		this.lblAKGGuzergah.Location = new System.Drawing.Point(10, 35);
		this.lblAKGGuzergah.Name = "lblAKGGuzergah";
		this.lblAKGGuzergah.Text = "Güzergah";
		this.lueAKGGuzergah.Location = new System.Drawing.Point(110, 32);
		this.lueAKGGuzergah.Name = "lueAKGGuzergah";
		this.lueAKGGuzergah.Size = new System.Drawing.Size(180, 20);
		this.lueAKGGuzergah.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueAKGGuzergah_ButtonClick);
		this.teAKGGuzergah.Location = new System.Drawing.Point(295, 32);
		this.teAKGGuzergah.Name = "teAKGGuzergah";
		this.teAKGGuzergah.Size = new System.Drawing.Size(110, 20);
		this.lblAKGSurucu.Location = new System.Drawing.Point(10, 62);
		this.lblAKGSurucu.Name = "lblAKGSurucu";
		this.lblAKGSurucu.Text = "Sürücü";
		this.lueAKGSurucu.Location = new System.Drawing.Point(110, 59);
		this.lueAKGSurucu.Name = "lueAKGSurucu";
		this.lueAKGSurucu.Size = new System.Drawing.Size(295, 20);
		this.lueAKGSurucu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueAKGSurucu_KeyDown);
		this.lblAKGGidisDonus.Location = new System.Drawing.Point(10, 89);
		this.lblAKGGidisDonus.Name = "lblAKGGidisDonus";
		this.lblAKGGidisDonus.Text = "GİDİŞ / DÖNÜŞ";
		this.teAKGGidis.Location = new System.Drawing.Point(110, 86);
		this.teAKGGidis.Name = "teAKGGidis";
		this.teAKGGidis.Size = new System.Drawing.Size(145, 20);
		this.teAKGDonus.Location = new System.Drawing.Point(260, 86);
		this.teAKGDonus.Name = "teAKGDonus";
		this.teAKGDonus.Size = new System.Drawing.Size(145, 20);
		this.lblAKGAciklama.Location = new System.Drawing.Point(10, 116);
		this.lblAKGAciklama.Name = "lblAKGAciklama";
		this.lblAKGAciklama.Text = "Açıklama";
		this.teAKGAciklama.Location = new System.Drawing.Point(110, 113);
		this.teAKGAciklama.Name = "teAKGAciklama";
		this.teAKGAciklama.Size = new System.Drawing.Size(295, 20);
		this.teAKGAciklama.Properties.MaxLength = 50;
		this.cmdAKGKaydet.Location = new System.Drawing.Point(224, 150);
		this.cmdAKGKaydet.Name = "cmdAKGKaydet";
		this.cmdAKGKaydet.Size = new System.Drawing.Size(85, 23);
		this.cmdAKGKaydet.Text = "Tamam";
		this.cmdAKGKaydet.Click += new System.EventHandler(this.cmdAKGKaydet_Click);
		this.cmdAKGKapat.Location = new System.Drawing.Point(320, 150);
		this.cmdAKGKapat.Name = "cmdAKGKapat";
		this.cmdAKGKapat.Size = new System.Drawing.Size(85, 23);
		this.cmdAKGKapat.Text = "Kapat";
		this.cmdAKGKapat.Click += new System.EventHandler(this.cmdAKGKapat_Click);
		this.gcAracKilometre.Controls.Add(this.lblAKGGuzergah);
		this.gcAracKilometre.Controls.Add(this.lueAKGGuzergah);
		this.gcAracKilometre.Controls.Add(this.teAKGGuzergah);
		this.gcAracKilometre.Controls.Add(this.lblAKGSurucu);
		this.gcAracKilometre.Controls.Add(this.lueAKGSurucu);
		this.gcAracKilometre.Controls.Add(this.lblAKGGidisDonus);
		this.gcAracKilometre.Controls.Add(this.teAKGGidis);
		this.gcAracKilometre.Controls.Add(this.teAKGDonus);
		this.gcAracKilometre.Controls.Add(this.lblAKGAciklama);
		this.gcAracKilometre.Controls.Add(this.teAKGAciklama);
		this.gcAracKilometre.Controls.Add(this.cmdAKGKaydet);
		this.gcAracKilometre.Controls.Add(this.cmdAKGKapat);
		this.gcAracKilometre.Location = new System.Drawing.Point(290, 200);
		this.gcAracKilometre.Name = "gcAracKilometre";
		this.gcAracKilometre.Size = new System.Drawing.Size(420, 190);
		this.gcAracKilometre.Text = "ARAÇ KİLOMETRE";
		this.gcAracKilometre.Visible = false;

		// gcStokKriter
		this.grcSKGGurup.Caption = "Gurup";
		this.grcSKGGurup.FieldName = "GURUP";
		this.grcSKGGurup.Name = "grcSKGGurup";
		this.grcSKGGurup.OptionsColumn.AllowEdit = false;
		this.grcSKGGurup.Visible = true;
		this.grcSKGGurup.VisibleIndex = 0;
		this.grcSKGKriter.Caption = "Kriter";
		this.grcSKGKriter.FieldName = "KRITER";
		this.grcSKGKriter.Name = "grcSKGKriter";
		this.grcSKGKriter.OptionsColumn.AllowEdit = false;
		this.grcSKGKriter.Visible = true;
		this.grcSKGKriter.VisibleIndex = 1;
		this.grcSKGSecim.Caption = "Seçim";
		this.grcSKGSecim.FieldName = "SECIM";
		this.grcSKGSecim.Name = "grcSKGSecim";
		this.grcSKGSecim.Visible = true;
		this.grcSKGSecim.VisibleIndex = 2;
		this.grvSKGiris.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcSKGGurup, this.grcSKGKriter, this.grcSKGSecim });
		this.grvSKGiris.GridControl = this.gctSKGiris;
		this.grvSKGiris.Name = "grvSKGiris";
		this.grvSKGiris.OptionsView.ShowGroupPanel = false;
		this.grvSKGiris.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvSKGiris_CellValueChanged);
		this.gctSKGiris.Location = new System.Drawing.Point(5, 25);
		this.gctSKGiris.MainView = this.grvSKGiris;
		this.gctSKGiris.Name = "gctSKGiris";
		this.gctSKGiris.Size = new System.Drawing.Size(410, 285);
		this.gctSKGiris.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvSKGiris });
		this.cmdSKKapat.Location = new System.Drawing.Point(330, 318);
		this.cmdSKKapat.Name = "cmdSKKapat";
		this.cmdSKKapat.Size = new System.Drawing.Size(85, 23);
		this.cmdSKKapat.Text = "Kapat";
		this.cmdSKKapat.Click += new System.EventHandler(this.cmdSKKapat_Click);
		this.gcStokKriter.Controls.Add(this.gctSKGiris);
		this.gcStokKriter.Controls.Add(this.cmdSKKapat);
		this.gcStokKriter.Location = new System.Drawing.Point(290, 150);
		this.gcStokKriter.Name = "gcStokKriter";
		this.gcStokKriter.Size = new System.Drawing.Size(420, 350);
		this.gcStokKriter.Text = "STOK KRİTER";
		this.gcStokKriter.Visible = false;

		// frmAracSevk
		this.ClientSize = new System.Drawing.Size(1000, 650);
		this.Controls.Add(this.gcStokKriter);
		this.Controls.Add(this.gcAracKilometre);
		this.Controls.Add(this.pnlListe);
		this.Controls.Add(this.pnlIslem);
		this.Controls.Add(this.lblTarih);
		this.Controls.Add(this.dteTarih);
		this.Controls.Add(this.lblSevkNo);
		this.Controls.Add(this.speSevkNo);
		this.Controls.Add(this.lblDepo);
		this.Controls.Add(this.lueDepo);
		this.Controls.Add(this.lblArac);
		this.Controls.Add(this.lueArac);
		this.Controls.Add(this.lblKIOSK);
		this.Controls.Add(this.lueKIOSK);
		this.Controls.Add(this.lblZimmetStok);
		this.Controls.Add(this.lueZimmetStok);
		this.Controls.Add(this.chkSevkiyatVeri);
		this.Controls.Add(this.cmdStokKriter);
		this.Controls.Add(this.cmdYukle);
		this.Controls.Add(this.cmdAracKilometre);
		this.Controls.Add(this.cmdKaydet);
		this.Controls.Add(this.cmdSil);
		this.Name = "frmAracSevk";
		this.Text = "ARAÇ SEVK";
		this.Load += new System.EventHandler(this.frmAracSevk_Load);
		this.gcStokKriter.BringToFront();
		this.gcAracKilometre.BringToFront();
		this.ResumeLayout(false);
	}

	private DevExpress.XtraEditors.LabelControl lblTarih;
	private DevExpress.XtraEditors.DateEdit dteTarih;
	private DevExpress.XtraEditors.LabelControl lblSevkNo;
	private DevExpress.XtraEditors.SpinEdit speSevkNo;
	private DevExpress.XtraEditors.SimpleButton cmdKaydet;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritAciklama;
	private DevExpress.XtraGrid.Views.Grid.GridView grvSevk;
	private DevExpress.XtraGrid.Columns.GridColumn grcStokKod;
	private DevExpress.XtraGrid.Columns.GridColumn grcTazeSevk;
	private DevExpress.XtraGrid.Columns.GridColumn grcTazeIade;
	private DevExpress.XtraGrid.Columns.GridColumn grcBayatSevk;
	private DevExpress.XtraGrid.Columns.GridColumn grcBayatIade;
	private DevExpress.XtraGrid.Columns.GridColumn grcAciklama;
	private DevExpress.XtraGrid.GridControl gctSevk;
	private DevExpress.XtraEditors.LabelControl lblArac;
	private DevExpress.XtraEditors.LookUpEdit lueArac;
	private DevExpress.XtraEditors.LabelControl lblDepo;
	private DevExpress.XtraEditors.LookUpEdit lueDepo;
	private DevExpress.XtraGrid.Columns.GridColumn grcStokIsim;
	private DevExpress.XtraEditors.LabelControl lblZimmetStok;
	private DevExpress.XtraEditors.LookUpEdit lueZimmetStok;
	private DevExpress.XtraEditors.LabelControl lblKIOSK;
	private DevExpress.XtraEditors.LookUpEdit lueKIOSK;
	private DevExpress.XtraEditors.SimpleButton cmdAracKilometre;
	private DevExpress.XtraEditors.GroupControl gcAracKilometre;
	private DevExpress.XtraEditors.LabelControl lblAKGGuzergah;
	private DevExpress.XtraEditors.LookUpEdit lueAKGSurucu;
	private DevExpress.XtraEditors.LabelControl lblAKGSurucu;
	private DevExpress.XtraEditors.LookUpEdit lueAKGGuzergah;
	private DevExpress.XtraEditors.TextEdit teAKGGuzergah;
	private DevExpress.XtraEditors.SimpleButton cmdAKGKaydet;
	private DevExpress.XtraEditors.TextEdit teAKGAciklama;
	private DevExpress.XtraEditors.LabelControl lblAKGAciklama;
	private DevExpress.XtraEditors.TextEdit teAKGDonus;
	private DevExpress.XtraEditors.TextEdit teAKGGidis;
	private DevExpress.XtraEditors.LabelControl lblAKGGidisDonus;
	private DevExpress.XtraEditors.SimpleButton cmdAKGKapat;
	private DevExpress.XtraEditors.LabelControl lblSevk0;
	private DevExpress.XtraGrid.Columns.GridColumn grcGurup;
	private DevExpress.XtraEditors.GroupControl gcStokKriter;
	private DevExpress.XtraEditors.SimpleButton cmdSKKapat;
	private DevExpress.XtraGrid.GridControl gctSKGiris;
	private DevExpress.XtraGrid.Views.Grid.GridView grvSKGiris;
	private DevExpress.XtraGrid.Columns.GridColumn grcSKGGurup;
	private DevExpress.XtraGrid.Columns.GridColumn grcSKGKriter;
	private DevExpress.XtraGrid.Columns.GridColumn grcSKGSecim;
	private DevExpress.XtraEditors.SimpleButton cmdStokKriter;
	private DevExpress.XtraEditors.PanelControl pnlIslem;
	private DevExpress.XtraEditors.PanelControl pnlListe;
	private DevExpress.XtraGrid.Columns.GridColumn grcKriterler;
	private DevExpress.XtraEditors.SimpleButton cmdYukle;
	private DevExpress.XtraEditors.CheckEdit chkSevkiyatVeri;
	private DevExpress.XtraEditors.SimpleButton cmdSil;
	private DevExpress.XtraGrid.Columns.GridColumn grcSevkiyat;
}
}
