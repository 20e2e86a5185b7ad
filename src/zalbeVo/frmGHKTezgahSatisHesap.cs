/*
 * Reports one day's counter sales per stock, split across three sources that each sit under their
 * own grid band, and prints the grid. The constructor takes a date, a stock list and an already
 * computed GHKTezgahSatisHesap. It builds table T inside that object's DataSet and adds a row for
 * each stock with sales. It then lays out the banded columns and binds the grid to T. The
 * parameterless constructor first computes the working day's sales over every stock card.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting;
using pumaCari;
using pumaSistem;
using pumaSistem.App;
using pumaStok;
using pumaUretim;

namespace zalbeVo
{
    public class frmGHKTezgahSatisHesap : DevExpress.XtraEditors.XtraForm
    {
        #region Değişkenler

        /// <summary>
        /// Used only in the info label. The figures come from RaporData as the caller computed
        /// them.
        /// </summary>
        private System.DateTime RaporTarih;
        private GHKTezgahSatisHesap RaporData;
        private StokKartiList RaporStokListe = new StokKartiList();
        /// <summary>
        /// Table T of RaporData.Tablo. The grid binds through the DataSet with DataMember T.
        /// </summary>
        private DataTable RaporTablo;

        #endregion

        #region Kontroller

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraEditors.LabelControl lblBilgi;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView grvRapor;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;

        #endregion

        #region Tablolar

        /// <summary>The sources a row shows, each under a band of its own: (source, band caption).</summary>
        private static readonly string[,] Kaynaklar = { { objSis.TMasaTip.Bayat, "Bayat" }, { objSis.TMasaTip.Masa, "Masa" }, { objSis.TMasaTip.Hesap, "Hesap" } };

        /// <summary>Builds table "T" in the sales data's Tablo (in place of one built before): the stock and, per source, the quantity and amount sold.</summary>
        private void RaporTablo_Olustur()
        {
            // Table names in a DataSet must be unique, so a T from an earlier build is removed
            // before a fresh one is added.
            if (RaporData.Tablo.Tables.Contains("T"))
                RaporData.Tablo.Tables.Remove("T");
            RaporTablo = RaporData.Tablo.Tables.Add("T");
            RaporTablo.Columns.Add("Sira", typeof(int));
            RaporTablo.Columns.Add("StokKod", typeof(string));
            RaporTablo.Columns.Add("StokIsim", typeof(string));
            for (int i = 0; i < Kaynaklar.GetLength(0); i++)
            {
                // Column names are the source value followed by Miktar or Tutar; for example, a
                // source value S gives SMiktar and STutar. SatirEkle and GridDuzenle build the
                // same names.
                RaporTablo.Columns.Add(Kaynaklar[i, 0] + "Miktar", typeof(double));
                RaporTablo.Columns.Add(Kaynaklar[i, 0] + "Tutar", typeof(double));
            }
        }

        /// <summary>Adds the stock's row, numbered gsn.</summary>
        private void SatirEkle(int gsn, StokKarti stok)
        {
            DataRow dr = RaporTablo.NewRow();
            dr["Sira"] = gsn;
            dr["StokKod"] = stok.StokKod;
            dr["StokIsim"] = stok.StokIsim;
            for (int i = 0; i < Kaynaklar.GetLength(0); i++)
            {
                // Quantity and amount are requested from RaporData for each stock code and source.
                dr[Kaynaklar[i, 0] + "Miktar"] = RaporData.SatisMiktar(stok.StokKod, Kaynaklar[i, 0]);
                dr[Kaynaklar[i, 0] + "Tutar"] = RaporData.SatisTutar(stok.StokKod, Kaynaklar[i, 0]);
            }
            RaporTablo.Rows.Add(dr);
        }

        /// <summary>One row per stock of the list that sold from any source.</summary>
        private void RaporTablo_Doldur()
        {
            int gsn = 0;
            foreach (StokKarti stok in RaporStokListe)
            {
                bool satis = false;
                // A stock qualifies when any source reports a non-zero quantity, negative values
                // included.
                for (int i = 0; i < Kaynaklar.GetLength(0); i++)
                    satis |= RaporData.SatisMiktar(stok.StokKod, Kaynaklar[i, 0]) != 0;
                // gsn counts only the rows added, so the No column runs 1, 2, 3 without gaps for
                // skipped stocks.
                if (satis)
                    SatirEkle(++gsn, stok);
            }
            // The label shows the date, then the counter depot's name (or Tüm Tezgahlar when its
            // code is empty), then the row count.
            lblBilgi.Text = RaporTarih.ToString("dd.MM.yyyy") + "  " + (RaporData.TezgahDepo.DepoKodu.Length > 0 ? RaporData.TezgahDepo.DepoAdi : "Tüm Tezgahlar") + "  (" + gsn + " stok)";
        }

        /// <summary>The stock under the first band, each source's quantity and amount under a band of its own.</summary>
        private void GridDuzenle()
        {
            // Bands and columns are cleared first, and gridBand1 is added back as the first band.
            grvRapor.Bands.Clear();
            grvRapor.Columns.Clear();
            gridBand1.Caption = "Stok";
            grvRapor.Bands.Add(gridBand1);
            Kolon(gridBand1, "Sira", "No");
            Kolon(gridBand1, "StokKod", "Kod");
            Kolon(gridBand1, "StokIsim", "İsim");
            for (int i = 0; i < Kaynaklar.GetLength(0); i++)
            {
                GridBand band = new GridBand();
                band.Caption = Kaynaklar[i, 1];
                grvRapor.Bands.Add(band);
                // The n2 format string shows two decimals.
                Kolon(band, Kaynaklar[i, 0] + "Miktar", "Miktar").DisplayFormat.FormatString = "n2";
                Kolon(band, Kaynaklar[i, 0] + "Tutar", "Tutar").DisplayFormat.FormatString = "n2";
            }
        }

        private BandedGridColumn Kolon(GridBand band, string alan, string baslik)
        {
            BandedGridColumn kolon = new BandedGridColumn();
            kolon.FieldName = alan;
            kolon.Caption = baslik;
            kolon.Name = "bgc" + alan;
            // VisibleIndex is the column count before the add, so columns appear in the order
            // Kolon is called.
            kolon.VisibleIndex = grvRapor.Columns.Count;
            band.Columns.Add(kolon);
            grvRapor.Columns.Add(kolon);
            return kolon;
        }

        #endregion

        #region Eventler

        /// <summary>The working day's counter sales of every counter, over every stock card (the main window's GHK button).</summary>
        public frmGHKTezgahSatisHesap() : this(Sistem.Tarih, TumStoklar(), GunlukSatislar(TumStoklar()))
        {
        }

        /// <summary>
        /// Each call returns a freshly filled list. The parameterless constructor calls it twice,
        /// once for the report rows and once for the sales computation.
        /// </summary>
        private static StokKartiList TumStoklar()
        {
            StokKartiList stoklar = new StokKartiList();
            stoklar.Doldur("StokKod");
            return stoklar;
        }

        private static GHKTezgahSatisHesap GunlukSatislar(StokKartiList stoklar)
        {
            // The connection is opened for building and computing the sales only, and it closes
            // when the method returns.
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                GHKTezgahSatisHesap satislar = new GHKTezgahSatisHesap(scn, "");
                // Computes the sales for the working day over the given stocks.
                satislar.Hesapla(scn, Sistem.Tarih, stoklar);
                return satislar;
            }
        }

        public frmGHKTezgahSatisHesap(DateTime tarih, StokKartiList stoklar, GHKTezgahSatisHesap satislar)
        {
            InitializeComponent();

            RaporTarih = tarih;
            // The given stocks are added to RaporStokListe, which drives the rows.
            RaporStokListe.Ekle(stoklar);
            RaporData = satislar;

            // Order matters: the table must exist before rows are filled, and the grid is bound
            // only after its columns exist.
            RaporTablo_Olustur();
            RaporTablo_Doldur();
            GridDuzenle();

            gctRapor.DataSource = RaporData.Tablo;
            gctRapor.DataMember = "T";
        }

        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            // Prints the grid as shown, in landscape, through a preview window titled with the
            // form caption and the info label.
            PrintableComponentLink lnkRapor = new PrintableComponentLink(prsRapor);
            lnkRapor.Component = gctRapor;
            lnkRapor.Landscape = true;
            lnkRapor.CreateDocument();
            prsRapor.PreviewFormEx.Text = this.Text + " " + lblBilgi.Text;
            prsRapor.PreviewFormEx.Show();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.lblBilgi = new DevExpress.XtraEditors.LabelControl();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.grvRapor = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.SuspendLayout();
            //
            // pnlUst
            //
            this.lblBilgi.Location = new System.Drawing.Point(12, 15);
            this.lblBilgi.Name = "lblBilgi";
            this.cmdYazdir.Location = new System.Drawing.Point(600, 10);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(90, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.pnlUst.Controls.Add(this.lblBilgi);
            this.pnlUst.Controls.Add(this.cmdYazdir);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(900, 45);
            //
            // grvRapor
            //
            this.gridBand1.Caption = "Stok";
            this.gridBand1.Name = "gridBand1";
            this.grvRapor.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { this.gridBand1 });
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
            // frmGHKTezgahSatisHesap
            //
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pnlRapor);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmGHKTezgahSatisHesap";
            this.Text = "TEZGAH SATIŞ HESABI";
            this.ResumeLayout(false);
        }
    }
}
