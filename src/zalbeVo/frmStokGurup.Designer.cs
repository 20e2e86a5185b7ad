namespace zalbeVo
{
partial class frmStokGurup
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.pnlGurupSecim = new DevExpress.XtraEditors.PanelControl();
		this.pnlGurup = new DevExpress.XtraEditors.PanelControl();
		this.gctGurup = new DevExpress.XtraGrid.GridControl();
		this.grvGurup = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcGurupKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcAltGurupKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.pnlGurupStok = new DevExpress.XtraEditors.PanelControl();
		this.gctGurupStok = new DevExpress.XtraGrid.GridControl();
		this.grvGurupStok = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcGSKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcGSIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.pnlStok = new DevExpress.XtraEditors.PanelControl();
		this.gctStok = new DevExpress.XtraGrid.GridControl();
		this.grvStok = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcStokTip = new DevExpress.XtraGrid.Columns.GridColumn();
		this.pnlGurupSecim.SuspendLayout();
		this.pnlGurup.SuspendLayout();
		this.pnlGurupStok.SuspendLayout();
		this.pnlStok.SuspendLayout();
		this.SuspendLayout();

		// grcGurupKod
		this.grcGurupKod.Caption = "Gurup Kod";
		this.grcGurupKod.FieldName = "KOD";
		this.grcGurupKod.Name = "grcGurupKod";
		this.grcGurupKod.Visible = true;
		this.grcGurupKod.VisibleIndex = 0;
		this.grcGurupKod.Width = 150;

		// grcAltGurupKod: shown only when sub-groups are active (set in the constructor)
		this.grcAltGurupKod.Caption = "Alt Gurup Kod";
		this.grcAltGurupKod.FieldName = "ALT";
		this.grcAltGurupKod.Name = "grcAltGurupKod";
		this.grcAltGurupKod.Visible = true;
		this.grcAltGurupKod.VisibleIndex = 1;
		this.grcAltGurupKod.Width = 100;

		// grvGurup
		this.grvGurup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcGurupKod, this.grcAltGurupKod });
		this.grvGurup.GridControl = this.gctGurup;
		this.grvGurup.Name = "grvGurup";
		this.grvGurup.OptionsBehavior.Editable = false;
		this.grvGurup.OptionsView.ShowGroupPanel = false;
		this.grvGurup.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvGurup_FocusedRowChanged);

		// gctGurup
		this.gctGurup.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctGurup.Location = new System.Drawing.Point(0, 0);
		this.gctGurup.MainView = this.grvGurup;
		this.gctGurup.Name = "gctGurup";
		this.gctGurup.Size = new System.Drawing.Size(280, 600);
		this.gctGurup.TabIndex = 0;
		this.gctGurup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvGurup });

		// pnlGurup
		this.pnlGurup.Controls.Add(this.gctGurup);
		this.pnlGurup.Dock = System.Windows.Forms.DockStyle.Left;
		this.pnlGurup.Location = new System.Drawing.Point(0, 0);
		this.pnlGurup.Name = "pnlGurup";
		this.pnlGurup.Size = new System.Drawing.Size(280, 600);
		this.pnlGurup.TabIndex = 0;

		// grcGSKod
		this.grcGSKod.Caption = "Stok Kod";
		this.grcGSKod.FieldName = "KOD";
		this.grcGSKod.Name = "grcGSKod";
		this.grcGSKod.Visible = true;
		this.grcGSKod.VisibleIndex = 0;
		this.grcGSKod.Width = 90;

		// grcGSIsim
		this.grcGSIsim.Caption = "Stok İsim";
		this.grcGSIsim.FieldName = "ISIM";
		this.grcGSIsim.Name = "grcGSIsim";
		this.grcGSIsim.Visible = true;
		this.grcGSIsim.VisibleIndex = 1;
		this.grcGSIsim.Width = 200;

		// grvGurupStok
		this.grvGurupStok.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcGSKod, this.grcGSIsim });
		this.grvGurupStok.GridControl = this.gctGurupStok;
		this.grvGurupStok.Name = "grvGurupStok";
		this.grvGurupStok.OptionsBehavior.Editable = false;
		this.grvGurupStok.OptionsView.ShowGroupPanel = false;
		this.grvGurupStok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvGurupStok_KeyDown);

		// gctGurupStok
		this.gctGurupStok.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctGurupStok.Location = new System.Drawing.Point(0, 0);
		this.gctGurupStok.MainView = this.grvGurupStok;
		this.gctGurupStok.Name = "gctGurupStok";
		this.gctGurupStok.Size = new System.Drawing.Size(300, 600);
		this.gctGurupStok.TabIndex = 0;
		this.gctGurupStok.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvGurupStok });

		// pnlGurupStok
		this.pnlGurupStok.Controls.Add(this.gctGurupStok);
		this.pnlGurupStok.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlGurupStok.Location = new System.Drawing.Point(280, 0);
		this.pnlGurupStok.Name = "pnlGurupStok";
		this.pnlGurupStok.Size = new System.Drawing.Size(300, 600);
		this.pnlGurupStok.TabIndex = 1;

		// pnlGurupSecim: the groups and the stocks of the focused group
		this.pnlGurupSecim.Controls.Add(this.pnlGurupStok);
		this.pnlGurupSecim.Controls.Add(this.pnlGurup);
		this.pnlGurupSecim.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlGurupSecim.Location = new System.Drawing.Point(0, 0);
		this.pnlGurupSecim.Name = "pnlGurupSecim";
		this.pnlGurupSecim.Size = new System.Drawing.Size(580, 600);
		this.pnlGurupSecim.TabIndex = 0;

		// grcStokKod
		this.grcStokKod.Caption = "Stok Kod";
		this.grcStokKod.FieldName = "KOD";
		this.grcStokKod.Name = "grcStokKod";
		this.grcStokKod.Visible = true;
		this.grcStokKod.VisibleIndex = 0;
		this.grcStokKod.Width = 90;

		// grcStokIsim
		this.grcStokIsim.Caption = "Stok İsim";
		this.grcStokIsim.FieldName = "ISIM";
		this.grcStokIsim.Name = "grcStokIsim";
		this.grcStokIsim.Visible = true;
		this.grcStokIsim.VisibleIndex = 1;
		this.grcStokIsim.Width = 200;

		// grcStokTip
		this.grcStokTip.Caption = "Stok Tip";
		this.grcStokTip.FieldName = "TIP";
		this.grcStokTip.Name = "grcStokTip";
		this.grcStokTip.Visible = true;
		this.grcStokTip.VisibleIndex = 2;
		this.grcStokTip.Width = 60;

		// grvStok
		this.grvStok.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcStokKod, this.grcStokIsim, this.grcStokTip });
		this.grvStok.GridControl = this.gctStok;
		this.grvStok.Name = "grvStok";
		this.grvStok.OptionsBehavior.Editable = false;
		this.grvStok.OptionsView.ShowGroupPanel = false;
		this.grvStok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvStok_KeyDown);

		// gctStok
		this.gctStok.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctStok.Location = new System.Drawing.Point(0, 0);
		this.gctStok.MainView = this.grvStok;
		this.gctStok.Name = "gctStok";
		this.gctStok.Size = new System.Drawing.Size(360, 600);
		this.gctStok.TabIndex = 0;
		this.gctStok.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvStok });

		// pnlStok
		this.pnlStok.Controls.Add(this.gctStok);
		this.pnlStok.Dock = System.Windows.Forms.DockStyle.Right;
		this.pnlStok.Location = new System.Drawing.Point(580, 0);
		this.pnlStok.Name = "pnlStok";
		this.pnlStok.Size = new System.Drawing.Size(360, 600);
		this.pnlStok.TabIndex = 1;

		// frmStokGurup
		this.ClientSize = new System.Drawing.Size(940, 600);
		this.Controls.Add(this.pnlGurupSecim);
		this.Controls.Add(this.pnlStok);
		this.Name = "frmStokGurup";
		this.Text = "STOK GURUP";
		this.pnlGurup.ResumeLayout(false);
		this.pnlGurupStok.ResumeLayout(false);
		this.pnlGurupSecim.ResumeLayout(false);
		this.pnlStok.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
