using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using pumaCari;
using pumaMaliyet;
using pumaSeyirDefteri;
using pumaSistem;
using pumaStok;
using pumaUretim;

namespace zalbeVo
{
    public class frmStokKartToplu : XtraForm
    {
        /// <summary>
        /// The DataTable fields hold the per-section grid data for units, barcodes, price criteria,
        /// customer codes, invoice groups, package contents and opening-stock entries. Nothing in
        /// this class assigns them, so they start out null.
        /// </summary>
        private DataTable StokTablosu;
        private DataTable StokTipTablo;
        private DataTable CariStokKodTablosu;
        private DataTable CariFaturaGurupTablosu;
        private DataTable StokBirimTablosu;
        private DataTable StokBarkodTablosu;
        private DataTable PaketIcerikTablosu;
        private DataTable StokKriterTablosu;
        private DataTable StokKriterGirisTablosu;
        private DataTable DevirTablosu;
        /// <summary>
        /// The stock item the section panels refer to. It stays null until something selects an
        /// item.
        /// </summary>
        private StokKarti SeciliStok;
        private CariKartList CariListesi;
        private StokKartiList UrunListesi;
        private ArsivList StokDosyaListe;
        private StokDepoList StokDepoListesi;
        private ReceteList ReceteListe;
        private MaliyetGurupList MaliyetGurupListe;
        private ParametreList Parametreler;
        /// <summary>
        /// Keeps a barcode value between handlers. No shown code assigns it, so it begins as null.
        /// </summary>
        private string GecerliBarkod;

