namespace zalbeVo
{
partial class frmUretimHarcanan
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.pnlBaslik = new DevExpress.XtraEditors.PanelControl();
		this.lblUretimDepo = new DevExpress.XtraEditors.LabelControl();
		this.lueUretimDepo = new DevExpress.XtraEditors.LookUpEdit();
		this.lblTarih = new DevExpress.XtraEditors.LabelControl();
		this.dteTarih = new DevExpress.XtraEditors.DateEdit();
		this.chkBayat = new DevExpress.XtraEditors.CheckEdit();
		this.chkRecetesiz = new DevExpress.XtraEditors.CheckEdit();
		this.cmdYukle = new DevExpress.XtraEditors.SimpleButton();
		this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
		this.pnlIslem = new DevExpress.XtraEditors.PanelControl();
		this.gctIslem = new DevExpress.XtraGrid.GridControl();
		this.grvIslem = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokBirim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcRecete = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcHarcanan = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcFire = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcDurum = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcKalan = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSonDurum = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritMiktar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.SuspendLayout();

		// lblUretimDepo / lueUretimDepo
		this.lblUretimDepo.Location = new System.Drawing.Point(12, 15);
		this.lblUretimDepo.Name = "lblUretimDepo";
		this.lblUretimDepo.Text = "Üretim Depo";
		this.lueUretimDepo.Location = new System.Drawing.Point(100, 12);
		this.lueUretimDepo.Name = "lueUretimDepo";
		this.lueUretimDepo.Size = new System.Drawing.Size(200, 20);
		this.lueUretimDepo.EditValueChanged += new System.EventHandler(this.lueUretimDepo_EditValueChanged);

