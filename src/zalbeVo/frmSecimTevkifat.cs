/*
 * Shows a TevkifatList in a read-only grid, keeps the focused code's description in the box below
 * it, and hands back the focused Tevkifat through Secim when Uygula is pressed. The constructor
 * binds the list and then calls the focus handler itself, so the description matches the starting
 * row before any focus change. Uygula closes with OK only when a Tevkifat row is focused; Kapat
 * closes with Cancel through its DialogResult, with no handler of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using pumaCari;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Picker for withholding-tax codes. Each code carries a numerator and denominator rate shown
    /// in separate columns.
    /// </summary>
    public class frmSecimTevkifat : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's list, bound as the grid's DataSource; its rows are what GetRow returns and
        /// what is cast to Tevkifat.
        /// </summary>
        private TevkifatList TevkifatListe;
        /// <summary>
        /// Chosen code, set on apply. It stays null if the form is closed without applying.
        /// </summary>
        public Tevkifat Secim;
        /// <summary>
        /// Alternating row colours and page size, used the same way as in the stock picker.
        /// </summary>
        private System.Drawing.Color clrTek;
        private System.Drawing.Color clrCift;
        private int intSayfaSatir;

        ///////////////////////////////////

        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;
        private DevExpress.XtraEditors.SimpleButton cmdUygula;
        private DevExpress.XtraEditors.PanelControl pnlAciklama;
        /// <summary>
        /// Read-only description of the focused code, refreshed whenever focus moves to another
        /// row.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit teAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcIsim;
        /// <summary>
        /// The rate is kept as a pay/payda pair rather than a single percentage. For example, 5 and
        /// 10 mean five tenths withheld.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grcPay;
        private DevExpress.XtraGrid.Columns.GridColumn grcPayda;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmSecimTevkifat(TevkifatList liste)
        {
            InitializeComponent();
            clrTek = System.Drawing.Color.White;
            clrCift = System.Drawing.Color.FromArgb(235, 240, 250);
            TevkifatListe = liste;
            gctListe.DataSource = TevkifatListe;
            // Passing the current handle as the new focus fills teAciklama for the row focused
            // after binding, or clears it when that handle holds no Tevkifat.
            grvListe_FocusedRowChanged(grvListe, new FocusedRowChangedEventArgs(GridControl.InvalidRowHandle, grvListe.FocusedRowHandle));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvListe_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Even handles get clrTek and odd ones clrCift: rows 0 and 2 are white, 1 and 3
            // tinted. A negative handle such as -1 leaves remainder -1, not 0, so it is tinted
            // too.
            e.Appearance.BackColor = e.RowHandle % 2 == 0 ? clrTek : clrCift;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdUygula_Click(object sender, EventArgs e)
        {
            // With nothing focused, or a row that is not a Tevkifat, the cast gives null and the
            // form stays open with Secim null.
            Secim = grvListe.GetRow(grvListe.FocusedRowHandle) as Tevkifat;
            if (Secim == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvListe_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // An invalid handle yields no row, so the description box is emptied rather than left
            // showing the previous code.
            Tevkifat kod = grvListe.GetRow(e.FocusedRowHandle) as Tevkifat;
            teAciklama.Text = kod == null ? string.Empty : kod.Aciklama;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// pnlListe is added before the two bottom panels, so they take their strips at the bottom
        /// first and the list fills the space left above them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlListe = new DevExpress.XtraEditors.PanelControl();
            this.gctListe = new DevExpress.XtraGrid.GridControl();
            this.grvListe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPayda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlAciklama = new DevExpress.XtraEditors.PanelControl();
            this.teAciklama = new DevExpress.XtraEditors.TextEdit();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.cmdUygula = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
            //
            this.grcKod.Caption = "Kod";
            this.grcKod.FieldName = "Kod";
            this.grcKod.Visible = true;
            this.grcIsim.Caption = "İsim";
            this.grcIsim.FieldName = "Isim";
            this.grcIsim.Visible = true;
            this.grcPay.Caption = "Pay";
            this.grcPay.FieldName = "Pay";
            this.grcPay.Visible = true;
            this.grcPayda.Caption = "Payda";
            this.grcPayda.FieldName = "Payda";
            this.grcPayda.Visible = true;
            this.gctListe.MainView = this.grvListe;
            this.gctListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grvListe.GridControl = this.gctListe;
            this.grvListe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcKod, this.grcIsim, this.grcPay, this.grcPayda });
            this.grvListe.OptionsBehavior.Editable = false;
            this.grvListe.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvListe_RowStyle);
            this.grvListe.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvListe_FocusedRowChanged);
            this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListe.Controls.Add(this.gctListe);
            this.teAciklama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teAciklama.Properties.ReadOnly = true;
            this.pnlAciklama.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAciklama.Height = 26;
            this.pnlAciklama.Controls.Add(this.teAciklama);
            this.cmdUygula.Location = new System.Drawing.Point(420, 6);
            this.cmdUygula.Text = "Uygula";
            this.cmdUygula.Click += new System.EventHandler(this.cmdUygula_Click);
            this.cmdKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdKapat.Location = new System.Drawing.Point(505, 6);
            this.cmdKapat.Text = "Kapat";
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Height = 36;
            this.pnlAlt.Controls.Add(this.cmdUygula);
            this.pnlAlt.Controls.Add(this.cmdKapat);
            this.Controls.Add(this.pnlListe);
            this.Controls.Add(this.pnlAciklama);
            this.Controls.Add(this.pnlAlt);
            this.ClientSize = new System.Drawing.Size(590, 360);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tevkifat Kodu";
        }

#endregion
    }
}
