/*
 * Lets the user pick one stock card and one of its units from a given StokKartiList.
 * StokTablo_Doldur flattens the cards into StokTablo, one row per card and unit, keeping only
 * cards whose code or name contains the filter text, and the grid shows that table. Typing in
 * teFiltre refills the table, while arrow and page keys in the box move the grid's focus, so the
 * list can be searched and walked without leaving the text box. Enter or Uygula sets Secim and
 * SecimBirim from the focused row and closes with OK; Kapat or Escape closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using pumaStok;

namespace zalbeVo
{
    public class frmSecimStok : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's list; table rows point back into it by StokID.
        /// </summary>
        private StokKartiList StokListe;
        public StokKarti Secim;
        public StokBirim SecimBirim;
        private DataTable StokTablo;
        private DataTable StokTipTablo;
        /// <summary>
        /// Row colours chosen by the parity of the row handle.
        /// </summary>
        private System.Drawing.Color clrTek;
        private System.Drawing.Color clrCift;
        /// <summary>
        /// Number of rows moved by PageUp and PageDown.
        /// </summary>
        private int intSayfaSatir;

        ///////////////////////////////////

        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;
        private DevExpress.XtraEditors.SimpleButton cmdUygula;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.TextEdit teFiltre;
        private DevExpress.XtraGrid.Columns.GridColumn grcTip;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcBirim;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

#region  Tablo Islemleri

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StokTablo_Temizle()
        {
            // Removes the rows and keeps the columns.
            StokTablo.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StokTablo_Doldur()
        {
            StokTablo_Temizle();
            // An empty filter, after trimming, keeps every card; Convert.ToString turns a null
            // EditValue into an empty string.
            string filtre = Convert.ToString(teFiltre.EditValue).Trim();
            foreach (StokKarti kart in StokListe)
            {
                // A card shows when its code or name holds the typed text; each of its units is a row.
                if (filtre.Length > 0 && kart.StokKod.IndexOf(filtre, StringComparison.CurrentCultureIgnoreCase) < 0 && kart.StokIsim.IndexOf(filtre, StringComparison.CurrentCultureIgnoreCase) < 0) continue;
                // The type is shown by the bilgi text of the first StokTipTablo row whose kod
                // matches; a type with no such row shows its raw value.
                DataRow[] tip = StokTipTablo.Select("kod = '" + kart.StokTip + "'");
                // Values follow the column order set in the constructor; a card with no units
                // gives no row.
                foreach (StokBirim birim in StokBirim.Birimler(kart))
                    StokTablo.Rows.Add(kart.StokID, birim.Sira, tip.Length > 0 ? tip[0]["bilgi"] : kart.StokTip.ToString(), kart.StokKod, kart.StokIsim, birim.Birim);
            }
        }

#endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmSecimStok(StokKartiList liste)
        {
            InitializeComponent();
            StokListe = liste;
            StokTipTablo = StatikStok_Stok.StokTipTablosu();
            clrTek = System.Drawing.Color.White;
            clrCift = System.Drawing.Color.FromArgb(235, 242, 250);
            intSayfaSatir = 10;
            StokTablo = new DataTable();
            // StokID and BirimSira have no grid column but stay in each row, where cmdUygula reads
            // them back; their types match the casts there.
            StokTablo.Columns.Add("StokID", typeof(long));
            StokTablo.Columns.Add("BirimSira", typeof(int));
            StokTablo.Columns.Add("StokTip");
            StokTablo.Columns.Add("StokKod");
            StokTablo.Columns.Add("StokIsim");
            StokTablo.Columns.Add("StokBirim");
            // Filled before binding, so the grid opens showing every card.
            StokTablo_Doldur();
            gctListe.DataSource = StokTablo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void grvListe_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Handles 0, 2 and 4 get clrTek, and 1, 3 and 5 get clrCift.
            e.Appearance.BackColor = e.RowHandle % 2 == 0 ? clrTek : clrCift;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void teFiltre_EditValueChanged(object sender, EventArgs e)
        {
            // Each change rebuilds the table and focuses the first row, so Enter after typing
            // takes the first match.
            StokTablo_Doldur();
            grvListe.FocusedRowHandle = 0;
        }

        /// <summary>Returns the focused row's card and unit and closes; with no row, nothing is chosen.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdUygula_Click(object sender, EventArgs e)
        {
            DataRow satir = grvListe.GetFocusedDataRow();
            if (satir == null) return;
            // The card is found again in StokListe by its id, and its unit among Birimler by Sira.
            Secim = StokListe.Find(k => k.StokID == (long)satir["StokID"]);
            SecimBirim = StokBirim.Birimler(Secim).Find(b => b.Sira == (int)satir["BirimSira"]);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void teFiltre_KeyDown(object sender, KeyEventArgs e)
        {
            int satir = grvListe.FocusedRowHandle;
            switch (e.KeyCode)
            {
                case Keys.Down: satir++; break;
                case Keys.Up: satir--; break;
                case Keys.PageDown: satir += intSayfaSatir; break;
                case Keys.PageUp: satir -= intSayfaSatir; break;
                // Enter acts as Uygula.
                case Keys.Enter: cmdUygula_Click(sender, e); return;
                // Other keys go on to the text box for typing.
                default: return;
            }
            // Focus is clamped to the rows: with 25 rows at row 20, PageDown gives 30, clamped to
            // 24; with no rows the result is 0.
            grvListe.FocusedRowHandle = Math.Max(0, Math.Min(grvListe.RowCount - 1, satir));
            // Marking the key handled keeps it from also moving the caret in the text box.
            e.Handled = true;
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
        /// The designer columns bind by FieldName to StokTablo's StokTip, StokKod, StokIsim and
        /// StokBirim. cmdKapat is the CancelButton with DialogResult Cancel, so Escape or Kapat
        /// closes without a choice. pnlListe is added first so it fills the space between the top
        /// and bottom panels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.teFiltre = new DevExpress.XtraEditors.TextEdit();
            this.pnlListe = new DevExpress.XtraEditors.PanelControl();
            this.gctListe = new DevExpress.XtraGrid.GridControl();
            this.grvListe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcTip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBirim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.cmdUygula = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
            this.pnlUst.SuspendLayout();
            this.pnlListe.SuspendLayout();
            this.pnlAlt.SuspendLayout();
            this.SuspendLayout();

            this.teFiltre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.teFiltre.Location = new System.Drawing.Point(8, 8);
            this.teFiltre.Name = "teFiltre";
            this.teFiltre.Size = new System.Drawing.Size(482, 20);
            this.teFiltre.TabIndex = 0;
            this.teFiltre.EditValueChanged += new System.EventHandler(this.teFiltre_EditValueChanged);
            this.teFiltre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teFiltre_KeyDown);
            this.grvListe.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvListe_RowStyle);

            this.pnlUst.Controls.Add(this.teFiltre);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Location = new System.Drawing.Point(0, 0);
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(500, 38);
            this.pnlUst.TabIndex = 0;

            this.grcTip.Caption = "Tip";
            this.grcTip.FieldName = "StokTip";
            this.grcTip.Name = "grcTip";
            this.grcTip.Width = 50;
            this.grcTip.Visible = true;
            this.grcTip.VisibleIndex = 0;
            this.grcKod.Caption = "Kod";
            this.grcKod.FieldName = "StokKod";
            this.grcKod.Name = "grcKod";
            this.grcKod.Width = 110;
            this.grcKod.Visible = true;
            this.grcKod.VisibleIndex = 1;
            this.grcIsim.Caption = "İsim";
            this.grcIsim.FieldName = "StokIsim";
            this.grcIsim.Name = "grcIsim";
            this.grcIsim.Width = 250;
            this.grcIsim.Visible = true;
            this.grcIsim.VisibleIndex = 2;
            this.grcBirim.Caption = "Birim";
            this.grcBirim.FieldName = "StokBirim";
            this.grcBirim.Name = "grcBirim";
            this.grcBirim.Width = 60;
            this.grcBirim.Visible = true;
            this.grcBirim.VisibleIndex = 3;

            this.grvListe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcTip,
                this.grcKod,
                this.grcIsim,
                this.grcBirim});
            this.grvListe.GridControl = this.gctListe;
            this.grvListe.Name = "grvListe";
            this.grvListe.OptionsBehavior.Editable = false;
            this.grvListe.OptionsView.ShowGroupPanel = false;

            this.gctListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctListe.Location = new System.Drawing.Point(0, 0);
            this.gctListe.MainView = this.grvListe;
            this.gctListe.Name = "gctListe";
            this.gctListe.Size = new System.Drawing.Size(498, 320);
            this.gctListe.TabIndex = 0;
            this.gctListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.grvListe});

            this.pnlListe.Controls.Add(this.gctListe);
            this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListe.Location = new System.Drawing.Point(0, 38);
            this.pnlListe.Name = "pnlListe";
            this.pnlListe.Size = new System.Drawing.Size(500, 322);
            this.pnlListe.TabIndex = 1;

            this.cmdUygula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdUygula.Location = new System.Drawing.Point(294, 7);
            this.cmdUygula.Name = "cmdUygula";
            this.cmdUygula.Size = new System.Drawing.Size(95, 25);
            this.cmdUygula.TabIndex = 0;
            this.cmdUygula.Text = "Uygula";
            this.cmdUygula.Click += new System.EventHandler(this.cmdUygula_Click);

            this.cmdKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdKapat.Location = new System.Drawing.Point(395, 7);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(95, 25);
            this.cmdKapat.TabIndex = 1;
            this.cmdKapat.Text = "Kapat";

            this.pnlAlt.Controls.Add(this.cmdUygula);
            this.pnlAlt.Controls.Add(this.cmdKapat);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Location = new System.Drawing.Point(0, 360);
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(500, 40);
            this.pnlAlt.TabIndex = 2;

            this.CancelButton = this.cmdKapat;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.pnlListe);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmSecimStok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stok Seçimi";
            this.pnlUst.ResumeLayout(false);
            this.pnlListe.ResumeLayout(false);
            this.pnlAlt.ResumeLayout(false);
            this.ResumeLayout(false);
        }

#endregion
    }
}
