namespace zalbeVo
{
partial class frmStokGurupTanim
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
		this.pnlUst = new DevExpress.XtraEditors.PanelControl();
		this.rdgGurup = new DevExpress.XtraEditors.RadioGroup();
		this.lblGurup = new DevExpress.XtraEditors.LabelControl();
		this.lueGurup = new DevExpress.XtraEditors.LookUpEdit();
		this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
		this.teYeniKod = new DevExpress.XtraEditors.TextEdit();
		this.cmdYeni = new DevExpress.XtraEditors.SimpleButton();
		this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
		this.pnlGurup = new DevExpress.XtraEditors.PanelControl();
		this.gctGurup = new DevExpress.XtraGrid.GridControl();
		this.grvGurup = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritKod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.grcIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritIsim = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.grcPOSIsim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritPOSIsim = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.grcSiraNo = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritSiraNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.pnlUst.SuspendLayout();
		this.pnlGurup.SuspendLayout();
		this.SuspendLayout();

		// rdgGurup: 0 lists the main groups, 1 the sub-groups of the group picked in lueGurup
		this.rdgGurup.Location = new System.Drawing.Point(10, 8);
		this.rdgGurup.Name = "rdgGurup";
		this.rdgGurup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Ana Gurup"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Alt Gurup")});
		this.rdgGurup.Size = new System.Drawing.Size(220, 24);
		this.rdgGurup.TabIndex = 0;
		this.rdgGurup.SelectedIndexChanged += new System.EventHandler(this.rdgGurup_SelectedIndexChanged);

		// lblGurup
		this.lblGurup.Location = new System.Drawing.Point(245, 13);
		this.lblGurup.Name = "lblGurup";
		this.lblGurup.TabIndex = 1;
		this.lblGurup.Text = "Ana Gurup";

		// lueGurup: shown by rdgGurup_SelectedIndexChanged for the sub-groups
		this.lueGurup.Location = new System.Drawing.Point(315, 10);
		this.lueGurup.Name = "lueGurup";
		this.lueGurup.Size = new System.Drawing.Size(220, 20);
		this.lueGurup.TabIndex = 2;
		this.lueGurup.Visible = false;
		this.lueGurup.EditValueChanged += new System.EventHandler(this.lueGurup_EditValueChanged);

		// cmdListele
		this.cmdListele.Location = new System.Drawing.Point(550, 8);
		this.cmdListele.Name = "cmdListele";
		this.cmdListele.Size = new System.Drawing.Size(90, 23);
		this.cmdListele.TabIndex = 3;
		this.cmdListele.Text = "Listele";
		this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);

		// teYeniKod
		this.teYeniKod.Location = new System.Drawing.Point(10, 42);
		this.teYeniKod.Name = "teYeniKod";
		this.teYeniKod.Size = new System.Drawing.Size(220, 20);
		this.teYeniKod.TabIndex = 4;

		// cmdYeni
		this.cmdYeni.Location = new System.Drawing.Point(245, 40);
		this.cmdYeni.Name = "cmdYeni";
		this.cmdYeni.Size = new System.Drawing.Size(90, 23);
		this.cmdYeni.TabIndex = 5;
		this.cmdYeni.Text = "Yeni";
		this.cmdYeni.Click += new System.EventHandler(this.cmdYeni_Click);

		// cmdSil
		this.cmdSil.Location = new System.Drawing.Point(345, 40);
		this.cmdSil.Name = "cmdSil";
		this.cmdSil.Size = new System.Drawing.Size(90, 23);
		this.cmdSil.TabIndex = 6;
		this.cmdSil.Text = "Sil";
		this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);

		// pnlUst
		this.pnlUst.Controls.Add(this.rdgGurup);
		this.pnlUst.Controls.Add(this.lblGurup);
		this.pnlUst.Controls.Add(this.lueGurup);
		this.pnlUst.Controls.Add(this.cmdListele);
		this.pnlUst.Controls.Add(this.teYeniKod);
		this.pnlUst.Controls.Add(this.cmdYeni);
		this.pnlUst.Controls.Add(this.cmdSil);
		this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlUst.Location = new System.Drawing.Point(0, 0);
		this.pnlUst.Name = "pnlUst";
		this.pnlUst.Size = new System.Drawing.Size(700, 72);
		this.pnlUst.TabIndex = 0;

		// ritKod / ritIsim / ritPOSIsim / ritSiraNo
		this.ritKod.Name = "ritKod";
		this.ritIsim.Name = "ritIsim";
		this.ritPOSIsim.Name = "ritPOSIsim";
		this.ritSiraNo.Name = "ritSiraNo";
		this.ritSiraNo.Mask.EditMask = "d";
		this.ritSiraNo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

		// grcKod
		this.grcKod.Caption = "Kod";
		this.grcKod.ColumnEdit = this.ritKod;
		this.grcKod.FieldName = "KOD";
		this.grcKod.Name = "grcKod";
		this.grcKod.Visible = true;
		this.grcKod.VisibleIndex = 0;
		this.grcKod.Width = 120;

		// grcIsim
		this.grcIsim.Caption = "İsim";
		this.grcIsim.ColumnEdit = this.ritIsim;
		this.grcIsim.FieldName = "ISIM";
		this.grcIsim.Name = "grcIsim";
		this.grcIsim.Visible = true;
		this.grcIsim.VisibleIndex = 1;
		this.grcIsim.Width = 200;

		// grcPOSIsim
		this.grcPOSIsim.Caption = "POS İsim";
		this.grcPOSIsim.ColumnEdit = this.ritPOSIsim;
		this.grcPOSIsim.FieldName = "POSISIM";
		this.grcPOSIsim.Name = "grcPOSIsim";
		this.grcPOSIsim.Visible = true;
		this.grcPOSIsim.VisibleIndex = 2;
		this.grcPOSIsim.Width = 200;

		// grcSiraNo: the group's order number; shown only when sub-groups are active
		this.grcSiraNo.Caption = "Sıra No";
		this.grcSiraNo.ColumnEdit = this.ritSiraNo;
		this.grcSiraNo.FieldName = "SIRANO";
		this.grcSiraNo.Name = "grcSiraNo";
		this.grcSiraNo.Visible = true;
		this.grcSiraNo.VisibleIndex = 3;
		this.grcSiraNo.Width = 80;

		// grvGurup
		this.grvGurup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcKod, this.grcIsim, this.grcPOSIsim, this.grcSiraNo });
		this.grvGurup.GridControl = this.gctGurup;
		this.grvGurup.Name = "grvGurup";
		this.grvGurup.OptionsView.ShowGroupPanel = false;
		this.grvGurup.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvGurup_FocusedRowChanged);
		this.grvGurup.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvGurup_CellValueChanged);

		// gctGurup
		this.gctGurup.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctGurup.Location = new System.Drawing.Point(0, 0);
		this.gctGurup.MainView = this.grvGurup;
		this.gctGurup.Name = "gctGurup";
		this.gctGurup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritKod, this.ritIsim, this.ritPOSIsim, this.ritSiraNo });
		this.gctGurup.Size = new System.Drawing.Size(700, 428);
		this.gctGurup.TabIndex = 0;
		this.gctGurup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvGurup });

		// pnlGurup
		this.pnlGurup.Controls.Add(this.gctGurup);
		this.pnlGurup.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlGurup.Location = new System.Drawing.Point(0, 72);
		this.pnlGurup.Name = "pnlGurup";
		this.pnlGurup.Size = new System.Drawing.Size(700, 428);
		this.pnlGurup.TabIndex = 1;

		// frmStokGurupTanim
		this.ClientSize = new System.Drawing.Size(700, 500);
		this.Controls.Add(this.pnlGurup);
		this.Controls.Add(this.pnlUst);
		this.Name = "frmStokGurupTanim";
		this.Text = "STOK GURUP TANIM";
		this.pnlUst.ResumeLayout(false);
		this.pnlUst.PerformLayout();
		this.pnlGurup.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