		// lblTarih / dteTarih
		this.lblTarih.Location = new System.Drawing.Point(320, 15);
		this.lblTarih.Name = "lblTarih";
		this.lblTarih.Text = "Tarih";
		this.dteTarih.Location = new System.Drawing.Point(370, 12);
		this.dteTarih.Name = "dteTarih";
		this.dteTarih.Size = new System.Drawing.Size(120, 20);
		this.dteTarih.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);

		// chkBayat / chkRecetesiz
		this.chkBayat.Checked = true;
		this.chkBayat.Location = new System.Drawing.Point(510, 12);
		this.chkBayat.Name = "chkBayat";
		this.chkBayat.Properties.Caption = "Bayat";
		this.chkBayat.Size = new System.Drawing.Size(80, 19);
		this.chkBayat.CheckedChanged += new System.EventHandler(this.chkBayat_CheckedChanged);
		this.chkRecetesiz.Location = new System.Drawing.Point(600, 12);
		this.chkRecetesiz.Name = "chkRecetesiz";
		this.chkRecetesiz.Properties.Caption = "Reçetesiz";
		this.chkRecetesiz.Size = new System.Drawing.Size(100, 19);
		this.chkRecetesiz.CheckedChanged += new System.EventHandler(this.chkRecetesiz_CheckedChanged);

		// buttons
		this.cmdYukle.Location = new System.Drawing.Point(12, 42);
		this.cmdYukle.Name = "cmdYukle";
		this.cmdYukle.Size = new System.Drawing.Size(100, 23);
		this.cmdYukle.Text = "Yükle";
		this.cmdYukle.Click += new System.EventHandler(this.cmdYukle_Click);
		this.cmdKaydet.Location = new System.Drawing.Point(120, 42);
		this.cmdKaydet.Name = "cmdKaydet";
		this.cmdKaydet.Size = new System.Drawing.Size(100, 23);
		this.cmdKaydet.Text = "Kaydet";
		this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

		// pnlBaslik
		this.pnlBaslik.Controls.Add(this.lblUretimDepo);
		this.pnlBaslik.Controls.Add(this.lueUretimDepo);
		this.pnlBaslik.Controls.Add(this.lblTarih);
		this.pnlBaslik.Controls.Add(this.dteTarih);
		this.pnlBaslik.Controls.Add(this.chkBayat);
		this.pnlBaslik.Controls.Add(this.chkRecetesiz);
		this.pnlBaslik.Controls.Add(this.cmdYukle);
		this.pnlBaslik.Controls.Add(this.cmdKaydet);
		this.pnlBaslik.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlBaslik.Name = "pnlBaslik";
		this.pnlBaslik.Size = new System.Drawing.Size(900, 75);

		// grid columns
		this.grcStokKod.Caption = "Kod";
		this.grcStokKod.FieldName = "StokKod";
		this.grcStokKod.Name = "grcStokKod";
		this.grcStokKod.OptionsColumn.AllowEdit = false;
		this.grcStokKod.Visible = true;
		this.grcStokKod.VisibleIndex = 0;
		this.grcStokIsim.Caption = "İsim";
		this.grcStokIsim.FieldName = "StokIsim";
		this.grcStokIsim.Name = "grcStokIsim";
		this.grcStokIsim.OptionsColumn.AllowEdit = false;
		this.grcStokIsim.Visible = true;
		this.grcStokIsim.VisibleIndex = 1;
		this.grcStokBirim.Caption = "Birim";
		this.grcStokBirim.FieldName = "StokBirim";
		this.grcStokBirim.Name = "grcStokBirim";
		this.grcStokBirim.OptionsColumn.AllowEdit = false;
		this.grcStokBirim.Visible = true;
		this.grcStokBirim.VisibleIndex = 2;
		this.grcRecete.Caption = "Reçete";
		this.grcRecete.FieldName = "StokRecete";
		this.grcRecete.Name = "grcRecete";
		this.grcRecete.OptionsColumn.AllowEdit = false;
		this.grcRecete.Visible = true;
		this.grcRecete.VisibleIndex = 3;
		this.grcHarcanan.Caption = "Harcanan";
		this.grcHarcanan.FieldName = "Miktar";
		this.grcHarcanan.Name = "grcHarcanan";
		this.grcHarcanan.Visible = true;
		this.grcHarcanan.VisibleIndex = 4;
		this.grcFire.Caption = "Fire";
		this.grcFire.FieldName = "Fire";
		this.grcFire.Name = "grcFire";
		this.grcFire.Visible = true;
		this.grcFire.VisibleIndex = 5;
		this.grcDurum.Caption = "Durum";
		this.grcDurum.FieldName = "Durum";
		this.grcDurum.Name = "grcDurum";
		this.grcDurum.OptionsColumn.AllowEdit = false;
		this.grcDurum.Visible = true;
		this.grcDurum.VisibleIndex = 6;
		this.grcKalan.Caption = "Kalan";
		this.grcKalan.Name = "grcKalan";
		this.grcSonDurum.Caption = "Son Durum";
		this.grcSonDurum.Name = "grcSonDurum";

		// ritMiktar
		this.ritMiktar.Name = "ritMiktar";
		this.ritMiktar.Mask.EditMask = "n3";
		this.ritMiktar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

		// grvIslem / gctIslem
		this.grvIslem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcStokKod, this.grcStokIsim, this.grcStokBirim, this.grcRecete, this.grcHarcanan,
			this.grcFire, this.grcDurum, this.grcKalan, this.grcSonDurum});
		this.grvIslem.GridControl = this.gctIslem;
		this.grvIslem.Name = "grvIslem";
		this.grvIslem.OptionsView.ShowGroupPanel = false;
		this.grvIslem.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvIslem_CustomRowCellEdit);
		this.grvIslem.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvIslem_CellValueChanged);
		this.grvIslem.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvIslem_RowStyle);
		this.gctIslem.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctIslem.MainView = this.grvIslem;
		this.gctIslem.Name = "gctIslem";
		this.gctIslem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritMiktar });
		this.gctIslem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvIslem });

		// pnlIslem
		this.pnlIslem.Controls.Add(this.gctIslem);
		this.pnlIslem.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlIslem.Name = "pnlIslem";

		// frmUretimHarcanan
		this.ClientSize = new System.Drawing.Size(900, 600);
		this.Controls.Add(this.pnlIslem);
		this.Controls.Add(this.pnlBaslik);
		this.Name = "frmUretimHarcanan";
		this.Text = "ÜRETİM HARCANAN";
		this.ResumeLayout(false);
	}
}
}
