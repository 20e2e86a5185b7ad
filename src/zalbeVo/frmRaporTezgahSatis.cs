/*
 * Builds a counter sales report for a day range. RaporSorgula sums signed quantities and amounts
 * per counter, stock and source from RaporHavuzTezgahSatis, then pivots them into RaporSonuc: one
 * row per counter and stock, a quantity and amount column pair per source, and a total pair.
 * GridDuzenle then rebuilds the banded view from RaporSonuc's columns, grouping consecutive
 * columns into bands by the name each one carries, and binds the grid; the Listele button calls
 * the two in that order. With detailed criteria on, the counters and stocks gathered into
 * TezgahSecimListe and StokSecimListe narrow the query. A change of dates, either switch or either
 * selection calls RaporTemizle, so the grid is emptied rather than left showing a result for other
 * criteria.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using pumaCari;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    public class frmRaporTezgahSatis : DevExpress.XtraEditors.XtraForm
    {
        private bool SIP;

        ///////////////////////////////////

        private DevExpress.XtraEditors.PanelControl pnlKriter;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.LabelControl lblTezgah;
        private DevExpress.XtraEditors.CheckEdit chkDetayKriter;
        private DevExpress.XtraEditors.ListBoxControl lstStok;
        private DevExpress.XtraEditors.LookUpEdit lueStok;
        private DevExpress.XtraEditors.LabelControl lblStok;
        private DevExpress.XtraEditors.ListBoxControl lstTezgah;
        private DevExpress.XtraEditors.LookUpEdit lueTezgah;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        /// <summary>
        /// Every counter offered in lueTezgah; the Plus handler looks the chosen entry up here by
        /// DepoKodu.
        /// </summary>
        private StokDepoList TezgahListe;
        /// <summary>
        /// Counters added with the Plus button, in the order they were added; the list box is bound
        /// to a copy in the same order, so its index matches this list's.
        /// </summary>
        private StokDepoList TezgahSecimListe;
        /// <summary>
        /// Every stock offered in lueStok; the Plus handler looks the chosen entry up here by
        /// StokKod.
        /// </summary>
        private StokKartiList StokListe;
        private StokKartiList StokSecimListe;
        /// <summary>
        /// Pivoted result of the last listing, null after RaporTemizle; GridDuzenle reads its
        /// columns, so RaporSorgula must run first.
        /// </summary>
        private DataTable RaporSonuc;

        /// <summary>
        /// Created on components, so it is disposed with the form.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DataTable CariTipTablo;
        private DevExpress.XtraEditors.CheckEdit chkIadeDus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvRapor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private System.ComponentModel.IContainer components = null;

///////////////////////////////////

#region  Rapor Bilgileri

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporTemizle()
        {
            // Unbinding empties the grid; the banded columns stay until the next GridDuzenle
            // rebuilds them.
            gctRapor.DataSource = null;
            RaporSonuc = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporSorgula()
        {
            // The chosen days whole; returns taken off (negative) when asked, else left out.
            System.Collections.Generic.List<object> degerler = new System.Collections.Generic.List<object> { dteTarih0.DateTime.Date, dteTarih1.DateTime.Date.AddDays(1), chkIadeDus.Checked };
            // Stays empty unless detailed criteria are on, so with the switch off every counter
            // and stock is listed even when the lists hold entries.
            string kosul = "";
            if (chkDetayKriter.Checked)
            {
                // Kosul names each value by the list's count at that moment: with @p0 to @p2
                // taken, two counters become @p3 and @p4 and one stock then becomes @p5, giving "
                // AND DepoKod IN (@p3, @p4) AND StokKod IN (@p5)". An empty selection adds no
                // condition for that field.
                kosul += Kosul("DepoKod", TezgahSecimListe.ConvertAll(d => (object)d.DepoKodu), degerler);
                kosul += Kosul("StokKod", StokSecimListe.ConvertAll(k => (object)k.StokKod), degerler);
            }
            // Returns are negated inside the sums. If returns are included, a source with 10 sold
            // and 2 returned shows 8; with the switch off the WHERE drops returns and it shows 10.
            // Rows come sorted by counter, stock and source.
            DataTable dt = DataTable_Yardimcisi.DataTableSorgula("SELECT DepoKod, DepoIsim, StokKod, StokIsim, Kaynak, SUM(CASE WHEN Iade = 1 THEN -Miktar1 ELSE Miktar1 END) AS Miktar, " +
                "SUM(CASE WHEN Iade = 1 THEN -Tutar ELSE Tutar END) AS Tutar FROM RaporHavuzTezgahSatis WHERE Tarih >= @p0 AND Tarih < @p1 AND (Iade = 0 OR @p2 = 1)" + kosul +
                " GROUP BY DepoKod, DepoIsim, StokKod, StokIsim, Kaynak ORDER BY DepoKod, StokKod, Kaynak", degerler.ToArray());

            // One row per counter and stock: its counter and stock, each source's quantity and amount, their totals.
            RaporSonuc = new DataTable("RaporSonuc");
            // The four text columns come first and the totals last; GridDuzenle forms bands in
            // this column order.
            Kolon("DepoKod", "Kod", "Tezgah", typeof(string));
            Kolon("DepoIsim", "İsim", "Tezgah", typeof(string));
            Kolon("StokKod", "Kod", "Stok", typeof(string));
            Kolon("StokIsim", "İsim", "Stok", typeof(string));
            // Source columns are made in the order each source first appears in the sorted rows,
            // one Miktar/Tutar pair per distinct source. They must all exist before any row is
            // built, because a new row zero-fills every double column.
            foreach (DataRow dr in dt.Rows)
                if (!RaporSonuc.Columns.Contains(dr["Kaynak"] + "Miktar"))
                {
                    // Columns.Add throws on a duplicate name, which is why the Contains check
                    // comes before each source pair.
                    Kolon(dr["Kaynak"] + "Miktar", "Miktar", Convert.ToString(dr["Kaynak"]), typeof(double));
                    Kolon(dr["Kaynak"] + "Tutar", "Tutar", Convert.ToString(dr["Kaynak"]), typeof(double));
                }
            Kolon("ToplamMiktar", "Miktar", "Toplam", typeof(double));
            Kolon("ToplamTutar", "Tutar", "Toplam", typeof(double));
            // The code pair is the key, so Find gathers every source of one counter and stock into
            // a single row.
            RaporSonuc.PrimaryKey = new DataColumn[] { RaporSonuc.Columns["DepoKod"], RaporSonuc.Columns["StokKod"] };
            foreach (DataRow dr in dt.Rows)
            {
                DataRow satir = RaporSonuc.Rows.Find(new object[] { dr["DepoKod"], dr["StokKod"] });
                if (satir == null)
                {
                    // A pair met for the first time takes its codes and names from this row and 0
                    // in every quantity, amount and total, so a source it lacks stays 0.
                    satir = RaporSonuc.NewRow();
                    foreach (DataColumn dc in RaporSonuc.Columns)
                        satir[dc] = dc.DataType == typeof(double) ? (object)0.0 : dr[dc.ColumnName];
                    RaporSonuc.Rows.Add(satir);
                }
                // Each source cell is set from its group row, while the totals add up across
                // sources: sources with 5 and 3 give ToplamMiktar 8.
                satir[dr["Kaynak"] + "Miktar"] = Convert.ToDouble(dr["Miktar"]);
                satir[dr["Kaynak"] + "Tutar"] = Convert.ToDouble(dr["Tutar"]);
                satir["ToplamMiktar"] = (double)satir["ToplamMiktar"] + Convert.ToDouble(dr["Miktar"]);
                satir["ToplamTutar"] = (double)satir["ToplamTutar"] + Convert.ToDouble(dr["Tutar"]);
            }
        }

        /// <summary>" AND saha IN (...)" over the chosen values (nothing when none is chosen), their values added to degerler.</summary>
        private static string Kosul(string saha, System.Collections.Generic.List<object> secim, System.Collections.Generic.List<object> degerler)
        {
            // With nothing chosen, no value is added, so the numbering of later parameters is
            // unchanged.
            if (secim.Count == 0) return "";
            string[] adlar = new string[secim.Count];
            for (int i = 0; i < secim.Count; i++)
            {
                // Each name follows degerler's index, so it stays in step with the value added on
                // the next line.
                adlar[i] = "@p" + degerler.Count;
                degerler.Add(secim[i]);
            }
            return " AND " + saha + " IN (" + string.Join(", ", adlar) + ")";
        }

        /// <summary>Adds a result column with its caption and the band it stands under.</summary>
        private void Kolon(string ad, string baslik, string bant, Type tip)
        {
            DataColumn dc = RaporSonuc.Columns.Add(ad, tip);
            dc.Caption = baslik;
            // GridDuzenle reads Bant to decide which band the column falls under.
            dc.ExtendedProperties["Bant"] = bant;
        }

#endregion

#region  Grid Duzenle

        /// <summary>
        /// Puts the column into the last band, which GridDuzenle has just made or matched, and into
        /// the view. VisibleIndex is the view's column count before adding, so columns show in the
        /// order they are added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GridBandColumn(string name, string caption, DataColumn dc)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn kolon = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            kolon.Name = name;
            kolon.Caption = caption;
            kolon.FieldName = dc.ColumnName;
            if (dc.DataType == typeof(double))
                kolon.DisplayFormat.FormatString = "n2";
            kolon.VisibleIndex = bgvRapor.Columns.Count;
            bgvRapor.Bands[bgvRapor.Bands.Count - 1].Columns.Add(kolon);
            bgvRapor.Columns.Add(kolon);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GridDuzenle()
        {
            // Both collections are cleared because the source columns can differ from one listing
            // to the next.
            bgvRapor.Bands.Clear();
            bgvRapor.Columns.Clear();
            foreach (DataColumn dc in RaporSonuc.Columns)
            {
                string bant = Convert.ToString(dc.ExtendedProperties["Bant"]);
                // A new band starts whenever the column's band name differs from the last band's,
                // so consecutive columns share a band; with sources A and B the bands are Tezgah,
                // Stok, A, B, Toplam.
                if (bgvRapor.Bands.Count == 0 || bgvRapor.Bands[bgvRapor.Bands.Count - 1].Caption != bant)
                {
                    // After Clear, the designer's gridBand1 is reused as the first band; every
                    // later band is new.
                    DevExpress.XtraGrid.Views.BandedGrid.GridBand band = bgvRapor.Bands.Count == 0 ? gridBand1 : new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
                    band.Caption = bant;
                    bgvRapor.Bands.Add(band);
                }
                GridBandColumn("bgc" + dc.ColumnName, dc.Caption, dc);
            }
            gctRapor.DataSource = RaporSonuc;
        }

#endregion

///////////////////////////////////

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmRaporTezgahSatis()
        {
            // Controls exist only after InitializeComponent. Setting the dates fires
            // dteTarih_EditValueChanged, which clears the still empty grid.
            InitializeComponent();
            dteTarih0.DateTime = Sistem.Tarih;
            dteTarih1.DateTime = Sistem.Tarih;

            // The lookups store DepoKodu or StokKod as EditValue and show the names; the Plus
            // handlers find the entry by that value.
            TezgahListe = new StokDepoList(true);
            lueTezgah.Properties.DataSource = TezgahListe;
            lueTezgah.Properties.ValueMember = "DepoKodu";
            lueTezgah.Properties.DisplayMember = "DepoAdi";
            StokListe = new StokKartiList();
            StokListe.Doldur("StokKod");
            lueStok.Properties.DataSource = StokListe;
            lueStok.Properties.ValueMember = "StokKod";
            lueStok.Properties.DisplayMember = "StokIsim";
            // Selections start empty, so a listing with detailed criteria on and nothing added
            // still covers all counters and stocks.
            TezgahSecimListe = new StokDepoList();
            StokSecimListe = new StokKartiList();
            // Called directly because constructing the form raises no CheckedChanged, and the
            // editors must start enabled or disabled to match the box.
            chkDetayKriter_CheckedChanged(chkDetayKriter, EventArgs.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdListele_Click(object sender, EventArgs e)
        {
            // GridDuzenle builds its columns from the RaporSonuc that RaporSorgula has just made.
            RaporSorgula();
            GridDuzenle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            // Prints what the grid shows, in landscape; before a listing the grid is empty.
            PrintableComponentLink lnkRapor = new PrintableComponentLink(prsRapor);
            lnkRapor.Component = gctRapor;
            lnkRapor.Landscape = true;
            lnkRapor.CreateDocument();
            prsRapor.PreviewFormEx.Text = this.Text;
            prsRapor.PreviewFormEx.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
            RaporTemizle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkDetayKriter_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is off, the lookups and lists are locked but keep their entries, which
            // RaporSorgula then ignores.
            lueTezgah.Enabled = lstTezgah.Enabled = lueStok.Enabled = lstStok.Enabled = chkDetayKriter.Checked;
            RaporTemizle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkIadeDus_CheckedChanged(object sender, EventArgs e)
        {
            RaporTemizle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lueTezgah_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // EditValue holds the chosen DepoKodu; Find returns null when nothing is picked.
            StokDepo tezgah = TezgahListe.Find(d => d.DepoKodu == Convert.ToString(lueTezgah.EditValue));
            // Only the Plus button adds; the combo button just opens the list. The found object is
            // TezgahListe's own instance, so adding the same counter twice is caught by Contains.
            if (e.Button.Kind != ButtonPredefines.Plus || tezgah == null || TezgahSecimListe.Contains(tezgah)) return;
            TezgahSecimListe.Add(tezgah);
            SecimGoster(lstTezgah, TezgahSecimListe, "DepoAdi");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lueStok_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            StokKarti stok = StokListe.Find(k => k.StokKod == Convert.ToString(lueStok.EditValue));
            if (e.Button.Kind != ButtonPredefines.Plus || stok == null || StokSecimListe.Contains(stok)) return;
            StokSecimListe.Add(stok);
            SecimGoster(lstStok, StokSecimListe, "StokIsim");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstTezgah_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on Delete with an entry selected; that index is valid in TezgahSecimListe
            // because SecimGoster binds a copy in the same order.
            if (e.KeyCode != Keys.Delete || lstTezgah.SelectedIndex < 0) return;
            TezgahSecimListe.RemoveAt(lstTezgah.SelectedIndex);
            SecimGoster(lstTezgah, TezgahSecimListe, "DepoAdi");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lstStok_KeyDown(object sender, KeyEventArgs e)
        {
            // Same as the counter list, for the chosen stocks.
            if (e.KeyCode != Keys.Delete || lstStok.SelectedIndex < 0) return;
            StokSecimListe.RemoveAt(lstStok.SelectedIndex);
            SecimGoster(lstStok, StokSecimListe, "StokIsim");
        }

        /// <summary>Shows the selection list anew (Delete takes the selected entry out); the listed result no longer fits it.</summary>
        private void SecimGoster(ListBoxControl lst, System.Collections.IList liste, string isim)
        {
            lst.DataSource = null;
            // An emptied list stays unbound: bound, the list box would select its first entry.
            // A copy is bound: the form's binding of the list itself would still stand at a removed entry.
            if (liste.Count > 0) lst.DataSource = new System.Collections.ArrayList(liste);
            lst.DisplayMember = isim;
            RaporTemizle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns prsRapor, so the printing system is disposed with the form.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// Both date editors share dteTarih_EditValueChanged. Each lookup gets a Combo and a Plus
        /// button, and its ButtonClick handles the Plus. pnlRapor is added before pnlKriter so the
        /// filled panel takes only the space below the top-docked criteria panel. The banded view
        /// is read-only, and its single designer band is replaced at each GridDuzenle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlKriter = new DevExpress.XtraEditors.PanelControl();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.chkIadeDus = new DevExpress.XtraEditors.CheckEdit();
            this.chkDetayKriter = new DevExpress.XtraEditors.CheckEdit();
            this.lblTezgah = new DevExpress.XtraEditors.LabelControl();
            this.lueTezgah = new DevExpress.XtraEditors.LookUpEdit();
            this.lstTezgah = new DevExpress.XtraEditors.ListBoxControl();
            this.lblStok = new DevExpress.XtraEditors.LabelControl();
            this.lueStok = new DevExpress.XtraEditors.LookUpEdit();
            this.lstStok = new DevExpress.XtraEditors.ListBoxControl();
            this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.bgvRapor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.SuspendLayout();
            //
            // pnlKriter: the days, the two switches, the counters and the stocks (lookup, + adds to the list, Delete takes out)
            //
            this.lblTarih.Location = new System.Drawing.Point(12, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Tarih";
            this.dteTarih0.Location = new System.Drawing.Point(70, 12);
            this.dteTarih0.Name = "dteTarih0";
            this.dteTarih0.Size = new System.Drawing.Size(110, 20);
            this.dteTarih0.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);
            this.dteTarih1.Location = new System.Drawing.Point(190, 12);
            this.dteTarih1.Name = "dteTarih1";
            this.dteTarih1.Size = new System.Drawing.Size(110, 20);
            this.dteTarih1.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);
            this.chkIadeDus.Location = new System.Drawing.Point(320, 12);
            this.chkIadeDus.Name = "chkIadeDus";
            this.chkIadeDus.Properties.Caption = "İadeler Düşülsün";
            this.chkIadeDus.Size = new System.Drawing.Size(130, 19);
            this.chkIadeDus.CheckedChanged += new System.EventHandler(this.chkIadeDus_CheckedChanged);
            this.chkDetayKriter.Location = new System.Drawing.Point(460, 12);
            this.chkDetayKriter.Name = "chkDetayKriter";
            this.chkDetayKriter.Properties.Caption = "Detaylı Kriter";
            this.chkDetayKriter.Size = new System.Drawing.Size(120, 19);
            this.chkDetayKriter.CheckedChanged += new System.EventHandler(this.chkDetayKriter_CheckedChanged);
            this.lblTezgah.Location = new System.Drawing.Point(12, 45);
            this.lblTezgah.Name = "lblTezgah";
            this.lblTezgah.Text = "Tezgah";
            this.lueTezgah.Location = new System.Drawing.Point(70, 42);
            this.lueTezgah.Name = "lueTezgah";
            this.lueTezgah.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lueTezgah.Size = new System.Drawing.Size(230, 20);
            this.lueTezgah.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueTezgah_ButtonClick);
            this.lstTezgah.Location = new System.Drawing.Point(70, 66);
            this.lstTezgah.Name = "lstTezgah";
            this.lstTezgah.Size = new System.Drawing.Size(230, 70);
            this.lstTezgah.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstTezgah_KeyDown);
            this.lblStok.Location = new System.Drawing.Point(320, 45);
            this.lblStok.Name = "lblStok";
            this.lblStok.Text = "Stok";
            this.lueStok.Location = new System.Drawing.Point(360, 42);
            this.lueStok.Name = "lueStok";
            this.lueStok.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lueStok.Size = new System.Drawing.Size(230, 20);
            this.lueStok.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueStok_ButtonClick);
            this.lstStok.Location = new System.Drawing.Point(360, 66);
            this.lstStok.Name = "lstStok";
            this.lstStok.Size = new System.Drawing.Size(230, 70);
            this.lstStok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstStok_KeyDown);
            this.cmdListele.Location = new System.Drawing.Point(610, 40);
            this.cmdListele.Name = "cmdListele";
            this.cmdListele.Size = new System.Drawing.Size(90, 23);
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
            this.cmdYazdir.Location = new System.Drawing.Point(610, 70);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(90, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.pnlKriter.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblTarih, this.dteTarih0, this.dteTarih1, this.chkIadeDus, this.chkDetayKriter, this.lblTezgah, this.lueTezgah, this.lstTezgah,
            this.lblStok, this.lueStok, this.lstStok, this.cmdListele, this.cmdYazdir});
            this.pnlKriter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKriter.Name = "pnlKriter";
            this.pnlKriter.Size = new System.Drawing.Size(900, 145);
            //
            // bgvRapor
            //
            this.gridBand1.Caption = "Tezgah";
            this.gridBand1.Name = "gridBand1";
            this.bgvRapor.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.gridBand1 });
            this.bgvRapor.GridControl = this.gctRapor;
            this.bgvRapor.Name = "bgvRapor";
            this.bgvRapor.OptionsBehavior.Editable = false;
            this.bgvRapor.OptionsView.ShowGroupPanel = false;
            //
            // pnlRapor
            //
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.MainView = this.bgvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.bgvRapor });
            this.pnlRapor.Controls.Add(this.gctRapor);
            this.pnlRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRapor.Name = "pnlRapor";
            //
            // frmRaporTezgahSatis
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlRapor);
            this.Controls.Add(this.pnlKriter);
            this.Name = "frmRaporTezgahSatis";
            this.Text = "TEZGAH SATIŞ RAPORU";
            this.ResumeLayout(false);
        }

#endregion
    }
}
