/*
 * Lists active stock cards as of a chosen day, filtered by stock type, an optional code range and
 * stock card special codes. Each listed card shows its fresh and stale quantities, the days its
 * fresh stock lasts, and its last purchase. Changing the type refills both code lookups from one
 * shared card list. Changing the day, the type or the special codes empties the result, so the
 * grid stays blank until Listele queries again. Yazdır previews the grid as it is shown, in
 * landscape.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using pumaStok;
using pumaMaliyet;
using pumaSistem;
using pumaMerkez;



namespace zalbeVo
{
    public class frmRaporStokListe : DevExpress.XtraEditors.XtraForm
    {
        #region Degiskenler

            /// <summary>
            /// Cards of the chosen type, shared as the data source of both code lookups and rebuilt
            /// on every type change.
            /// </summary>
            StokKartiList StokListe;

            DataTable StokTipTablo = new DataTable();
            /// <summary>
            /// Bound to the grid; each listing replaces it, and any filter change empties it.
            /// </summary>
            DataTable RaporSonuc = new DataTable();
            /// <summary>
            /// Special code conditions, passed to the special code dialog and read again at each
            /// listing.
            /// </summary>
            DataTable OzelKodTablosu = new DataTable();


        #endregion        

        #region Kontroller

            private IContainer components;
            private DevExpress.XtraEditors.LookUpEdit lueStokKod1;
            private DevExpress.XtraEditors.LookUpEdit lueStokKod0;
            private DevExpress.XtraEditors.LookUpEdit lueStokTip;
            private DevExpress.XtraEditors.LabelControl lblStok;
            private DevExpress.XtraEditors.CheckEdit chkStokMarka;
            private DevExpress.XtraEditors.SimpleButton cmdYazdir;
            private DevExpress.XtraEditors.SimpleButton cmdListele;
            private DevExpress.XtraPrinting.PrintingSystem prsRapor;
            private DevExpress.XtraGrid.GridControl gctRapor;
            private GridView grvRapor;
            private GridColumn grcStokKod;
            private GridColumn grcStokIsim;
            private GridColumn grcStokMarka;
            private GridColumn grcStokMevcut;
            private GridColumn grcSonAlisTarih;
            private GridColumn grcSonAlisFiyat;
            private DevExpress.XtraEditors.CheckEdit chkStokBayat;
            private GridColumn grcStokBayat;
            private GridColumn grcStokBirim;
            private GridColumn grcSonAlisMiktar;
            private DevExpress.XtraEditors.LabelControl lblTarih;
            private DevExpress.XtraEditors.DateEdit dteTarih;
            private GridColumn grcSonAlisCariKisaUnvan;
            private GridColumn grcStokTukenme;
            private DevExpress.XtraEditors.SimpleButton cmdOzelKod;
            private DevExpress.XtraEditors.PanelControl pnlUst;
            private DevExpress.XtraEditors.PanelControl pnlRapor;

        #endregion

        #region Metotlar

            private void RaporTemizle()
            {
                // Only the rows are emptied, so the grid stays bound to the same table and shows
                // nothing.
                RaporSonuc.Clear();
            }            

            /// <summary>
            /// The cards of the type and code range that the special codes leave, with what they
            /// hold at the end of the day (fresh and stale), the days the fresh stock lasts at the
            /// 30 days' average exit before it (run-out), and their last purchase up to the day.
            /// </summary>
            private void RaporSorgula()
            {
                // The day after the chosen date is the exclusive end. For a chosen 10th, @p0 is
                // the 11th at 00:00, so all of the 10th counts, and @p1 starts a 30-day window
                // that ends with the chosen day.
                DateTime gun = dteTarih.DateTime.Date.AddDays(1);
                // Positions give @p0 to @p4. A null type becomes 0, which the query treats as
                // every type, and a null code end leaves that side of the range open.
                System.Collections.Generic.List<object> degerler = new System.Collections.Generic.List<object> { gun, gun.AddDays(-30), Convert.ToInt32(lueStokTip.EditValue ?? 0), lueStokKod0.EditValue, lueStokKod1.EditValue };
                string ozelKod = StokKartiList.OzelKodKosulu(OzelKodTablosu, "k", degerler);
                // Fresh and stale stock are net entries minus exits before @p0, split by Bayat,
                // and StokCikis sums exits in the window. The last purchase is the latest entry
                // with IslemTip 1 and positive Giris, and the highest HareketID breaks date ties.
                // The LEFT JOIN keeps cards with no purchase, leaving their purchase columns null.
                // Giris > 0 keeps the unit price division from being zero.
                RaporSonuc = DataTable_Yardimcisi.DataTableSorgula("SELECT k.StokKod, k.StokIsim, k.StokMarka, k.StokBirim, " +
                    "COALESCE((SELECT SUM(h.Giris - h.Cikis) FROM StokHareket h WHERE h.StokID = k.StokID AND h.Bayat = 0 AND h.Tarih < @p0), 0) AS StokMevcut, " +
                    "COALESCE((SELECT SUM(h.Giris - h.Cikis) FROM StokHareket h WHERE h.StokID = k.StokID AND h.Bayat = 1 AND h.Tarih < @p0), 0) AS StokBayat, " +
                    "COALESCE((SELECT SUM(h.Cikis) FROM StokHareket h WHERE h.StokID = k.StokID AND h.Tarih >= @p1 AND h.Tarih < @p0), 0) AS StokCikis, " +
                    "s.Tarih AS SonAlisTarih, s.Tutar / s.Giris AS SonAlisFiyat, s.Giris AS SonAlisMiktar, c.CariKisaUnvan AS SonAlisCariKisaUnvan FROM StokKarti k " +
                    "LEFT JOIN StokHareket s ON s.HareketID = (SELECT TOP 1 a.HareketID FROM StokHareket a WHERE a.StokID = k.StokID AND a.IslemTip = 1 AND a.Giris > 0 AND a.Tarih < @p0 ORDER BY a.Tarih DESC, a.HareketID DESC) " +
                    "LEFT JOIN CariKart c ON c.CariID = s.CariID WHERE k.AKTIF = 1 AND (k.StokTip = @p2 OR @p2 = 0) AND (@p3 IS NULL OR k.StokKod >= @p3) AND (@p4 IS NULL OR k.StokKod <= @p4)" + ozelKod +
                    " ORDER BY k.StokKod", degerler.ToArray());
                // Rows with no exits in the window keep DBNull here and show blank.
                RaporSonuc.Columns.Add("StokTukenme", typeof(double));
                // With 45 fresh and 60 exits, the card moves 2 a day, so 45 * 30 / 60 gives 22.5
                // days. Stale stock is left out.
                foreach (DataRow dr in RaporSonuc.Rows)
                    if (Convert.ToDouble(dr["StokCikis"]) > 0)
                        dr["StokTukenme"] = Math.Round(Convert.ToDouble(dr["StokMevcut"]) * 30 / Convert.ToDouble(dr["StokCikis"]), 1);
            }

            /// <summary>Shows the result; the brand and stale columns as their checks say.</summary>
            private void GridDuzenle()
            {
                // Only visibility changes, and the data stays in the table.
                grcStokMarka.Visible = chkStokMarka.Checked;
                grcStokBayat.Visible = chkStokBayat.Checked;
                // Rebinding is needed because RaporSorgula replaces the table object.
                gctRapor.DataSource = RaporSonuc;
            }


        #endregion

        #region Olusturucu

            public frmRaporStokListe()
            {
                InitializeComponent();
                StokTipTablo = StatikStok_Stok.StokTipTablosu();
                lueStokTip.Properties.DataSource = StokTipTablo;
                lueStokTip.Properties.ValueMember = "kod";
                lueStokTip.Properties.DisplayMember = "bilgi";
                // Type 0 selects every type, and setting it fills the code lookups the first time.
                lueStokTip.EditValue = "0";
                OzelKodTablosu = StokKartiList.OzelKodTablosu();
                dteTarih.DateTime = Sistem.Tarih;
                // Binds the still empty result so the grid starts blank.
                GridDuzenle();
            }

        #endregion

        #region Olaylar

            private void dteTarih_EditValueChanged(object sender, EventArgs e)
            {
                RaporTemizle();
            }
            /// <summary>The code range offers the cards of the type (every card for type 0) and starts open.</summary>
            private void lueStokTip_EditValueChanged(object sender, EventArgs e)
            {
                int tip = Convert.ToInt32(lueStokTip.EditValue ?? 0);
                StokListe = new StokKartiList();
                StokListe.Doldur("StokKod");
                // For type 0 the condition is always false, so every card stays.
                StokListe.RemoveAll(k => tip != 0 && k.StokTip != tip);
                foreach (DevExpress.XtraEditors.LookUpEdit lue in new[] { lueStokKod0, lueStokKod1 })
                {
                    lue.Properties.DataSource = StokListe;
                    lue.Properties.ValueMember = "StokKod";
                    lue.Properties.DisplayMember = "StokKod";
                    // Both ends are reset, because a code chosen earlier may not belong to the new
                    // type.
                    lue.EditValue = null;
                }
                RaporTemizle();
            }

            /// <summary>Esc opens the range's end again.</summary>
            private void lueStokKod0_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                    lueStokKod0.EditValue = null;
            }

            private void lueStokKod1_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                    lueStokKod1.EditValue = null;
            }

            /// <summary>
            /// Both checks share this handler, and neither one runs a new query.
            /// </summary>
            private void RaporFiltre_CheckStateChanged(object sender, EventArgs e)
            {
                GridDuzenle();
            }

            private void cmdListele_Click(object sender, EventArgs e)
            {
                // Querying must come first, so that GridDuzenle binds the new table.
                RaporSorgula();
                GridDuzenle();
            }

            private void cmdYazdir_Click(object sender, EventArgs e)
            {
                DevExpress.XtraPrinting.PrintableComponentLink lnkRapor = new DevExpress.XtraPrinting.PrintableComponentLink(prsRapor);
                lnkRapor.Component = gctRapor;
                lnkRapor.Landscape = true;
                // The document has to be built before the preview is shown. Columns hidden by the
                // checks stay out of the printout.
                lnkRapor.CreateDocument();
                prsRapor.PreviewFormEx.Text = this.Text;
                prsRapor.PreviewFormEx.Show();
            }

            /// <summary>The stock card special codes narrow the list from the next listing on.</summary>
            private void cmdOzelKod_Click(object sender, EventArgs e)
            {
                using (frmOzelKodSorgu sorgu = new frmOzelKodSorgu(OzelKodTablosu, false, false, true, false))
                    sorgu.ShowDialog(this);
                // The dialog result is not checked, so the list is cleared whether or not any code
                // changed.
                RaporTemizle();
            }


        #endregion

        #region Tasarim

            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    // components holds prsRapor, so the printing system is disposed with the form.
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// pnlRapor is added before pnlUst, so the top panel docks first and the grid fills
            /// only the space left below it.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.lueStokTip = new DevExpress.XtraEditors.LookUpEdit();
                this.lueStokKod0 = new DevExpress.XtraEditors.LookUpEdit();
                this.lueStokKod1 = new DevExpress.XtraEditors.LookUpEdit();
                this.lblStok = new DevExpress.XtraEditors.LabelControl();
                this.lblTarih = new DevExpress.XtraEditors.LabelControl();
                this.dteTarih = new DevExpress.XtraEditors.DateEdit();
                this.chkStokMarka = new DevExpress.XtraEditors.CheckEdit();
                this.chkStokBayat = new DevExpress.XtraEditors.CheckEdit();
                this.cmdOzelKod = new DevExpress.XtraEditors.SimpleButton();
                this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
                this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
                this.pnlUst = new DevExpress.XtraEditors.PanelControl();
                this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
                this.gctRapor = new DevExpress.XtraGrid.GridControl();
                this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.grcStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcStokIsim = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcStokMarka = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcStokBirim = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcStokMevcut = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcStokBayat = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcStokTukenme = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcSonAlisTarih = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcSonAlisFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcSonAlisMiktar = new DevExpress.XtraGrid.Columns.GridColumn();
                this.grcSonAlisCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
                this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
                this.SuspendLayout();
                //
                // pnlUst: stock type and code range (Esc opens an end), the day, the brand and stale checks
                //
                this.lblStok.Location = new System.Drawing.Point(12, 15);
                this.lblStok.Name = "lblStok";
                this.lblStok.Text = "Stok";
                this.lueStokTip.Location = new System.Drawing.Point(60, 12);
                this.lueStokTip.Name = "lueStokTip";
                this.lueStokTip.Size = new System.Drawing.Size(120, 20);
                this.lueStokTip.EditValueChanged += new System.EventHandler(this.lueStokTip_EditValueChanged);
                this.lueStokKod0.Location = new System.Drawing.Point(190, 12);
                this.lueStokKod0.Name = "lueStokKod0";
                this.lueStokKod0.Size = new System.Drawing.Size(120, 20);
                this.lueStokKod0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueStokKod0_KeyDown);
                this.lueStokKod1.Location = new System.Drawing.Point(320, 12);
                this.lueStokKod1.Name = "lueStokKod1";
                this.lueStokKod1.Size = new System.Drawing.Size(120, 20);
                this.lueStokKod1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueStokKod1_KeyDown);
                this.lblTarih.Location = new System.Drawing.Point(12, 45);
                this.lblTarih.Name = "lblTarih";
                this.lblTarih.Text = "Tarih";
                this.dteTarih.Location = new System.Drawing.Point(60, 42);
                this.dteTarih.Name = "dteTarih";
                this.dteTarih.Size = new System.Drawing.Size(120, 20);
                this.dteTarih.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);
                this.chkStokMarka.Location = new System.Drawing.Point(190, 42);
                this.chkStokMarka.Name = "chkStokMarka";
                this.chkStokMarka.Properties.Caption = "Marka";
                this.chkStokMarka.Size = new System.Drawing.Size(80, 19);
                this.chkStokMarka.CheckedChanged += new System.EventHandler(this.RaporFiltre_CheckStateChanged);
                this.chkStokBayat.Location = new System.Drawing.Point(280, 42);
                this.chkStokBayat.Name = "chkStokBayat";
                this.chkStokBayat.Properties.Caption = "Bayat";
                this.chkStokBayat.Size = new System.Drawing.Size(80, 19);
                this.chkStokBayat.CheckedChanged += new System.EventHandler(this.RaporFiltre_CheckStateChanged);
                this.cmdOzelKod.Location = new System.Drawing.Point(460, 10);
                this.cmdOzelKod.Name = "cmdOzelKod";
                this.cmdOzelKod.Size = new System.Drawing.Size(90, 23);
                this.cmdOzelKod.Text = "Özel Kod";
                this.cmdOzelKod.Click += new System.EventHandler(this.cmdOzelKod_Click);
                this.cmdListele.Location = new System.Drawing.Point(560, 10);
                this.cmdListele.Name = "cmdListele";
                this.cmdListele.Size = new System.Drawing.Size(90, 23);
                this.cmdListele.Text = "Listele";
                this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);
                this.cmdYazdir.Location = new System.Drawing.Point(560, 40);
                this.cmdYazdir.Name = "cmdYazdir";
                this.cmdYazdir.Size = new System.Drawing.Size(90, 23);
                this.cmdYazdir.Text = "Yazdır";
                this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
                this.pnlUst.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblStok, this.lueStokTip, this.lueStokKod0, this.lueStokKod1, this.lblTarih, this.dteTarih, this.chkStokMarka, this.chkStokBayat, this.cmdOzelKod, this.cmdListele, this.cmdYazdir});
                this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
                this.pnlUst.Name = "pnlUst";
                this.pnlUst.Size = new System.Drawing.Size(900, 75);
                //
                // grvRapor
                //
                this.grcStokKod.Caption = "Kod";
                this.grcStokKod.FieldName = "StokKod";
                this.grcStokKod.Name = "grcStokKod";
                this.grcStokKod.Visible = true;
                this.grcStokKod.VisibleIndex = 0;
                this.grcStokIsim.Caption = "İsim";
                this.grcStokIsim.FieldName = "StokIsim";
                this.grcStokIsim.Name = "grcStokIsim";
                this.grcStokIsim.Visible = true;
                this.grcStokIsim.VisibleIndex = 1;
                this.grcStokMarka.Caption = "Marka";
                this.grcStokMarka.FieldName = "StokMarka";
                this.grcStokMarka.Name = "grcStokMarka";
                this.grcStokMarka.Visible = true;
                this.grcStokMarka.VisibleIndex = 2;
                this.grcStokBirim.Caption = "Birim";
                this.grcStokBirim.FieldName = "StokBirim";
                this.grcStokBirim.Name = "grcStokBirim";
                this.grcStokBirim.Visible = true;
                this.grcStokBirim.VisibleIndex = 3;
                this.grcStokMevcut.Caption = "Mevcut";
                this.grcStokMevcut.FieldName = "StokMevcut";
                this.grcStokMevcut.Name = "grcStokMevcut";
                this.grcStokMevcut.DisplayFormat.FormatString = "n2";
                this.grcStokMevcut.Visible = true;
                this.grcStokMevcut.VisibleIndex = 4;
                this.grcStokBayat.Caption = "Bayat";
                this.grcStokBayat.FieldName = "StokBayat";
                this.grcStokBayat.Name = "grcStokBayat";
                this.grcStokBayat.DisplayFormat.FormatString = "n2";
                this.grcStokBayat.Visible = true;
                this.grcStokBayat.VisibleIndex = 5;
                this.grcStokTukenme.Caption = "Tükenme (Gün)";
                this.grcStokTukenme.FieldName = "StokTukenme";
                this.grcStokTukenme.Name = "grcStokTukenme";
                this.grcStokTukenme.DisplayFormat.FormatString = "n1";
                this.grcStokTukenme.Visible = true;
                this.grcStokTukenme.VisibleIndex = 6;
                this.grcSonAlisTarih.Caption = "Son Alış Tarihi";
                this.grcSonAlisTarih.FieldName = "SonAlisTarih";
                this.grcSonAlisTarih.Name = "grcSonAlisTarih";
                this.grcSonAlisTarih.DisplayFormat.FormatString = "dd.MM.yyyy";
                this.grcSonAlisTarih.Visible = true;
                this.grcSonAlisTarih.VisibleIndex = 7;
                this.grcSonAlisFiyat.Caption = "Son Alış Fiyatı";
                this.grcSonAlisFiyat.FieldName = "SonAlisFiyat";
                this.grcSonAlisFiyat.Name = "grcSonAlisFiyat";
                this.grcSonAlisFiyat.DisplayFormat.FormatString = "n2";
                this.grcSonAlisFiyat.Visible = true;
                this.grcSonAlisFiyat.VisibleIndex = 8;
                this.grcSonAlisMiktar.Caption = "Son Alış Miktarı";
                this.grcSonAlisMiktar.FieldName = "SonAlisMiktar";
                this.grcSonAlisMiktar.Name = "grcSonAlisMiktar";
                this.grcSonAlisMiktar.DisplayFormat.FormatString = "n2";
                this.grcSonAlisMiktar.Visible = true;
                this.grcSonAlisMiktar.VisibleIndex = 9;
                this.grcSonAlisCariKisaUnvan.Caption = "Son Alış Cari";
                this.grcSonAlisCariKisaUnvan.FieldName = "SonAlisCariKisaUnvan";
                this.grcSonAlisCariKisaUnvan.Name = "grcSonAlisCariKisaUnvan";
                this.grcSonAlisCariKisaUnvan.Visible = true;
                this.grcSonAlisCariKisaUnvan.VisibleIndex = 10;
                this.grvRapor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcStokKod, this.grcStokIsim, this.grcStokMarka, this.grcStokBirim, this.grcStokMevcut, this.grcStokBayat, this.grcStokTukenme, this.grcSonAlisTarih, this.grcSonAlisFiyat, this.grcSonAlisMiktar, this.grcSonAlisCariKisaUnvan});
                this.grvRapor.GridControl = this.gctRapor;
                this.grvRapor.Name = "grvRapor";
                this.grvRapor.OptionsBehavior.Editable = false;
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
                // frmRaporStokListe
                //
                this.ClientSize = new System.Drawing.Size(1000, 600);
                this.Controls.Add(this.pnlRapor);
                this.Controls.Add(this.pnlUst);
                this.Name = "frmRaporStokListe";
                this.Text = "STOK LİSTESİ";
                this.ResumeLayout(false);
            }

        #endregion
    }
}