        private IContainer components;
        private PanelControl pnlUst;
        private PanelControl pnlAlt;
        private PanelControl pnlSol;
        private PanelControl pnlSag;
        private PanelControl pnlOrta;
        private GridControl gctStoklar;
        private GridView grvStoklar;
        private SimpleButton cmdBarkodlar;
        private SimpleButton cmdBirimler;
        private SimpleButton cmdYeniStok;
        private SimpleButton cmdArsiv;
        private SimpleButton cmdKriterler;
        private RepositoryItemLookUpEdit rilTip;
        private RepositoryItemTextEdit ritKDVYuzde;
        private RepositoryItemTextEdit ritMetin20;
        private RepositoryItemTextEdit ritMetin50;
        private SimpleButton cmdYukle;
        private SimpleButton cmdCariStokKod;
        private GroupControl gcBirimler;
        private GridControl gctBirimler;
        private GridView grvBirimler;
        private GridColumn grcDBCarpan;
        private RepositoryItemTextEdit ritKatsayi;
        private GridColumn grcDBX1;
        private GridColumn grcDBB;
        private GridColumn grcDBE;
        private GridColumn grcDBBolen;
        private GridColumn grcDBX2;
        private GridColumn grcDBBirim;
        private RepositoryItemTextEdit ritDBBirim;
        private GridColumn grcDBDegisken;
        private RepositoryItemTextEdit ritDBBarkod;
        private SimpleButton cmdPaketIcerik;
        private GroupControl gcBarkodlar;
        private GridControl gctBarkodlar;
        private GridView grvBarkodlar;
        private GridColumn grcBKStokBirim;
        private RepositoryItemComboBox ricBKStokBirim;
        private GridColumn grcBKBarkod;
        private RepositoryItemTextEdit ritBKBarkod;
        private GridColumn grcBKMiktarCarpan;
        private RepositoryItemTextEdit ritBKCarpan;
        private GridColumn grcBKFiyatCarpan;
        private GridColumn grcBKBarkodFormat;
        private RepositoryItemTextEdit ritBKBarkodFormat;
        private GroupControl gcKriterler;
        private GridControl gctSKKriter;
        private GridView grvSKKriter;
        private GridColumn grcSKKKriter;
        private RepositoryItemTextEdit ritSKKKriter;
        private GridColumn grcSKKFiyatYuzde;
        private RepositoryItemTextEdit ritSKKFiyatYuzde;
        private GridColumn grcSKKFiyatTutar;
        private RepositoryItemTextEdit ritSKKFiyatTutar;
        private ListBoxControl lbcSKGurup;
        private ButtonEdit beSKGurup;
        private LabelControl lblSKGurup;
        private GroupControl gcCariStokKod;
        private GridControl gctCariStokKod;
        private GridView grvCariStokKod;
        private GridColumn grcCSKCariKod;
        private RepositoryItemLookUpEdit rilCSKCari;
        private GridColumn grcCSKStokKod;
        private RepositoryItemTextEdit ritCSKStokKod;
        private GroupControl gcPaketIcerik;
        private GridControl gctPaketIcerik;
        private GridView grvPaketIcerik;
        private GridColumn grcPIBayatStok;
        private GridColumn grcPIStokKod;
        private RepositoryItemLookUpEdit rilPIStok;
        private GridColumn grcPIMiktar;
        private RepositoryItemTextEdit ritPIMiktar;
        private GridColumn grcPIStokBirim;
        private GroupControl gcArsiv;
        private ComboBoxEdit cbeDosyaTipi;
        private LabelControl lblDosyaTipi;
        private GridControl gctStokDosya;
        private GridView grvStokDosya;
        private GridColumn grcSDVeriTipi;
        private GridColumn grcSDKayitZamani;
        private GridColumn grcSDDosyaIsmi;
        private GridColumn grcSDAciklama;
        private RepositoryItemTextEdit ritSDAciklama;
        private SimpleButton cmdDosyaEkle;
        private ButtonEdit beDosyaIsmi;
        private TextEdit teDosyaAciklama;
        private LabelControl lblDosyaAciklama;
        private LabelControl lblDosyaIsmi;
        private OpenFileDialog ofdStokDosya;
        private SimpleButton cmdStokSil;
        private GroupControl gcYeniStok;
        private LabelControl lblStokKodTip;
        private TextEdit teStokKod;
        private LabelControl lblStokIsim;
        private TextEdit teStokIsim;
        private LabelControl lblStokBirim;
        private TextEdit teStokBirim;
        private ComboBoxEdit cbeStokTip;
        private SimpleButton cmdYeniStokKaydet;
        private LabelControl lblBarkodAra;
        private ButtonEdit beBarkodAra;
        private SimpleButton cmdDevir;
        private GroupControl gcDevir;
        private LabelControl lblDevirDepo;
        private LookUpEdit lueDevirDepo;
        private LabelControl lblDevirMevcut;
        private DateEdit dteDevirTarih;
        private LabelControl lblDevirTarih;
        private CheckEdit chkDevirBayat;
        private LabelControl lblDevirMiktar;
        private LabelControl lblDevirFiyat;
        private LabelControl lblDevirBirim;
        private TextEdit teDevirMiktar;
        private TextEdit teDevirFiyat;
        private SimpleButton cmdDevirGiris;
        private GridControl gctDevir;
        private GridView grvDevir;
        private SimpleButton cmdDevirSil;
        private SimpleButton cmdDevirCikis;
        private TextEdit teDevirAciklama;
        private LabelControl lblDevirAciklama;
        private GridColumn grcDevirTarih;
        private GridColumn grcDevirBayat;
        private GridColumn grcDevirGC;
        private GridColumn grcDevirMiktar;
        private GridColumn grcDevirFiyat;
        private GridColumn grcDevirAciklama;
        private GridColumn grcSKKReceteID;
        private RepositoryItemLookUpEdit rilSKKRecete;
        private GridColumn grcDBSiparis;
        private GroupControl gcCariFaturaGurup;
        private GridControl gctCariFaturaGurup;
        private GridView grvCariFaturaGurup;
        private GridColumn grcCFGCariKod;
        private RepositoryItemLookUpEdit rilCFGCari;
        private GridColumn grcCFGFaturaGurup;
        private RepositoryItemTextEdit ritCFGFaturaGurup;
        private SimpleButton cmdCariFaturaGurup;
        private SimpleButton cmdYazdir;
        private PrintingSystem prsRapor;
        private SimpleButton cmdStokGurup;
        private RepositoryItemTextEdit ritPOSPLU;
        private GridColumn grcCSKStokIsim;
        private RepositoryItemTextEdit ritCSKStokIsim;
        private GridColumn grcCSKStokGurupKod;
        private GridColumn grcCSKStokGurupIsim;
        private RepositoryItemTextEdit ritMetin16;
        private RepositoryItemLookUpEdit rilMaliyetGurup;

        #region " LOG "

        /// <summary>
        /// Returns null for every stock and operation type, so any caller that reads the result has
        /// to handle null rather than expect a ResultInfo object.
        /// </summary>
        private ResultInfo StokLog(StokKarti stok, IslemTipi Islem)
        {
            return null;
        }

        #endregion " LOG "

        /// <summary>
        /// Always returns 0 whatever connection, transaction or ID it receives, and it never
        /// touches either one. A caller that treats a non-zero count as a reason to block a change
        /// is therefore never blocked.
        /// </summary>
        private long HareketKontrol(SqlConnection scn, SqlTransaction trn, long ID)
        {
            return 0;
        }

        #region " DataTable Doldur/Yenile "

        /// <summary>
        /// Meant to fill the main stock grid's table. Its body is empty, so calling it leaves
        /// StokTablosu unchanged.
        /// </summary>
        private void StokTablosu_Doldur()
        {
        }

        /// <summary>
        /// Takes the ID of the stock item to load. The body does nothing with it, so neither
        /// SeciliStok nor the section tables change.
        /// </summary>
        private void StokYukle(long StokID)
        {
        }

        private void StokDosyaListe_Yukle()
        {
        }

        private void StokKriterGurup_Duzenle()
        {
        }

        private void StokKriterGurup_Goster()
        {
        }

        private void StokKriterKriter_Duzenle()
        {
        }

