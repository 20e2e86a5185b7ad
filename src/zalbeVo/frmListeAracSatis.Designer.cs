namespace zalbeVo
{
partial class frmListeAracSatis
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
		this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
		this.pnlKriter = new DevExpress.XtraEditors.PanelControl();
		this.lblStok = new DevExpress.XtraEditors.LabelControl();
		this.lueStok = new DevExpress.XtraEditors.LookUpEdit();
		this.lblTarih = new DevExpress.XtraEditors.LabelControl();
		this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
		this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
		this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
		this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
		this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
		this.gctRapor = new DevExpress.XtraGrid.GridControl();
		this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcCariIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSiparisNo = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcFaturaNo = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcUygTarih = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokMik = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcKdvdStokFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
		this.pnlKriter.SuspendLayout();
		this.pnlRapor.SuspendLayout();
		this.SuspendLayout();

		// lblStok / lueStok
		this.lblStok.Location = new System.Drawing.Point(12, 15);
		this.lblStok.Name = "lblStok";
		this.lblStok.TabIndex = 0;
		this.lblStok.Text = "Stok";
		this.lueStok.Location = new System.Drawing.Point(70, 12);
		this.lueStok.Name = "lueStok";
		this.lueStok.Properties.ValueMember = "StokKod";
		this.lueStok.Properties.DisplayMember = "StokIsim";
		this.lueStok.Size = new System.Drawing.Size(250, 20);
		this.lueStok.TabIndex = 1;
		this.lueStok.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);

		// lblTarih / dteTarih0 / dteTarih1
		this.lblTarih.Location = new System.Drawing.Point(12, 45);
		this.lblTarih.Name = "lblTarih";
		this.lblTarih.TabIndex = 2;
		this.lblTarih.Text = "Tarih";
		this.dteTarih0.Location = new System.Drawing.Point(70, 42);
		this.dteTarih0.Name = "dteTarih0";
		this.dteTarih0.Size = new System.Drawing.Size(120, 20);
		this.dteTarih0.TabIndex = 3;
		this.dteTarih1.Location = new System.Drawing.Point(200, 42);
		this.dteTarih1.Name = "dteTarih1";
		this.dteTarih1.Size = new System.Drawing.Size(120, 20);
		this.dteTarih1.TabIndex = 4;

		// cmdListele
		this.cmdListele.Location = new System.Drawing.Point(340, 10);
		this.cmdListele.Name = "cmdListele";
		this.cmdListele.Size = new System.Drawing.Size(100, 23);
		this.cmdListele.TabIndex = 5;
		this.cmdListele.Text = "Listele";
		this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);

		// cmdYazdir
		this.cmdYazdir.Location = new System.Drawing.Point(340, 40);
		this.cmdYazdir.Name = "cmdYazdir";
		this.cmdYazdir.Size = new System.Drawing.Size(100, 23);
		this.cmdYazdir.TabIndex = 6;
		this.cmdYazdir.Text = "Yazdır";
		this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);

		// pnlKriter
		this.pnlKriter.Controls.Add(this.lblStok);
		this.pnlKriter.Controls.Add(this.lueStok);
		this.pnlKriter.Controls.Add(this.lblTarih);
		this.pnlKriter.Controls.Add(this.dteTarih0);
		this.pnlKriter.Controls.Add(this.dteTarih1);
		this.pnlKriter.Controls.Add(this.cmdListele);
		this.pnlKriter.Controls.Add(this.cmdYazdir);
		this.pnlKriter.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlKriter.Location = new System.Drawing.Point(0, 0);
		this.pnlKriter.Name = "pnlKriter";
		this.pnlKriter.Size = new System.Drawing.Size(900, 75);
		this.pnlKriter.TabIndex = 0;

		// grid columns
		this.grcCariKod.Caption = "Cari Kodu";
		this.grcCariKod.FieldName = "CARI_KOD";
		this.grcCariKod.Name = "grcCariKod";
		this.grcCariKod.Visible = true;
		this.grcCariKod.VisibleIndex = 0;
		this.grcCariIsim.Caption = "Cari İsmi";
		this.grcCariIsim.FieldName = "CARI_ISIM";
		this.grcCariIsim.Name = "grcCariIsim";
		this.grcCariIsim.Width = 150;
		this.grcCariIsim.Visible = true;
		this.grcCariIsim.VisibleIndex = 1;
		this.grcSiparisNo.Caption = "Sipariş No";
		this.grcSiparisNo.FieldName = "SIPARIS_NO";
		this.grcSiparisNo.Name = "grcSiparisNo";
		this.grcSiparisNo.Visible = true;
		this.grcSiparisNo.VisibleIndex = 2;
		this.grcFaturaNo.Caption = "Fatura No";
		this.grcFaturaNo.FieldName = "FATURA_NO";
		this.grcFaturaNo.Name = "grcFaturaNo";
		this.grcFaturaNo.Visible = true;
		this.grcFaturaNo.VisibleIndex = 3;
		this.grcUygTarih.Caption = "Tarih";
		this.grcUygTarih.DisplayFormat.FormatString = "dd.MM.yyyy";
		this.grcUygTarih.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		this.grcUygTarih.FieldName = "UYG_TARIH";
		this.grcUygTarih.Name = "grcUygTarih";
		this.grcUygTarih.Visible = true;
		this.grcUygTarih.VisibleIndex = 4;
		this.grcStokMik.Caption = "Miktar";
		this.grcStokMik.DisplayFormat.FormatString = "n2";
		this.grcStokMik.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcStokMik.FieldName = "STOK_MIK";
		this.grcStokMik.Name = "grcStokMik";
		this.grcStokMik.Visible = true;
		this.grcStokMik.VisibleIndex = 5;
		this.grcStokFiyat.Caption = "Fiyat";
		this.grcStokFiyat.DisplayFormat.FormatString = "n2";
		this.grcStokFiyat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcStokFiyat.FieldName = "STOK_FIYAT";
		this.grcStokFiyat.Name = "grcStokFiyat";
		this.grcStokFiyat.Visible = true;
		this.grcStokFiyat.VisibleIndex = 6;
		this.grcKdvdStokFiyat.Caption = "KDV Dahil Fiyat";
		this.grcKdvdStokFiyat.DisplayFormat.FormatString = "n2";
		this.grcKdvdStokFiyat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcKdvdStokFiyat.FieldName = "KDVD_STOK_FIYAT";
		this.grcKdvdStokFiyat.Name = "grcKdvdStokFiyat";
		this.grcKdvdStokFiyat.Visible = true;
		this.grcKdvdStokFiyat.VisibleIndex = 7;

		// grvRapor
		this.grvRapor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcCariKod, this.grcCariIsim, this.grcSiparisNo, this.grcFaturaNo,
			this.grcUygTarih, this.grcStokMik, this.grcStokFiyat, this.grcKdvdStokFiyat});
		this.grvRapor.GridControl = this.gctRapor;
		this.grvRapor.Name = "grvRapor";
		this.grvRapor.OptionsBehavior.Editable = false;
		this.grvRapor.OptionsView.ShowGroupPanel = false;

		// gctRapor
		this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctRapor.Location = new System.Drawing.Point(0, 0);
		this.gctRapor.MainView = this.grvRapor;
		this.gctRapor.Name = "gctRapor";
		this.gctRapor.Size = new System.Drawing.Size(900, 525);
		this.gctRapor.TabIndex = 0;
		this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvRapor });

		// pnlRapor
		this.pnlRapor.Controls.Add(this.gctRapor);
		this.pnlRapor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlRapor.Location = new System.Drawing.Point(0, 75);
		this.pnlRapor.Name = "pnlRapor";
		this.pnlRapor.Size = new System.Drawing.Size(900, 525);
		this.pnlRapor.TabIndex = 1;

		// frmListeAracSatis
		this.ClientSize = new System.Drawing.Size(900, 600);
		this.Controls.Add(this.pnlRapor);
		this.Controls.Add(this.pnlKriter);
		this.Name = "frmListeAracSatis";
		this.Text = "ARAÇ SATIŞ LİSTESİ";
		this.pnlKriter.ResumeLayout(false);
		this.pnlKriter.PerformLayout();
		this.pnlRapor.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	// Grid columns: the .cs declares none; they follow the SQL aliases RaporSorgula selects.
	private DevExpress.XtraGrid.Columns.GridColumn grcCariKod;
	private DevExpress.XtraGrid.Columns.GridColumn grcCariIsim;
	private DevExpress.XtraGrid.Columns.GridColumn grcSiparisNo;
	private DevExpress.XtraGrid.Columns.GridColumn grcFaturaNo;
	private DevExpress.XtraGrid.Columns.GridColumn grcUygTarih;
	private DevExpress.XtraGrid.Columns.GridColumn grcStokMik;
	private DevExpress.XtraGrid.Columns.GridColumn grcStokFiyat;
	private DevExpress.XtraGrid.Columns.GridColumn grcKdvdStokFiyat;
}
}
