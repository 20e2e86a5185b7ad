using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using pumaArac;
using pumaCari;
using pumaEDevlet;
using pumaSeyirDefteri;
using pumaSistem;
using pumaUretim;

namespace zalbeVo
{
    /// <summary>
    /// Bulk account editor. Accounts are edited in one grid, and side panels handle extra details,
    /// parent accounts, attached files and opening balances for the focused account.
    /// </summary>
    public class frmCariKartToplu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the rows bound to the account grid, one row per account.
        /// </summary>
        private DataTable CariTablosu;
        /// <summary>
        /// Lookup tables that feed the grid's drop-down editors (type, payment day, VAT method).
        /// </summary>
        private DataTable CariTipTablo;
        private DataTable CariOdemeGunTablo;
        private DataTable CariSekliKDVSekliTablo;
        /// <summary>
        /// Each side panel has its own table, so every panel edits its rows apart from the main
        /// grid.
        /// </summary>
        private DataTable OzelBilgiTablosu;
        private DataTable UstCariTablosu;
        private DataTable DevirTablosu;
        private DataTable UlkeTablosu;

        /// <summary>
        /// The account the side panels act on. The panels read it, so it must be set before any of
        /// them is used.
        /// </summary>
        private CariKart SeciliCari;

        /// <summary>
        /// Number of extra detail fields shown in the details panel.
        /// </summary>
        private int OzelBilgiSayisi;

        /// <summary>
        /// Candidate parent accounts for the lookup in the parent account grid.
        /// </summary>
        private CariKartList UstCariListe;
        /// <summary>
        /// Files attached to the selected account.
        /// </summary>
        private ArsivList CariDosyaListe;

        private IContainer components;
        private PanelControl pnlUst;
        private SimpleButton cmdCariSil;
        private SimpleButton cmdYukle;
        private SimpleButton cmdYeniCari;
        private PanelControl pnlSag;
        private PanelControl pnlSol;
        private PanelControl pnlAlt;
        private SimpleButton cmdDevir;
        private SimpleButton cmdArsiv;
        private SimpleButton cmdOzelBilgi;
        private SimpleButton cmdUstCari;
        private GridControl gctCariler;
        private GridView grvCariler;
        private RepositoryItemLookUpEdit rilTip;
        private RepositoryItemTextEdit ritMetin20;
        private RepositoryItemTextEdit ritMetin50;
        private RepositoryItemTextEdit ritMetin150;
        private RepositoryItemLookUpEdit rilKDVSekli;
        private RepositoryItemTextEdit ritVergiNo;
        private RepositoryItemTextEdit ritTCKimlikNo;
        private RepositoryItemMemoEdit rimAdres;
        private RepositoryItemTextEdit ritLimit;
        private RepositoryItemTextEdit ritGun;
        private GroupControl gcYeniCari;
        private SimpleButton cmdYeniCariKaydet;
        private LabelControl lblCariKodTip;
        private TextEdit teCariKod;
        private LabelControl lblCariKisaUnvan;
        private TextEdit teCariKisaUnvan;
        private ComboBoxEdit cbeCariTip;
        private GroupControl gcOzelBilgiler;
        private SimpleButton cmdCariOBKaydet;
        private GridControl gctCariOB;
        private GridView grvCariOB;
        private GridColumn grcOBBilgiNo;
        private RepositoryItemTextEdit ritOBBilgi;
        private GridColumn grcOBBilgi;
        private GroupControl gcUstCari;
        private GridControl gctUstCari;
        private GridView grvUstCari;
        private GridColumn grcUCBaslangic;
        private RepositoryItemDateEdit ridUCBaslangic;
        private GridColumn grcUCUstCariKod;
        private RepositoryItemLookUpEdit rilUCUstCari;
        private GridColumn grcUCFaturaUstCariKod;
        private SimpleButton cmdUstCariKaydet;
        private GroupControl gcArsiv;
        private ComboBoxEdit cbeDosyaTipi;
        private LabelControl lblDosyaTipi;
        private GridControl gctCariDosya;
        private GridView grvCariDosya;
        private GridColumn grcCDVeriTipi;
        private GridColumn grcCDKayitZamani;
        private GridColumn grcCDDosyaIsmi;
        private GridColumn grcCDAciklama;
        private RepositoryItemTextEdit ritCDAciklama;
        private SimpleButton cmdDosyaEkle;
        private ButtonEdit beDosyaIsmi;
        private TextEdit teDosyaAciklama;
        private LabelControl lblDosyaAciklama;
        private LabelControl lblDosyaIsmi;
        private OpenFileDialog ofdCariDosya;
        private GroupControl gcDevir;
        private TextEdit teDevirAciklama;
        private LabelControl lblDevirAciklama;
        private GridControl gctDevir;
        private GridView grvDevir;
        private GridColumn grcDevirBA;
        private GridColumn grcDevirTutar;
        private GridColumn grcDevirAciklama;
        private SimpleButton cmdDevirSil;
        private SimpleButton cmdDevirAlacak;
        private SimpleButton cmdDevirBorc;
        private TextEdit teDevirTutar;
        private LabelControl lblDevirTutar;
        private LabelControl lblDevirBakiye;
        private DateEdit dteDevirTarih;
        private LabelControl lblDevirTarih;
        private PanelControl pnlOrta;
        private RepositoryItemComboBox ricCevreselParametre;
        private RepositoryItemLookUpEdit rilOdemeGun;
        private RepositoryItemTextEdit ritPostaKodu;
        private RepositoryItemLookUpEdit rilUlke;
        private SimpleButton cmdYazdir;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;

