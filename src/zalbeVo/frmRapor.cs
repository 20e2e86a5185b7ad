/*
 * A report form whose RaporKodu picks one of six reports: CARI, CARIBOLGE, STOK, CEKSENET, BIDESEN
 * or MASREF. Load sets the title and permissions, then builds every criteria editor in the
 * navigation bar: account, stock, depot and expense lookups, firm and summary-field lists,
 * regions, and one-row special-code grids. The List, Print and Excel buttons each call
 * RaporSorgula, which gathers those criteria and has the matching report routine fill the shared
 * RaporSonuc table; the button then binds, previews or exports that table. The type lookups narrow
 * the account, stock and depot lookups, through a RowFilter on a table the two range editors
 * share, or for depots by refilling both tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using pumaCari;
using pumaArac;
using DevExpress.XtraGrid.Columns;
using pumaStok;
using pumaSistem;
using pumaMaliyet;
using System.Text.RegularExpressions;

namespace zalbeVo
{
    public class frmRapor : XtraForm
    {
        /// <summary>
        /// Report selector set once by the constructor. It decides the title in Load, the routine
        /// in RaporSorgula and the export in cmdKaydet_Click.
        /// </summary>
        string RaporKodu;

        /// <summary>
        /// All account cards; each becomes one row of the account lookup table in Load.
        /// </summary>
        CariKartList Cariler;
        /// <summary>
        /// All stock cards, copied into the stock lookup table in Load.
        /// </summary>
        StokKartiList Stoklar;
        /// <summary>
        /// All depots, kept so lueDepoTip_EditValueChanged can rebuild the depot lookups from them.
        /// </summary>
        StokDepoList Depolar;
        AracGuzergahList Guzergahlar;
        /// <summary>
        /// Definition row of this report from RaporTanim, matched on RID. It stays a default object
        /// when no row matches.
        /// </summary>
        RaporTanim Rapor;
        /// <summary>
        /// Expense entries whose "Group" and "Item" names fill the expense-centre lookups.
        /// </summary>
        MasrafList MasrafMerkezleri;
        /// <summary>
        /// Second fetch of the expense entries, used for the expense lookups.
        /// </summary>
        MasrafList Masraflar;

        DataTable OdemeTipTablo;
        DataTable CariTipTablo;
        DataTable StokTipTablo;
        DataTable DepoTipTablo;
        DataTable CariIslemTipTablo;
        DataTable StokIslemTipTablo;
        DataTable PersonelIslemTipTablo;
        DataTable CekSenetTipTablo;
        DataTable CekSenetDurumTablo;
        DataTable CekSenetIslemTipTablo;
        DataTable OzelKodTablo;
        /// <summary>
        /// One-row criteria tables behind the stock, stock-movement, account and account-movement
        /// special-code grids, built by OzelKodKriterTablosu.
        /// </summary>
        DataTable SKOKTablo;
        DataTable SHOKTablo;
        DataTable CKOKTablo;
        DataTable CHOKTablo;
        /// <summary>
        /// The single result table every button shows or exports; the report routines fill this
        /// same instance.
        /// </summary>
        DataTable RaporSonuc;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.LookUpEdit lueCari0;
        private DevExpress.XtraEditors.LookUpEdit lueCariTip;
        private DevExpress.XtraEditors.LookUpEdit lueCari1;
        private DevExpress.XtraEditors.LookUpEdit lueStok1;
        private DevExpress.XtraEditors.LookUpEdit lueStok0;
        private DevExpress.XtraEditors.LookUpEdit lueStokTip;
        private DevExpress.XtraEditors.LookUpEdit lueDepo1;
        private DevExpress.XtraEditors.LookUpEdit lueDepo0;
        private DevExpress.XtraEditors.LookUpEdit lueDepoTip;
        private DevExpress.XtraEditors.SimpleButton cmdListe;
        private DevExpress.XtraEditors.SimpleButton cmdYazici;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private System.Windows.Forms.Timer tmrRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleStokIslemTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleDepoTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleStokTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleCariTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleCariIslemTip;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rlePersonelIslemTip;
        private DevExpress.XtraNavBar.NavBarControl nbcRaporKriter;
        private DevExpress.XtraNavBar.NavBarGroup nbgTarih;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup nbgCari;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup nbgStok;
        private DevExpress.XtraNavBar.NavBarGroup nbgDepo;
        private DevExpress.XtraNavBar.NavBarGroup nbgMasrafMerkezi;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraEditors.LookUpEdit lueMasraf1;
        private DevExpress.XtraEditors.LookUpEdit lueMasraf0;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraEditors.LookUpEdit lueMasrafMerkezi1;
        private DevExpress.XtraEditors.LookUpEdit lueMasrafMerkezi0;
        private DevExpress.XtraNavBar.NavBarGroup nbgMasraf;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer7;
        private DevExpress.XtraNavBar.NavBarGroup nbgStokMarka;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer8;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer9;
        private DevExpress.XtraNavBar.NavBarGroup nbgCKOK;
        private DevExpress.XtraNavBar.NavBarGroup nbgCHOK;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer10;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer11;
        private DevExpress.XtraNavBar.NavBarGroup nbgSKOK;
        private DevExpress.XtraNavBar.NavBarGroup nbgSHOK;
        private DevExpress.XtraEditors.ComboBoxEdit cbeStokMarka1;
        private DevExpress.XtraEditors.ComboBoxEdit cbeStokMarka0;
        private DevExpress.XtraGrid.GridControl gctCKOK;
        private DevExpress.XtraGrid.Views.Grid.GridView grvCKOK;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricCKOK0;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricCKOK1;
        private DevExpress.XtraGrid.Columns.GridColumn grcCKOKBaslik;
        private DevExpress.XtraGrid.Columns.GridColumn grcCKOK0;
        private DevExpress.XtraGrid.Columns.GridColumn grcCKOK1;
        private DevExpress.XtraGrid.GridControl gctCHOK;
        private DevExpress.XtraGrid.Views.Grid.GridView grvCHOK;
        private DevExpress.XtraGrid.Columns.GridColumn grcCHOKBaslik;
        private DevExpress.XtraGrid.Columns.GridColumn grcCHOK0;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricCHOK0;
        private DevExpress.XtraGrid.Columns.GridColumn grcCHOK1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricCHOK1;
        private DevExpress.XtraGrid.GridControl gctSKOK;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSKOK;
        private DevExpress.XtraGrid.Columns.GridColumn grcSKOKBaslik;
        private DevExpress.XtraGrid.Columns.GridColumn grcSKOK0;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricSKOK0;
        private DevExpress.XtraGrid.Columns.GridColumn grcSKOK1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricSKOK1;
        private DevExpress.XtraGrid.GridControl gctSHOK;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSHOK;
        private DevExpress.XtraGrid.Columns.GridColumn grcSHOKBaslik;
        private DevExpress.XtraGrid.Columns.GridColumn grcSHOK0;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricSHOK0;
        private DevExpress.XtraGrid.Columns.GridColumn grcSHOK1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricSHOK1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer12;
        private DevExpress.XtraNavBar.NavBarGroup nbgFirma;
        private DevExpress.XtraEditors.CheckedListBoxControl lbcFirma;
        private DevExpress.XtraNavBar.NavBarGroup nbgCariBolge;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer13;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCariBolge1;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCariBolge0;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleOdemeTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleCekSenetIslemTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleCekSenetTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rleCekSenetDurum;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer14;
        private DevExpress.XtraNavBar.NavBarGroup nbgOzet;
        private DevExpress.XtraEditors.CheckedListBoxControl lbcOzetSaha;
        private DevExpress.XtraEditors.CheckEdit chkOzetRapor;
        private DevExpress.XtraNavBar.NavBarGroup nbgVadeTarihi;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer15;
        private DevExpress.XtraEditors.DateEdit dteVadeTarihi1;
        private DevExpress.XtraEditors.DateEdit dteVadeTarihi0;
        private DevExpress.XtraEditors.PanelControl pnlKriter;
        private DevExpress.XtraEditors.PanelControl pnlIslem;
        private DevExpress.XtraEditors.PanelControl pnlRapor;

        #region Gridler
        /// <summary>
        /// Binds the four criteria tables to their grids and fills each start and end combo with
        /// the matching list: account special codes, account movement codes, stock special codes,
        /// stock movement codes. The tables must already exist, which Load ensures before calling
        /// this.
        /// </summary>
        void GridDuzenle()
        {
            gctSKOK.DataSource = SKOKTablo;
            gctSHOK.DataSource = SHOKTablo;
            gctCKOK.DataSource = CKOKTablo;
            gctCHOK.DataSource = CHOKTablo;

            ricCKOK0.Items.Clear();
            ricCKOK0.Items.AddRange(CariHavuzu.OzelKodListesi());
            // One more drop-down row than items, so the whole list opens without a scroll bar; for
            // example, 7 codes give 8 rows.
            ricCKOK0.DropDownRows = ricCKOK0.Items.Count + 1;
            ricCKOK1.Items.Clear();
            ricCKOK1.Items.AddRange(CariHavuzu.OzelKodListesi());
            ricCKOK1.DropDownRows = ricCKOK1.Items.Count + 1;

            ricCHOK0.Items.Clear();
            ricCHOK0.Items.AddRange(CariHavuzu.HareketListesi());
            ricCHOK0.DropDownRows = ricCHOK0.Items.Count + 1;
            ricCHOK1.Items.Clear();
            ricCHOK1.Items.AddRange(CariHavuzu.HareketListesi());
            ricCHOK1.DropDownRows = ricCHOK1.Items.Count + 1;

            ricSKOK0.Items.Clear();
            ricSKOK0.Items.AddRange(StokHavuzu.OzelKodListesi());
            ricSKOK0.DropDownRows = ricSKOK0.Items.Count + 1;
            ricSKOK1.Items.Clear();
            ricSKOK1.Items.AddRange(StokHavuzu.OzelKodListesi());
            ricSKOK1.DropDownRows = ricSKOK1.Items.Count + 1;

            ricSHOK0.Items.Clear();
            ricSHOK0.Items.AddRange(StokHavuzu.HareketListesi());
            ricSHOK0.DropDownRows = ricSHOK0.Items.Count + 1;
            ricSHOK1.Items.Clear();
            ricSHOK1.Items.AddRange(StokHavuzu.HareketListesi());
            ricSHOK1.DropDownRows = ricSHOK1.Items.Count + 1;
        }
        #endregion

        /// <summary>A special-code criteria table with its one row, titled baslik.</summary>
        static DataTable OzelKodKriterTablosu(string baslik)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Baslik");
            dt.Columns.Add("Deger0");
            dt.Columns.Add("Deger1");
            // The start and end values start as "", so RaporSorgula converts them to IDs as empty
            // text when nothing is picked.
            dt.Rows.Add(baslik, "", "");
            return dt;
        }

        /// <summary>The criteria of the navigation bar that the reports read besides the special codes.</summary>
        RaporKriter Kriterler()
        {
            // Raw EditValues are passed on. After a type change, a lookup can hold its
            // NullValuePrompt text rather than a code, and that text is what the report receives.
            RaporKriter k = new RaporKriter();
            k.Tarih0 = dteTarih0.EditValue; k.Tarih1 = dteTarih1.EditValue;
            k.VadeTarihi0 = dteVadeTarihi0.EditValue; k.VadeTarihi1 = dteVadeTarihi1.EditValue;
            k.Cari0 = lueCari0.EditValue; k.Cari1 = lueCari1.EditValue;
            k.Stok0 = lueStok0.EditValue; k.Stok1 = lueStok1.EditValue; k.StokTip = lueStokTip.EditValue;
            k.Depo0 = lueDepo0.EditValue; k.Depo1 = lueDepo1.EditValue;
            k.Marka0 = cbeStokMarka0.EditValue; k.Marka1 = cbeStokMarka1.EditValue;
            k.MasrafMerkezi0 = lueMasrafMerkezi0.EditValue; k.MasrafMerkezi1 = lueMasrafMerkezi1.EditValue;
            k.Masraf0 = lueMasraf0.EditValue; k.Masraf1 = lueMasraf1.EditValue;
            return k;
        }

        #region Raporlar
        /// <summary>
        /// Fills RaporSonuc for the current RaporKodu with all the criteria on the form. A code
        /// matching none of the six branches leaves the routines uncalled.
        /// </summary>
        void RaporSorgula()
        {
            // RaporSonuc is handed to DataTableKopyala with null before any report routine writes
            // into it.
            DataTable_Yardimcisi.DataTableKopyala(null, RaporSonuc);

            // Special-code ranges are read from the focused row of each criteria grid.
            // CariHavuzu.OzelKod_ID turns the Deger0/Deger1 text into IDs for card codes, and
            // Hareket_ID for movement codes. Convert.ToString gives "" for a null or DBNull cell.
            // The ticked firms go through Ortam.Firma_BitKodu_Yap.
            if (RaporKodu == "CARI")
            {
                Rapor_Cari.Rapor_CariListesi(RaporSonuc, chkOzetRapor.Checked ? Rapor_CariListesi_Tipi.Ozet : Rapor_CariListesi_Tipi.Liste,
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK0))),
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK1))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK0))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK1))),
                                                     Ortam.Firma_BitKodu_Yap(lbcFirma.Items), lbcOzetSaha.Items, Kriterler());
                return;
            }
            // The region range is passed as the two combo indexes, -1 when a combo has no choice.
            // Index i is the i-th row of Rapor_Cari.BolgeTablosu, in the order Load added them.
            if (RaporKodu == "CARIBOLGE")
            {
                Rapor_Cari.Rapor_CariBolge(RaporSonuc, chkOzetRapor.Checked ? Rapor_CariListesi_Tipi.Ozet : Rapor_CariListesi_Tipi.Liste,
                                                     cbeCariBolge0.SelectedIndex, cbeCariBolge1.SelectedIndex,
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK0))),
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK1))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK0))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK1))),
                                                     Ortam.Firma_BitKodu_Yap(lbcFirma.Items), lbcOzetSaha.Items, Kriterler());
                return;
            }
            if (RaporKodu == "STOK")
            {
                // The stock report reads the stock special-code grids and gets a fresh
                // RaporOzetSaha, not the ticked summary fields of lbcOzetSaha.
                RaporOzetSaha RapSah = new RaporOzetSaha();

                Rapor_Stok.Rapor_StokListesi(RaporSonuc, chkOzetRapor.Checked ? Rapor_StokListesi_Tipi.Ozet : Rapor_StokListesi_Tipi.Liste,
                                                         StokHavuzu.OzelKod_ID(Convert.ToString(grvSKOK.GetFocusedRowCellValue(grcSKOK0))),
                                                         StokHavuzu.OzelKod_ID(Convert.ToString(grvSKOK.GetFocusedRowCellValue(grcSKOK1))),
                                                         StokHavuzu.Hareket_ID(Convert.ToString(grvSHOK.GetFocusedRowCellValue(grcSHOK0))),
                                                         StokHavuzu.Hareket_ID(Convert.ToString(grvSHOK.GetFocusedRowCellValue(grcSHOK1))),
                                                         Ortam.Firma_BitKodu_Yap(lbcFirma.Items), RapSah, Kriterler());
                return;
            }
            // The cheque/bill and the BIDESEN reports take the same account criteria as CARI, each
            // with its own list/summary enum.
            if (RaporKodu == "CEKSENET")
            {
                Rapor_Cari.Rapor_CekSenetListesi(RaporSonuc, chkOzetRapor.Checked ? Rapor_CekSenetListesi_Tipi.Ozet : Rapor_CekSenetListesi_Tipi.Liste,
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK0))),
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK1))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK0))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK1))),
                                                     Ortam.Firma_BitKodu_Yap(lbcFirma.Items), lbcOzetSaha.Items, Kriterler());
                return;
            }
            if (RaporKodu == "BIDESEN")
            {
                Rapor_Cari.Rapor_BidesenListesi(RaporSonuc, chkOzetRapor.Checked ? Rapor_BidesenListesi_Tipi.Ozet : Rapor_BidesenListesi_Tipi.Liste,
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK0))),
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK1))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK0))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK1))),
                                                     Ortam.Firma_BitKodu_Yap(lbcFirma.Items), lbcOzetSaha.Items, Kriterler());
                return;
            }
            if (RaporKodu == "MASREF")
            {
                // The expense report reads the account special-code grids and gets a fresh
                // RaporMasrefTipi in place of the summary fields.
                RaporMasrefTipi RapMasref = new RaporMasrefTipi();

                Rapor_Masraf.Rapor_Masref(RaporSonuc, chkOzetRapor.Checked ? Rapor_Masref_Tipi.Ozet : Rapor_Masref_Tipi.Liste,
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK0))),
                                                     CariHavuzu.OzelKod_ID(Convert.ToString(grvCKOK.GetFocusedRowCellValue(grcCKOK1))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK0))),
                                                     CariHavuzu.Hareket_ID(Convert.ToString(grvCHOK.GetFocusedRowCellValue(grcCHOK1))),
                                                     Ortam.Firma_BitKodu_Yap(lbcFirma.Items), RapMasref, Kriterler());
                return;
            }
        }
        #endregion

        public frmRapor(string RaporKod)
        {
            // Stored before InitializeComponent, so it is set by the time Load reads it.
            RaporKodu = RaporKod;

            InitializeComponent();
        }

        private void frmRapor_Load(object sender, EventArgs e)
        {
            // Ayarlar.Veritabani_ZamanAsimi is in seconds and the timer wants milliseconds; for
            // example, 30 gives 30000.
            tmrRapor.Interval = Ayarlar.Veritabani_ZamanAsimi * 1000;

            // Unknown codes get the generic title "Raporlar".
            switch (RaporKodu)
            {
                case "CARI":
                    this.Text = "Cari Raporlar";
                    break;
                case "CARIBOLGE":
                    this.Text = "Bölge Raporlar";
                    break;
                case "STOK":
                    this.Text = "Stok Raporlar";
                    break;
                case "CEKSENET":
                    this.Text = "Çek Senet Raporlar";
                    break;
                case "BIDESEN":
                    this.Text = "Biten Desenlerin Raporlar";
                    break;
                case "MASREF":
                    this.Text = "Masraf Raporlar";
                    break;
                default:
                    this.Text = "Raporlar";
                    break;
            }

            // Permissions are looked up by title, so this must follow the switch that sets it.
            Yetki.SayfaYetkileri(this.Text);

            RaporSonuc = new DataTable();

            OzelKodTablo = new DataTable();
            OzelKodTablo.Columns.Add("OzelKod");
            OzelKodTablo.Columns.Add("OzelKodAdi");
            OzelKodTablo.Columns.Add("IHRACAT_KODU");

            // One criteria row in each special-code grid: its start (Deger0) and end (Deger1).
            SKOKTablo = OzelKodKriterTablosu(nbgSKOK.Caption);
            SHOKTablo = OzelKodKriterTablosu(nbgSHOK.Caption);
            CKOKTablo = OzelKodKriterTablosu(nbgCKOK.Caption);
            CHOKTablo = OzelKodKriterTablosu(nbgCHOK.Caption);
            // The criteria tables are built just above, so GridDuzenle can bind them.
            GridDuzenle();

            // The companies, the login's one ticked; the summary fields of the report; the regions.
            foreach (DataRow firma in DataTable_Yardimcisi.DataTableSorgula("SELECT FirmaNo, FirmaAdi FROM Firma ORDER BY FirmaNo").Rows)
                lbcFirma.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(firma["FirmaNo"], firma["FirmaAdi"].ToString(), Convert.ToInt32(firma["FirmaNo"]) == Ortam.FirmaNo ? CheckState.Checked : CheckState.Unchecked));
            // The summary fields offered depend on the report code.
            lbcOzetSaha.Items.AddRange(RaporOzetSaha.Sahalar(RaporKodu));
            // Both region combos get the same names in the same order, so their indexes line up
            // with each other and with BolgeTablosu.
            foreach (DataRow bolge in Rapor_Cari.BolgeTablosu().Rows)
            {
                cbeCariBolge0.Properties.Items.Add(bolge["BolgeAdi"]);
                cbeCariBolge1.Properties.Items.Add(bolge["BolgeAdi"]);
            }


            // The account lookups store CariKod and show CariIsim from dtCari. Its columns run Id,
            // CariKod, CariIsim, CariOzelKod1 to 10, then one Int64 column per reference, and the
            // rows added later fill them by position in that order.
            lueCari0.Properties.ValueMember = "CariKod";
            lueCari1.Properties.ValueMember = "CariKod";
            lueCari0.Properties.DisplayMember = "CariIsim";
            lueCari1.Properties.DisplayMember = "CariIsim";
            DataTable dtCari = new DataTable();
            dtCari.Columns.Add("Id", typeof(Int64));
            dtCari.Columns.Add("CariKod");
            dtCari.Columns.Add("CariIsim");
            dtCari.Columns.Add("CariOzelKod1");
            dtCari.Columns.Add("CariOzelKod2");
            dtCari.Columns.Add("CariOzelKod3");
            dtCari.Columns.Add("CariOzelKod4");
            dtCari.Columns.Add("CariOzelKod5");
            dtCari.Columns.Add("CariOzelKod6");
            dtCari.Columns.Add("CariOzelKod7");
            dtCari.Columns.Add("CariOzelKod8");
            dtCari.Columns.Add("CariOzelKod9");
            dtCari.Columns.Add("CariOzelKod10");
            // Each account reference adds a column named TabloReferans plus "ID".
            foreach (ReferansTanim rt in CariHavuzu.ReferansListesi())
            {
                dtCari.Columns.Add(rt.TabloReferans + "ID", typeof(Int64));
            }
            lueCari0.Properties.DataSource = dtCari;
            lueCari1.Properties.DataSource = dtCari;

            // The account type lookup stores kod and shows bilgi from the static type table.
            lueCariTip.Properties.ValueMember = "kod";
            lueCariTip.Properties.DisplayMember = "bilgi";
            lueCariTip.Properties.NullText = "";
            CariTipTablo = StatikStok_Cari.CariTipTablosu();
            // Each reference adds a type row whose kod is TabloReferans plus "ID", and a last row
            // "EXPORT" is appended.
            foreach (ReferansTanim rt in CariHavuzu.ReferansListesi())
            {
                CariTipTablo.Rows.Add(rt.TabloReferans + "ID", rt.TabloReferansBilgi);
            }
            CariTipTablo.Rows.Add("EXPORT", "Export Bilgileri");
            lueCariTip.Properties.DataSource = CariTipTablo;

            // The stock lookups store KOD and show isim from dtStok.
            lueStok0.Properties.ValueMember = "KOD";
            lueStok1.Properties.ValueMember = "KOD";
            lueStok0.Properties.DisplayMember = "isim";
            lueStok1.Properties.DisplayMember = "isim";
            // "top 0" returns only the _NVStok schema. ID is retyped to Int64 while the table is
            // still empty, which DataTable only allows before it has rows. KOD stays text: a stock
            // code need not be a number.
            DataTable dtStok = DataTable_Yardimcisi.DataTableSorgula("SELECT top 0 * FROM _NVStok;");
            dtStok.Columns["ID"].DataType = typeof(Int64);
            // Reference columns are appended after the _NVStok columns.
            foreach (ReferansTanim rt in StokHavuzu.ReferansListesi())
            {
                dtStok.Columns.Add(rt.TabloReferans + "ID", typeof(Int64));
            }
            lueStok0.Properties.DataSource = dtStok;
            lueStok1.Properties.DataSource = dtStok;

            lueStokTip.Properties.ValueMember = "kod";
            lueStokTip.Properties.DisplayMember = "bilgi";
            lueStokTip.Properties.NullText = "";
            // Stock types are the static table plus one row per stock reference, built the same
            // way as the account types.
            StokTipTablo = StatikStok_Stok.StokTipTablosu();
            foreach (ReferansTanim rt in StokHavuzu.ReferansListesi())
            {
                StokTipTablo.Rows.Add(rt.TabloReferans + "ID", rt.TabloReferansBilgi);
            }
            lueStokTip.Properties.DataSource = StokTipTablo;

            cbeStokMarka0.Properties.Items.Clear();
            // The wait cursor covers only the brand query.
            this.Cursor = Cursors.WaitCursor;
            cbeStokMarka0.Properties.Items.AddRange(StokKarti.TumStokMarka(Ortam.Mekan));
            this.Cursor = Cursors.Default;
            // The end brand combo gets the same items as the start combo.
            cbeStokMarka1.Properties.Items.AddRange(cbeStokMarka0.Properties.Items);

            lueDepo0.Properties.ValueMember = "DepoKodu";
            lueDepo1.Properties.ValueMember = "DepoKodu";
            lueDepo0.Properties.DisplayMember = "DepoAdi";
            lueDepo1.Properties.DisplayMember = "DepoAdi";
            lueDepo0.Properties.NullText = "";
            // The depot type lookup stores kod and shows bilgi. The two columns added after it
            // come from the depot group fields.
            DepoTipTablo = StatikStok_Depo.DepoTipTablosu();
            lueDepoTip.Properties.ValueMember = "kod";
            lueDepoTip.Properties.DisplayMember = "bilgi";
            lueDepoTip.Properties.NullText = "";

            DepoTipTablo.Columns.Add("DepoGrupKodu");
            DepoTipTablo.Columns.Add("DepoGrupIsmi");
            lueDepoTip.Properties.DataSource = DepoTipTablo;

            // The depots are kept in Depolar. dtDepo gets no rows here, so both depot lookups stay
            // empty until a depot type is chosen.
            Depolar = StokDepoList.HepsiniGetir(Ortam.Mekan, "", "DepoKodu");
            DataTable dtDepo = new DataTable();
            dtDepo.Columns.Add("Id", typeof(Int64));
            dtDepo.Columns.Add("DepoKodu");
            dtDepo.Columns.Add("DepoAdi");
            foreach (ReferansTanim rt in StokHavuzu.ReferansListesi())
            {
                dtDepo.Columns.Add(rt.TabloReferans + "ID", typeof(Int64));
            }
            lueDepo0.Properties.DataSource = dtDepo;
            // Each depot lookup has its own table: the type change adds every depot to both.
            lueDepo1.Properties.DataSource = dtDepo.Clone();

            // Each account becomes a row in column order, then its reference values are set on
            // that same last row by the column TabloReferansAdi plus "ID".
            Cariler = CariKartList.HepsiniGetir(Ortam.Mekan, "", "CariKod");
            foreach (CariKart sk in Cariler)
            {
                dtCari.Rows.Add(sk.CariID
                    , sk.CariKod
                    , sk.CariKisaUnvan
                    , sk.CariOzelKod1
                    , sk.CariOzelKod2
                    , sk.CariOzelKod3
                    , sk.CariOzelKod4
                    , sk.CariOzelKod5
                    , sk.CariOzelKod6
                    , sk.CariOzelKod7
                    , sk.CariOzelKod8
                    , sk.CariOzelKod9
                    , sk.CariOzelKod10);
                foreach (ReferansDeger rd in sk.ReferansListesi)
                {
                    dtCari.Rows[dtCari.Rows.Count - 1].SetField(rd.TabloReferansAdi + "ID", rd.GetStringValue);
                }
            }

            Stoklar = StokKartiList.HepsiniGetir(Ortam.Mekan, "", "StokKod");
            foreach (StokKarti sk in Stoklar)
            {
                // Stock values are added by position, so they follow _NVStok's column order: ID,
                // code, name, location code, a fixed 0, then the ten special codes.
                dtStok.Rows.Add(sk.StokID
                    , sk.StokKod
                    , sk.StokIsim
                    , sk.StokYerTanimlayiciKodu
                    , 0
                    , sk.StokOzelKod1
                    , sk.StokOzelKod2
                    , sk.StokOzelKod3
                    , sk.StokOzelKod4
                    , sk.StokOzelKod5
                    , sk.StokOzelKod6
                    , sk.StokOzelKod7
                    , sk.StokOzelKod8
                    , sk.StokOzelKod9
                    , sk.StokOzelKod10);
                foreach (ReferansDeger rd in sk.ReferansListesi)
                {
                    dtStok.Rows[dtStok.Rows.Count - 1].SetField(rd.TabloReferansAdi + "ID", rd.GetStringValue);
                }
            }

            // These repository lookups turn codes in the result grid into text, each keyed on kod
            // and showing bilgi. The depot type one shares DepoTipTablo with lueDepoTip.
            rleDepoTip.DataSource = DepoTipTablo;

            rleStokTip.NullText = "";
            rleStokTip.DataSource = StatikStok_Stok.StokTipTablosu();

            rleCariTip.NullText = "";
            rleCariTip.DataSource = StatikStok_Cari.CariTipTablosu();

            rleCariIslemTip.NullText = "";
            rleCariIslemTip.DataSource = StatikStok_Cari.CariIslemTipTablosu();

            rleStokIslemTip.NullText = "";
            rleStokIslemTip.DataSource = StatikStok_Stok.StokIslemTipTablosu();

            rlePersonelIslemTip.NullText = "";
            rlePersonelIslemTip.DataSource = StatikStok_Cari.PersonelIslemTipTablosu();

            rleCekSenetTip.NullText = "";
            rleCekSenetTip.DataSource = StatikStok_Cari.CekSenetTipTablosu();

            rleCekSenetDurum.NullText = "";
            rleCekSenetDurum.DataSource = StatikStok_Cari.CekSenetDurumTablosu();

            rleCekSenetIslemTip.NullText = "";
            rleCekSenetIslemTip.DataSource = StatikStok_Cari.CekSenetIslemTipTablosu();

            rleOdemeTip.NullText = "";
            rleOdemeTip.DataSource = StatikStok_Cari.OdemeTipTablosu();

            MasrafMerkezleri = MasrafList.HepsiniGetir();
            DataTable dtMasrafMerkezi = new DataTable();
            dtMasrafMerkezi.Columns.Add("MasrafIsim");
            for (int i = 0; i < MasrafMerkezleri.Count; i++)
            {
                // Only "Group" and "Item" entries become rows, and both kinds are listed alike;
                // other types are dropped.
                if (MasrafMerkezleri[i].MasrafTipi == "Group")
                    dtMasrafMerkezi.Rows.Add(MasrafMerkezleri[i].MasrafIsim);
                if (MasrafMerkezleri[i].MasrafTipi == "Item")
                    dtMasrafMerkezi.Rows.Add(MasrafMerkezleri[i].MasrafIsim);
            }
            // The name serves as both value and display, and both range lookups share one table.
            lueMasrafMerkezi0.Properties.ValueMember = "MasrafIsim";
            lueMasrafMerkezi1.Properties.ValueMember = "MasrafIsim";
            lueMasrafMerkezi0.Properties.DisplayMember = "MasrafIsim";
            lueMasrafMerkezi1.Properties.DisplayMember = "MasrafIsim";
            lueMasrafMerkezi0.Properties.DataSource = dtMasrafMerkezi;
            lueMasrafMerkezi1.Properties.DataSource = dtMasrafMerkezi;

            Masraflar = MasrafList.HepsiniGetir();
            DataTable dtMasraf = new DataTable();
            dtMasraf.Columns.Add("MasrafIsim");
            for (int i = 0; i < Masraflar.Count; i++)
            {
                if (Masraflar[i].MasrafTipi == "Group")
                    dtMasraf.Rows.Add(Masraflar[i].MasrafIsim);
                if (Masraflar[i].MasrafTipi == "Item")
                    dtMasraf.Rows.Add(Masraflar[i].MasrafIsim);
            }
            lueMasraf0.Properties.ValueMember = "MasrafIsim";
            lueMasraf1.Properties.ValueMember = "MasrafIsim";
            lueMasraf0.Properties.DisplayMember = "MasrafIsim";
            lueMasraf1.Properties.DisplayMember = "MasrafIsim";
            lueMasraf0.Properties.DataSource = dtMasraf;
            lueMasraf1.Properties.DataSource = dtMasraf;

            // The report code is quoted with its quotes doubled before it goes into the SQL
            // string.
            DataTable dt = DataTable_Yardimcisi.DataTableSorgula("SELECT * FROM RaporTanim WHERE RID = '" + (RaporKodu ?? "").Replace("'", "''") + "'");
            Rapor = new RaporTanim();
            // With no matching row, Rapor keeps its defaults and Tanimlar.Mekan is left as it was.
            if (dt.Rows.Count > 0)
            {
                Rapor.ID = Ortam.SayiDonustur(dt.Rows[0]["ID"]);
                Rapor.RID = dt.Rows[0]["RID"].ToString();
                Rapor.RaporKodu = Ortam.SayiDonustur(dt.Rows[0]["RaporKodu"].ToString());
                Rapor.RaporAdi = dt.Rows[0]["RaporAdi"].ToString();

                Tanimlar.Mekan = Gorev.Mekan;
                // A location of "HVUZ" is replaced by the pool location. The location code is
                // looked up only while it is still 0.
                if (Tanimlar.Mekan == "HVUZ") Tanimlar.Mekan = Gorev.MekanHavuz;
                if (Tanimlar.MekanKod == 0) Tanimlar.MekanKod = Havuz.MekanKod_ID(Tanimlar.Mekan);
            }
        }

        private void lueCariTip_EditValueChanged(object sender, EventArgs e)
        {
            // Index 0 clears the filter. lueCari0 and lueCari1 share dtCari, so one RowFilter on
            // its default view narrows both.
            if (lueCariTip.ItemIndex == 0)
            {
                ((DataTable)(lueCari0.Properties.DataSource)).DefaultView.RowFilter = "";
                lueCari0.EditValue = lueCari0.Properties.NullValuePrompt;
                lueCari1.EditValue = lueCari1.Properties.NullValuePrompt;
            }

            // Type indexes of 10 and above that match no reference leave the earlier filter in
            // place.
            if (lueCariTip.ItemIndex >= 1 && lueCariTip.ItemIndex < 10)
            {
                // The type index picks the special-code column, offset by one. For example, index
                // 2 filters on CariOzelKod3 (the lookups hold CariOzelKod1 to 10). Only the digits
                // of the type value are kept in the LIKE pattern.
                string ws = "CariOzelKod" + (lueCariTip.ItemIndex + 1).ToString() + " LIKE '%" + Ortam.SadeceSayiKalsin(Convert.ToString(lueCariTip.EditValue)) + "%' ";
                // Both texts are cleared and both editors set to their prompt text, so a code
                // picked under the old type does not stay.
                lueCari0.Text = "";
                lueCari1.Text = "";
                ((DataTable)(lueCari0.Properties.DataSource)).DefaultView.RowFilter = ws;
                ((DataTable)(lueCari1.Properties.DataSource)).DefaultView.RowFilter = ws;
                lueCari0.EditValue = lueCari0.Properties.NullValuePrompt;
                lueCari1.EditValue = lueCari1.Properties.NullValuePrompt;
            }

            // For a reference type the reference filter (its ID column non-zero) replaces the one
            // set above, because both blocks run and this one is applied last.
            if (CariHavuzu.ReferansTanim_ByTabloReferans(Convert.ToString(lueCariTip.EditValue)) != null)
            {
                string ws = CariHavuzu.ReferansTanim_ByTabloReferans(Convert.ToString(lueCariTip.EditValue)).TabloReferans + "ID<>0 ";
                lueCari0.Text = "";
                lueCari1.Text = "";
                ((DataTable)(lueCari0.Properties.DataSource)).DefaultView.RowFilter = ws;
                ((DataTable)(lueCari1.Properties.DataSource)).DefaultView.RowFilter = ws;
                lueCari0.EditValue = lueCari0.Properties.NullValuePrompt;
                lueCari1.EditValue = lueCari1.Properties.NullValuePrompt;
            }
        }

        /// <summary>
        /// Changing the stock type resets both stock lookups. Only reference types apply a filter,
        /// which requires the chosen reference's ID column to be non-zero.
        /// </summary>
        private void lueStokTip_EditValueChanged(object sender, EventArgs e)
        {
            if (StokHavuzu.ReferansTanim_ByTabloReferans(Convert.ToString(lueStokTip.EditValue)) == null)
            {
                ((DataTable)(lueStok0.Properties.DataSource)).DefaultView.RowFilter = "";
                lueStok0.EditValue = lueStok0.Properties.NullValuePrompt;
                lueStok1.EditValue = lueStok1.Properties.NullValuePrompt;
            }
            
            if (StokHavuzu.ReferansTanim_ByTabloReferans(Convert.ToString(lueStokTip.EditValue)) != null)
            {
                string ws = StokHavuzu.ReferansTanim_ByTabloReferans(Convert.ToString(lueStokTip.EditValue)).TabloReferans + "ID<>0 ";
                lueStok0.Text = "";
                lueStok1.Text = "";
                ((DataTable)(lueStok0.Properties.DataSource)).DefaultView.RowFilter = ws;
                ((DataTable)(lueStok1.Properties.DataSource)).DefaultView.RowFilter = ws;
                lueStok0.EditValue = lueStok0.Properties.NullValuePrompt;
                lueStok1.EditValue = lueStok1.Properties.NullValuePrompt;
            }
        }

        /// <summary>
        /// Rebuilds both depot tables for the chosen depot type. Each table is first passed to
        /// DataTableDoldur with the DepoID, DepoKodu and DepoAdi column list, then gets the
        /// matching depots added one by one.
        /// </summary>
        private void lueDepoTip_EditValueChanged(object sender, EventArgs e)
        {
            DataTable_Yardimcisi.DataTableDoldur("DepoID,DepoKodu,DepoAdi", (DataTable)lueDepo0.Properties.DataSource);
            DataTable_Yardimcisi.DataTableDoldur("DepoID,DepoKodu,DepoAdi", (DataTable)lueDepo1.Properties.DataSource);
            // Both selections are reset to their prompt text before the lists are refilled.
            lueDepo0.Text = "";
            lueDepo1.Text = "";
            lueDepo0.EditValue = lueDepo0.Properties.NullValuePrompt;
            lueDepo1.EditValue = lueDepo1.Properties.NullValuePrompt;
            foreach (StokDepo dp in Depolar)
            {
                // Type index 1 takes only depots whose DepoTOCheck is 1.
                if (lueDepoTip.ItemIndex == 1 && dp.DepoTOCheck == 1)
                {
                    DataTable_Yardimcisi.DataTableKopyala(new string[,] { { "DepoKodu", dp.DepoKodu }, { "DepoAdi", dp.DepoAdi } }, (DataTable)lueDepo0.Properties.DataSource);
                    DataTable_Yardimcisi.DataTableKopyala(new string[,] { { "DepoKodu", dp.DepoKodu }, { "DepoAdi", dp.DepoAdi } }, (DataTable)lueDepo1.Properties.DataSource);
                    continue;
                }
                // From index 45 the type picks a reference by its Sira: for example, Sira 2 is
                // index 47. A depot qualifies when its property TabloReferansAdi plus "ID", read
                // by reflection, is non-zero. Other indexes add no depots.
                if (lueDepoTip.ItemIndex >= 45)
                {
                    foreach (ReferansTanim rt in StokHavuzu.ReferansListesi())
                    {
                        if (lueDepoTip.ItemIndex != (45 + rt.Sira)) continue;
                        if (Convert.ToInt64(dp.GetType().GetProperty(rt.TabloReferansAdi + "ID").GetValue(dp, null)) == 0) continue;

                        DataTable_Yardimcisi.DataTableKopyala(new string[,] { { "DepoKodu", dp.DepoKodu }, { "DepoAdi", dp.DepoAdi } }, (DataTable)lueDepo0.Properties.DataSource);
                        DataTable_Yardimcisi.DataTableKopyala(new string[,] { { "DepoKodu", dp.DepoKodu }, { "DepoAdi", dp.DepoAdi } }, (DataTable)lueDepo1.Properties.DataSource);
                        continue;
                    }
                }
            }
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            // The export runs on the rows RaporSorgula has just produced, not on what the grid
            // last showed.
            RaporSorgula();

            this.Cursor = Cursors.WaitCursor;

            // Only the account reports (CARI and CARIBOLGE share the account export) and STOK have
            // an Excel export. Other codes run the query and export nothing.
            switch (RaporKodu)
            {
                case "CARI":
                case "CARIBOLGE":
                    Rapor_Cari.Rapor_CariListesi_Excel(RaporSonuc, this.Text, false, null);
                    break;

                case "STOK":
                    Rapor_Stok.Rapor_StokListesi_Excel(RaporSonuc, this.Text, false, null);
                    break;
            }

            this.Cursor = Cursors.Default;
        }

        private void cmdListe_Click(object sender, EventArgs e)
        {
            RaporSorgula();

            // Binding happens after the query, so the grid shows the fresh rows.
            gctRapor.DataSource = RaporSonuc;
        }

        private void cmdYazici_Click(object sender, EventArgs e)
        {
            RaporSorgula();

            // The timer is off while the printable document is built and switched back on after
            // the preview opens.
            tmrRapor.Enabled = false;

            gctRapor.DataSource = RaporSonuc;

            // The printable document is built from gctRapor as bound just above, so it prints the
            // rows and columns the grid holds.
            DevExpress.XtraPrinting.PrintableComponentLink lnkRapor = new DevExpress.XtraPrinting.PrintableComponentLink(prsRapor);
            lnkRapor.Component = gctRapor;
            lnkRapor.CreateDocument();
            prsRapor.PreviewFormEx.Text = this.Text;
            prsRapor.PreviewFormEx.Show();

            tmrRapor.Enabled = true;
        }

        /// <summary>
        /// The tick switches the timer off, so each enabling in cmdYazici_Click gives at most one
        /// tick.
        /// </summary>
        private void tmrRapor_Tick(object sender, EventArgs e)
        {
            tmrRapor.Enabled = false;
        }

        /// <summary>
        /// Shared by the account, stock, depot and expense range lookups. Escape toggles between
        /// the prompt text and "": prompt shown, Escape gives ""; press again and the prompt
        /// returns.
        /// </summary>
        private void Kriter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Escape)
            {
                if (Convert.ToString(((LookUpEdit)sender).EditValue) == ((LookUpEdit)sender).Properties.NullValuePrompt)
                {
                    ((LookUpEdit)sender).EditValue = "";
                }
                else
                {
                    ((LookUpEdit)sender).EditValue = ((LookUpEdit)sender).Properties.NullValuePrompt;
                }
            }
        }

        private void grvCKOK_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // A negative handle, as when no data row is focused, is treated as row 0.
            int RH = grvCKOK.FocusedRowHandle;
            if (RH < 0) RH = 0;
            // Places pnlKriter over the grid. X is the grid's X plus 2. Y is the grid's Y plus the
            // header height plus one row height per row up to and including the focused one. For
            // example, Y 0, header 20, row 18 and row 0 give 0 + 20 + 18 = 38.
            pnlKriter.Location = new Point(gctCKOK.Location.X + 2, gctCKOK.Location.Y + grvCKOK.ColumnPanelRowHeight + (grvCKOK.RowHeight * (RH + 1)));
            pnlKriter.Size = new Size(gctCKOK.Width - 2, grvCKOK.RowHeight + 4);
        }

        /// <summary>
        /// Same placement as the account special-code grid, measured on the account movement grid.
        /// </summary>
        private void grvCHOK_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            int RH = grvCHOK.FocusedRowHandle;
            if (RH < 0) RH = 0;
            pnlKriter.Location = new Point(gctCHOK.Location.X + 2, gctCHOK.Location.Y + grvCHOK.ColumnPanelRowHeight + (grvCHOK.RowHeight * (RH + 1)));
            pnlKriter.Size = new Size(gctCHOK.Width - 2, grvCHOK.RowHeight + 4);
        }

        /// <summary>
        /// Same placement, measured on the stock special-code grid.
        /// </summary>
        private void grvSKOK_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            int RH = grvSKOK.FocusedRowHandle;
            if (RH < 0) RH = 0;
            pnlKriter.Location = new Point(gctSKOK.Location.X + 2, gctSKOK.Location.Y + grvSKOK.ColumnPanelRowHeight + (grvSKOK.RowHeight * (RH + 1)));
            pnlKriter.Size = new Size(gctSKOK.Width - 2, grvSKOK.RowHeight + 4);
        }

        /// <summary>
        /// Same placement, measured on the stock movement grid.
        /// </summary>
        private void grvSHOK_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            int RH = grvSHOK.FocusedRowHandle;
            if (RH < 0) RH = 0;
            pnlKriter.Location = new Point(gctSHOK.Location.X + 2, gctSHOK.Location.Y + grvSHOK.ColumnPanelRowHeight + (grvSHOK.RowHeight * (RH + 1)));
            pnlKriter.Size = new Size(gctSHOK.Width - 2, grvSHOK.RowHeight + 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the navigation bar with fifteen criteria groups in display order, only the date
        /// group expanded, the button strip docked at the top, and the result grid filling the
        /// rest. It also wires the type-change, key, focus, button and Load events that drive the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.lueCari0 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueCariTip = new DevExpress.XtraEditors.LookUpEdit();
            this.lueCari1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueStok1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueStok0 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueStokTip = new DevExpress.XtraEditors.LookUpEdit();
            this.lueDepo1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueDepo0 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueDepoTip = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdListe = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYazici = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.tmrRapor = new System.Windows.Forms.Timer(this.components);
            this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rleStokIslemTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rleDepoTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rleStokTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rleCariTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rleCariIslemTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.rlePersonelIslemTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.nbcRaporKriter = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgTarih = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgCari = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgStok = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgDepo = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgMasrafMerkezi = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.lueMasraf1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueMasraf0 = new DevExpress.XtraEditors.LookUpEdit();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.lueMasrafMerkezi1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueMasrafMerkezi0 = new DevExpress.XtraEditors.LookUpEdit();
            this.nbgMasraf = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer7 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgStokMarka = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer8 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer9 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgCKOK = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgCHOK = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer10 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroupControlContainer11 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgSKOK = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbgSHOK = new DevExpress.XtraNavBar.NavBarGroup();
            this.cbeStokMarka1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeStokMarka0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gctCKOK = new DevExpress.XtraGrid.GridControl();
            this.grvCKOK = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ricCKOK0 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricCKOK1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grcCKOKBaslik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCKOK0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCKOK1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gctCHOK = new DevExpress.XtraGrid.GridControl();
            this.grvCHOK = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcCHOKBaslik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCHOK0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricCHOK0 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grcCHOK1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricCHOK1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gctSKOK = new DevExpress.XtraGrid.GridControl();
            this.grvSKOK = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcSKOKBaslik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSKOK0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricSKOK0 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grcSKOK1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricSKOK1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gctSHOK = new DevExpress.XtraGrid.GridControl();
            this.grvSHOK = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcSHOKBaslik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSHOK0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricSHOK0 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.grcSHOK1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricSHOK1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.navBarGroupControlContainer12 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgFirma = new DevExpress.XtraNavBar.NavBarGroup();
            this.lbcFirma = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.nbgCariBolge = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer13 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cbeCariBolge1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeCariBolge0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rleOdemeTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rleCekSenetIslemTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rleCekSenetTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rleCekSenetDurum = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.navBarGroupControlContainer14 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.nbgOzet = new DevExpress.XtraNavBar.NavBarGroup();
            this.lbcOzetSaha = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.chkOzetRapor = new DevExpress.XtraEditors.CheckEdit();
            this.nbgVadeTarihi = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer15 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dteVadeTarihi1 = new DevExpress.XtraEditors.DateEdit();
            this.dteVadeTarihi0 = new DevExpress.XtraEditors.DateEdit();
            this.pnlKriter = new DevExpress.XtraEditors.PanelControl();
            this.pnlIslem = new DevExpress.XtraEditors.PanelControl();
            this.pnlRapor = new DevExpress.XtraEditors.PanelControl();
            this.SuspendLayout();
            // 
            // nbcRaporKriter
            // 
            this.nbcRaporKriter.ActiveGroup = this.nbgTarih;
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer1);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer2);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer3);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer4);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer5);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer6);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer7);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer8);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer9);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer10);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer11);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer12);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer13);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer14);
            this.nbcRaporKriter.Controls.Add(this.navBarGroupControlContainer15);
            this.nbcRaporKriter.Dock = System.Windows.Forms.DockStyle.Left;
            this.nbcRaporKriter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
                this.nbgTarih,
                this.nbgVadeTarihi,
                this.nbgFirma,
                this.nbgCari,
                this.nbgCariBolge,
                this.nbgStok,
                this.nbgStokMarka,
                this.nbgDepo,
                this.nbgMasrafMerkezi,
                this.nbgMasraf,
                this.nbgCKOK,
                this.nbgCHOK,
                this.nbgSKOK,
                this.nbgSHOK,
                this.nbgOzet});
            this.nbcRaporKriter.Name = "nbcRaporKriter";
            this.nbcRaporKriter.Size = new System.Drawing.Size(300, 650);
            // 
            // nbgTarih
            // 
            this.nbgTarih.Caption = "Tarih";
            this.nbgTarih.ControlContainer = this.navBarGroupControlContainer1;
            this.nbgTarih.Expanded = true;
            this.nbgTarih.GroupClientHeight = 35;
            this.nbgTarih.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgTarih.Name = "nbgTarih";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.dteTarih0);
            this.navBarGroupControlContainer1.Controls.Add(this.dteTarih1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            // 
            // dteTarih0
            // 
            this.dteTarih0.Location = new System.Drawing.Point(5, 5);
            this.dteTarih0.Name = "dteTarih0";
            this.dteTarih0.Size = new System.Drawing.Size(130, 20);
            // 
            // dteTarih1
            // 
            this.dteTarih1.Location = new System.Drawing.Point(140, 5);
            this.dteTarih1.Name = "dteTarih1";
            this.dteTarih1.Size = new System.Drawing.Size(130, 20);
            // 
            // nbgVadeTarihi
            // 
            this.nbgVadeTarihi.Caption = "Vade Tarihi";
            this.nbgVadeTarihi.ControlContainer = this.navBarGroupControlContainer15;
            this.nbgVadeTarihi.GroupClientHeight = 35;
            this.nbgVadeTarihi.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgVadeTarihi.Name = "nbgVadeTarihi";
            // 
            // navBarGroupControlContainer15
            // 
            this.navBarGroupControlContainer15.Controls.Add(this.dteVadeTarihi0);
            this.navBarGroupControlContainer15.Controls.Add(this.dteVadeTarihi1);
            this.navBarGroupControlContainer15.Name = "navBarGroupControlContainer15";
            // 
            // dteVadeTarihi0
            // 
            this.dteVadeTarihi0.Location = new System.Drawing.Point(5, 5);
            this.dteVadeTarihi0.Name = "dteVadeTarihi0";
            this.dteVadeTarihi0.Size = new System.Drawing.Size(130, 20);
            // 
            // dteVadeTarihi1
            // 
            this.dteVadeTarihi1.Location = new System.Drawing.Point(140, 5);
            this.dteVadeTarihi1.Name = "dteVadeTarihi1";
            this.dteVadeTarihi1.Size = new System.Drawing.Size(130, 20);
            // 
            // nbgFirma
            // 
            this.nbgFirma.Caption = "Firma";
            this.nbgFirma.ControlContainer = this.navBarGroupControlContainer12;
            this.nbgFirma.GroupClientHeight = 100;
            this.nbgFirma.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgFirma.Name = "nbgFirma";
            // 
            // navBarGroupControlContainer12
            // 
            this.navBarGroupControlContainer12.Controls.Add(this.lbcFirma);
            this.navBarGroupControlContainer12.Name = "navBarGroupControlContainer12";
            // 
            // lbcFirma
            // 
            this.lbcFirma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbcFirma.Name = "lbcFirma";
            // 
            // nbgCari
            // 
            this.nbgCari.Caption = "Cari";
            this.nbgCari.ControlContainer = this.navBarGroupControlContainer2;
            this.nbgCari.GroupClientHeight = 85;
            this.nbgCari.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgCari.Name = "nbgCari";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.lueCariTip);
            this.navBarGroupControlContainer2.Controls.Add(this.lueCari0);
            this.navBarGroupControlContainer2.Controls.Add(this.lueCari1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            // 
            // lueCariTip
            // 
            this.lueCariTip.Location = new System.Drawing.Point(5, 5);
            this.lueCariTip.Name = "lueCariTip";
            this.lueCariTip.Size = new System.Drawing.Size(265, 20);
            this.lueCariTip.EditValueChanged += this.lueCariTip_EditValueChanged;
            // 
            // lueCari0
            // 
            this.lueCari0.Location = new System.Drawing.Point(5, 30);
            this.lueCari0.Name = "lueCari0";
            this.lueCari0.Size = new System.Drawing.Size(265, 20);
            this.lueCari0.KeyDown += this.Kriter_KeyDown;
            // 
            // lueCari1
            // 
            this.lueCari1.Location = new System.Drawing.Point(5, 55);
            this.lueCari1.Name = "lueCari1";
            this.lueCari1.Size = new System.Drawing.Size(265, 20);
            this.lueCari1.KeyDown += this.Kriter_KeyDown;
            // 
            // nbgCariBolge
            // 
            this.nbgCariBolge.Caption = "Cari Bölge";
            this.nbgCariBolge.ControlContainer = this.navBarGroupControlContainer13;
            this.nbgCariBolge.GroupClientHeight = 60;
            this.nbgCariBolge.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgCariBolge.Name = "nbgCariBolge";
            // 
            // navBarGroupControlContainer13
            // 
            this.navBarGroupControlContainer13.Controls.Add(this.cbeCariBolge0);
            this.navBarGroupControlContainer13.Controls.Add(this.cbeCariBolge1);
            this.navBarGroupControlContainer13.Name = "navBarGroupControlContainer13";
            // 
            // cbeCariBolge0
            // 
            this.cbeCariBolge0.Location = new System.Drawing.Point(5, 5);
            this.cbeCariBolge0.Name = "cbeCariBolge0";
            this.cbeCariBolge0.Size = new System.Drawing.Size(265, 20);
            // 
            // cbeCariBolge1
            // 
            this.cbeCariBolge1.Location = new System.Drawing.Point(5, 30);
            this.cbeCariBolge1.Name = "cbeCariBolge1";
            this.cbeCariBolge1.Size = new System.Drawing.Size(265, 20);
            // 
            // nbgStok
            // 
            this.nbgStok.Caption = "Stok";
            this.nbgStok.ControlContainer = this.navBarGroupControlContainer3;
            this.nbgStok.GroupClientHeight = 85;
            this.nbgStok.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgStok.Name = "nbgStok";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.lueStokTip);
            this.navBarGroupControlContainer3.Controls.Add(this.lueStok0);
            this.navBarGroupControlContainer3.Controls.Add(this.lueStok1);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            // 
            // lueStokTip
            // 
            this.lueStokTip.Location = new System.Drawing.Point(5, 5);
            this.lueStokTip.Name = "lueStokTip";
            this.lueStokTip.Size = new System.Drawing.Size(265, 20);
            this.lueStokTip.EditValueChanged += this.lueStokTip_EditValueChanged;
            // 
            // lueStok0
            // 
            this.lueStok0.Location = new System.Drawing.Point(5, 30);
            this.lueStok0.Name = "lueStok0";
            this.lueStok0.Size = new System.Drawing.Size(265, 20);
            this.lueStok0.KeyDown += this.Kriter_KeyDown;
            // 
            // lueStok1
            // 
            this.lueStok1.Location = new System.Drawing.Point(5, 55);
            this.lueStok1.Name = "lueStok1";
            this.lueStok1.Size = new System.Drawing.Size(265, 20);
            this.lueStok1.KeyDown += this.Kriter_KeyDown;
            // 
            // nbgStokMarka
            // 
            this.nbgStokMarka.Caption = "Stok Marka";
            this.nbgStokMarka.ControlContainer = this.navBarGroupControlContainer7;
            this.nbgStokMarka.GroupClientHeight = 60;
            this.nbgStokMarka.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgStokMarka.Name = "nbgStokMarka";
            // 
            // navBarGroupControlContainer7
            // 
            this.navBarGroupControlContainer7.Controls.Add(this.cbeStokMarka0);
            this.navBarGroupControlContainer7.Controls.Add(this.cbeStokMarka1);
            this.navBarGroupControlContainer7.Name = "navBarGroupControlContainer7";
            // 
            // cbeStokMarka0
            // 
            this.cbeStokMarka0.Location = new System.Drawing.Point(5, 5);
            this.cbeStokMarka0.Name = "cbeStokMarka0";
            this.cbeStokMarka0.Size = new System.Drawing.Size(265, 20);
            // 
            // cbeStokMarka1
            // 
            this.cbeStokMarka1.Location = new System.Drawing.Point(5, 30);
            this.cbeStokMarka1.Name = "cbeStokMarka1";
            this.cbeStokMarka1.Size = new System.Drawing.Size(265, 20);
            // 
            // nbgDepo
            // 
            this.nbgDepo.Caption = "Depo";
            this.nbgDepo.ControlContainer = this.navBarGroupControlContainer4;
            this.nbgDepo.GroupClientHeight = 85;
            this.nbgDepo.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgDepo.Name = "nbgDepo";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Controls.Add(this.lueDepoTip);
            this.navBarGroupControlContainer4.Controls.Add(this.lueDepo0);
            this.navBarGroupControlContainer4.Controls.Add(this.lueDepo1);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            // 
            // lueDepoTip
            // 
            this.lueDepoTip.Location = new System.Drawing.Point(5, 5);
            this.lueDepoTip.Name = "lueDepoTip";
            this.lueDepoTip.Size = new System.Drawing.Size(265, 20);
            this.lueDepoTip.EditValueChanged += this.lueDepoTip_EditValueChanged;
            // 
            // lueDepo0
            // 
            this.lueDepo0.Location = new System.Drawing.Point(5, 30);
            this.lueDepo0.Name = "lueDepo0";
            this.lueDepo0.Size = new System.Drawing.Size(265, 20);
            this.lueDepo0.KeyDown += this.Kriter_KeyDown;
            // 
            // lueDepo1
            // 
            this.lueDepo1.Location = new System.Drawing.Point(5, 55);
            this.lueDepo1.Name = "lueDepo1";
            this.lueDepo1.Size = new System.Drawing.Size(265, 20);
            this.lueDepo1.KeyDown += this.Kriter_KeyDown;
            // 
            // nbgMasrafMerkezi
            // 
            this.nbgMasrafMerkezi.Caption = "Masraf Merkezi";
            this.nbgMasrafMerkezi.ControlContainer = this.navBarGroupControlContainer5;
            this.nbgMasrafMerkezi.GroupClientHeight = 60;
            this.nbgMasrafMerkezi.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgMasrafMerkezi.Name = "nbgMasrafMerkezi";
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Controls.Add(this.lueMasrafMerkezi0);
            this.navBarGroupControlContainer5.Controls.Add(this.lueMasrafMerkezi1);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            // 
            // lueMasrafMerkezi0
            // 
            this.lueMasrafMerkezi0.Location = new System.Drawing.Point(5, 5);
            this.lueMasrafMerkezi0.Name = "lueMasrafMerkezi0";
            this.lueMasrafMerkezi0.Size = new System.Drawing.Size(265, 20);
            this.lueMasrafMerkezi0.KeyDown += this.Kriter_KeyDown;
            // 
            // lueMasrafMerkezi1
            // 
            this.lueMasrafMerkezi1.Location = new System.Drawing.Point(5, 30);
            this.lueMasrafMerkezi1.Name = "lueMasrafMerkezi1";
            this.lueMasrafMerkezi1.Size = new System.Drawing.Size(265, 20);
            this.lueMasrafMerkezi1.KeyDown += this.Kriter_KeyDown;
            // 
            // nbgMasraf
            // 
            this.nbgMasraf.Caption = "Masraf";
            this.nbgMasraf.ControlContainer = this.navBarGroupControlContainer6;
            this.nbgMasraf.GroupClientHeight = 60;
            this.nbgMasraf.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgMasraf.Name = "nbgMasraf";
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Controls.Add(this.lueMasraf0);
            this.navBarGroupControlContainer6.Controls.Add(this.lueMasraf1);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            // 
            // lueMasraf0
            // 
            this.lueMasraf0.Location = new System.Drawing.Point(5, 5);
            this.lueMasraf0.Name = "lueMasraf0";
            this.lueMasraf0.Size = new System.Drawing.Size(265, 20);
            this.lueMasraf0.KeyDown += this.Kriter_KeyDown;
            // 
            // lueMasraf1
            // 
            this.lueMasraf1.Location = new System.Drawing.Point(5, 30);
            this.lueMasraf1.Name = "lueMasraf1";
            this.lueMasraf1.Size = new System.Drawing.Size(265, 20);
            this.lueMasraf1.KeyDown += this.Kriter_KeyDown;
            // 
            // nbgCKOK
            // 
            this.nbgCKOK.Caption = "Cari Özel Kod";
            this.nbgCKOK.ControlContainer = this.navBarGroupControlContainer8;
            this.nbgCKOK.GroupClientHeight = 80;
            this.nbgCKOK.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgCKOK.Name = "nbgCKOK";
            // 
            // navBarGroupControlContainer8
            // 
            this.navBarGroupControlContainer8.Controls.Add(this.gctCKOK);
            this.navBarGroupControlContainer8.Name = "navBarGroupControlContainer8";
            // 
            // gctCKOK
            // 
            this.gctCKOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctCKOK.MainView = this.grvCKOK;
            this.gctCKOK.Name = "gctCKOK";
            this.gctCKOK.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ricCKOK0, this.ricCKOK1 });
            this.gctCKOK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCKOK });
            // 
            // grvCKOK
            // 
            this.grvCKOK.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcCKOKBaslik, this.grcCKOK0, this.grcCKOK1 });
            this.grvCKOK.GridControl = this.gctCKOK;
            this.grvCKOK.Name = "grvCKOK";
            this.grvCKOK.OptionsView.ShowGroupPanel = false;
            this.grvCKOK.FocusedRowChanged += this.grvCKOK_FocusedRowChanged;
            // 
            // grcCKOKBaslik
            // 
            this.grcCKOKBaslik.Caption = "Başlık";
            this.grcCKOKBaslik.FieldName = "Baslik";
            this.grcCKOKBaslik.Name = "grcCKOKBaslik";
            this.grcCKOKBaslik.Visible = true;
            this.grcCKOKBaslik.VisibleIndex = 0;
            // 
            // grcCKOK0
            // 
            this.grcCKOK0.Caption = "Başlangıç";
            this.grcCKOK0.ColumnEdit = this.ricCKOK0;
            this.grcCKOK0.FieldName = "Deger0";
            this.grcCKOK0.Name = "grcCKOK0";
            this.grcCKOK0.Visible = true;
            this.grcCKOK0.VisibleIndex = 1;
            // 
            // grcCKOK1
            // 
            this.grcCKOK1.Caption = "Bitiş";
            this.grcCKOK1.ColumnEdit = this.ricCKOK1;
            this.grcCKOK1.FieldName = "Deger1";
            this.grcCKOK1.Name = "grcCKOK1";
            this.grcCKOK1.Visible = true;
            this.grcCKOK1.VisibleIndex = 2;
            // 
            // ricCKOK0
            // 
            this.ricCKOK0.Name = "ricCKOK0";
            // 
            // ricCKOK1
            // 
            this.ricCKOK1.Name = "ricCKOK1";
            // 
            // nbgCHOK
            // 
            this.nbgCHOK.Caption = "Cari Hareket Özel Kod";
            this.nbgCHOK.ControlContainer = this.navBarGroupControlContainer9;
            this.nbgCHOK.GroupClientHeight = 80;
            this.nbgCHOK.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgCHOK.Name = "nbgCHOK";
            // 
            // navBarGroupControlContainer9
            // 
            this.navBarGroupControlContainer9.Controls.Add(this.gctCHOK);
            this.navBarGroupControlContainer9.Name = "navBarGroupControlContainer9";
            // 
            // gctCHOK
            // 
            this.gctCHOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctCHOK.MainView = this.grvCHOK;
            this.gctCHOK.Name = "gctCHOK";
            this.gctCHOK.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ricCHOK0, this.ricCHOK1 });
            this.gctCHOK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCHOK });
            // 
            // grvCHOK
            // 
            this.grvCHOK.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcCHOKBaslik, this.grcCHOK0, this.grcCHOK1 });
            this.grvCHOK.GridControl = this.gctCHOK;
            this.grvCHOK.Name = "grvCHOK";
            this.grvCHOK.OptionsView.ShowGroupPanel = false;
            this.grvCHOK.FocusedRowChanged += this.grvCHOK_FocusedRowChanged;
            // 
            // grcCHOKBaslik
            // 
            this.grcCHOKBaslik.Caption = "Başlık";
            this.grcCHOKBaslik.FieldName = "Baslik";
            this.grcCHOKBaslik.Name = "grcCHOKBaslik";
            this.grcCHOKBaslik.Visible = true;
            this.grcCHOKBaslik.VisibleIndex = 0;
            // 
            // grcCHOK0
            // 
            this.grcCHOK0.Caption = "Başlangıç";
            this.grcCHOK0.ColumnEdit = this.ricCHOK0;
            this.grcCHOK0.FieldName = "Deger0";
            this.grcCHOK0.Name = "grcCHOK0";
            this.grcCHOK0.Visible = true;
            this.grcCHOK0.VisibleIndex = 1;
            // 
            // grcCHOK1
            // 
            this.grcCHOK1.Caption = "Bitiş";
            this.grcCHOK1.ColumnEdit = this.ricCHOK1;
            this.grcCHOK1.FieldName = "Deger1";
            this.grcCHOK1.Name = "grcCHOK1";
            this.grcCHOK1.Visible = true;
            this.grcCHOK1.VisibleIndex = 2;
            // 
            // ricCHOK0
            // 
            this.ricCHOK0.Name = "ricCHOK0";
            // 
            // ricCHOK1
            // 
            this.ricCHOK1.Name = "ricCHOK1";
            // 
            // nbgSKOK
            // 
            this.nbgSKOK.Caption = "Stok Özel Kod";
            this.nbgSKOK.ControlContainer = this.navBarGroupControlContainer10;
            this.nbgSKOK.GroupClientHeight = 80;
            this.nbgSKOK.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgSKOK.Name = "nbgSKOK";
            // 
            // navBarGroupControlContainer10
            // 
            this.navBarGroupControlContainer10.Controls.Add(this.gctSKOK);
            this.navBarGroupControlContainer10.Name = "navBarGroupControlContainer10";
            // 
            // gctSKOK
            // 
            this.gctSKOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctSKOK.MainView = this.grvSKOK;
            this.gctSKOK.Name = "gctSKOK";
            this.gctSKOK.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ricSKOK0, this.ricSKOK1 });
            this.gctSKOK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvSKOK });
            // 
            // grvSKOK
            // 
            this.grvSKOK.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcSKOKBaslik, this.grcSKOK0, this.grcSKOK1 });
            this.grvSKOK.GridControl = this.gctSKOK;
            this.grvSKOK.Name = "grvSKOK";
            this.grvSKOK.OptionsView.ShowGroupPanel = false;
            this.grvSKOK.FocusedRowChanged += this.grvSKOK_FocusedRowChanged;
            // 
            // grcSKOKBaslik
            // 
            this.grcSKOKBaslik.Caption = "Başlık";
            this.grcSKOKBaslik.FieldName = "Baslik";
            this.grcSKOKBaslik.Name = "grcSKOKBaslik";
            this.grcSKOKBaslik.Visible = true;
            this.grcSKOKBaslik.VisibleIndex = 0;
            // 
            // grcSKOK0
            // 
            this.grcSKOK0.Caption = "Başlangıç";
            this.grcSKOK0.ColumnEdit = this.ricSKOK0;
            this.grcSKOK0.FieldName = "Deger0";
            this.grcSKOK0.Name = "grcSKOK0";
            this.grcSKOK0.Visible = true;
            this.grcSKOK0.VisibleIndex = 1;
            // 
            // grcSKOK1
            // 
            this.grcSKOK1.Caption = "Bitiş";
            this.grcSKOK1.ColumnEdit = this.ricSKOK1;
            this.grcSKOK1.FieldName = "Deger1";
            this.grcSKOK1.Name = "grcSKOK1";
            this.grcSKOK1.Visible = true;
            this.grcSKOK1.VisibleIndex = 2;
            // 
            // ricSKOK0
            // 
            this.ricSKOK0.Name = "ricSKOK0";
            // 
            // ricSKOK1
            // 
            this.ricSKOK1.Name = "ricSKOK1";
            // 
            // nbgSHOK
            // 
            this.nbgSHOK.Caption = "Stok Hareket Özel Kod";
            this.nbgSHOK.ControlContainer = this.navBarGroupControlContainer11;
            this.nbgSHOK.GroupClientHeight = 80;
            this.nbgSHOK.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgSHOK.Name = "nbgSHOK";
            // 
            // navBarGroupControlContainer11
            // 
            this.navBarGroupControlContainer11.Controls.Add(this.gctSHOK);
            this.navBarGroupControlContainer11.Name = "navBarGroupControlContainer11";
            // 
            // gctSHOK
            // 
            this.gctSHOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctSHOK.MainView = this.grvSHOK;
            this.gctSHOK.Name = "gctSHOK";
            this.gctSHOK.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ricSHOK0, this.ricSHOK1 });
            this.gctSHOK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvSHOK });
            // 
            // grvSHOK
            // 
            this.grvSHOK.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcSHOKBaslik, this.grcSHOK0, this.grcSHOK1 });
            this.grvSHOK.GridControl = this.gctSHOK;
            this.grvSHOK.Name = "grvSHOK";
            this.grvSHOK.OptionsView.ShowGroupPanel = false;
            this.grvSHOK.FocusedRowChanged += this.grvSHOK_FocusedRowChanged;
            // 
            // grcSHOKBaslik
            // 
            this.grcSHOKBaslik.Caption = "Başlık";
            this.grcSHOKBaslik.FieldName = "Baslik";
            this.grcSHOKBaslik.Name = "grcSHOKBaslik";
            this.grcSHOKBaslik.Visible = true;
            this.grcSHOKBaslik.VisibleIndex = 0;
            // 
            // grcSHOK0
            // 
            this.grcSHOK0.Caption = "Başlangıç";
            this.grcSHOK0.ColumnEdit = this.ricSHOK0;
            this.grcSHOK0.FieldName = "Deger0";
            this.grcSHOK0.Name = "grcSHOK0";
            this.grcSHOK0.Visible = true;
            this.grcSHOK0.VisibleIndex = 1;
            // 
            // grcSHOK1
            // 
            this.grcSHOK1.Caption = "Bitiş";
            this.grcSHOK1.ColumnEdit = this.ricSHOK1;
            this.grcSHOK1.FieldName = "Deger1";
            this.grcSHOK1.Name = "grcSHOK1";
            this.grcSHOK1.Visible = true;
            this.grcSHOK1.VisibleIndex = 2;
            // 
            // ricSHOK0
            // 
            this.ricSHOK0.Name = "ricSHOK0";
            // 
            // ricSHOK1
            // 
            this.ricSHOK1.Name = "ricSHOK1";
            // 
            // nbgOzet
            // 
            this.nbgOzet.Caption = "Özet";
            this.nbgOzet.ControlContainer = this.navBarGroupControlContainer14;
            this.nbgOzet.GroupClientHeight = 125;
            this.nbgOzet.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.nbgOzet.Name = "nbgOzet";
            // 
            // navBarGroupControlContainer14
            // 
            this.navBarGroupControlContainer14.Controls.Add(this.chkOzetRapor);
            this.navBarGroupControlContainer14.Controls.Add(this.lbcOzetSaha);
            this.navBarGroupControlContainer14.Name = "navBarGroupControlContainer14";
            // 
            // chkOzetRapor
            // 
            this.chkOzetRapor.Location = new System.Drawing.Point(5, 5);
            this.chkOzetRapor.Name = "chkOzetRapor";
            this.chkOzetRapor.Properties.Caption = "Özet Rapor";
            this.chkOzetRapor.Size = new System.Drawing.Size(265, 19);
            // 
            // lbcOzetSaha
            // 
            this.lbcOzetSaha.Location = new System.Drawing.Point(5, 30);
            this.lbcOzetSaha.Name = "lbcOzetSaha";
            this.lbcOzetSaha.Size = new System.Drawing.Size(265, 90);
            // 
            // pnlIslem
            // 
            this.pnlIslem.Controls.Add(this.cmdListe);
            this.pnlIslem.Controls.Add(this.cmdYazici);
            this.pnlIslem.Controls.Add(this.cmdKaydet);
            this.pnlIslem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlIslem.Name = "pnlIslem";
            this.pnlIslem.Size = new System.Drawing.Size(800, 40);
            // 
            // cmdListe
            // 
            this.cmdListe.Location = new System.Drawing.Point(10, 8);
            this.cmdListe.Name = "cmdListe";
            this.cmdListe.Size = new System.Drawing.Size(85, 25);
            this.cmdListe.Text = "Listele";
            this.cmdListe.Click += this.cmdListe_Click;
            // 
            // cmdYazici
            // 
            this.cmdYazici.Location = new System.Drawing.Point(100, 8);
            this.cmdYazici.Name = "cmdYazici";
            this.cmdYazici.Size = new System.Drawing.Size(85, 25);
            this.cmdYazici.Text = "Yazdır";
            this.cmdYazici.Click += this.cmdYazici_Click;
            // 
            // cmdKaydet
            // 
            this.cmdKaydet.Location = new System.Drawing.Point(190, 8);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(85, 25);
            this.cmdKaydet.Text = "Excel";
            this.cmdKaydet.Click += this.cmdKaydet_Click;
            // 
            // pnlRapor
            // 
            this.pnlRapor.Controls.Add(this.gctRapor);
            this.pnlRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRapor.Name = "pnlRapor";
            // 
            // gctRapor
            // 
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.MainView = this.grvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rleStokIslemTip,
                this.rleDepoTip,
                this.rleStokTip,
                this.rleCariTip,
                this.rleCariIslemTip,
                this.rlePersonelIslemTip,
                this.rleOdemeTip,
                this.rleCekSenetIslemTip,
                this.rleCekSenetTip,
                this.rleCekSenetDurum});
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvRapor });
            // 
            // grvRapor
            // 
            this.grvRapor.GridControl = this.gctRapor;
            this.grvRapor.Name = "grvRapor";
            this.grvRapor.OptionsBehavior.Editable = false;
            this.grvRapor.OptionsView.ShowFooter = true;
            // 
            // rleStokIslemTip
            // 
            this.rleStokIslemTip.DisplayMember = "bilgi";
            this.rleStokIslemTip.Name = "rleStokIslemTip";
            this.rleStokIslemTip.ValueMember = "kod";
            // 
            // rleDepoTip
            // 
            this.rleDepoTip.DisplayMember = "bilgi";
            this.rleDepoTip.Name = "rleDepoTip";
            this.rleDepoTip.ValueMember = "kod";
            // 
            // rleStokTip
            // 
            this.rleStokTip.DisplayMember = "bilgi";
            this.rleStokTip.Name = "rleStokTip";
            this.rleStokTip.ValueMember = "kod";
            // 
            // rleCariTip
            // 
            this.rleCariTip.DisplayMember = "bilgi";
            this.rleCariTip.Name = "rleCariTip";
            this.rleCariTip.ValueMember = "kod";
            // 
            // rleCariIslemTip
            // 
            this.rleCariIslemTip.DisplayMember = "bilgi";
            this.rleCariIslemTip.Name = "rleCariIslemTip";
            this.rleCariIslemTip.ValueMember = "kod";
            // 
            // rlePersonelIslemTip
            // 
            this.rlePersonelIslemTip.DisplayMember = "bilgi";
            this.rlePersonelIslemTip.Name = "rlePersonelIslemTip";
            this.rlePersonelIslemTip.ValueMember = "kod";
            // 
            // rleOdemeTip
            // 
            this.rleOdemeTip.DisplayMember = "bilgi";
            this.rleOdemeTip.Name = "rleOdemeTip";
            this.rleOdemeTip.ValueMember = "kod";
            // 
            // rleCekSenetIslemTip
            // 
            this.rleCekSenetIslemTip.DisplayMember = "bilgi";
            this.rleCekSenetIslemTip.Name = "rleCekSenetIslemTip";
            this.rleCekSenetIslemTip.ValueMember = "kod";
            // 
            // rleCekSenetTip
            // 
            this.rleCekSenetTip.DisplayMember = "bilgi";
            this.rleCekSenetTip.Name = "rleCekSenetTip";
            this.rleCekSenetTip.ValueMember = "kod";
            // 
            // rleCekSenetDurum
            // 
            this.rleCekSenetDurum.DisplayMember = "bilgi";
            this.rleCekSenetDurum.Name = "rleCekSenetDurum";
            this.rleCekSenetDurum.ValueMember = "kod";
            // 
            // pnlKriter
            // 
            this.pnlKriter.Location = new System.Drawing.Point(0, 0);
            this.pnlKriter.Name = "pnlKriter";
            this.pnlKriter.Size = new System.Drawing.Size(10, 10);
            this.pnlKriter.Visible = false;
            // 
            // tmrRapor
            // 
            this.tmrRapor.Tick += this.tmrRapor_Tick;
            // 
            // frmRapor
            // 
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.pnlKriter);
            this.Controls.Add(this.pnlRapor);
            this.Controls.Add(this.pnlIslem);
            this.Controls.Add(this.nbcRaporKriter);
            this.Name = "frmRapor";
            this.Text = "Raporlar";
            this.Load += this.frmRapor_Load;
            this.ResumeLayout(false);
        }
    }
}
