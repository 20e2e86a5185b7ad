/*
 * A window that shows one waybill or invoice: a read-only header grid, an editable lines grid, and
 * the documents linked to it. Edits are only recorded here. The serial number and quantity of a
 * line are remembered when it gets focus, and a differing new value sets DegisimSNo or
 * DegisimMiktar. The caller reads those flags and KalemTablo's modified rows after the window
 * closes and does the saving. An invoice lists its waybills, each of which can be opened in
 * another such window, and a waybill shows the serials of its invoices.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Linq;
using pumaSistem;

namespace zalbeVo
{
    public class frmIrsFatGosterIcerik : XtraForm
    {
        /// <summary>
        /// Public so the opener can tell after closing whether anything was changed. Once set, they
        /// stay set for the window's life.
        /// </summary>
        public bool DegisimSNo;
        public bool DegisimMiktar;
        public string EvrakTip;
        /// <summary>
        /// The focused line's serial and quantity as they were when it got focus, the baseline for
        /// telling a change.
        /// </summary>
        public string GecerliSNo;
        private double KalemMiktar;
        public pumaCari.IrsaliyeFatura IrsFat;
        /// <summary>
        /// The linked waybills, searched by FisID when one is opened.
        /// </summary>
        private pumaCari.IrsaliyeFaturaList Irsaliyeler;
        public pumaSistem.ParametreList Parametreler;
        public DataTable BaslikTablo;
        public DataTable KalemTablo;
        private IContainer components;
        private PanelControl pnlIrsaliyeler;
        private PanelControl pnlBaslik;
        private GridColumn grcBaslikSaha;
        private GridColumn grcBaslikBilgi;
        public GridView grvBaslik;
        public DevExpress.XtraGrid.GridControl gctBaslik;
        public GridView grvKalem;
        public DevExpress.XtraGrid.GridControl gctKalem;
        public MemoEdit meIrsaliyeler;
        private RepositoryItemTextEdit ritSeriNo;
        private RepositoryItemTextEdit ritMiktar;
        private SimpleButton cmdIrsaliyeGoster;
        private LookUpEdit lueIrsaliye;
        private LabelControl lblIrsaliyeSayi;
        private TextEdit teFaturalar;
        private LabelControl lblFaturalar;

        /// <summary>The waybills invoiced on this invoice: their count, serials and the pick to show one.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setIrsaliyeler(pumaCari.IrsaliyeFaturaList irsaliyeler)
        {
            Irsaliyeler = irsaliyeler;
            DataTable dt = new DataTable();
            dt.Columns.Add("FisID", typeof(long));
            dt.Columns.Add("FisSeri");
            // The lookup's rows mirror the list, so its FisID value can be matched back to a list
            // entry.
            foreach (pumaCari.IrsaliyeFatura irs in irsaliyeler) dt.Rows.Add(irs.FisID, irs.FisSeri);
            lueIrsaliye.Properties.DataSource = dt;
            // The cast lets the conditional mix a long and null; with no waybills nothing is
            // preselected.
            lueIrsaliye.EditValue = irsaliyeler.Count > 0 ? (object)irsaliyeler[0].FisID : null;
            meIrsaliyeler.Text = string.Join(Environment.NewLine, irsaliyeler.Select(i => i.FisSeri));
            lblIrsaliyeSayi.Text = irsaliyeler.Count + " irsaliye";
        }

        /// <summary>The invoices this waybill is on.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setFaturalar(pumaCari.IrsaliyeFaturaList faturalar)
        {
            // The serials are joined with commas, and an empty list gives an empty text.
            teFaturalar.Text = string.Join(", ", faturalar.Select(f => f.FisSeri));
        }

        /// <summary>
        /// Shows the document: its header (serial, day, account, description, invoice serial,
        /// e-document state), its lines (serial no. and quantity editable) and the documents linked
        /// to it (the waybills of an invoice, the invoice of a waybill).
        /// </summary>
        public void Yukle(pumaCari.IrsaliyeFatura irsfat)
        {
            IrsFat = irsfat;
            Text = irsfat.FisSeri;
            // The document's bound row, from which ETTN and GIB status are taken.
            DataRow kayit = irsfat.MysqlBindTable;
            DataTable cari = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT CariKod, CariKisaUnvan FROM CariKart WHERE CariID = @p0", irsfat.CariID);
            BaslikTablo = new DataTable();
            BaslikTablo.Columns.Add("Saha");
            BaslikTablo.Columns.Add("Bilgi");
            BaslikTablo.Rows.Add("Seri No", irsfat.FisSeri);
            BaslikTablo.Rows.Add("Tarih", irsfat.Tarih.ToString("dd.MM.yyyy"));
            // With no matching account the value is empty; otherwise it is the code and the short
            // title joined by a space.
            BaslikTablo.Rows.Add("Cari", cari.Rows.Count > 0 ? cari.Rows[0][0] + " " + cari.Rows[0][1] : "");
            BaslikTablo.Rows.Add("Açıklama", irsfat.Aciklama);
            BaslikTablo.Rows.Add("Fatura Seri No", irsfat.FaturaSeriNo);
            BaslikTablo.Rows.Add("ETTN", kayit["ETTN"]);
            BaslikTablo.Rows.Add("GİB Durumu", kayit["GIBDurum"]);
            gctBaslik.DataSource = BaslikTablo;
            // Recid is fetched though not shown as a column; the caller's UPDATE finds each edited
            // line by it.
            KalemTablo = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Recid, StokKod, Aciklama, SeriNo, Miktar1, Birim1, Fiyat, Tutar FROM EvrakKalem WHERE EvrakID = @p0 ORDER BY Recid", irsfat.FisID);
            gctKalem.DataSource = KalemTablo;
            // Called directly so that the remembered serial and quantity come from the row focused
            // after binding, before any edit.
            grvKalem_FocusedRowChanged(grvKalem, null);
            // An invoice's waybills are those whose FaturaSeriNo is its serial. A waybill's
            // invoices are those whose serial is its FaturaSeriNo. Each side is filtered by its
            // Tip range.
            if (irsfat.Fatura)
                setIrsaliyeler(Bagli("Tip < 11 AND FaturaSeriNo = @p0", irsfat.FisSeri));
            else
                setFaturalar(Bagli("Tip >= 11 AND FisSeri = @p0", irsfat.FaturaSeriNo));
        }

        static pumaCari.IrsaliyeFaturaList Bagli(string kosul, string seri)
        {
            pumaCari.IrsaliyeFaturaList liste = new pumaCari.IrsaliyeFaturaList();
            // kosul is pasted into the text and the serial goes as @p0. Rows come in serial order,
            // and each fills a new IrsaliyeFatura.
            foreach (DataRow satir in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM IrsaliyeFatura WHERE " + kosul + " ORDER BY FisSeri", seri).Rows)
            {
                pumaCari.IrsaliyeFatura belge = new pumaCari.IrsaliyeFatura();
                belge.Doldur(satir);
                liste.Add(belge);
            }
            return liste;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmIrsFatGosterIcerik()
        {
            this.Parametreler = new pumaSistem.ParametreList();
            this.Irsaliyeler = new pumaCari.IrsaliyeFaturaList();
            this.IrsFat = new pumaCari.IrsaliyeFatura();
            KalemMiktar = 0;
            GecerliSNo = "";
            DegisimSNo = false;
            DegisimMiktar = false;
            InitializeComponent();
            EvrakTip = "Excel";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void frmIrsFatGosterIcerik_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the window even while a grid has focus.
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>Keeps the focused line's serial no. and quantity, to tell a change of them.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvKalem_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow r = grvKalem.GetFocusedDataRow();
            // With no focused line, empty and 0 are kept.
            GecerliSNo = r == null ? "" : Convert.ToString(r["SeriNo"]);
            KalemMiktar = r == null ? 0 : Convert.ToDouble(r["Miktar1"]);
        }

        /// <summary>A changed serial no. or quantity is flagged; the line's amount follows its quantity.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvKalem_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow r = grvKalem.GetDataRow(e.RowHandle);
            if (r == null) return;
            // Only a change of SeriNo to a value other than the remembered one sets the flag.
            // Changing it back later does not clear it.
            if (e.Column.FieldName == "SeriNo" && Convert.ToString(r["SeriNo"]) != GecerliSNo) DegisimSNo = true;
            if (e.Column.FieldName != "Miktar1") return;
            // Example: quantity 2 changed to 3 at price 10 sets the flag and makes Tutar 30. The
            // Tutar write also keeps the row Modified, which is what the caller's save loop looks
            // for.
            if (Convert.ToDouble(r["Miktar1"]) != KalemMiktar) DegisimMiktar = true;
            r["Tutar"] = Convert.ToDouble(r["Miktar1"]) * Convert.ToDouble(r["Fiyat"]);
        }

        /// <summary>Shows the chosen linked waybill in a window of its own.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdIrsaliyeGoster_Click(object sender, System.EventArgs e)
        {
            // Equals compares the boxed FisID with EditValue. Both are longs after a pick from the
            // lookup, and no entry matches when nothing is chosen.
            pumaCari.IrsaliyeFatura irs = Irsaliyeler.Find(i => Equals(i.FisID, lueIrsaliye.EditValue));
            if (irs == null) return;
            frmIrsFatGosterIcerik icerik = new frmIrsFatGosterIcerik();
            icerik.Yukle(irs);
            icerik.Show(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIrsaliye_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The lookup's button opens the chosen waybill, the same as Göster.
            cmdIrsaliyeGoster_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvBaslik_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvBaslik_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            this.components = new Container();
            this.pnlBaslik = new PanelControl();
            this.gctBaslik = new DevExpress.XtraGrid.GridControl();
            this.grvBaslik = new GridView();
            this.grcBaslikSaha = new GridColumn();
            this.grcBaslikBilgi = new GridColumn();
            this.pnlIrsaliyeler = new PanelControl();
            this.lblIrsaliyeSayi = new LabelControl();
            this.lueIrsaliye = new LookUpEdit();
            this.cmdIrsaliyeGoster = new SimpleButton();
            this.meIrsaliyeler = new MemoEdit();
            this.lblFaturalar = new LabelControl();
            this.teFaturalar = new TextEdit();
            this.gctKalem = new DevExpress.XtraGrid.GridControl();
            this.grvKalem = new GridView();
            this.ritSeriNo = new RepositoryItemTextEdit();
            this.ritMiktar = new RepositoryItemTextEdit();
            this.SuspendLayout();
            //
            // pnlBaslik: the header, field and value
            //
            this.grcBaslikSaha.Caption = "Saha";
            this.grcBaslikSaha.FieldName = "Saha";
            this.grcBaslikSaha.VisibleIndex = 0;
            this.grcBaslikBilgi.Caption = "Bilgi";
            this.grcBaslikBilgi.FieldName = "Bilgi";
            this.grcBaslikBilgi.VisibleIndex = 1;
            this.grvBaslik.Columns.AddRange(new GridColumn[] { this.grcBaslikSaha, this.grcBaslikBilgi });
            this.grvBaslik.GridControl = this.gctBaslik;
            this.grvBaslik.OptionsBehavior.Editable = false;
            this.grvBaslik.OptionsView.ShowGroupPanel = false;
            this.gctBaslik.Dock = DockStyle.Fill;
            this.gctBaslik.MainView = this.grvBaslik;
            this.gctBaslik.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvBaslik });
            this.pnlBaslik.Controls.Add(this.gctBaslik);
            this.pnlBaslik.Dock = DockStyle.Top;
            this.pnlBaslik.Size = new Size(700, 180);
            //
            // pnlIrsaliyeler: the linked waybills (an invoice's) or invoices (a waybill's)
            //
            this.lblIrsaliyeSayi.Location = new Point(8, 10);
            this.lblIrsaliyeSayi.Text = "0 irsaliye";
            this.lueIrsaliye.Location = new Point(80, 7);
            this.lueIrsaliye.Size = new Size(150, 20);
            this.lueIrsaliye.Properties.ValueMember = "FisID";
            this.lueIrsaliye.Properties.DisplayMember = "FisSeri";
            this.lueIrsaliye.ButtonClick += new ButtonPressedEventHandler(this.lueIrsaliye_ButtonClick);
            this.cmdIrsaliyeGoster.Location = new Point(235, 5);
            this.cmdIrsaliyeGoster.Text = "Göster";
            this.cmdIrsaliyeGoster.Click += new EventHandler(this.cmdIrsaliyeGoster_Click);
            this.meIrsaliyeler.Location = new Point(320, 5);
            this.meIrsaliyeler.Size = new Size(150, 50);
            this.lblFaturalar.Location = new Point(8, 38);
            this.lblFaturalar.Text = "Faturalar";
            this.teFaturalar.Location = new Point(80, 35);
            this.teFaturalar.Size = new Size(230, 20);
            this.pnlIrsaliyeler.Controls.AddRange(new Control[] { this.lblIrsaliyeSayi, this.lueIrsaliye, this.cmdIrsaliyeGoster, this.meIrsaliyeler, this.lblFaturalar, this.teFaturalar });
            this.pnlIrsaliyeler.Dock = DockStyle.Bottom;
            this.pnlIrsaliyeler.Size = new Size(700, 62);
            //
            // gctKalem: the lines; serial no. and quantity editable
            //
            this.ritSeriNo.MaxLength = 30;
            this.ritMiktar.Mask.EditMask = "n2";
            this.ritMiktar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            string[][] kolonlar = { new[] { "StokKod", "Stok Kodu" }, new[] { "Aciklama", "Açıklama" }, new[] { "SeriNo", "Seri No" }, new[] { "Miktar1", "Miktar" }, new[] { "Birim1", "Birim" }, new[] { "Fiyat", "Fiyat" }, new[] { "Tutar", "Tutar" } };
            foreach (string[] k in kolonlar)
            {
                GridColumn kolon = new GridColumn { FieldName = k[0], Caption = k[1], VisibleIndex = this.grvKalem.Columns.Count };
                kolon.ColumnEdit = k[0] == "SeriNo" ? this.ritSeriNo : k[0] == "Miktar1" ? (RepositoryItem)this.ritMiktar : null;
                kolon.OptionsColumn.AllowEdit = kolon.ColumnEdit != null;
                this.grvKalem.Columns.Add(kolon);
            }
            this.grvKalem.GridControl = this.gctKalem;
            this.grvKalem.OptionsView.ShowGroupPanel = false;
            this.grvKalem.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvKalem_FocusedRowChanged);
            this.grvKalem.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvKalem_CellValueChanged);
            this.gctKalem.Dock = DockStyle.Fill;
            this.gctKalem.MainView = this.grvKalem;
            this.gctKalem.RepositoryItems.AddRange(new RepositoryItem[] { this.ritSeriNo, this.ritMiktar });
            this.gctKalem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvKalem });
            //
            // frmIrsFatGosterIcerik
            //
            this.ClientSize = new Size(700, 520);
            this.Controls.Add(this.gctKalem);
            this.Controls.Add(this.pnlIrsaliyeler);
            this.Controls.Add(this.pnlBaslik);
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.frmIrsFatGosterIcerik_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
