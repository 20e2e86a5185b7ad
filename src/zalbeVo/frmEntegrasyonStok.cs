/*
 * Lets the user edit the stock lines of one pool record (HavuzIslem) in a grid, and stores each
 * change as soon as it is made. The constructor reads parameters, depots, prices, recipes, stock
 * cards and expenses into in-memory lists over one connection. It then builds KalemTablo from the
 * record's stock rows and binds it to the grid. KalemListe holds the HavuzStok objects that the
 * rows stand for, and each row reaches its line through its sira column. Every cell edit,
 * criterion pick, deletion or shipment addition updates the row, its HavuzStok and the database
 * together. When Entegrasyon.EntegreDurum reports the record as posted, the grid and all four
 * buttons are made read-only.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using pumaHavuz;
using pumaStok;
using pumaUretim;
using pumaSistem;
using pumaMaliyet;
using pumaMerkez;

namespace zalbeVo
{
    public class frmEntegrasyonStok : DevExpress.XtraEditors.XtraForm
    {
        #region Değişkenler

        /// <summary>
        /// The record whose lines are edited. Its DepoID, Tarih and IslemID feed new lines, and its
        /// StokListe is kept in step with KalemListe on deletes and adds.
        /// </summary>
        private HavuzIslem Havuz;
        /// <summary>
        /// The lines shown in the grid. A row's sira picks its HavuzStok from here, so a row and
        /// its line must carry the same sira.
        /// </summary>
        private HavuzStokList KalemListe = new HavuzStokList();
        private ParametreList ParametreListe = new ParametreList();
        private StokDepoList DepoListe = new StokDepoList();
        /// <summary>
        /// Prices read for the record's HavuzTip.StokFiyatTip. KalemKriterDegistir takes from here
        /// the price valid on the record's date.
        /// </summary>
        private StokFiyatList StokFiyatListe = new StokFiyatList();
        private ReceteList ReceteListe = new ReceteList();
        /// <summary>
        /// Every stock card, read once in the constructor. StokSecim searches only this list for a
        /// typed code, and Stok searches it first.
        /// </summary>
        private StokKartiList StokListe = new StokKartiList();
        private MasrafList MasrafListe = new MasrafList();
        /// <summary>
        /// The grid's data source. Its rows mirror KalemListe, and only KalemTablo_Temizle replaces
        /// it.
        /// </summary>
        private DataTable KalemTablo;

        /// <summary>
        /// Value of the stok_ikibirim parameter. When it is false, the four brc2 unit and quantity
        /// columns cannot be edited.
        /// </summary>
        private bool Birim2;
        /// <summary>
        /// Set at the end of construction when the first line's KayitTipi is DepodanCikti; a record
        /// with no lines leaves it false. The shipment button adds lines only while it is true.
        /// </summary>
        private bool Sevkiyat;

        #endregion

        #region Kontroller

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlHavuzKalem;
        private DevExpress.XtraGrid.GridControl gctHavuzKalem;
        private DevExpress.XtraGrid.Views.Grid.GridView grvHavuzKalem;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritFiyat;
        private DevExpress.XtraEditors.SimpleButton cmdKriterler;
        private DevExpress.XtraEditors.SimpleButton cmdStokDegistir;
        private DevExpress.XtraEditors.SimpleButton cmdKalemSil;
        private DevExpress.XtraEditors.SimpleButton cmdSevkiyatKalemEkle;

        #endregion

        #region Tablolar

        /// <summary>The line table: a row per stock line by its order, the stock, its criteria, quantity in its units, price and amount.</summary>
        private void KalemTablo_Temizle()
        {
            // Starts from a fresh table and also empties KalemListe, so the table and the list
            // begin in step and must be refilled together.
            KalemTablo = new DataTable();
            // This column order is the value order that KalemTablo_Doldur passes to Rows.Add, so
            // the two must change together.
            KalemTablo.Columns.Add("sira", typeof(int));
            KalemTablo.Columns.Add("stokkartiid", typeof(long));
            foreach (string saha in new[] { "stokkartikodu", "stokkartiismi", "kriter", "brc2birim1", "brc2birim2" })
                KalemTablo.Columns.Add(saha, typeof(string));
            foreach (string saha in new[] { "miktar", "brc2miktar1", "brc2miktar2", "fiyat", "tutar" })
                KalemTablo.Columns.Add(saha, typeof(double));
            KalemListe.Clear();
        }
        /// <summary>
        /// Rebuilds every grid column from scratch in the kolonlar order. The constructor's Birim2
        /// AllowEdit settings must come after this call, or the cleared columns would drop them.
        /// </summary>
        private void GridDuzenle()
        {
            grvHavuzKalem.Columns.Clear();
            string[,] kolonlar = { { "stokkartikodu", "Stok Kodu" }, { "stokkartiismi", "Stok İsmi" }, { "kriter", "Kriter" }, { "miktar", "Miktar" }, { "brc2birim1", "Birim 1" },
                { "brc2miktar1", "Miktar 1" }, { "brc2birim2", "Birim 2" }, { "brc2miktar2", "Miktar 2" }, { "fiyat", "Fiyat" }, { "tutar", "Tutar" } };
            for (int i = 0; i < kolonlar.GetLength(0); i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn kolon = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = kolonlar[i, 0], Caption = kolonlar[i, 1], VisibleIndex = i };
                grvHavuzKalem.Columns.Add(kolon);
                // Every column except the stock name and the amount can be edited. KalemHesap
                // derives the amount, and StokSecim sets the name from the code.
                kolon.OptionsColumn.AllowEdit = kolonlar[i, 0] != "stokkartiismi" && kolonlar[i, 0] != "tutar";
            }
            // Editors are attached by field name, so the columns must already exist at this point.
            grvHavuzKalem.Columns["miktar"].ColumnEdit = ritMiktar1;
            grvHavuzKalem.Columns["brc2miktar2"].ColumnEdit = ritMiktar2;
            grvHavuzKalem.Columns["fiyat"].ColumnEdit = ritFiyat;
        }

        #endregion

        #region Fonksiyonlar

        /// <summary>The lists' depot, recipe and stock of the id (read on the connection when the list lacks it).</summary>
        private StokDepo Depo(SqlConnection scn, long id)
        {
            // A depot missing from DepoListe yields a new StokDepo built from the id.
            return DepoListe.Find(d => d.DepoID == id) ?? new StokDepo(id);
        }
        private Recete Recete(SqlConnection scn, long id)
        {
            return ReceteListe.Find(r => r.SiraNo == id);
        }
        private StokKarti Stok(SqlConnection scn, long id)
        {
            // A card missing from StokListe is read over the connection when one is given;
            // otherwise it is built from the id alone. The constructor passes no connection, while
            // cmdSevkiyatKalemEkle passes its open one.
            return StokListe.Find(k => k.StokID == id) ?? (scn == null ? new StokKarti(id) : new StokKarti(scn, id));
        }
        /// <summary>The shipment stocks (cards marked Sevkiyat) the record takes that are not on a line yet.</summary>
        private StokKartiList SevkiyatStokListe()
        {
            // Stock cards whose Sevkiyat flag is 1, with StokKod passed as the ordering argument.
            StokKartiList liste = Entegrasyon.StokListeOnBellek(Havuz, "Sevkiyat = 1", "StokKod");
            // Drops every stock already on a line, so a second press of the add button adds
            // nothing new.
            liste.RemoveAll(k => KalemListe.Any(hs => hs.StokKartiID == k.StokID));
            return liste;
        }
        /// <summary>The expense of the code (the cost centre's, with merkez).</summary>
        private Masraf Masraf(SqlConnection scn, long id, bool merkez)
        {
            return MasrafListe.Find(m => (merkez ? m.Merkez : m.Kod) == id.ToString());
        }
        /// <summary>The line's criteria as shown: its depot, fresh or stale, and its criterion.</summary>
        private string Kriterler(HavuzStok hs)
        {
            // A line with DepoID 0 shows the record's depot. Example: a depot named Ana, not
            // stale, with an empty criterion, gives "Ana Taze " and Trim makes it "Ana Taze".
            return (Depo(null, hs.DepoID != 0 ? hs.DepoID : Havuz.DepoID).DepoAdi + " " + (hs.Bayat ? "Bayat" : "Taze") + " " + hs.Kriter).Trim();
        }
        private void KalemTablo_Doldur(SqlConnection scn, SqlTransaction trn, DataRow dr, HavuzStok kalem)
        {
            StokKarti stok = Stok(scn, kalem.StokKartiID);
            // The Contains check keeps a HavuzStok from entering KalemListe twice. The stock's
            // code and name come from the card, and the other values come from the line, with
            // Miktar1 filling both miktar and brc2miktar1.
            if (!KalemListe.Contains(kalem)) KalemListe.Add(kalem);
            KalemTablo.Rows.Add(kalem.Sira, kalem.StokKartiID, stok.StokKod, stok.StokIsim, Kriterler(kalem), kalem.Birim1, kalem.Birim2, kalem.Miktar1, kalem.Miktar1, kalem.Miktar2, kalem.Fiyat, kalem.Tutar);
        }
        /// <summary>Fills the amounts of the rows and shows the table's changes as they stand.</summary>
        private void KalemTablo_Doldur(SqlConnection scn, SqlTransaction trn)
        {
            // Recomputes each row's tutar from its miktar and fiyat, replacing the Tutar copied
            // from the line.
            foreach (DataRow dr in KalemTablo.Rows)
                KalemHesap(dr);
            // AcceptChanges marks the freshly loaded rows as unchanged rather than added.
            KalemTablo.AcceptChanges();
        }
        private void ReadOnly(bool value)
        {
            // Locks or unlocks grid editing and all four line buttons together. FocusedRowChanged
            // only re-enables three of them, and only while the grid is editable.
            grvHavuzKalem.OptionsBehavior.Editable = !value;
            cmdKriterler.Enabled = cmdStokDegistir.Enabled = cmdKalemSil.Enabled = cmdSevkiyatKalemEkle.Enabled = !value;
        }
        /// <summary>A posted record's lines are read-only.</summary>
        private void GirisKontrol()
        {
            // The posted state is checked only here, in the constructor, and not again while the
            // form stays open.
            ReadOnly(Entegrasyon.EntegreDurum(Havuz));
        }
        /// <summary>The row's amount: its quantity at its price.</summary>
        private void KalemHesap(DataRow dr)
        {
            // Amount is quantity times price rounded to two places; for example 1.5 × 2.333 =
            // 3.4995 gives 3.50. Both cells must hold numbers for the conversions to succeed.
            dr["tutar"] = Math.Round(Convert.ToDouble(dr["miktar"]) * Convert.ToDouble(dr["fiyat"]), 2);
        }
        /// <summary>Takes the row into its line and stores the line.</summary>
        private void KalemKayit(HavuzStok kalem, DataRow dr)
        {
            // Copies every editable value from the row into the line before Entegrasyon.KalemHesap
            // recomputes the line's own figures, so the stored line follows the grid.
            kalem.StokKartiID = Convert.ToInt64(dr["stokkartiid"]);
            kalem.Miktar1 = Convert.ToDouble(dr["miktar"]);
            kalem.Birim1 = Convert.ToString(dr["brc2birim1"]);
            kalem.Miktar2 = Convert.ToDouble(dr["brc2miktar2"]);
            kalem.Birim2 = Convert.ToString(dr["brc2birim2"]);
            kalem.Fiyat = Convert.ToDouble(dr["fiyat"]);
            Entegrasyon.KalemHesap(kalem);
            // Each save opens its own connection and transaction, so every edit is committed on
            // its own. If Kaydet throws, Commit is skipped and the transaction is dropped along
            // with the connection.
            using (SqlConnection cnn = scn00.cnnAc())
            {
                SqlTransaction trn = cnn.BeginTransaction();
                kalem.Kaydet(trn);
                trn.Commit();
            }
        }
        /// <summary>The line takes the stock, its unit and its price of the record's day.</summary>
        private void KalemKriterDegistir(HavuzStok kalem, StokKarti stok)
        {
            // Changing the stock resets the unit to the card's unit and clears the criterion,
            // while the quantity and the second unit stay as they were.
            kalem.StokKartiID = stok.StokID;
            kalem.Birim1 = stok.StokBirim;
            // Searches the stock's prices for one valid on the record's date. When none is found,
            // the line keeps its current price.
            StokFiyat fiyat = StokFiyatListe[stok].StokFiyatBul(Havuz.Tarih);
            if (fiyat != null) kalem.Fiyat = fiyat.Fiyat1;
            kalem.Kriter = string.Empty;
        }
        /// <summary>The row takes the stock its code names (a code of no stock the record takes is put back).</summary>
        private void StokSecim(DataRow dr)
        {
            // The row's sira gives its line, and the typed code must match a StokListe code
            // exactly.
            HavuzStok kalem = KalemListe[Convert.ToInt64(dr["sira"])];
            StokKarti stok = StokListe.Find(k => k.StokKod == Convert.ToString(dr["stokkartikodu"]));
            // A code is accepted only when its card exists and Entegrasyon.StokTipKontrol allows
            // it for this record. Otherwise the line keeps its stock, and the row's code is
            // rewritten to that stock's code, undoing the typing.
            if (stok != null && Entegrasyon.StokTipKontrol(Havuz, stok))
                KalemKriterDegistir(kalem, stok);
            else
                stok = Stok(null, kalem.StokKartiID);
            // The stock fields are rewritten from the chosen or kept stock, and unit, price and
            // criterion from the line, so the row matches the line before it is saved.
            dr["stokkartiid"] = stok.StokID; dr["stokkartikodu"] = stok.StokKod; dr["stokkartiismi"] = stok.StokIsim;
            dr["brc2birim1"] = kalem.Birim1; dr["fiyat"] = kalem.Fiyat; dr["kriter"] = Kriterler(kalem);
        }

        #endregion

        #region Eventler

        /// <summary>
        /// All lookup lists are read over one connection before any row is built, because Stok and
        /// Kriterler search these lists.
        /// </summary>
        public frmEntegrasyonStok(HavuzIslem havuz)
        {
            InitializeComponent();

            Havuz = havuz;

            using (SqlConnection cnn = scn00.cnnAc())
            {
                scn00.ParametreList_Oku(cnn, ParametreListe);
                scn00.StokDepoList_Oku(cnn, DepoListe);
                scn00.StokFiyatList_Oku(cnn, StokFiyatListe, Havuz.HavuzTip.StokFiyatTip);
                scn00.ReceteList_Oku(cnn, ReceteListe);
                scn00.StokKartiList_Oku(cnn, StokListe);
                scn00.MasrafList_Oku(cnn, MasrafListe);
                // Reads the record over the same connection before its StokTablo and StokListe are
                // used below.
                Havuz.Oku(cnn, "stokkartiid,depotipi,depoid");
            }
            Birim2 = ParametreListe.ParametreDegerGetir("stok_ikibirim");

            KalemTablo_Temizle();
            // Each row of the record's stock table is matched to its HavuzStok by sira. Rows with
            // no matching line are skipped.
            foreach (DataRow fr in havuz.StokTablo().Rows)
            {
                HavuzStok kalem = havuz.StokListe[long.Parse(fr["sira"].ToString())];
                if (kalem != null)
                    KalemTablo_Doldur(null, null, fr, kalem);
            }
            // Amounts are computed only after every row exists, and the rows are then marked
            // unchanged.
            KalemTablo_Doldur(null, null);
            GridDuzenle();
            gctHavuzKalem.DataSource = KalemTablo;

            // The unit columns open to editing only when the two-unit parameter is on. This must
            // follow GridDuzenle, which recreates the columns.
            grvHavuzKalem.Columns["brc2birim1"].OptionsColumn.AllowEdit = Birim2;
            grvHavuzKalem.Columns["brc2miktar1"].OptionsColumn.AllowEdit = Birim2;
            grvHavuzKalem.Columns["brc2birim2"].OptionsColumn.AllowEdit = Birim2;
            grvHavuzKalem.Columns["brc2miktar2"].OptionsColumn.AllowEdit = Birim2;

            grvHavuzKalem.OptionsView.ColumnAutoWidth = false;
            grvHavuzKalem.BestFitColumns();
            // Focus starts on the first row's stock code.
            grvHavuzKalem.FocusedRowHandle = 0;
            grvHavuzKalem.FocusedColumn = grvHavuzKalem.Columns["stokkartikodu"];
            // Read-only state is applied last, so it overrides the editable settings above.
            GirisKontrol();

            Sevkiyat = (KalemListe.RecordCount > 0 && KalemListe.Kaydi(0).KayitTipi == KayitTipi.DepodanCikti);
        }
        private void grvHavuzKalem_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete goes through the button, so it keeps the button's confirmation and does
            // nothing while the button is disabled.
            if (e.KeyCode == Keys.Delete && cmdKalemSil.Enabled)
                cmdKalemSil.PerformClick();
        }
        private void grvHavuzKalem_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // In read-only mode the buttons stay as ReadOnly left them. Otherwise three buttons
            // follow whether a data row is focused, and the shipment button is not touched.
            if (grvHavuzKalem.OptionsBehavior.Editable)
                cmdStokDegistir.Enabled = cmdKriterler.Enabled = cmdKalemSil.Enabled = grvHavuzKalem.GetFocusedDataRow() != null;
        }
        /// <summary>A stock code typed picks the stock; any change is reckoned and stored.</summary>
        private void grvHavuzKalem_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A handle with no data row behind it is ignored.
            DataRow dr = grvHavuzKalem.GetDataRow(e.RowHandle);
            if (dr == null) return;
            // A code edit runs StokSecim. miktar and brc2miktar1 hold the same quantity, so an
            // edit to either one is copied to the other.
            if (e.Column.FieldName == "stokkartikodu")
                StokSecim(dr);
            else if (e.Column.FieldName == "brc2miktar1")
                dr["miktar"] = dr["brc2miktar1"];
            else if (e.Column.FieldName == "miktar")
                dr["brc2miktar1"] = dr["miktar"];
            // Every edit is recomputed and saved at once; there is no separate save step.
            KalemHesap(dr);
            KalemKayit(KalemListe[Convert.ToInt64(dr["sira"])], dr);
        }
        /// <summary>Opens the stock code of the focused line for typing another.</summary>
        private void cmdStokDegistir_Click(object sender, EventArgs e)
        {
            // Only focuses the code column and opens its editor. The change itself runs through
            // CellValueChanged when the typed value is committed.
            grvHavuzKalem.FocusedColumn = grvHavuzKalem.Columns["stokkartikodu"];
            grvHavuzKalem.ShowEditor();
        }
        /// <summary>Picks the focused line's criterion (frmKriterSecim) and stores it.</summary>
        private void cmdKriterler_Click(object sender, EventArgs e)
        {
            DataRow dr = grvHavuzKalem.GetFocusedDataRow();
            if (dr == null) return;
            HavuzStok kalem = KalemListe[Convert.ToInt64(dr["sira"])];
            // The dialog result is not checked, so whatever the dialog leaves in the line is shown
            // and saved.
            new frmKriterSecim(StokKriterList.HepsiniGetir(), kalem, "Kriter").ShowDialog(this);
            dr["kriter"] = Kriterler(kalem);
            KalemKayit(kalem, dr);
        }
        /// <summary>Lines without a quantity are shown in red.</summary>
        private void grvHavuzKalem_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DataRow dr = grvHavuzKalem.GetDataRow(e.RowHandle);
            // The quantity is compared as a double, so only an exact zero turns the row red.
            if (dr != null && Convert.ToDouble(dr["miktar"]) == 0)
                e.Appearance.ForeColor = System.Drawing.Color.Red;
        }
        private void cmdKalemSil_Click(object sender, EventArgs e)
        {
            DataRow dr = grvHavuzKalem.GetFocusedDataRow();
            // Nothing happens unless a row is focused and the user answers Yes.
            if (dr == null || MessageBox.Show("Kalem silinsin mi?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            HavuzStok kalem = KalemListe[Convert.ToInt64(dr["sira"])];
            // The database row is deleted first, by the record id and sira. The line then leaves
            // both lists and the table.
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM HavuzStok WHERE islemid = @p0 AND sira = @p1", kalem.IslemID, kalem.Sira);
            KalemListe.Remove(kalem);
            // Havuz.StokListe also holds the line, so it is removed there too, keeping the record
            // in step.
            Havuz.StokListe.Remove(kalem);
            KalemTablo.Rows.Remove(dr);
        }
        /// <summary>In shipment mode, adds a line (no quantity yet, out of the record's depot) for every stock the shipment takes that has none.</summary>
        private void cmdSevkiyatKalemEkle_Click(object sender, EventArgs e)
        {
            // Works only when the constructor set Sevkiyat.
            if (!Sevkiyat) return;
            int sira = Havuz.StokListe.Count == 0 ? 0 : Havuz.StokListe.Max(k => k.Sira);
            using (SqlConnection cnn = scn00.cnnAc())
            {
                // All new lines are saved in one transaction, committed after the last one.
                SqlTransaction trn = cnn.BeginTransaction();
                foreach (StokKarti stok in SevkiyatStokListe())
                {
                    // Each line starts with the record's id and depot and the DepodanCikti type.
                    // KalemKriterDegistir then fills in its stock, unit and price.
                    HavuzStok kalem = new HavuzStok { IslemID = Havuz.IslemID, Sira = ++sira, KayitTipi = KayitTipi.DepodanCikti, DepoID = Havuz.DepoID };
                    KalemKriterDegistir(kalem, stok);
                    kalem.Kaydet(trn);
                    Havuz.StokListe.Add(kalem);
                    // Adds the line to KalemListe and the grid. The open connection lets Stok read
                    // a card that is missing from StokListe.
                    KalemTablo_Doldur(cnn, trn, null, kalem);
                }
                trn.Commit();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the grid, its three editors and the four line buttons, and wires the grid and
        /// button events the handlers rely on. GridDuzenle creates the grid's columns later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHavuzKalem = new DevExpress.XtraEditors.PanelControl();
            this.gctHavuzKalem = new DevExpress.XtraGrid.GridControl();
            this.grvHavuzKalem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ritMiktar1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritMiktar2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritFiyat = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.cmdStokDegistir = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKriterler = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKalemSil = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSevkiyatKalemEkle = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // gctHavuzKalem: the lines
            //
            this.ritMiktar1.Name = "ritMiktar1";
            this.ritMiktar2.Name = "ritMiktar2";
            this.ritFiyat.Name = "ritFiyat";
            this.gctHavuzKalem.Dock = DockStyle.Fill;
            this.gctHavuzKalem.MainView = this.grvHavuzKalem;
            this.gctHavuzKalem.Name = "gctHavuzKalem";
            this.gctHavuzKalem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritMiktar1, this.ritMiktar2, this.ritFiyat });
            this.grvHavuzKalem.GridControl = this.gctHavuzKalem;
            this.grvHavuzKalem.Name = "grvHavuzKalem";
            this.grvHavuzKalem.OptionsView.ShowGroupPanel = false;
            this.grvHavuzKalem.KeyDown += new KeyEventHandler(this.grvHavuzKalem_KeyDown);
            this.grvHavuzKalem.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvHavuzKalem_FocusedRowChanged);
            this.grvHavuzKalem.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvHavuzKalem_CellValueChanged);
            this.grvHavuzKalem.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grvHavuzKalem_RowCellStyle);
            this.pnlHavuzKalem.Controls.Add(this.gctHavuzKalem);
            this.pnlHavuzKalem.Dock = DockStyle.Fill;
            this.pnlHavuzKalem.Name = "pnlHavuzKalem";
            //
            // pnlAlt: the line buttons
            //
            this.cmdStokDegistir.Location = new System.Drawing.Point(8, 8);
            this.cmdStokDegistir.Name = "cmdStokDegistir";
            this.cmdStokDegistir.Size = new System.Drawing.Size(110, 25);
            this.cmdStokDegistir.Text = "Stok Değiştir";
            this.cmdStokDegistir.Click += new EventHandler(this.cmdStokDegistir_Click);
            this.cmdKriterler.Location = new System.Drawing.Point(124, 8);
            this.cmdKriterler.Name = "cmdKriterler";
            this.cmdKriterler.Size = new System.Drawing.Size(110, 25);
            this.cmdKriterler.Text = "Kriterler";
            this.cmdKriterler.Click += new EventHandler(this.cmdKriterler_Click);
            this.cmdKalemSil.Location = new System.Drawing.Point(240, 8);
            this.cmdKalemSil.Name = "cmdKalemSil";
            this.cmdKalemSil.Size = new System.Drawing.Size(110, 25);
            this.cmdKalemSil.Text = "Kalem Sil";
            this.cmdKalemSil.Click += new EventHandler(this.cmdKalemSil_Click);
            this.cmdSevkiyatKalemEkle.Location = new System.Drawing.Point(356, 8);
            this.cmdSevkiyatKalemEkle.Name = "cmdSevkiyatKalemEkle";
            this.cmdSevkiyatKalemEkle.Size = new System.Drawing.Size(140, 25);
            this.cmdSevkiyatKalemEkle.Text = "Sevkiyat Kalem Ekle";
            this.cmdSevkiyatKalemEkle.Click += new EventHandler(this.cmdSevkiyatKalemEkle_Click);
            this.pnlAlt.Controls.Add(this.cmdStokDegistir);
            this.pnlAlt.Controls.Add(this.cmdKriterler);
            this.pnlAlt.Controls.Add(this.cmdKalemSil);
            this.pnlAlt.Controls.Add(this.cmdSevkiyatKalemEkle);
            this.pnlAlt.Dock = DockStyle.Bottom;
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(800, 42);
            //
            // frmEntegrasyonStok
            //
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.pnlHavuzKalem);
            this.Controls.Add(this.pnlAlt);
            this.Name = "frmEntegrasyonStok";
            this.Text = "Entegrasyon Stok Kalemleri";
            this.ResumeLayout(false);
        }
    }
}
