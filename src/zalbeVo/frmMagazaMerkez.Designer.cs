namespace zalbeVo
{
partial class frmMagazaMerkez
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
		this.pnlListe = new DevExpress.XtraEditors.PanelControl();
		this.gctMerkez = new DevExpress.XtraGrid.GridControl();
		this.grvMerkez = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
		this.pnlTamam = new DevExpress.XtraEditors.PanelControl();
		this.cmdTemizle = new DevExpress.XtraEditors.SimpleButton();
		this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
		this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
		this.lblKodCari = new DevExpress.XtraEditors.LabelControl();
		this.teKod = new DevExpress.XtraEditors.TextEdit();
		this.lueCari = new DevExpress.XtraEditors.LookUpEdit();
		this.lblKisaUnvan = new DevExpress.XtraEditors.LabelControl();
		this.teKisaUnvan = new DevExpress.XtraEditors.TextEdit();
		this.lblResmiUnvan = new DevExpress.XtraEditors.LabelControl();
		this.teResmiUnvan = new DevExpress.XtraEditors.TextEdit();
		this.lblVergi = new DevExpress.XtraEditors.LabelControl();
		this.teVergiDairesi = new DevExpress.XtraEditors.TextEdit();
		this.teVergiNo = new DevExpress.XtraEditors.TextEdit();
		this.lblYetkili = new DevExpress.XtraEditors.LabelControl();
		this.teYetkili = new DevExpress.XtraEditors.TextEdit();
		this.lblTelefonFaks = new DevExpress.XtraEditors.LabelControl();
		this.teTelefon = new DevExpress.XtraEditors.TextEdit();
		this.teFaks = new DevExpress.XtraEditors.TextEdit();
		this.lblGSMEPosta = new DevExpress.XtraEditors.LabelControl();
		this.teGSM = new DevExpress.XtraEditors.TextEdit();
		this.teEPosta = new DevExpress.XtraEditors.TextEdit();
		this.lblAdres = new DevExpress.XtraEditors.LabelControl();
		this.meAdres = new DevExpress.XtraEditors.MemoEdit();
		this.lblPostaKodu = new DevExpress.XtraEditors.LabelControl();
		this.tePostaKodu = new DevExpress.XtraEditors.TextEdit();
		this.lblIIlce = new DevExpress.XtraEditors.LabelControl();
		this.teIl = new DevExpress.XtraEditors.TextEdit();
		this.teIlce = new DevExpress.XtraEditors.TextEdit();
		this.lblUlke = new DevExpress.XtraEditors.LabelControl();
		this.lueUlke = new DevExpress.XtraEditors.LookUpEdit();
		this.pnlListe.SuspendLayout();
		this.pnlTamam.SuspendLayout();
		this.SuspendLayout();

		// lblKodCari / teKod / lueCari
		this.lblKodCari.Location = new System.Drawing.Point(272, 15);
		this.lblKodCari.Name = "lblKodCari";
		this.lblKodCari.Text = "Kod / Cari";
		this.teKod.Location = new System.Drawing.Point(380, 12);
		this.teKod.Name = "teKod";
		this.teKod.Size = new System.Drawing.Size(80, 20);
		this.teKod.TabIndex = 0;
		this.teKod.Leave += new System.EventHandler(this.teKod_Leave);
		this.lueCari.Location = new System.Drawing.Point(465, 12);
		this.lueCari.Name = "lueCari";
		this.lueCari.Size = new System.Drawing.Size(270, 20);
		this.lueCari.TabIndex = 1;
		this.lueCari.Properties.ValueMember = "CariKod";
		this.lueCari.Properties.DisplayMember = "CariKisaUnvan";
		this.lueCari.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueCari_ButtonClick);
		this.lueCari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueCari_KeyDown);

		// lblKisaUnvan / teKisaUnvan
		this.lblKisaUnvan.Location = new System.Drawing.Point(272, 41);
		this.lblKisaUnvan.Name = "lblKisaUnvan";
		this.lblKisaUnvan.Text = "Kısa Ünvan";
		this.teKisaUnvan.Location = new System.Drawing.Point(380, 38);
		this.teKisaUnvan.Name = "teKisaUnvan";
		this.teKisaUnvan.Size = new System.Drawing.Size(355, 20);
		this.teKisaUnvan.TabIndex = 2;

		// lblResmiUnvan / teResmiUnvan
		this.lblResmiUnvan.Location = new System.Drawing.Point(272, 67);
		this.lblResmiUnvan.Name = "lblResmiUnvan";
		this.lblResmiUnvan.Text = "Resmi Ünvan";
		this.teResmiUnvan.Location = new System.Drawing.Point(380, 64);
		this.teResmiUnvan.Name = "teResmiUnvan";
		this.teResmiUnvan.Size = new System.Drawing.Size(355, 20);
		this.teResmiUnvan.TabIndex = 3;

		// lblVergi / teVergiDairesi / teVergiNo
		this.lblVergi.Location = new System.Drawing.Point(272, 93);
		this.lblVergi.Name = "lblVergi";
		this.lblVergi.Text = "Vergi Dairesi / No";
		this.teVergiDairesi.Location = new System.Drawing.Point(380, 90);
		this.teVergiDairesi.Name = "teVergiDairesi";
		this.teVergiDairesi.Size = new System.Drawing.Size(175, 20);
		this.teVergiDairesi.TabIndex = 4;
		this.teVergiNo.Location = new System.Drawing.Point(560, 90);
		this.teVergiNo.Name = "teVergiNo";
		this.teVergiNo.Size = new System.Drawing.Size(175, 20);
		this.teVergiNo.TabIndex = 5;

		// lblYetkili / teYetkili
		this.lblYetkili.Location = new System.Drawing.Point(272, 119);
		this.lblYetkili.Name = "lblYetkili";
		this.lblYetkili.Text = "Yetkili";
		this.teYetkili.Location = new System.Drawing.Point(380, 116);
		this.teYetkili.Name = "teYetkili";
		this.teYetkili.Size = new System.Drawing.Size(355, 20);
		this.teYetkili.TabIndex = 6;

		// lblTelefonFaks / teTelefon / teFaks
		this.lblTelefonFaks.Location = new System.Drawing.Point(272, 145);
		this.lblTelefonFaks.Name = "lblTelefonFaks";
		this.lblTelefonFaks.Text = "Telefon / Faks";
		this.teTelefon.Location = new System.Drawing.Point(380, 142);
		this.teTelefon.Name = "teTelefon";
		this.teTelefon.Size = new System.Drawing.Size(175, 20);
		this.teTelefon.TabIndex = 7;
		this.teFaks.Location = new System.Drawing.Point(560, 142);
		this.teFaks.Name = "teFaks";
		this.teFaks.Size = new System.Drawing.Size(175, 20);
		this.teFaks.TabIndex = 8;

		// lblGSMEPosta / teGSM / teEPosta
		this.lblGSMEPosta.Location = new System.Drawing.Point(272, 171);
		this.lblGSMEPosta.Name = "lblGSMEPosta";
		this.lblGSMEPosta.Text = "GSM / E-Posta";
		this.teGSM.Location = new System.Drawing.Point(380, 168);
		this.teGSM.Name = "teGSM";
		this.teGSM.Size = new System.Drawing.Size(175, 20);
		this.teGSM.TabIndex = 9;
		this.teEPosta.Location = new System.Drawing.Point(560, 168);
		this.teEPosta.Name = "teEPosta";
		this.teEPosta.Size = new System.Drawing.Size(175, 20);
		this.teEPosta.TabIndex = 10;

		// lblAdres / meAdres
		this.lblAdres.Location = new System.Drawing.Point(272, 197);
		this.lblAdres.Name = "lblAdres";
		this.lblAdres.Text = "Adres";
		this.meAdres.Location = new System.Drawing.Point(380, 194);
		this.meAdres.Name = "meAdres";
		this.meAdres.Size = new System.Drawing.Size(355, 60);
		this.meAdres.TabIndex = 11;

		// lblPostaKodu / tePostaKodu
		this.lblPostaKodu.Location = new System.Drawing.Point(272, 265);
		this.lblPostaKodu.Name = "lblPostaKodu";
		this.lblPostaKodu.Text = "Posta Kodu";
		this.tePostaKodu.Location = new System.Drawing.Point(380, 262);
		this.tePostaKodu.Name = "tePostaKodu";
		this.tePostaKodu.Size = new System.Drawing.Size(175, 20);
		this.tePostaKodu.TabIndex = 12;

		// lblIIlce / teIl / teIlce
		this.lblIIlce.Location = new System.Drawing.Point(272, 291);
		this.lblIIlce.Name = "lblIIlce";
		this.lblIIlce.Text = "İl / İlçe";
		this.teIl.Location = new System.Drawing.Point(380, 288);
		this.teIl.Name = "teIl";
		this.teIl.Size = new System.Drawing.Size(175, 20);
		this.teIl.TabIndex = 13;
		this.teIlce.Location = new System.Drawing.Point(560, 288);
		this.teIlce.Name = "teIlce";
		this.teIlce.Size = new System.Drawing.Size(175, 20);
		this.teIlce.TabIndex = 14;

		// lblUlke / lueUlke
		this.lblUlke.Location = new System.Drawing.Point(272, 317);
		this.lblUlke.Name = "lblUlke";
		this.lblUlke.Text = "Ülke";
		this.lueUlke.Location = new System.Drawing.Point(380, 314);
		this.lueUlke.Name = "lueUlke";
		this.lueUlke.Size = new System.Drawing.Size(175, 20);
		this.lueUlke.TabIndex = 15;
		this.lueUlke.Properties.DisplayMember = "Ulke";

		// cmdTemizle
		this.cmdTemizle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.cmdTemizle.Location = new System.Drawing.Point(202, 8);
		this.cmdTemizle.Name = "cmdTemizle";
		this.cmdTemizle.Size = new System.Drawing.Size(90, 23);
		this.cmdTemizle.TabIndex = 0;
		this.cmdTemizle.Text = "Temizle";
		this.cmdTemizle.Click += new System.EventHandler(this.cmdTemizle_Click);

		// cmdSil
		this.cmdSil.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.cmdSil.Location = new System.Drawing.Point(300, 8);
		this.cmdSil.Name = "cmdSil";
		this.cmdSil.Size = new System.Drawing.Size(90, 23);
		this.cmdSil.TabIndex = 1;
		this.cmdSil.Text = "Sil";
		this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);

		// cmdKaydet
		this.cmdKaydet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.cmdKaydet.Location = new System.Drawing.Point(398, 8);
		this.cmdKaydet.Name = "cmdKaydet";
		this.cmdKaydet.Size = new System.Drawing.Size(90, 23);
		this.cmdKaydet.TabIndex = 2;
		this.cmdKaydet.Text = "Kaydet";
		this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

		// pnlTamam
		this.pnlTamam.Controls.Add(this.cmdTemizle);
		this.pnlTamam.Controls.Add(this.cmdSil);
		this.pnlTamam.Controls.Add(this.cmdKaydet);
		this.pnlTamam.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.pnlTamam.Location = new System.Drawing.Point(260, 350);
		this.pnlTamam.Name = "pnlTamam";
		this.pnlTamam.Size = new System.Drawing.Size(500, 40);
		this.pnlTamam.TabIndex = 16;

		// grcKod
		this.grcKod.Caption = "Kod";
		this.grcKod.FieldName = "MerkezKodu";
		this.grcKod.Name = "grcKod";
		this.grcKod.OptionsColumn.AllowEdit = false;
		this.grcKod.Visible = true;
		this.grcKod.VisibleIndex = 0;
		this.grcKod.Width = 70;

		// grcKisaUnvan
		this.grcKisaUnvan.Caption = "Kısa Ünvan";
		this.grcKisaUnvan.FieldName = "MerkezKisaUnvan";
		this.grcKisaUnvan.Name = "grcKisaUnvan";
		this.grcKisaUnvan.OptionsColumn.AllowEdit = false;
		this.grcKisaUnvan.Visible = true;
		this.grcKisaUnvan.VisibleIndex = 1;
		this.grcKisaUnvan.Width = 170;

		// grvMerkez
		this.grvMerkez.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcKod, this.grcKisaUnvan });
		this.grvMerkez.GridControl = this.gctMerkez;
		this.grvMerkez.Name = "grvMerkez";
		this.grvMerkez.OptionsBehavior.Editable = false;
		this.grvMerkez.OptionsView.ShowGroupPanel = false;
		this.grvMerkez.Click += new System.EventHandler(this.grvMerkez_Click);
		this.grvMerkez.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvMerkez_FocusedRowChanged);

		// gctMerkez
		this.gctMerkez.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctMerkez.Location = new System.Drawing.Point(0, 0);
		this.gctMerkez.MainView = this.grvMerkez;
		this.gctMerkez.Name = "gctMerkez";
		this.gctMerkez.Size = new System.Drawing.Size(258, 388);
		this.gctMerkez.TabIndex = 0;
		this.gctMerkez.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvMerkez });

		// pnlListe
		this.pnlListe.Controls.Add(this.gctMerkez);
		this.pnlListe.Dock = System.Windows.Forms.DockStyle.Left;
		this.pnlListe.Location = new System.Drawing.Point(0, 0);
		this.pnlListe.Name = "pnlListe";
		this.pnlListe.Size = new System.Drawing.Size(260, 390);
		this.pnlListe.TabIndex = 17;

		// frmMagazaMerkez
		this.ClientSize = new System.Drawing.Size(760, 390);
		this.Controls.Add(this.lblKodCari);
		this.Controls.Add(this.teKod);
		this.Controls.Add(this.lueCari);
		this.Controls.Add(this.lblKisaUnvan);
		this.Controls.Add(this.teKisaUnvan);
		this.Controls.Add(this.lblResmiUnvan);
		this.Controls.Add(this.teResmiUnvan);
		this.Controls.Add(this.lblVergi);
		this.Controls.Add(this.teVergiDairesi);
		this.Controls.Add(this.teVergiNo);
		this.Controls.Add(this.lblYetkili);
		this.Controls.Add(this.teYetkili);
		this.Controls.Add(this.lblTelefonFaks);
		this.Controls.Add(this.teTelefon);
		this.Controls.Add(this.teFaks);
		this.Controls.Add(this.lblGSMEPosta);
		this.Controls.Add(this.teGSM);
		this.Controls.Add(this.teEPosta);
		this.Controls.Add(this.lblAdres);
		this.Controls.Add(this.meAdres);
		this.Controls.Add(this.lblPostaKodu);
		this.Controls.Add(this.tePostaKodu);
		this.Controls.Add(this.lblIIlce);
		this.Controls.Add(this.teIl);
		this.Controls.Add(this.teIlce);
		this.Controls.Add(this.lblUlke);
		this.Controls.Add(this.lueUlke);
		// pnlListe is added last so that it is docked first and takes the full height on the left
		this.Controls.Add(this.pnlTamam);
		this.Controls.Add(this.pnlListe);
		this.Name = "frmMagazaMerkez";
		this.Text = "MAĞAZA MERKEZ";
		this.pnlListe.ResumeLayout(false);
		this.pnlTamam.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
