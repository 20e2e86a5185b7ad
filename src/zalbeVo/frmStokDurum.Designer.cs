namespace zalbeVo
{
partial class frmStokDurum
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.lblTarih = new DevExpress.XtraEditors.LabelControl();
		this.dteTarih = new DevExpress.XtraEditors.DateEdit();
		this.lblStokDepo = new DevExpress.XtraEditors.LabelControl();
		this.lueStokDepo = new DevExpress.XtraEditors.LookUpEdit();
		this.rdgStokDepo = new DevExpress.XtraEditors.RadioGroup();
		this.gctDurum = new DevExpress.XtraGrid.GridControl();
		this.grvDurum = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcBirim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcToplamGiris = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcToplamCikis = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcDurum = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcToplamBayatGiris = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcToplamBayatCikis = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcBayatDurum = new DevExpress.XtraGrid.Columns.GridColumn();
		this.SuspendLayout();

		// lblTarih
		this.lblTarih.Location = new System.Drawing.Point(12, 13);
		this.lblTarih.Name = "lblTarih";
		this.lblTarih.TabIndex = 0;
		this.lblTarih.Text = "Tarih";

		// dteTarih
		this.dteTarih.Location = new System.Drawing.Point(60, 10);
		this.dteTarih.Name = "dteTarih";
		this.dteTarih.Size = new System.Drawing.Size(110, 20);
		this.dteTarih.TabIndex = 1;
		this.dteTarih.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);

		// lblStokDepo
		this.lblStokDepo.Location = new System.Drawing.Point(190, 13);
		this.lblStokDepo.Name = "lblStokDepo";
		this.lblStokDepo.TabIndex = 2;
		this.lblStokDepo.Text = "Depo";

		// lueStokDepo
		this.lueStokDepo.Location = new System.Drawing.Point(235, 10);
		this.lueStokDepo.Name = "lueStokDepo";
		this.lueStokDepo.Size = new System.Drawing.Size(200, 20);
		this.lueStokDepo.TabIndex = 3;
		this.lueStokDepo.EditValueChanged += new System.EventHandler(this.lueStokDepo_EditValueChanged);

		// rdgStokDepo: 0 lists depot by depot, 1 stock by stock
		this.rdgStokDepo.Location = new System.Drawing.Point(455, 8);
		this.rdgStokDepo.Name = "rdgStokDepo";
		this.rdgStokDepo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Depoya Göre"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Stoğa Göre")});
		this.rdgStokDepo.Size = new System.Drawing.Size(260, 24);
		this.rdgStokDepo.TabIndex = 4;
		this.rdgStokDepo.SelectedIndexChanged += new System.EventHandler(this.rdgStokDepo_SelectedIndexChanged);

		// grcKod
		this.grcKod.Caption = "Kod";
		this.grcKod.FieldName = "KOD";
		this.grcKod.Name = "grcKod";
		this.grcKod.Visible = true;
		this.grcKod.VisibleIndex = 0;
		this.grcKod.Width = 80;

		// grcIsim
		this.grcIsim.Caption = "İsim";
		this.grcIsim.FieldName = "ISIM";
		this.grcIsim.Name = "grcIsim";
		this.grcIsim.Visible = true;
		this.grcIsim.VisibleIndex = 1;
		this.grcIsim.Width = 200;

		// grcBirim
		this.grcBirim.Caption = "Birim";
		this.grcBirim.FieldName = "BIRIM";
		this.grcBirim.Name = "grcBirim";
		this.grcBirim.Visible = true;
		this.grcBirim.VisibleIndex = 2;
		this.grcBirim.Width = 60;

		// grcToplamGiris
		this.grcToplamGiris.Caption = "Toplam Giriş";
		this.grcToplamGiris.DisplayFormat.FormatString = "n2";
		this.grcToplamGiris.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcToplamGiris.FieldName = "GIRIS";
		this.grcToplamGiris.Name = "grcToplamGiris";
		this.grcToplamGiris.Visible = true;
		this.grcToplamGiris.VisibleIndex = 3;
		this.grcToplamGiris.Width = 90;

		// grcToplamCikis
		this.grcToplamCikis.Caption = "Toplam Çıkış";
		this.grcToplamCikis.DisplayFormat.FormatString = "n2";
		this.grcToplamCikis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcToplamCikis.FieldName = "CIKIS";
		this.grcToplamCikis.Name = "grcToplamCikis";
		this.grcToplamCikis.Visible = true;
		this.grcToplamCikis.VisibleIndex = 4;
		this.grcToplamCikis.Width = 90;

		// grcDurum
		this.grcDurum.Caption = "Durum";
		this.grcDurum.DisplayFormat.FormatString = "n2";
		this.grcDurum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcDurum.FieldName = "DURUM";
		this.grcDurum.Name = "grcDurum";
		this.grcDurum.Visible = true;
		this.grcDurum.VisibleIndex = 5;
		this.grcDurum.Width = 90;

		// grcToplamBayatGiris
		this.grcToplamBayatGiris.Caption = "Bayat Giriş";
		this.grcToplamBayatGiris.DisplayFormat.FormatString = "n2";
		this.grcToplamBayatGiris.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcToplamBayatGiris.FieldName = "GIRISB";
		this.grcToplamBayatGiris.Name = "grcToplamBayatGiris";
		this.grcToplamBayatGiris.Visible = true;
		this.grcToplamBayatGiris.VisibleIndex = 6;
		this.grcToplamBayatGiris.Width = 90;

		// grcToplamBayatCikis
		this.grcToplamBayatCikis.Caption = "Bayat Çıkış";
		this.grcToplamBayatCikis.DisplayFormat.FormatString = "n2";
		this.grcToplamBayatCikis.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcToplamBayatCikis.FieldName = "CIKISB";
		this.grcToplamBayatCikis.Name = "grcToplamBayatCikis";
		this.grcToplamBayatCikis.Visible = true;
		this.grcToplamBayatCikis.VisibleIndex = 7;
		this.grcToplamBayatCikis.Width = 90;

		// grcBayatDurum
		this.grcBayatDurum.Caption = "Bayat Durum";
		this.grcBayatDurum.DisplayFormat.FormatString = "n2";
		this.grcBayatDurum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.grcBayatDurum.FieldName = "DURUMB";
		this.grcBayatDurum.Name = "grcBayatDurum";
		this.grcBayatDurum.Visible = true;
		this.grcBayatDurum.VisibleIndex = 8;
		this.grcBayatDurum.Width = 90;

		// grvDurum
		this.grvDurum.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcKod, this.grcIsim, this.grcBirim, this.grcToplamGiris, this.grcToplamCikis,
			this.grcDurum, this.grcToplamBayatGiris, this.grcToplamBayatCikis, this.grcBayatDurum});
		this.grvDurum.GridControl = this.gctDurum;
		this.grvDurum.Name = "grvDurum";
		this.grvDurum.OptionsBehavior.Editable = false;
		this.grvDurum.OptionsView.ShowGroupPanel = false;

		// gctDurum: fills the form below the editors (the form's top padding)
		this.gctDurum.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctDurum.Location = new System.Drawing.Point(0, 40);
		this.gctDurum.MainView = this.grvDurum;
		this.gctDurum.Name = "gctDurum";
		this.gctDurum.Size = new System.Drawing.Size(900, 510);
		this.gctDurum.TabIndex = 5;
		this.gctDurum.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvDurum });

		// frmStokDurum
		this.ClientSize = new System.Drawing.Size(900, 550);
		this.Controls.Add(this.gctDurum);
		this.Controls.Add(this.lblTarih);
		this.Controls.Add(this.dteTarih);
		this.Controls.Add(this.lblStokDepo);
		this.Controls.Add(this.lueStokDepo);
		this.Controls.Add(this.rdgStokDepo);
		this.Name = "frmStokDurum";
		this.Padding = new System.Windows.Forms.Padding(0, 40, 0, 0);
		this.Text = "STOK DURUM";
		this.ResumeLayout(false);
	}
}
}
