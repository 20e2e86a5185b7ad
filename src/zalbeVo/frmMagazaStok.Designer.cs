namespace zalbeVo
{
partial class frmMagazaStok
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
		this.pnlBaslik = new DevExpress.XtraEditors.PanelControl();
		this.lblMerkez = new DevExpress.XtraEditors.LabelControl();
		this.lueMerkez = new DevExpress.XtraEditors.LookUpEdit();
		this.lueSube = new DevExpress.XtraEditors.LookUpEdit();
		this.cmdYukle = new DevExpress.XtraEditors.SimpleButton();
		this.lblResmiUnvan = new DevExpress.XtraEditors.LabelControl();
		this.pnlStok = new DevExpress.XtraEditors.PanelControl();
		this.gctStok = new DevExpress.XtraGrid.GridControl();
		this.grvStok = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.ritKod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.ritIsim = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.grcSecim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcMiktar = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcGurupKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcGurupIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.pnlBaslik.SuspendLayout();
		this.pnlStok.SuspendLayout();
		this.SuspendLayout();

		// lblMerkez
		this.lblMerkez.Location = new System.Drawing.Point(12, 15);
		this.lblMerkez.Name = "lblMerkez";
		this.lblMerkez.TabIndex = 0;
		this.lblMerkez.Text = "Merkez / Şube";

		// lueMerkez
		this.lueMerkez.Location = new System.Drawing.Point(100, 12);
		this.lueMerkez.Name = "lueMerkez";
		this.lueMerkez.Properties.ValueMember = "KOD";
		this.lueMerkez.Properties.DisplayMember = "ISIM";
		this.lueMerkez.Size = new System.Drawing.Size(180, 20);
		this.lueMerkez.TabIndex = 1;
		this.lueMerkez.EditValueChanged += new System.EventHandler(this.lueMerkez_EditValueChanged);

		// lueSube
		this.lueSube.Location = new System.Drawing.Point(290, 12);
		this.lueSube.Name = "lueSube";
		this.lueSube.Properties.ValueMember = "CariKod";
		this.lueSube.Properties.DisplayMember = "CariKisaUnvan";
		this.lueSube.Size = new System.Drawing.Size(220, 20);
		this.lueSube.TabIndex = 2;
		this.lueSube.EditValueChanged += new System.EventHandler(this.lueSube_EditValueChanged);
		this.lueSube.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueSube_KeyDown);

		// cmdYukle
		this.cmdYukle.Location = new System.Drawing.Point(530, 10);
		this.cmdYukle.Name = "cmdYukle";
		this.cmdYukle.Size = new System.Drawing.Size(100, 23);
		this.cmdYukle.TabIndex = 3;
		this.cmdYukle.Text = "Yükle";
		this.cmdYukle.Click += new System.EventHandler(this.cmdYukle_Click);

		// lblResmiUnvan
		this.lblResmiUnvan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblResmiUnvan.Location = new System.Drawing.Point(100, 42);
		this.lblResmiUnvan.Name = "lblResmiUnvan";
		this.lblResmiUnvan.Size = new System.Drawing.Size(530, 16);
		this.lblResmiUnvan.TabIndex = 4;
		this.lblResmiUnvan.Text = "";

		// pnlBaslik
		this.pnlBaslik.Controls.Add(this.lblMerkez);
		this.pnlBaslik.Controls.Add(this.lueMerkez);
		this.pnlBaslik.Controls.Add(this.lueSube);
		this.pnlBaslik.Controls.Add(this.cmdYukle);
		this.pnlBaslik.Controls.Add(this.lblResmiUnvan);
		this.pnlBaslik.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlBaslik.Location = new System.Drawing.Point(0, 0);
		this.pnlBaslik.Name = "pnlBaslik";
		this.pnlBaslik.Size = new System.Drawing.Size(800, 70);
		this.pnlBaslik.TabIndex = 0;

		// ritKod / ritIsim
		this.ritKod.Name = "ritKod";
		this.ritIsim.Name = "ritIsim";

		// grid columns
		this.grcSecim.Caption = "Seç";
		this.grcSecim.FieldName = "SecimDurum";
		this.grcSecim.Name = "grcSecim";
		this.grcSecim.Width = 40;
		this.grcSecim.Visible = true;
		this.grcSecim.VisibleIndex = 0;
		this.grcStokKod.Caption = "Stok Kodu";
		this.grcStokKod.ColumnEdit = this.ritKod;
		this.grcStokKod.FieldName = "STOK_KOD";
		this.grcStokKod.Name = "grcStokKod";
		this.grcStokKod.OptionsColumn.AllowEdit = false;
		this.grcStokKod.Visible = true;
		this.grcStokKod.VisibleIndex = 1;
		this.grcStokIsim.Caption = "Stok İsmi";
		this.grcStokIsim.ColumnEdit = this.ritIsim;
		this.grcStokIsim.FieldName = "STOK_ISIM";
		this.grcStokIsim.Name = "grcStokIsim";
		this.grcStokIsim.OptionsColumn.AllowEdit = false;
		this.grcStokIsim.Width = 200;
		this.grcStokIsim.Visible = true;
		this.grcStokIsim.VisibleIndex = 2;
		this.grcMiktar.Caption = "Miktar";
		this.grcMiktar.FieldName = "Miktar";
		this.grcMiktar.Name = "grcMiktar";
		this.grcMiktar.Visible = true;
		this.grcMiktar.VisibleIndex = 3;
		this.grcGurupKod.Caption = "Gurup Kodu";
		this.grcGurupKod.FieldName = "GURUP_KOD";
		this.grcGurupKod.Name = "grcGurupKod";
		this.grcGurupKod.OptionsColumn.AllowEdit = false;
		this.grcGurupKod.Visible = true;
		this.grcGurupKod.VisibleIndex = 4;
		this.grcGurupIsim.Caption = "Gurup İsmi";
		this.grcGurupIsim.FieldName = "GURUP_ISIM";
		this.grcGurupIsim.Name = "grcGurupIsim";
		this.grcGurupIsim.OptionsColumn.AllowEdit = false;
		this.grcGurupIsim.Width = 150;
		this.grcGurupIsim.Visible = true;
		this.grcGurupIsim.VisibleIndex = 5;

		// grvStok
		this.grvStok.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcSecim, this.grcStokKod, this.grcStokIsim, this.grcMiktar, this.grcGurupKod, this.grcGurupIsim});
		this.grvStok.GridControl = this.gctStok;
		this.grvStok.Name = "grvStok";
		this.grvStok.OptionsView.ShowGroupPanel = false;
		this.grvStok.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvStok_CellValueChanged);
		this.grvStok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvStok_KeyDown);

		// gctStok
		this.gctStok.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctStok.Location = new System.Drawing.Point(0, 0);
		this.gctStok.MainView = this.grvStok;
		this.gctStok.Name = "gctStok";
		this.gctStok.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritKod, this.ritIsim });
		this.gctStok.Size = new System.Drawing.Size(800, 530);
		this.gctStok.TabIndex = 0;
		this.gctStok.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvStok });

		// pnlStok
		this.pnlStok.Controls.Add(this.gctStok);
		this.pnlStok.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlStok.Location = new System.Drawing.Point(0, 70);
		this.pnlStok.Name = "pnlStok";
		this.pnlStok.Size = new System.Drawing.Size(800, 530);
		this.pnlStok.TabIndex = 1;

		// frmMagazaStok
		this.ClientSize = new System.Drawing.Size(800, 600);
		this.Controls.Add(this.pnlStok);
		this.Controls.Add(this.pnlBaslik);
		this.Name = "frmMagazaStok";
		this.Text = "MAĞAZA STOK";
		this.pnlBaslik.ResumeLayout(false);
		this.pnlBaslik.PerformLayout();
		this.pnlStok.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
