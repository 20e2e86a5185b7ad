namespace zalbeVo
{
partial class frmCariHareket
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
		this.gctHareket = new DevExpress.XtraGrid.GridControl();
		this.grvHareket = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcTarih = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcIslem = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcCari = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcDTutar = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcKarsiCari = new DevExpress.XtraGrid.Columns.GridColumn();
		this.lblTarih = new DevExpress.XtraEditors.LabelControl();
		this.dteTarih = new DevExpress.XtraEditors.DateEdit();
		this.lblIslem = new DevExpress.XtraEditors.LabelControl();
		this.lueIslem = new DevExpress.XtraEditors.LookUpEdit();
		this.lblCari = new DevExpress.XtraEditors.LabelControl();
		this.lueCari = new DevExpress.XtraEditors.LookUpEdit();
		this.teTutar = new DevExpress.XtraEditors.TextEdit();
		this.lblMakbuz = new DevExpress.XtraEditors.LabelControl();
		this.dteMakbuzTarih = new DevExpress.XtraEditors.DateEdit();
		this.teMakbuzSNo = new DevExpress.XtraEditors.TextEdit();
		this.lblAciklama = new DevExpress.XtraEditors.LabelControl();
		this.teAciklama = new DevExpress.XtraEditors.TextEdit();
		this.lblKarsiCari = new DevExpress.XtraEditors.LabelControl();
		this.lueKarsiCari = new DevExpress.XtraEditors.LookUpEdit();
		this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
		this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
		this.cmdTemizle = new DevExpress.XtraEditors.SimpleButton();
		this.teBA = new DevExpress.XtraEditors.TextEdit();
		this.grcBA = new DevExpress.XtraGrid.Columns.GridColumn();
		this.lblKod4 = new DevExpress.XtraEditors.LabelControl();
		this.lblKod3 = new DevExpress.XtraEditors.LabelControl();
		this.lblKod2 = new DevExpress.XtraEditors.LabelControl();
		this.lblKod1 = new DevExpress.XtraEditors.LabelControl();
		this.cbeKod4 = new DevExpress.XtraEditors.ComboBoxEdit();
		this.cbeKod3 = new DevExpress.XtraEditors.ComboBoxEdit();
		this.cbeKod2 = new DevExpress.XtraEditors.ComboBoxEdit();
		this.cbeKod1 = new DevExpress.XtraEditors.ComboBoxEdit();
		this.grcParaBirimi = new DevExpress.XtraGrid.Columns.GridColumn();
		this.lblParaBirimi = new DevExpress.XtraEditors.LabelControl();
		this.lueParaBirimi = new DevExpress.XtraEditors.LookUpEdit();
		this.lblKur = new DevExpress.XtraEditors.LabelControl();
		this.teKur = new DevExpress.XtraEditors.TextEdit();
		this.rgFiltre = new DevExpress.XtraEditors.RadioGroup();
		this.lblBA = new DevExpress.XtraEditors.LabelControl();
		this.lblTutar = new DevExpress.XtraEditors.LabelControl();
		this.pnlIslem = new DevExpress.XtraEditors.PanelControl();
		this.pnlListe = new DevExpress.XtraEditors.PanelControl();
		this.pnlListeAlt = new DevExpress.XtraEditors.PanelControl();
		this.cbeTaslak = new DevExpress.XtraEditors.ComboBoxEdit();
		this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
		this.cmdHareketYazdir = new DevExpress.XtraEditors.SimpleButton();
		this.cmdFisYazdir = new DevExpress.XtraEditors.SimpleButton();
		this.SuspendLayout();

		// grid columns
		this.grcTarih.Caption = "Tarih";
		this.grcTarih.FieldName = "TARIH";
		this.grcTarih.Name = "grcTarih";
		this.grcTarih.Visible = true;
		this.grcTarih.VisibleIndex = 0;
		this.grcIslem.Caption = "İşlem";
		this.grcIslem.FieldName = "ISLEM";
		this.grcIslem.Name = "grcIslem";
		this.grcIslem.Visible = true;
		this.grcIslem.VisibleIndex = 1;
		this.grcCari.Caption = "Cari";
		this.grcCari.FieldName = "CARI";
		this.grcCari.Name = "grcCari";
		this.grcCari.Visible = true;
		this.grcCari.VisibleIndex = 2;
		this.grcDTutar.Caption = "Tutar";
		this.grcDTutar.FieldName = "TUTAR";
		this.grcDTutar.Name = "grcDTutar";
		this.grcDTutar.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
		this.grcDTutar.Visible = true;
		this.grcDTutar.VisibleIndex = 3;
		this.grcBA.Caption = "B/A";
		this.grcBA.FieldName = "BA";
		this.grcBA.Name = "grcBA";
		this.grcBA.Visible = true;
		this.grcBA.VisibleIndex = 4;
		this.grcParaBirimi.Caption = "Para Birimi";
		this.grcParaBirimi.FieldName = "PARABIRIMI";
		this.grcParaBirimi.Name = "grcParaBirimi";
		this.grcParaBirimi.Visible = true;
		this.grcParaBirimi.VisibleIndex = 5;
		this.grcKarsiCari.Caption = "Karşı Cari";
		this.grcKarsiCari.FieldName = "KARSICARI";
		this.grcKarsiCari.Name = "grcKarsiCari";
		this.grcKarsiCari.Visible = true;
		this.grcKarsiCari.VisibleIndex = 6;

		// grvHareket / gctHareket
		this.grvHareket.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcTarih, this.grcIslem, this.grcCari, this.grcDTutar, this.grcBA, this.grcParaBirimi, this.grcKarsiCari});
		this.grvHareket.GridControl = this.gctHareket;
		this.grvHareket.Name = "grvHareket";
		this.grvHareket.OptionsBehavior.Editable = false;
		this.grvHareket.OptionsView.ShowGroupPanel = false;
		this.grvHareket.Click += new System.EventHandler(this.grvHareket_Click);
		this.grvHareket.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvHareket_FocusedRowChanged);
		this.gctHareket.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctHareket.MainView = this.grvHareket;
		this.gctHareket.Name = "gctHareket";
		this.gctHareket.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvHareket });

		// rgFiltre
		this.rgFiltre.Dock = System.Windows.Forms.DockStyle.Top;
		this.rgFiltre.Name = "rgFiltre";
		this.rgFiltre.Size = new System.Drawing.Size(900, 35);
		this.rgFiltre.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Bugün"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Bu Hafta"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Bu Ay"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Geçen Ay"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "Bu Yıl"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(5, "Tümü")});
		this.rgFiltre.EditValue = 0;
		this.rgFiltre.SelectedIndexChanged += new System.EventHandler(this.rgFiltre_SelectedIndexChanged);

		// pnlListeAlt
		this.cbeTaslak.Location = new System.Drawing.Point(10, 9);
		this.cbeTaslak.Name = "cbeTaslak";
		this.cbeTaslak.Size = new System.Drawing.Size(200, 20);
		this.cbeTaslak.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbeTaslak_ButtonClick);
		this.cmdYazdir.Location = new System.Drawing.Point(220, 8);
		this.cmdYazdir.Name = "cmdYazdir";
		this.cmdYazdir.Size = new System.Drawing.Size(100, 23);
		this.cmdYazdir.Text = "Yazdır";
		this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
		this.pnlListeAlt.Controls.Add(this.cbeTaslak);
		this.cmdHareketYazdir.Location = new System.Drawing.Point(330, 8);
		this.cmdHareketYazdir.Name = "cmdHareketYazdir";
		this.cmdHareketYazdir.Size = new System.Drawing.Size(100, 23);
		this.cmdHareketYazdir.Text = "Hareket Yazdır";
		this.cmdHareketYazdir.Click += new System.EventHandler(this.cmdHareketYazdir_Click);
		this.cmdFisYazdir.Location = new System.Drawing.Point(440, 8);
		this.cmdFisYazdir.Name = "cmdFisYazdir";
		this.cmdFisYazdir.Size = new System.Drawing.Size(100, 23);
		this.cmdFisYazdir.Text = "Fiş Yazdır";
		this.cmdFisYazdir.Click += new System.EventHandler(this.cmdFisYazdir_Click);
		this.pnlListeAlt.Controls.Add(this.cmdYazdir);
		this.pnlListeAlt.Controls.Add(this.cmdHareketYazdir);
		this.pnlListeAlt.Controls.Add(this.cmdFisYazdir);
		this.pnlListeAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.pnlListeAlt.Name = "pnlListeAlt";
		this.pnlListeAlt.Size = new System.Drawing.Size(900, 40);

		// pnlListe
		this.pnlListe.Controls.Add(this.gctHareket);
		this.pnlListe.Controls.Add(this.rgFiltre);
		this.pnlListe.Controls.Add(this.pnlListeAlt);
		this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlListe.Name = "pnlListe";

		// pnlIslem editors
		this.lblTarih.Location = new System.Drawing.Point(15, 18);
		this.lblTarih.Name = "lblTarih";
		this.lblTarih.Text = "Tarih";
		this.dteTarih.Location = new System.Drawing.Point(120, 15);
		this.dteTarih.Name = "dteTarih";
		this.dteTarih.Size = new System.Drawing.Size(150, 20);
		this.dteTarih.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);
		this.lblIslem.Location = new System.Drawing.Point(15, 46);
		this.lblIslem.Name = "lblIslem";
		this.lblIslem.Text = "İşlem";
		this.lueIslem.Location = new System.Drawing.Point(120, 43);
		this.lueIslem.Name = "lueIslem";
		this.lueIslem.Size = new System.Drawing.Size(300, 20);
		this.lblCari.Location = new System.Drawing.Point(15, 74);
		this.lblCari.Name = "lblCari";
		this.lblCari.Text = "Cari";
		this.lueCari.Location = new System.Drawing.Point(120, 71);
		this.lueCari.Name = "lueCari";
		this.lueCari.Size = new System.Drawing.Size(300, 20);
		this.lueCari.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueCari_ButtonClick);
		this.lblKarsiCari.Location = new System.Drawing.Point(15, 102);
		this.lblKarsiCari.Name = "lblKarsiCari";
		this.lblKarsiCari.Text = "Karşı Cari";
		this.lueKarsiCari.Location = new System.Drawing.Point(120, 99);
		this.lueKarsiCari.Name = "lueKarsiCari";
		this.lueKarsiCari.Size = new System.Drawing.Size(300, 20);
		this.lueKarsiCari.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueKarsiCari_ButtonClick);
		this.lueKarsiCari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueKarsiCari_KeyDown);
		this.lblKod1.Location = new System.Drawing.Point(15, 130);
		this.lblKod1.Name = "lblKod1";
		this.lblKod1.Text = "Kod 1";
		this.cbeKod1.Location = new System.Drawing.Point(120, 127);
		this.cbeKod1.Name = "cbeKod1";
		this.cbeKod1.Size = new System.Drawing.Size(150, 20);
		this.lblKod2.Location = new System.Drawing.Point(290, 130);
		this.lblKod2.Name = "lblKod2";
		this.lblKod2.Text = "Kod 2";
		this.cbeKod2.Location = new System.Drawing.Point(360, 127);
		this.cbeKod2.Name = "cbeKod2";
		this.cbeKod2.Size = new System.Drawing.Size(150, 20);
		this.lblKod3.Location = new System.Drawing.Point(15, 158);
		this.lblKod3.Name = "lblKod3";
		this.lblKod3.Text = "Kod 3";
		this.cbeKod3.Location = new System.Drawing.Point(120, 155);
		this.cbeKod3.Name = "cbeKod3";
		this.cbeKod3.Size = new System.Drawing.Size(150, 20);
		this.lblKod4.Location = new System.Drawing.Point(290, 158);
		this.lblKod4.Name = "lblKod4";
		this.lblKod4.Text = "Kod 4";
		this.cbeKod4.Location = new System.Drawing.Point(360, 155);
		this.cbeKod4.Name = "cbeKod4";
		this.cbeKod4.Size = new System.Drawing.Size(150, 20);
		this.lblTutar.Location = new System.Drawing.Point(15, 186);
		this.lblTutar.Name = "lblTutar";
		this.lblTutar.Text = "Tutar";
		this.teTutar.Location = new System.Drawing.Point(120, 183);
		this.teTutar.Name = "teTutar";
		this.teTutar.Size = new System.Drawing.Size(150, 20);
		this.lblBA.Location = new System.Drawing.Point(290, 186);
		this.lblBA.Name = "lblBA";
		this.lblBA.Text = "B/A";
		this.teBA.Location = new System.Drawing.Point(360, 183);
		this.teBA.Name = "teBA";
		this.teBA.Size = new System.Drawing.Size(50, 20);
		this.teBA.Properties.MaxLength = 1;
		this.lblParaBirimi.Location = new System.Drawing.Point(15, 214);
		this.lblParaBirimi.Name = "lblParaBirimi";
		this.lblParaBirimi.Text = "Para Birimi";
		this.lueParaBirimi.Location = new System.Drawing.Point(120, 211);
		this.lueParaBirimi.Name = "lueParaBirimi";
		this.lueParaBirimi.Size = new System.Drawing.Size(150, 20);
		this.lueParaBirimi.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueParaBirimi_ButtonClick);
		this.lueParaBirimi.EditValueChanged += new System.EventHandler(this.lueParaBirimi_EditValueChanged);
		this.lblKur.Location = new System.Drawing.Point(290, 214);
		this.lblKur.Name = "lblKur";
		this.lblKur.Text = "Kur";
		this.teKur.Location = new System.Drawing.Point(360, 211);
		this.teKur.Name = "teKur";
		this.teKur.Size = new System.Drawing.Size(100, 20);
		this.lblMakbuz.Location = new System.Drawing.Point(15, 242);
		this.lblMakbuz.Name = "lblMakbuz";
		this.lblMakbuz.Text = "Makbuz No / Tarih";
		this.teMakbuzSNo.Location = new System.Drawing.Point(120, 239);
		this.teMakbuzSNo.Name = "teMakbuzSNo";
		this.teMakbuzSNo.Size = new System.Drawing.Size(150, 20);
		this.dteMakbuzTarih.Location = new System.Drawing.Point(290, 239);
		this.dteMakbuzTarih.Name = "dteMakbuzTarih";
		this.dteMakbuzTarih.Size = new System.Drawing.Size(150, 20);
		this.lblAciklama.Location = new System.Drawing.Point(15, 270);
		this.lblAciklama.Name = "lblAciklama";
		this.lblAciklama.Text = "Açıklama";
		this.teAciklama.Location = new System.Drawing.Point(120, 267);
		this.teAciklama.Name = "teAciklama";
		this.teAciklama.Size = new System.Drawing.Size(320, 20);
		this.cmdKaydet.Location = new System.Drawing.Point(120, 305);
		this.cmdKaydet.Name = "cmdKaydet";
		this.cmdKaydet.Size = new System.Drawing.Size(100, 23);
		this.cmdKaydet.Text = "Kaydet";
		this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
		this.cmdSil.Location = new System.Drawing.Point(230, 305);
		this.cmdSil.Name = "cmdSil";
		this.cmdSil.Size = new System.Drawing.Size(100, 23);
		this.cmdSil.Text = "Sil";
		this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);
		this.cmdTemizle.Location = new System.Drawing.Point(340, 305);
		this.cmdTemizle.Name = "cmdTemizle";
		this.cmdTemizle.Size = new System.Drawing.Size(100, 23);
		this.cmdTemizle.Text = "Temizle";
		this.cmdTemizle.Click += new System.EventHandler(this.cmdTemizle_Click);

		// pnlIslem
		this.pnlIslem.Controls.Add(this.lblTarih);
		this.pnlIslem.Controls.Add(this.dteTarih);
		this.pnlIslem.Controls.Add(this.lblIslem);
		this.pnlIslem.Controls.Add(this.lueIslem);
		this.pnlIslem.Controls.Add(this.lblCari);
		this.pnlIslem.Controls.Add(this.lueCari);
		this.pnlIslem.Controls.Add(this.lblKarsiCari);
		this.pnlIslem.Controls.Add(this.lueKarsiCari);
		this.pnlIslem.Controls.Add(this.lblKod1);
		this.pnlIslem.Controls.Add(this.cbeKod1);
		this.pnlIslem.Controls.Add(this.lblKod2);
		this.pnlIslem.Controls.Add(this.cbeKod2);
		this.pnlIslem.Controls.Add(this.lblKod3);
		this.pnlIslem.Controls.Add(this.cbeKod3);
		this.pnlIslem.Controls.Add(this.lblKod4);
		this.pnlIslem.Controls.Add(this.cbeKod4);
		this.pnlIslem.Controls.Add(this.lblTutar);
		this.pnlIslem.Controls.Add(this.teTutar);
		this.pnlIslem.Controls.Add(this.lblBA);
		this.pnlIslem.Controls.Add(this.teBA);
		this.pnlIslem.Controls.Add(this.lblParaBirimi);
		this.pnlIslem.Controls.Add(this.lueParaBirimi);
		this.pnlIslem.Controls.Add(this.lblKur);
		this.pnlIslem.Controls.Add(this.teKur);
		this.pnlIslem.Controls.Add(this.lblMakbuz);
		this.pnlIslem.Controls.Add(this.teMakbuzSNo);
		this.pnlIslem.Controls.Add(this.dteMakbuzTarih);
		this.pnlIslem.Controls.Add(this.lblAciklama);
		this.pnlIslem.Controls.Add(this.teAciklama);
		this.pnlIslem.Controls.Add(this.cmdKaydet);
		this.pnlIslem.Controls.Add(this.cmdSil);
		this.pnlIslem.Controls.Add(this.cmdTemizle);
		this.pnlIslem.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlIslem.Name = "pnlIslem";
		this.pnlIslem.Visible = false;

		// frmCariHareket
		this.ClientSize = new System.Drawing.Size(900, 600);
		this.Controls.Add(this.pnlIslem);
		this.Controls.Add(this.pnlListe);
		this.Name = "frmCariHareket";
		this.Text = "CARİ HAREKET";
		this.Load += new System.EventHandler(this.frmCariHareket_Load);
		this.ResumeLayout(false);
	}

	private DevExpress.XtraGrid.GridControl gctHareket;
	private DevExpress.XtraGrid.Views.Grid.GridView grvHareket;
	private DevExpress.XtraGrid.Columns.GridColumn grcTarih;
	private DevExpress.XtraGrid.Columns.GridColumn grcIslem;
	private DevExpress.XtraGrid.Columns.GridColumn grcCari;
	private DevExpress.XtraGrid.Columns.GridColumn grcDTutar;
	private DevExpress.XtraGrid.Columns.GridColumn grcKarsiCari;
	private DevExpress.XtraEditors.LabelControl lblTarih;
	private DevExpress.XtraEditors.DateEdit dteTarih;
	private DevExpress.XtraEditors.LabelControl lblIslem;
	private DevExpress.XtraEditors.LookUpEdit lueIslem;
	private DevExpress.XtraEditors.LabelControl lblCari;
	private DevExpress.XtraEditors.LookUpEdit lueCari;
	private DevExpress.XtraEditors.TextEdit teTutar;
	private DevExpress.XtraEditors.LabelControl lblMakbuz;
	private DevExpress.XtraEditors.DateEdit dteMakbuzTarih;
	private DevExpress.XtraEditors.TextEdit teMakbuzSNo;
	private DevExpress.XtraEditors.LabelControl lblAciklama;
	private DevExpress.XtraEditors.TextEdit teAciklama;
	private DevExpress.XtraEditors.LabelControl lblKarsiCari;
	private DevExpress.XtraEditors.LookUpEdit lueKarsiCari;
	private DevExpress.XtraEditors.SimpleButton cmdKaydet;
	private DevExpress.XtraEditors.SimpleButton cmdSil;
	private DevExpress.XtraEditors.SimpleButton cmdTemizle;
	private DevExpress.XtraEditors.TextEdit teBA;
	private DevExpress.XtraGrid.Columns.GridColumn grcBA;
	private DevExpress.XtraEditors.LabelControl lblKod4;
	private DevExpress.XtraEditors.LabelControl lblKod3;
	private DevExpress.XtraEditors.LabelControl lblKod2;
	private DevExpress.XtraEditors.LabelControl lblKod1;
	private DevExpress.XtraEditors.ComboBoxEdit cbeKod4;
	private DevExpress.XtraEditors.ComboBoxEdit cbeKod3;
	private DevExpress.XtraEditors.ComboBoxEdit cbeKod2;
	private DevExpress.XtraEditors.ComboBoxEdit cbeKod1;
	private DevExpress.XtraGrid.Columns.GridColumn grcParaBirimi;
	private DevExpress.XtraEditors.LabelControl lblParaBirimi;
	private DevExpress.XtraEditors.LookUpEdit lueParaBirimi;
	private DevExpress.XtraEditors.LabelControl lblKur;
	private DevExpress.XtraEditors.TextEdit teKur;
	private DevExpress.XtraEditors.RadioGroup rgFiltre;
	private DevExpress.XtraEditors.LabelControl lblBA;
	private DevExpress.XtraEditors.LabelControl lblTutar;
	private DevExpress.XtraEditors.PanelControl pnlIslem;
	private DevExpress.XtraEditors.PanelControl pnlListe;
	private DevExpress.XtraEditors.PanelControl pnlListeAlt;
	private DevExpress.XtraEditors.ComboBoxEdit cbeTaslak;
	private DevExpress.XtraEditors.SimpleButton cmdYazdir;
	private DevExpress.XtraEditors.SimpleButton cmdHareketYazdir;
	private DevExpress.XtraEditors.SimpleButton cmdFisYazdir;
}
}
