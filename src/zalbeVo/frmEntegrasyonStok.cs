using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using pumaHavuz;
using pumaStok;
using pumaUretim;
using pumaSistem;
using pumaMaliyet;
using pumaMerkez;
using Fonksiyonlar;

namespace zalbeVo
{
    public class frmEntegrasyonStok : DevExpress.XtraEditors.XtraForm
    {
        #region Değişkenler

        private HavuzIslem Havuz;
        private HavuzStokList KalemListe = new HavuzStokList();
        private ParametreList ParametreListe = new ParametreList();
        private StokDepoList DepoListe = new StokDepoList();
        private StokFiyatList StokFiyatListe = new StokFiyatList();
        private ReceteList ReceteListe = new ReceteList();
        private StokKartiList StokListe = new StokKartiList();
        private MasrafList MasrafListe = new MasrafList();
        private DataTable KalemTablo;

        private bool Birim2;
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

        private void KalemTablo_Temizle()
        {
        }
        private void GridDuzenle()
        {
        }

        #endregion

        #region Fonksiyonlar

        private StokDepo Depo(SqlConnection scn, long id)
        {
            return null;
        }
        private Recete Recete(SqlConnection scn, long id)
        {
            return null;
        }
        private StokKarti Stok(SqlConnection scn, long id)
        {
            return null;
        }
        private StokKartiList SevkiyatStokListe()
        {
            return null;
        }
        private Masraf Masraf(SqlConnection scn, long id, bool merkez)
        {
            return null;
        }
        private string Kriterler(HavuzStok hs)
        {
            return null;
        }
        private void KalemTablo_Doldur(SqlConnection scn, SqlTransaction trn, DataRow dr, HavuzStok kalem)
        {
        }
        private void KalemTablo_Doldur(SqlConnection scn, SqlTransaction trn)
        {
        }
        private void ReadOnly(bool value)
        {
        }
        private void GirisKontrol()
        {
        }
        private void KalemHesap(DataRow dr)
        {
        }
        private void KalemKayit(HavuzStok kalem, DataRow dr)
        {
        }
        private void KalemKriterDegistir(HavuzStok kalem, StokKarti stok)
        {
        }
        private void StokSecim(DataRow dr)
        {
        }

        #endregion

        #region Eventler

        /// <summary>
        /// Loads every lookup list once on a single connection, then builds the grid rows from the
        /// pool's stock table; the list reads must finish before any row is filled, since rows draw
        /// on them.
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
                // The column list limits what the pool reads for its stock lines to the stock
                // card, depot type and depot id.
                Havuz.Oku(cnn, "stokkartiid,depotipi,depoid");
            }
            // Read after the connection block because it only consults the parameter list already
            // loaded; it decides whether the second-unit columns can be edited.
            Birim2 = ParametreListe.ParametreDegerGetir("stok_ikibirim");

            KalemTablo_Temizle();
            // Each pooled row is matched to its stock line by its "sira" value; a row with no
            // matching line is skipped rather than shown. A non-numeric "sira" throws from
            // long.Parse and the form is never built.
            foreach (DataRow fr in havuz.StokTablo().Rows)
            {
                HavuzStok kalem = havuz.StokListe[long.Parse(fr["sira"].ToString())];
                if (kalem != null)
                    KalemTablo_Doldur(null, null, fr, kalem);
            }
            // Called again with no row once every pooled row has been handled.
            KalemTablo_Doldur(null, null);
            GridDuzenle();
            // Binding comes after GridDuzenle so the column setup is in place before the list is
            // shown.
            gctHavuzKalem.DataSource = KalemListe;

            // These four columns must exist by name once GridDuzenle has run; a missing one throws
            // here.
            grvHavuzKalem.Columns["brc2birim1"].OptionsColumn.AllowEdit = Birim2;
            grvHavuzKalem.Columns["brc2miktar1"].OptionsColumn.AllowEdit = Birim2;
            grvHavuzKalem.Columns["brc2birim2"].OptionsColumn.AllowEdit = Birim2;
            grvHavuzKalem.Columns["brc2miktar2"].OptionsColumn.AllowEdit = Birim2;

            // Auto width is switched off first so BestFitColumns can size each column to its
            // content instead of squeezing all of them into the grid width.
            grvHavuzKalem.OptionsView.ColumnAutoWidth = false;
            grvHavuzKalem.BestFitColumns();
            // Focus starts on the first row's stock code column, and GirisKontrol runs after focus
            // is set.
            grvHavuzKalem.FocusedRowHandle = 0;
            grvHavuzKalem.FocusedColumn = grvHavuzKalem.Columns["stokkartikodu"];
            GirisKontrol();

            // The form is in shipment mode only when there is at least one line and the first line
            // is a depot-out record; an empty list always gives false. Later lines are not
            // checked.
            Sevkiyat = (KalemListe.RecordCount > 0 && KalemListe.Kaydi(0).KayitTipi == KayitTipi.DepodanCikti);
        }
        private void grvHavuzKalem_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void grvHavuzKalem_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }
        private void grvHavuzKalem_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }
        private void cmdStokDegistir_Click(object sender, EventArgs e)
        {
        }
        private void cmdKriterler_Click(object sender, EventArgs e)
        {
        }
        private void grvHavuzKalem_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
        }
        private void cmdKalemSil_Click(object sender, EventArgs e)
        {
        }
        private void cmdSevkiyatKalemEkle_Click(object sender, EventArgs e)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }
    }
}