        /// <summary>
        /// Writes one log entry for the given account and action type. The result reports success
        /// or failure.
        /// </summary>
        private ResultInfo CariLog(CariKart cari, IslemTipi Islem)
        {
            return null;
        }

        /// <summary>
        /// Runs on the caller's connection and transaction, so its reads see changes that are not
        /// yet committed. The result is a count for the given ID.
        /// </summary>
        private long HareketKontrol(SqlConnection scn, SqlTransaction trn, long ID)
        {
            return 0;
        }

        /// <summary>
        /// Fills the grid's table with all accounts.
        /// </summary>
        private void CariTablosu_Doldur()
        {
            
        }

        /// <summary>
        /// Loads the account with the given ID into the grid.
        /// </summary>
        private void CariYukle(long CariID)
        {
            
        }

        /// <summary>
        /// Shows the opening balance entries for the given account in the balance panel.
        /// </summary>
        private void DevirGoster(CariKart cari)
        {
            
        }

        /// <summary>
        /// Takes "B" or "A" for a debit or credit entry, matching the two buttons that call it.
        /// </summary>
        private void DevirKaydet(string BA)
        {
            
        }

        /// <summary>
        /// Fills the values offered by the editable combo box column.
        /// </summary>
        private void CevreselParametreDoldur()
        {
            
        }

        public frmCariKartToplu()
        {

        }

        private void cmdYukle_Click(object sender, EventArgs e)
        {
            
        }

        private void cmdCariSil_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Grid edits are handled cell by cell, so each changed value is handled on its own.
        /// </summary>
        private void grvCariler_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Moving the focus to another row changes which account the side panels act on.
        /// </summary>
        private void grvCariler_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            
        }

        private void cmdYeniCari_Click(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// Checks the typed code when the field loses focus, before the save button is used.
        /// </summary>
        private void teCariKod_Leave(object sender, EventArgs e)
        {
            
        }
                
        private void cmdYeniCariKaydet_Click(object sender, EventArgs e)
        {
            
        }

        private void cmdOzelBilgi_Click(object sender, EventArgs e)
        {
            
        }

        private void cmdCariOBKaydet_Click(object sender, EventArgs e)
        {
            
        }

        private void cmdUstCari_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Key presses in the parent account grid are handled here.
        /// </summary>
        private void grvUstCari_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
                
        private void cmdUstCariKaydet_Click(object sender, EventArgs e)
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

        /// <summary>
        /// Key presses in the attached file grid are handled here.
        /// </summary>
        private void grvCariDosya_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
                
        private void grvCariDosya_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            
        }
        
        private void cmdDevir_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Changing the date changes which opening balance entries apply.
        /// </summary>
        private void dteDevirTarih_EditValueChanged(object sender, EventArgs e)
        {
            
        }
                
        private void cmdDevirSil_Click(object sender, EventArgs e)
        {
            
        }

        private void cmdDevirBorc_Click(object sender, EventArgs e)
        {
            
        }

        private void cmdDevirAlacak_Click(object sender, EventArgs e)
        {
            
        }

        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            
        }
        
        private void InitializeComponent()
        {
            
        }
    }
}
