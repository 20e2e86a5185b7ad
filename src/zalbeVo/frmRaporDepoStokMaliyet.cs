/*
 * Builds a per-depot stock cost report. The chosen depot, the date range and the special codes
 * feed one grouped SQL query that returns a row per stock and depot. Those rows are pivoted into a
 * table with one row per stock, a quantity and value column pair per depot, and totals. Listele
 * runs RaporSorgula and then GridDuzenle, which reads the RaporSonuc and KolonListe that
 * RaporSorgula leaves behind. Changing any criterion or the special codes clears the grid. Yazdır
 * previews the grid as it stands, in landscape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using pumaStok;
using pumaSistem;

namespace zalbeVo
{
    public class frmRaporDepoStokMaliyet : DevExpress.XtraEditors.XtraForm
    {
        private StokDepoList DepoListe;
        /// <summary>
        /// Special code criteria, kept across listings and turned into extra SQL conditions on
        /// every query.
        /// </summary>
        private DataTable OzelKodTablosu;
        /// <summary>
        /// One row per stock code; null until the first listing and again after any criterion
        /// changes.
        /// </summary>
        private DataTable RaporSonuc;
        private ParametreList Parametreler;
        /// <summary>
        /// Names of the numeric columns of RaporSonuc, added in quantity/value pairs with the
        /// totals pair last.
        /// </summary>
        private List<string> KolonListe;
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.LookUpEdit lueDepo;
        private DevExpress.XtraEditors.LabelControl lblDepo;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.SimpleButton cmdOzelKod;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;

        private void RaporTemizle()
        {
            gctRapor.DataSource = null;
            RaporSonuc = null;
        }
        /// <summary>The stock's columns, then the quantity and value columns of KolonListe (summed in the footer).</summary>
        private void GridDuzenle()
        {
            // Columns are rebuilt on each listing because the depot columns depend on which depots
            // the query returned.
            grvRapor.Columns.Clear();
            foreach (DataColumn dc in RaporSonuc.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn kolon = new DevExpress.XtraGrid.Columns.GridColumn();
                kolon.FieldName = dc.ColumnName;
                kolon.Caption = dc.Caption;
                kolon.Name = "grc" + dc.ColumnName;
                kolon.VisibleIndex = grvRapor.Columns.Count;
                if (KolonListe.Contains(dc.ColumnName))
                {
                    kolon.DisplayFormat.FormatString = "n2";
                    kolon.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                }
                grvRapor.Columns.Add(kolon);
            }
            gctRapor.DataSource = RaporSonuc;
        }
        /// <summary>
        /// The stocks that moved in the chosen depot (every depot when none is chosen) over the days,
        /// as the special codes narrow them: per depot what it holds at the end of the last day and
        /// its value at the stock's average entry cost there up to that day, and their totals.
        /// </summary>
        private void RaporSorgula()
        {
            // Positions match @p0, @p1 and @p2. Using the day after the end date with "<" takes in
            // the whole last day. A null depot makes "@p2 IS NULL" true, so every depot is
            // included.
            List<object> degerler = new List<object> { dteTarih0.DateTime.Date, dteTarih1.DateTime.Date.AddDays(1), lueDepo.EditValue };
            // Builds the condition on the stock card alias k. It receives degerler before the
            // array is taken from it below.
            string ozelKod = StokKartiList.OzelKodKosulu(OzelKodTablosu, "k", degerler);
            // Miktar sums all movements up to the end date, not just those in the range. Maliyet
            // is entry value over entry quantity, so entries of 10 worth 100 and 5 worth 80 give
            // 180/15 = 12. NULLIF and COALESCE make it 0 when there are no entries, not a division
            // by zero. HAVING keeps only pairs with at least one movement on or after the start
            // date.
            DataTable dt = DataTable_Yardimcisi.DataTableSorgula("SELECT k.StokKod, k.StokIsim, k.StokBirim, d.DepoKodu, d.DepoAdi, SUM(h.Giris - h.Cikis) AS Miktar, " +
                "COALESCE(SUM(CASE WHEN h.Giris > 0 THEN h.Tutar ELSE 0 END) / NULLIF(SUM(CASE WHEN h.Giris > 0 THEN h.Giris ELSE 0 END), 0), 0) AS Maliyet " +
                "FROM StokHareket h JOIN StokKarti k ON k.StokID = h.StokID JOIN StokDepo d ON d.DepoID = h.DepoID WHERE h.Tarih < @p1 AND (@p2 IS NULL OR h.DepoID = @p2)" + ozelKod +
                " GROUP BY k.StokKod, k.StokIsim, k.StokBirim, d.DepoKodu, d.DepoAdi HAVING SUM(CASE WHEN h.Tarih >= @p0 THEN 1 ELSE 0 END) > 0 ORDER BY k.StokKod, d.DepoKodu", degerler.ToArray());

            RaporSonuc = new DataTable("RaporSonuc");
            RaporSonuc.Columns.Add("StokKod").Caption = "Kod";
            RaporSonuc.Columns.Add("StokIsim").Caption = "İsim";
            RaporSonuc.Columns.Add("StokBirim").Caption = "Birim";
            KolonListe = new List<string>();
            // Depot columns appear in the order each depot first occurs in rows sorted by stock
            // code then depot code, so not necessarily by depot code. Kolon skips repeats.
            foreach (DataRow dr in dt.Rows)
                Kolon("M" + dr["DepoKodu"], dr["DepoAdi"] + " Miktar", "T" + dr["DepoKodu"], dr["DepoAdi"] + " Tutar");
            Kolon("ToplamMiktar", "Toplam Miktar", "ToplamTutar", "Toplam Tutar");
            // Gives Rows.Find a key, so that a stock's rows from several depots merge into one
            // row.
            RaporSonuc.PrimaryKey = new DataColumn[] { RaporSonuc.Columns["StokKod"] };
            foreach (DataRow dr in dt.Rows)
            {
                DataRow satir = RaporSonuc.Rows.Find(dr["StokKod"]);
                if (satir == null)
                {
                    satir = RaporSonuc.Rows.Add(dr["StokKod"], dr["StokIsim"], dr["StokBirim"]);
                    // New double columns start as DBNull. Zeroing them lets the casts below work
                    // and leaves 0 for depots where the stock did not move.
                    foreach (string kolon in KolonListe)
                        satir[kolon] = 0.0;
                }
                // Quantity on hand times average entry cost. With the example above, 9 units left
                // gives 9 × 12 = 108.
                double miktar = Convert.ToDouble(dr["Miktar"]), tutar = miktar * Convert.ToDouble(dr["Maliyet"]);
                // Each stock and depot pair comes back once from the grouped query, so these cells
                // are set, not added to.
                satir["M" + dr["DepoKodu"]] = miktar;
                satir["T" + dr["DepoKodu"]] = tutar;
                satir["ToplamMiktar"] = (double)satir["ToplamMiktar"] + miktar;
                satir["ToplamTutar"] = (double)satir["ToplamTutar"] + tutar;
            }
        }
        /// <summary>Adds a depot's (or the totals') quantity and value columns once, named in KolonListe.</summary>
        private void Kolon(string miktar, string miktarBaslik, string tutar, string tutarBaslik)
        {
            // The quantity name stands for the pair, since both names are added together.
            if (KolonListe.Contains(miktar)) return;
            RaporSonuc.Columns.Add(miktar, typeof(double)).Caption = miktarBaslik;
            RaporSonuc.Columns.Add(tutar, typeof(double)).Caption = tutarBaslik;
            KolonListe.Add(miktar);
            KolonListe.Add(tutar);
        }
        public frmRaporDepoStokMaliyet()
        {
            InitializeComponent();
            DepoListe = new StokDepoList(true);
            DepoListe.DataSourceLueDoldur(lueDepo);
            // Shown when no depot is chosen, which leaves the depot parameter null.
            lueDepo.Properties.NullText = "Tüm Depolar";
            OzelKodTablosu = StokKartiList.OzelKodTablosu();
            dteTarih0.DateTime = Sistem.Tarih;
            dteTarih1.DateTime = Sistem.Tarih;
        }
        private void lueKriter_EditValueChanged(object sender, EventArgs e)
        {
            RaporTemizle();
        }
        /// <summary>The stock card special codes narrow the report from the next listing on.</summary>
        private void cmdOzelKod_Click(object sender, EventArgs e)
        {
            // OzelKodTablosu is passed to the dialog. The report is cleared afterwards so that the
            // next listing runs against it.
            using (frmOzelKodSorgu sorgu = new frmOzelKodSorgu(OzelKodTablosu, false, false, true, false))
                sorgu.ShowDialog(this);
            RaporTemizle();
        }
        private void cmdListele_Click(object sender, EventArgs e)
        {
            // The order matters, because GridDuzenle reads the table and column list built here.
            RaporSorgula();
            GridDuzenle();
        }
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            // A new link is built on each press, so the preview shows the grid's current contents.
            DevExpress.XtraPrinting.PrintableComponentLink lnkRapor = new DevExpress.XtraPrinting.PrintableComponentLink(prsRapor);
            lnkRapor.Component = gctRapor;
            lnkRapor.Landscape = true;
            lnkRapor.CreateDocument();
            prsRapor.PreviewFormEx.Text = this.Text;
            prsRapor.PreviewFormEx.Show();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// All three criteria editors share lueKriter_EditValueChanged, so any change clears the
        /// report. The footer is turned on so that the Sum summaries set in GridDuzenle are shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.lblDepo = new DevExpress.XtraEditors.LabelControl();
            this.lueDepo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.cmdOzelKod = new DevExpress.XtraEditors.SimpleButton();
            this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.SuspendLayout();
            //
            // pnlUst: the depot (empty: every depot), the days, special codes
            //
            this.lblDepo.Location = new System.Drawing.Point(12, 15);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.Text = "Depo";
            this.lueDepo.Location = new System.Drawing.Point(60, 12);
            this.lueDepo.Name = "lueDepo";
            this.lueDepo.Size = new System.Drawing.Size(160, 20);
            this.lueDepo.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            this.lblTarih.Location = new System.Drawing.Point(240, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Tarih";
            this.dteTarih0.Location = new System.Drawing.Point(290, 12);
            this.dteTarih0.Name = "dteTarih0";
            this.dteTarih0.Size = new System.Drawing.Size(110, 20);
            this.dteTarih0.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            this.dteTarih1.Location = new System.Drawing.Point(410, 12);
            this.dteTarih1.Name = "dteTarih1";
            this.dteTarih1.Size = new System.Drawing.Size(110, 20);
            this.dteTarih1.EditValueChanged += new System.EventHandler(this.lueKriter_EditValueChanged);
            this.cmdOzelKod.Location = new System.Drawing.Point(540, 10);
            this.cmdOzelKod.Name = "cmdOzelKod";
            this.cmdOzelKod.Size = new System.Drawing.Size(90, 23);
            this.cmdOzelKod.Text = "Özel Kod";
            this.cmdOzelKod.Click += new System.EventHandler(this.cmdOzelKod_Click);
            this.cmdListele.Location = new System.Drawing.Point(640, 10);
            this.cmdListele.Name = "cmdListele";
            this.cmdListele.Size = new System.Drawing.Size(90, 23);
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
            this.cmdYazdir.Location = new System.Drawing.Point(740, 10);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(90, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.pnlUst.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblDepo, this.lueDepo, this.lblTarih, this.dteTarih0, this.dteTarih1, this.cmdOzelKod, this.cmdListele, this.cmdYazdir});
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(900, 45);
            //
            // grvRapor
            //
            this.grvRapor.GridControl = this.gctRapor;
            this.grvRapor.Name = "grvRapor";
            this.grvRapor.OptionsBehavior.Editable = false;
            this.grvRapor.OptionsView.ShowFooter = true;
            this.grvRapor.OptionsView.ShowGroupPanel = false;
            //
            // pnlRapor
            //
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.MainView = this.grvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvRapor });
            this.pnlRapor.Controls.Add(this.gctRapor);
            this.pnlRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRapor.Name = "pnlRapor";
            //
            // frmRaporDepoStokMaliyet
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlRapor);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmRaporDepoStokMaliyet";
            this.Text = "DEPO STOK MALİYET RAPORU";
            this.ResumeLayout(false);
        }
    }
}
