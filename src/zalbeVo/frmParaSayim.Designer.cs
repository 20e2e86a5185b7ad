namespace zalbeVo
{
  partial class frmParaSayim
  {
    private void InitializeComponent()
    {
      this.pnlListe = new DevExpress.XtraEditors.PanelControl();
      this.gctListe = new DevExpress.XtraGrid.GridControl();
      this.grvListe = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.grcPara = new DevExpress.XtraGrid.Columns.GridColumn();
      this.grcSayim = new DevExpress.XtraGrid.Columns.GridColumn();
      this.grcTutar = new DevExpress.XtraGrid.Columns.GridColumn();
      this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
      this.lblBanknot = new DevExpress.XtraEditors.LabelControl();
      this.lblMadeni = new DevExpress.XtraEditors.LabelControl();
      this.cmdUygula = new DevExpress.XtraEditors.SimpleButton();
      this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
      this.SuspendLayout();

      // grvListe: the denomination and amount are shown, the count is typed
      this.grcPara.Caption = "Para";
      this.grcPara.FieldName = "Para";
      this.grcPara.Name = "grcPara";
      this.grcPara.OptionsColumn.AllowEdit = false;
      this.grcPara.VisibleIndex = 0;
      this.grcSayim.Caption = "Sayım";
      this.grcSayim.FieldName = "Sayim";
      this.grcSayim.Name = "grcSayim";
      this.grcSayim.VisibleIndex = 1;
      this.grcTutar.Caption = "Tutar";
      this.grcTutar.DisplayFormat.FormatString = "###,##0.00";
      this.grcTutar.FieldName = "Tutar";
      this.grcTutar.Name = "grcTutar";
      this.grcTutar.OptionsColumn.AllowEdit = false;
      this.grcTutar.VisibleIndex = 2;
      this.grvListe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcPara, this.grcSayim, this.grcTutar });
      this.grvListe.GridControl = this.gctListe;
      this.grvListe.Name = "grvListe";
      this.grvListe.OptionsView.ShowGroupPanel = false;
      this.grvListe.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvListe_CellValueChanged);
      this.gctListe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gctListe.MainView = this.grvListe;
      this.gctListe.Name = "gctListe";
      this.gctListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvListe });
      this.pnlListe.Controls.Add(this.gctListe);
      this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlListe.Name = "pnlListe";

      // pnlAlt: the banknote and coin totals, Uygula and Kapat
      this.lblBanknot.Location = new System.Drawing.Point(12, 12);
      this.lblBanknot.Name = "lblBanknot";
      this.lblMadeni.Location = new System.Drawing.Point(12, 34);
      this.lblMadeni.Name = "lblMadeni";
      this.cmdUygula.Location = new System.Drawing.Point(150, 18);
      this.cmdUygula.Name = "cmdUygula";
      this.cmdUygula.Size = new System.Drawing.Size(80, 23);
      this.cmdUygula.Text = "Uygula";
      this.cmdUygula.Click += new System.EventHandler(this.cmdUygula_Click);
      this.cmdKapat.Location = new System.Drawing.Point(240, 18);
      this.cmdKapat.Name = "cmdKapat";
      this.cmdKapat.Size = new System.Drawing.Size(80, 23);
      this.cmdKapat.Text = "Kapat";
      this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
      this.pnlAlt.Controls.Add(this.lblBanknot);
      this.pnlAlt.Controls.Add(this.lblMadeni);
      this.pnlAlt.Controls.Add(this.cmdUygula);
      this.pnlAlt.Controls.Add(this.cmdKapat);
      this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlAlt.Name = "pnlAlt";
      this.pnlAlt.Size = new System.Drawing.Size(340, 56);

      // frmParaSayim
      this.AcceptButton = this.cmdUygula;
      this.CancelButton = this.cmdKapat;
      this.ClientSize = new System.Drawing.Size(340, 400);
      this.Controls.Add(this.pnlListe);
      this.Controls.Add(this.pnlAlt);
      this.Name = "frmParaSayim";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.ResumeLayout(false);
    }
  }
}
