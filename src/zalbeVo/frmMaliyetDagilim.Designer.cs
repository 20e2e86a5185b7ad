namespace zalbeVo
{
partial class frmMaliyetDagilim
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
		this.lblDonem = new DevExpress.XtraEditors.LabelControl();
		this.cbeDonemAy = new DevExpress.XtraEditors.ComboBoxEdit();
		this.teDonemYil = new DevExpress.XtraEditors.TextEdit();
		this.cmdYukle = new DevExpress.XtraEditors.SimpleButton();
		this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
		this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
		this.pnlParametre = new DevExpress.XtraEditors.PanelControl();
		this.xtcMaliyetParametre = new DevExpress.XtraTab.XtraTabControl();
		this.xtpPersonel = new DevExpress.XtraTab.XtraTabPage();
		this.xtpMasrafMerkezi = new DevExpress.XtraTab.XtraTabPage();
		this.gctPersonel = new DevExpress.XtraGrid.GridControl();
		this.grvPersonel = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcPersonelKodu = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcPersonelIsmi = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcPersonelMaliyetGurupKodu = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcPersonelMaliyetYuzde = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritMPMaliyetYuzde = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.gctMasrafMerkezi = new DevExpress.XtraGrid.GridControl();
		this.grvMasrafMerkezi = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grcMasrafKodu = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcMasrafIsmi = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcMasrafMaliyetGurupKodu = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grcMasrafMaliyetYuzde = new DevExpress.XtraGrid.Columns.GridColumn();
		this.ritMMMMaliyetYuzde = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.pnlUst.SuspendLayout();
		this.pnlParametre.SuspendLayout();
		this.xtcMaliyetParametre.SuspendLayout();
		this.xtpPersonel.SuspendLayout();
		this.xtpMasrafMerkezi.SuspendLayout();
		this.SuspendLayout();

		// lblDonem
		this.lblDonem.Location = new System.Drawing.Point(12, 13);
		this.lblDonem.Name = "lblDonem";
		this.lblDonem.TabIndex = 0;
		this.lblDonem.Text = "Dönem";

		// cbeDonemAy
		this.cbeDonemAy.Location = new System.Drawing.Point(70, 10);
		this.cbeDonemAy.Name = "cbeDonemAy";
		this.cbeDonemAy.Properties.Items.AddRange(new object[] {
			"Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran",
			"Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık"});
		this.cbeDonemAy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.cbeDonemAy.Size = new System.Drawing.Size(110, 20);
		this.cbeDonemAy.TabIndex = 1;

		// teDonemYil
		this.teDonemYil.Location = new System.Drawing.Point(186, 10);
		this.teDonemYil.Name = "teDonemYil";
		this.teDonemYil.Properties.MaxLength = 4;
		this.teDonemYil.Size = new System.Drawing.Size(60, 20);
		this.teDonemYil.TabIndex = 2;

		// cmdYukle
		this.cmdYukle.Location = new System.Drawing.Point(270, 8);
		this.cmdYukle.Name = "cmdYukle";
		this.cmdYukle.Size = new System.Drawing.Size(90, 23);
		this.cmdYukle.TabIndex = 3;
		this.cmdYukle.Text = "Yükle";
		this.cmdYukle.Click += new System.EventHandler(this.cmdYukle_Click);

		// cmdKaydet
		this.cmdKaydet.Location = new System.Drawing.Point(366, 8);
		this.cmdKaydet.Name = "cmdKaydet";
		this.cmdKaydet.Size = new System.Drawing.Size(90, 23);
		this.cmdKaydet.TabIndex = 4;
		this.cmdKaydet.Text = "Kaydet";
		this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

		// cmdSil
		this.cmdSil.Location = new System.Drawing.Point(462, 8);
		this.cmdSil.Name = "cmdSil";
		this.cmdSil.Size = new System.Drawing.Size(90, 23);
		this.cmdSil.TabIndex = 5;
		this.cmdSil.Text = "Sil";
		this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);

		// pnlUst
		this.pnlUst.Controls.Add(this.lblDonem);
		this.pnlUst.Controls.Add(this.cbeDonemAy);
		this.pnlUst.Controls.Add(this.teDonemYil);
		this.pnlUst.Controls.Add(this.cmdYukle);
		this.pnlUst.Controls.Add(this.cmdKaydet);
		this.pnlUst.Controls.Add(this.cmdSil);
		this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlUst.Location = new System.Drawing.Point(0, 0);
		this.pnlUst.Name = "pnlUst";
		this.pnlUst.Size = new System.Drawing.Size(600, 40);
		this.pnlUst.TabIndex = 0;

		// ritMPMaliyetYuzde / ritMMMMaliyetYuzde
		this.ritMPMaliyetYuzde.Name = "ritMPMaliyetYuzde";
		this.ritMPMaliyetYuzde.Mask.EditMask = "n2";
		this.ritMPMaliyetYuzde.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.ritMPMaliyetYuzde.Mask.UseMaskAsDisplayFormat = true;
		this.ritMMMMaliyetYuzde.Name = "ritMMMMaliyetYuzde";
		this.ritMMMMaliyetYuzde.Mask.EditMask = "n2";
		this.ritMMMMaliyetYuzde.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.ritMMMMaliyetYuzde.Mask.UseMaskAsDisplayFormat = true;

		// grvPersonel columns
		this.grcPersonelKodu.Caption = "Personel Kodu";
		this.grcPersonelKodu.FieldName = "PersonelKodu";
		this.grcPersonelKodu.Name = "grcPersonelKodu";
		this.grcPersonelKodu.OptionsColumn.AllowEdit = false;
		this.grcPersonelKodu.Visible = true;
		this.grcPersonelKodu.VisibleIndex = 0;
		this.grcPersonelIsmi.Caption = "Personel İsmi";
		this.grcPersonelIsmi.FieldName = "PersonelIsmi";
		this.grcPersonelIsmi.Name = "grcPersonelIsmi";
		this.grcPersonelIsmi.OptionsColumn.AllowEdit = false;
		this.grcPersonelIsmi.Visible = true;
		this.grcPersonelIsmi.VisibleIndex = 1;
		this.grcPersonelMaliyetGurupKodu.Caption = "Maliyet Gurubu";
		this.grcPersonelMaliyetGurupKodu.FieldName = "PersonelMaliyetGurupKodu";
		this.grcPersonelMaliyetGurupKodu.Name = "grcPersonelMaliyetGurupKodu";
		this.grcPersonelMaliyetGurupKodu.Visible = true;
		this.grcPersonelMaliyetGurupKodu.VisibleIndex = 2;
		this.grcPersonelMaliyetYuzde.Caption = "Maliyet Yüzde";
		this.grcPersonelMaliyetYuzde.ColumnEdit = this.ritMPMaliyetYuzde;
		this.grcPersonelMaliyetYuzde.FieldName = "PersonelMaliyetYuzde";
		this.grcPersonelMaliyetYuzde.Name = "grcPersonelMaliyetYuzde";
		this.grcPersonelMaliyetYuzde.Visible = true;
		this.grcPersonelMaliyetYuzde.VisibleIndex = 3;

		// grvPersonel
		this.grvPersonel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcPersonelKodu, this.grcPersonelIsmi, this.grcPersonelMaliyetGurupKodu, this.grcPersonelMaliyetYuzde});
		this.grvPersonel.GridControl = this.gctPersonel;
		this.grvPersonel.Name = "grvPersonel";
		this.grvPersonel.OptionsView.ShowGroupPanel = false;
		this.grvPersonel.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvPersonel_CellValueChanged);

		// gctPersonel
		this.gctPersonel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctPersonel.Location = new System.Drawing.Point(0, 0);
		this.gctPersonel.MainView = this.grvPersonel;
		this.gctPersonel.Name = "gctPersonel";
		this.gctPersonel.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritMPMaliyetYuzde });
		this.gctPersonel.Size = new System.Drawing.Size(594, 392);
		this.gctPersonel.TabIndex = 0;
		this.gctPersonel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvPersonel });

		// xtpPersonel
		this.xtpPersonel.Controls.Add(this.gctPersonel);
		this.xtpPersonel.Name = "xtpPersonel";
		this.xtpPersonel.Text = "Personel";

		// grvMasrafMerkezi columns
		this.grcMasrafKodu.Caption = "Masraf Merkezi Kodu";
		this.grcMasrafKodu.FieldName = "MasrafKodu";
		this.grcMasrafKodu.Name = "grcMasrafKodu";
		this.grcMasrafKodu.OptionsColumn.AllowEdit = false;
		this.grcMasrafKodu.Visible = true;
		this.grcMasrafKodu.VisibleIndex = 0;
		this.grcMasrafIsmi.Caption = "Masraf Merkezi İsmi";
		this.grcMasrafIsmi.FieldName = "MasrafIsmi";
		this.grcMasrafIsmi.Name = "grcMasrafIsmi";
		this.grcMasrafIsmi.OptionsColumn.AllowEdit = false;
		this.grcMasrafIsmi.Visible = true;
		this.grcMasrafIsmi.VisibleIndex = 1;
		this.grcMasrafMaliyetGurupKodu.Caption = "Maliyet Gurubu";
		this.grcMasrafMaliyetGurupKodu.FieldName = "MasrafMaliyetGurupKodu";
		this.grcMasrafMaliyetGurupKodu.Name = "grcMasrafMaliyetGurupKodu";
		this.grcMasrafMaliyetGurupKodu.Visible = true;
		this.grcMasrafMaliyetGurupKodu.VisibleIndex = 2;
		this.grcMasrafMaliyetYuzde.Caption = "Maliyet Yüzde";
		this.grcMasrafMaliyetYuzde.ColumnEdit = this.ritMMMMaliyetYuzde;
		this.grcMasrafMaliyetYuzde.FieldName = "MasrafMaliyetYuzde";
		this.grcMasrafMaliyetYuzde.Name = "grcMasrafMaliyetYuzde";
		this.grcMasrafMaliyetYuzde.Visible = true;
		this.grcMasrafMaliyetYuzde.VisibleIndex = 3;

		// grvMasrafMerkezi
		this.grvMasrafMerkezi.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grcMasrafKodu, this.grcMasrafIsmi, this.grcMasrafMaliyetGurupKodu, this.grcMasrafMaliyetYuzde});
		this.grvMasrafMerkezi.GridControl = this.gctMasrafMerkezi;
		this.grvMasrafMerkezi.Name = "grvMasrafMerkezi";
		this.grvMasrafMerkezi.OptionsView.ShowGroupPanel = false;
		this.grvMasrafMerkezi.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvMasrafMerkezi_CellValueChanged);

		// gctMasrafMerkezi
		this.gctMasrafMerkezi.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctMasrafMerkezi.Location = new System.Drawing.Point(0, 0);
		this.gctMasrafMerkezi.MainView = this.grvMasrafMerkezi;
		this.gctMasrafMerkezi.Name = "gctMasrafMerkezi";
		this.gctMasrafMerkezi.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritMMMMaliyetYuzde });
		this.gctMasrafMerkezi.Size = new System.Drawing.Size(594, 392);
		this.gctMasrafMerkezi.TabIndex = 0;
		this.gctMasrafMerkezi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvMasrafMerkezi });

		// xtpMasrafMerkezi
		this.xtpMasrafMerkezi.Controls.Add(this.gctMasrafMerkezi);
		this.xtpMasrafMerkezi.Name = "xtpMasrafMerkezi";
		this.xtpMasrafMerkezi.Text = "Masraf Merkezi";

		// xtcMaliyetParametre
		this.xtcMaliyetParametre.Location = new System.Drawing.Point(0, 9);
		this.xtcMaliyetParametre.Name = "xtcMaliyetParametre";
		this.xtcMaliyetParametre.Size = new System.Drawing.Size(600, 420);
		this.xtcMaliyetParametre.TabIndex = 0;
		this.xtcMaliyetParametre.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtpPersonel, this.xtpMasrafMerkezi });
		this.xtcMaliyetParametre.SelectedTabPage = this.xtpPersonel;

		// pnlParametre
		this.pnlParametre.Controls.Add(this.xtcMaliyetParametre);
		this.pnlParametre.Location = new System.Drawing.Point(0, 40);
		this.pnlParametre.Name = "pnlParametre";
		this.pnlParametre.Size = new System.Drawing.Size(600, 429);
		this.pnlParametre.TabIndex = 1;

		// frmMaliyetDagilim
		this.ClientSize = new System.Drawing.Size(600, 470);
		this.Controls.Add(this.pnlParametre);
		this.Controls.Add(this.pnlUst);
		this.Name = "frmMaliyetDagilim";
		this.Text = "MALİYET DAĞILIM";
		this.Load += new System.EventHandler(this.frmMaliyetDagilim_Load);
		this.xtpPersonel.ResumeLayout(false);
		this.xtpMasrafMerkezi.ResumeLayout(false);
		this.xtcMaliyetParametre.ResumeLayout(false);
		this.pnlParametre.ResumeLayout(false);
		this.pnlUst.ResumeLayout(false);
		this.pnlUst.PerformLayout();
		this.ResumeLayout(false);
	}

	// Grid columns: the .cs declares none, but reads the columns by field name
	// (grvPersonel.Columns["PersonelMaliyetGurupKodu"], Columns["PersonelMaliyetYuzde"], ...).
	private DevExpress.XtraGrid.Columns.GridColumn grcPersonelKodu;
	private DevExpress.XtraGrid.Columns.GridColumn grcPersonelIsmi;
	private DevExpress.XtraGrid.Columns.GridColumn grcPersonelMaliyetGurupKodu;
	private DevExpress.XtraGrid.Columns.GridColumn grcPersonelMaliyetYuzde;
	private DevExpress.XtraGrid.Columns.GridColumn grcMasrafKodu;
	private DevExpress.XtraGrid.Columns.GridColumn grcMasrafIsmi;
	private DevExpress.XtraGrid.Columns.GridColumn grcMasrafMaliyetGurupKodu;
	private DevExpress.XtraGrid.Columns.GridColumn grcMasrafMaliyetYuzde;
}
}
