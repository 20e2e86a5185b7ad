namespace zalbeVo
{
partial class frmKriterSecim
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
		this.gctGuruplar = new DevExpress.XtraGrid.GridControl();
		this.gcvGuruplar = new DevExpress.XtraGrid.Views.Card.CardView();
		this.grcGurup = new DevExpress.XtraGrid.Columns.GridColumn();
		this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
		this.gctKriterler = new DevExpress.XtraGrid.GridControl();
		this.gcvKriterler = new DevExpress.XtraGrid.Views.Card.CardView();
		this.grcKriter = new DevExpress.XtraGrid.Columns.GridColumn();
		this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
		this.grcSecim = new DevExpress.XtraGrid.Columns.GridColumn();
		this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
		this.SuspendLayout();

		// repositoryItemPictureEdit1 / repositoryItemPictureEdit2: registered with their grids;
		// no column uses them, the fields the cards show are texts
		this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
		this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
		this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
		this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;

		// grcGurup: the group's KOD, which gcvGuruplar_FocusedRowChanged matches against the criteria
		this.grcGurup.Caption = "Gurup";
		this.grcGurup.FieldName = "KOD";
		this.grcGurup.Name = "grcGurup";
		this.grcGurup.Visible = true;
		this.grcGurup.VisibleIndex = 0;

		// gcvGuruplar
		this.gcvGuruplar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcGurup });
		this.gcvGuruplar.GridControl = this.gctGuruplar;
		this.gcvGuruplar.Name = "gcvGuruplar";
		this.gcvGuruplar.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gcvGuruplar_FocusedRowChanged);

		// gctGuruplar
		this.gctGuruplar.Dock = System.Windows.Forms.DockStyle.Left;
		this.gctGuruplar.Location = new System.Drawing.Point(0, 0);
		this.gctGuruplar.MainView = this.gcvGuruplar;
		this.gctGuruplar.Name = "gctGuruplar";
		this.gctGuruplar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemPictureEdit1 });
		this.gctGuruplar.Size = new System.Drawing.Size(250, 420);
		this.gctGuruplar.TabIndex = 0;
		this.gctGuruplar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gcvGuruplar });

		// grcKriter
		this.grcKriter.Caption = "Kriter";
		this.grcKriter.FieldName = "ISIM";
		this.grcKriter.Name = "grcKriter";
		this.grcKriter.Visible = true;
		this.grcKriter.VisibleIndex = 0;

		// grcSecim: the criterion code a click picks (gcvKriterler_Click reads KOD)
		this.grcSecim.Caption = "Seçim";
		this.grcSecim.FieldName = "KOD";
		this.grcSecim.Name = "grcSecim";
		this.grcSecim.Visible = true;
		this.grcSecim.VisibleIndex = 1;

		// gcvKriterler
		this.gcvKriterler.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcKriter, this.grcSecim });
		this.gcvKriterler.GridControl = this.gctKriterler;
		this.gcvKriterler.Name = "gcvKriterler";
		this.gcvKriterler.Click += new System.EventHandler(this.gcvKriterler_Click);

		// gctKriterler
		this.gctKriterler.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gctKriterler.Location = new System.Drawing.Point(250, 0);
		this.gctKriterler.MainView = this.gcvKriterler;
		this.gctKriterler.Name = "gctKriterler";
		this.gctKriterler.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemPictureEdit2 });
		this.gctKriterler.Size = new System.Drawing.Size(450, 420);
		this.gctKriterler.TabIndex = 1;
		this.gctKriterler.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gcvKriterler });

		// cmdKapat
		this.cmdKapat.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.cmdKapat.Location = new System.Drawing.Point(0, 420);
		this.cmdKapat.Name = "cmdKapat";
		this.cmdKapat.Size = new System.Drawing.Size(700, 30);
		this.cmdKapat.TabIndex = 2;
		this.cmdKapat.Text = "Kapat";
		this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);

		// frmKriterSecim
		this.ClientSize = new System.Drawing.Size(700, 450);
		this.Controls.Add(this.gctKriterler);
		this.Controls.Add(this.gctGuruplar);
		this.Controls.Add(this.cmdKapat);
		this.Name = "frmKriterSecim";
		this.Text = "KRİTER SEÇİM";
		this.ResumeLayout(false);
	}
}
}
