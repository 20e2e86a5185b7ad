namespace zalbeVo
{
partial class frmMagazaSube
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
		this.gctSube = new DevExpress.XtraGrid.GridControl();
		this.grvSube = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcMerkezKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.rilMerkezKod = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		this.grcCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcBolgeKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcBolgeIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSubeKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritKod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.ritIsim = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.SuspendLayout();

		// rilMerkezKod / ritKod / ritIsim
		this.rilMerkezKod.Name = "rilMerkezKod";
		this.ritKod.Name = "ritKod";
		this.ritIsim.Name = "ritIsim";

		// grcMerkezKod
		this.grcMerkezKod.Caption = "Merkez";
		this.grcMerkezKod.ColumnEdit = this.rilMerkezKod;
		this.grcMerkezKod.FieldName = "MERKEZ_KOD";
		this.grcMerkezKod.Name = "grcMerkezKod";
		this.grcMerkezKod.Visible = true;
		this.grcMerkezKod.VisibleIndex = 0;
		this.grcMerkezKod.Width = 150;

		// grcCariKod
		this.grcCariKod.Caption = "Cari Kod";
		this.grcCariKod.FieldName = "CARI_KOD";
		this.grcCariKod.Name = "grcCariKod";
		this.grcCariKod.Visible = true;
		this.grcCariKod.VisibleIndex = 1;
		this.grcCariKod.Width = 90;

		// grcCariKisaUnvan
		this.grcCariKisaUnvan.Caption = "Kısa Ünvan";
		this.grcCariKisaUnvan.FieldName = "CARI_KISAUNVAN";
		this.grcCariKisaUnvan.Name = "grcCariKisaUnvan";
		this.grcCariKisaUnvan.OptionsColumn.AllowEdit = false;
		this.grcCariKisaUnvan.Visible = true;
		this.grcCariKisaUnvan.VisibleIndex = 2;
		this.grcCariKisaUnvan.Width = 200;

		// grcBolgeKod
		this.grcBolgeKod.Caption = "Bölge Kod";
		this.grcBolgeKod.FieldName = "BOLGE_KOD";
		this.grcBolgeKod.Name = "grcBolgeKod";
		this.grcBolgeKod.OptionsColumn.AllowEdit = false;
		this.grcBolgeKod.Visible = true;
		this.grcBolgeKod.VisibleIndex = 3;
		this.grcBolgeKod.Width = 80;

		// grcBolgeIsim
		this.grcBolgeIsim.Caption = "Bölge İsim";
		this.grcBolgeIsim.FieldName = "BOLGE_ISIM";
		this.grcBolgeIsim.Name = "grcBolgeIsim";
		this.grcBolgeIsim.OptionsColumn.AllowEdit = false;
		this.grcBolgeIsim.Visible = true;
		this.grcBolgeIsim.VisibleIndex = 4;
		this.grcBolgeIsim.Width = 150;

		// grcSubeKod
		this.grcSubeKod.Caption = "Şube Kod";
		this.grcSubeKod.FieldName = "SUBE_KOD";
		this.grcSubeKod.Name = "grcSubeKod";
		this.grcSubeKod.OptionsColumn.AllowEdit = false;
		this.grcSubeKod.Visible = true;
		this.grcSubeKod.VisibleIndex = 5;
		this.grcSubeKod.Width = 90;

		// grcSec: unticking a saved branch deletes it
		this.grcSec = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcSec.Caption = "Seç";
		this.grcSec.FieldName = "SEC";
		this.grcSec.Name = "grcSec";
		this.grcSec.Visible = true;
		this.grcSec.Width = 40;

		// grvSube
		this.grvSube.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcSec, this.grcMerkezKod, this.grcCariKod, this.grcCariKisaUnvan, this.grcBolgeKod, this.grcBolgeIsim, this.grcSubeKod});
		this.grvSube.GridControl = this.gctSube;
		this.grvSube.Name = "grvSube";
		this.grvSube.OptionsView.ShowGroupPanel = false;
		this.grvSube.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvSube_FocusedRowChanged);
		this.grvSube.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvSube_CellValueChanged);
		this.grvSube.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvSube_KeyDown);

		// gctSube
		this.gctSube.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctSube.Location = new System.Drawing.Point(0, 0);
		this.gctSube.MainView = this.grvSube;
		this.gctSube.Name = "gctSube";
		this.gctSube.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rilMerkezKod, this.ritKod, this.ritIsim });
		this.gctSube.Size = new System.Drawing.Size(800, 450);
		this.gctSube.TabIndex = 0;
		this.gctSube.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvSube });

		// frmMagazaSube
		this.ClientSize = new System.Drawing.Size(800, 450);
		this.Controls.Add(this.gctSube);
		this.Name = "frmMagazaSube";
		this.Text = "MAĞAZA ŞUBE";
		this.ResumeLayout(false);
	}

	private DevExpress.XtraGrid.Columns.GridColumn grcSec;
}
}