        private void StokDevir_Goster()
        {
        }

        private void StokDevirMevcut_Goster()
        {
        }

        #endregion " DataTable Doldur/Yenile "

        #region " Kaydet "

        /// <summary>
        /// The save methods in this region write nothing and throw nothing. Edits made in the
        /// section grids stay only in memory.
        /// </summary>
        private void Birimler_Kaydet()
        {
        }

        private void Barkodlar_Kaydet()
        {
        }

        private void Kriterler_Kaydet()
        {
        }

        private void CariStokKod_Kaydet()
        {
        }

        private void CariFaturaGurup_Kaydet()
        {
        }

        private void PaketIcerik_Kaydet()
        {
        }

        #endregion " Kaydet "

        /// <summary>
        /// GC is the direction of the opening-stock entry passed by the entry and exit buttons. The
        /// body ignores it.
        /// </summary>
        private void StokDevir_Kaydet(string GC)
        {
        }

        private void StokDevir_Sil()
        {
        }

        /// <summary>
        /// Accepts every barcode: it returns true for null, empty, duplicate or malformed values
        /// alike. Any check on the barcode grid that depends on this result lets every value
        /// through.
        /// </summary>
        private bool BarkodKontrol(string barkod)
        {
            return true;
        }

        /// <summary>
        /// Only builds the controls. None of the data tables or lists declared above is created
        /// here, so each stays null until some other code assigns it. Handlers that run before that
        /// would meet null references.
        /// </summary>
        public frmStokKartToplu()
        {
            InitializeComponent();


        }

        /// <summary>
        /// The Click and grid event handlers below all have empty bodies, so hooking or unhooking
        /// them changes no behaviour.
        /// </summary>
        private void cmdYukle_Click(object sender, EventArgs e)
        {
        }

        private void cmdStokSil_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Raised for every edited cell in the main stock grid. It currently does no validation and
        /// does not save.
        /// </summary>
        private void grvStoklar_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Raised when the focused stock row changes. It currently does not reload SeciliStok or
        /// the section grids for the new row.
        /// </summary>
        private void grvStoklar_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void cmdBirimler_Click(object sender, EventArgs e)
        {
        }

        private void grvBirimler_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        private void grvBirimler_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grvBirimler_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void cmdBarkodlar_Click(object sender, EventArgs e)
        {
        }

        private void grvBarkodlar_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        private void grvBarkodlar_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grvBarkodlar_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void grvBarkodlar_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// A ValidateRow handler that leaves e.Valid untouched, so the grid accepts every barcode
        /// row as entered.
        /// </summary>
        private void grvBarkodlar_ValidateRow(object sender, ValidateRowEventArgs e)
        {
        }

        private void cmdKriterler_Click(object sender, EventArgs e)
        {
        }

        private void grvSKKriter_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        private void grvSKKriter_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grvSKKriter_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void lbcSKGurup_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void beSKGurup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void cmdCariStokKod_Click(object sender, EventArgs e)
        {
        }

        private void cmdCariFaturaGurup_Click(object sender, EventArgs e)
        {
        }

        private void grvCariStokKod_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        private void grvCariStokKod_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grvCariStokKod_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void grvCariFaturaGurup_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        private void grvCariFaturaGurup_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grvCariFaturaGurup_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void cmdPaketIcerik_Click(object sender, EventArgs e)
        {
        }

        private void grvPaketIcerik_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        private void grvPaketIcerik_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grvPaketIcerik_RowCountChanged(object sender, EventArgs e)
        {
        }

        private void cmdArsiv_Click(object sender, EventArgs e)
        {
        }

        private void cbeDosyaTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void beDosyaIsmi_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void cmdDosyaEkle_Click(object sender, EventArgs e)
        {
        }

        private void grvStokDosya_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
        }

        private void grvStokDosya_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void cmdYeniStok_Click(object sender, EventArgs e)
        {
        }

        private void teStokKod_Leave(object sender, EventArgs e)
        {
        }

        private void cmdYeniStokKaydet_Click(object sender, EventArgs e)
        {
        }

        private void beBarkodAra_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void cmdDevir_Click(object sender, EventArgs e)
        {
        }

        private void lueDevirDepo_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void chkDevirBayat_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void dteDevirTarih_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void cmdDevirGiris_Click(object sender, EventArgs e)
        {
        }

        private void cmdDevirCikis_Click(object sender, EventArgs e)
        {
        }

        private void cmdDevirSil_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The print button handler. It does not use prsRapor, so clicking it prints nothing.
        /// </summary>
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
        }

        private void cmdStokGurup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The disposing flag is true only when Dispose is called from code. Managed components are
        /// released only in that case, never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components field stays null when the designer creates no container, so the null
            // check keeps this method from throwing a NullReferenceException.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called last and on both paths so that XtraForm releases its own handles even when
            // components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates no controls. All the control fields stay null, so code that touches a panel or
        /// grid would throw.
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
