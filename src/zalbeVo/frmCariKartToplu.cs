/*
 * Lists every account card in one editable grid and adds side panels for the selected account's
 * special details, parent accounts, archived files and opening balances. Loading reads all cards
 * through CariKartList, copies each card's public properties into CariTablosu by reflection and,
 * on the first load only, builds one grid column per property. Focusing a row sets SeciliCari, and
 * PanelGoster stores the open panel's loader in PanelYukle, so CariYukle refills that panel
 * whenever the selection moves. Cell edits are written to CariKart at once and copied onto the
 * card object; new cards, changes and deletions are logged through CariLog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

using pumaArac;
using pumaCari;
using pumaEDevlet;
using pumaSistem;
using pumaUretim;

namespace zalbeVo
{
    public class frmCariKartToplu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One row per card and one column per CariKart property; the grid edits these rows, and
        /// grvCariler_CellValueChanged writes each edited cell.
        /// </summary>
        private DataTable CariTablosu;
        /// <summary>
        /// Account types as kod/bilgi rows; rilTip shows bilgi for kod, and cbeCariTip lists the
        /// bilgi values in this table's order, so a combo index is also a row index here.
        /// </summary>
        private DataTable CariTipTablo;
        private DataTable CariOdemeGunTablo;
        private DataTable CariSekliKDVSekliTablo;
        /// <summary>
        /// Always holds OzelBilgiSayisi rows, one per BilgiNo from 1, built by the special details
        /// panel; the save writes only its non-blank rows.
        /// </summary>
        private DataTable OzelBilgiTablosu;
        /// <summary>
        /// The selected account's parent rows as read; the grid can add and delete rows, and
        /// nothing reaches the database until the save.
        /// </summary>
        private DataTable UstCariTablosu;
        /// <summary>
        /// The selected account's opening balance movements on the date in dteDevirTarih.
        /// </summary>
        private DataTable DevirTablosu;
        private DataTable UlkeTablosu;

        /// <summary>
        /// The focused row's card, found in CariListesi; null when no data row is focused or no
        /// list has been loaded.
        /// </summary>
        private CariKart SeciliCari;

        /// <summary>
        /// How many numbered special detail rows the panel shows; the constructor sets it to 10.
        /// </summary>
        private int OzelBilgiSayisi;

        /// <summary>
        /// The same list object as CariListesi; the parent code editors pick from it.
        /// </summary>
        private CariKartList UstCariListe;
        /// <summary>
        /// Files archived for SeciliCari, rebuilt by CariDosyaListe_Yukle; the add, delete and
        /// description handlers all work on this list.
        /// </summary>
        private ArsivList CariDosyaListe;
        /// <summary>The accounts listed in the grid.</summary>
        private CariKartList CariListesi;
        /// <summary>Fills the shown panel for the selected account; null while no account panel is shown.</summary>
        private Action PanelYukle;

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
        private SimpleButton cmdTuret;
        private SimpleButton cmdKonum;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;

        /// <summary>
        /// Adds one CariLog row with the card, the operation name, the current user and the local
        /// time. A SqlException is caught into the returned ResultInfo, so a failed log write does
        /// not stop the caller; the callers here do not read the result.
        /// </summary>
        private ResultInfo CariLog(CariKart cari, IslemTipi Islem)
        {
            ResultInfo ri = new ResultInfo();
            try
            {
                VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "INSERT INTO CariLog (CariID, CariKod, CariKisaUnvan, Islem, Kullanici, Zaman) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    cari.CariID, cari.CariKod, cari.CariKisaUnvan, Islem.ToString(), Yonetim.AktifKullanici.KullaniciAdi, DateTime.Now);
            }
            catch (SqlException err)
            {
                ri.Hata(err);
            }
            return ri;
        }

        /// <summary>
        /// Counts the account's CariHareket rows inside the given transaction; cmdCariSil_Click
        /// refuses the deletion when the count is above zero.
        /// </summary>
        private long HareketKontrol(SqlConnection scn, SqlTransaction trn, long ID)
        {
            return Convert.ToInt64(VTS.Tablo(trn, "SELECT COUNT(*) FROM CariHareket WHERE CariID = @p0", ID).Rows[0][0]);
        }

        /// <summary>
        /// Rebuilds the table from a fresh read of every card. Column types come from the property
        /// types with Nullable&lt;T&gt; unwrapped, because a DataColumn cannot take a Nullable
        /// type, and each null property value is stored as DBNull.Value.
        /// </summary>
        private void CariTablosu_Doldur()
        {
            CariListesi = CariKartList.HepsiniGetir(Tanimlar.Mekan, "", "CariKod");
            UstCariListe = CariListesi;
            rilUCUstCari.DataSource = UstCariListe;
            PropertyInfo[] sahalar = typeof(CariKart).GetProperties();
            CariTablosu = new DataTable();
            foreach (PropertyInfo saha in sahalar)
                CariTablosu.Columns.Add(saha.Name, Nullable.GetUnderlyingType(saha.PropertyType) ?? saha.PropertyType);
            foreach (CariKart kart in CariListesi)
                CariTablosu.Rows.Add(sahalar.Select(p => p.GetValue(kart) ?? DBNull.Value).ToArray());
            // Marks every row unchanged, so a later RejectChanges in the cell handler returns a
            // row to the values read here.
            CariTablosu.AcceptChanges();

            // Columns are made only on the first load; later loads keep them and replace only the
            // data source, which assumes CariKart's property list is unchanged.
            if (grvCariler.Columns.Count == 0)
            {
                // Editors chosen by field name. Any other string field gets ritMetin50, which
                // allows 50 characters, and fields of other types get the grid's default editor.
                Dictionary<string, RepositoryItem> editorler = new Dictionary<string, RepositoryItem>
                {
                    { "CariKod", ritMetin20 }, { "CariKisaUnvan", ritMetin50 }, { "CariResmiUnvan", ritMetin150 }, { "CariTipi", rilTip }, { "CariAdres", rimAdres },
                    { "CariVergiNo", ritVergiNo }, { "CariAdrPostaKodu", ritPostaKodu }
                };
                // Identity, state and audit fields stay read-only in the grid.
                string[] degismez = { "CariID", "CariKartDurum", "CariKayitTarihi", "CariIslemTarihi", "CariSilinmeTarihi", "CariKaydiAcanKullanici", "CariSilenKullanici" };
                foreach (DataColumn dc in CariTablosu.Columns)
                {
                    // CariID is a hidden column rather than a missing one, because the handlers
                    // read it from each row to find the card.
                    GridColumn kolon = new GridColumn { FieldName = dc.ColumnName, Caption = dc.ColumnName, Visible = dc.ColumnName != "CariID" };
                    kolon.ColumnEdit = editorler.ContainsKey(dc.ColumnName) ? editorler[dc.ColumnName] : dc.DataType == typeof(string) ? ritMetin50 : null;
                    kolon.OptionsColumn.AllowEdit = !degismez.Contains(dc.ColumnName);
                    grvCariler.Columns.Add(kolon);
                }
            }
            gctCariler.DataSource = CariTablosu;
        }

        /// <summary>
        /// A 0 ID (no focused row) or an ID no longer in the list leaves SeciliCari null. In that
        /// case the open panel is not refilled and keeps what it showed before.
        /// </summary>
        private void CariYukle(long CariID)
        {
            SeciliCari = CariListesi == null ? null : CariListesi.Find(k => k.CariID == CariID);
            if (SeciliCari != null && PanelYukle != null) PanelYukle();
        }

        /// <summary>
        /// Reads the account's movements marked DEVIR on the chosen date, in the order they were
        /// entered.
        /// </summary>
        private void DevirGoster(CariKart cari)
        {
            DevirTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT HareketID, BA, Tutar, Aciklama FROM CariHareket WHERE CariID = @p0 AND HareketOzelKod = 'DEVIR' AND Tarih = @p1 ORDER BY HareketID",
                cari.CariID, dteDevirTarih.DateTime.Date);
            gctDevir.DataSource = DevirTablosu;
            // Debit rows (B) count as positive and credit rows as negative. For example, B 500 and
            // A 200 give 300, shown with two decimals and (B); a net credit is marked (A), and
            // zero has no mark.
            double bakiye = DevirTablosu.Rows.Cast<DataRow>().Sum(dr => Convert.ToString(dr["BA"]) == "B" ? Convert.ToDouble(dr["Tutar"]) : -Convert.ToDouble(dr["Tutar"]));
            lblDevirBakiye.Text = "Bakiye: " + Math.Abs(bakiye).ToString("n2") + (bakiye > 0 ? " (B)" : bakiye < 0 ? " (A)" : "");
        }

        /// <summary>
        /// Adds one opening balance movement on the given side through CariKart.DevirSql. The
        /// amount fills the debit slot for B and the credit slot for A, and the other slot gets 0.
        /// A selected account, a date and an amount above 0 are all required.
        /// </summary>
        private void DevirKaydet(string BA)
        {
            double tutar = Ortam.VeriOku_Input(teDevirTutar);
            if (SeciliCari == null || !(dteDevirTarih.EditValue is DateTime) || tutar <= 0)
            {
                MessageBox.Show("Tarih ve tutar giriniz.", VTM.ProgramAdi);
                return;
            }
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), CariKart.DevirSql, SeciliCari.CariID, dteDevirTarih.DateTime.Date, BA, tutar, BA == "B" ? tutar : 0, BA == "B" ? 0 : tutar, Convert.ToString(teDevirAciklama.EditValue));
            // Clears the inputs and rereads the list, so the balance label includes the new row.
            teDevirTutar.EditValue = 0;
            teDevirAciklama.EditValue = "";
            DevirGoster(SeciliCari);
        }

        /// <summary>
        /// Fills the combo's items with the bilgi column of the three CevreselParametreDeger
        /// tables; clearing first keeps a second call from doubling the items.
        /// </summary>
        private void CevreselParametreDoldur()
        {
            ricCevreselParametre.Items.Clear();
            foreach (DataTable dt in new[] { CevreselParametreDeger.GunTipTablo(true), CevreselParametreDeger.HavaTipTablo(true), CevreselParametreDeger.YagisTipTablo(true) })
                foreach (DataRow dr in dt.Rows)
                    ricCevreselParametre.Items.Add(dr["bilgi"]);
        }

        /// <summary>
        /// Reads the selected account's archive under the kind CARI and lists the kind chosen in
        /// cbeDosyaTipi; SeciliCari must already be set.
        /// </summary>
        private void CariDosyaListe_Yukle()
        {
            CariDosyaListe = new ArsivList("CARI", SeciliCari.CariID);
            CariDosyaListe.Listele(Convert.ToString(cbeDosyaTipi.EditValue));
            gctCariDosya.DataSource = CariDosyaListe;
        }

        /// <summary>Focuses the account's row in the list; false when it is not listed.</summary>
        private bool CariSec(long CariID)
        {
            // Scans the rows in the view's current order, so an account filtered out of the view
            // is not found.
            for (int i = 0; i < grvCariler.RowCount; i++)
                if (Convert.ToInt64(grvCariler.GetRowCellValue(i, "CariID")) == CariID)
                {
                    // Moving the focus raises FocusedRowChanged, which loads the card into
                    // SeciliCari.
                    grvCariler.FocusedRowHandle = i;
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Shows the side panel alone; yukle fills it for the selected account now and whenever another
        /// account is selected (an account's panel is not shown while no account is selected).
        /// </summary>
        private void PanelGoster(GroupControl panel, Action yukle)
        {
            // In this form yukle is null only for the new account panel, which needs no selected
            // account.
            if (yukle != null && SeciliCari == null)
            {
                MesajForm.Goster(frmMesajlar.bagKaydiYok, panel.Text);
                return;
            }
            // Shows only the given group and hides the other panels of pnlSag.
            foreach (Control kontrol in pnlSag.Controls)
                kontrol.Visible = kontrol == panel;
            pnlSag.Visible = true;
            // Stored so that a later row change refills this panel through CariYukle; a null value
            // stops that.
            PanelYukle = yukle;
            if (yukle != null) yukle();
        }

        /// <summary>
        /// Builds the controls and the lists the editors choose from (account types, the environmental
        /// values); the accounts are read by the load button.
        /// </summary>
        public frmCariKartToplu()
        {
            // The types are loaded before any save, because a new card takes its CariTipi from the
            // row at the combo index.
            InitializeComponent();

            CariTipTablo = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT CariTip AS kod, CariTipAdi AS bilgi FROM CariTip ORDER BY CariTip");
            rilTip.DataSource = CariTipTablo;
            foreach (DataRow dr in CariTipTablo.Rows)
                cbeCariTip.Properties.Items.Add(dr["bilgi"]);
            OzelBilgiSayisi = 10;
            CevreselParametreDoldur();
            // The opening balance date starts at Sistem.Tarih.
            dteDevirTarih.DateTime = Sistem.Tarih;
        }

        private void cmdYukle_Click(object sender, EventArgs e)
        {
            CariTablosu_Doldur();
        }

        /// <summary>Marks the selected account deleted once confirmed; an account with movements is kept.</summary>
        private void cmdCariSil_Click(object sender, EventArgs e)
        {
            if (SeciliCari == null)
            {
                MesajForm.Goster(frmMesajlar.bagKaydiYok, cmdCariSil.Text);
                return;
            }
            if (!Ortam.VeriSilMi(SeciliCari.CariKod + " " + SeciliCari.CariKisaUnvan + " silinsin mi?")) return;
            // The movement check and the delete mark run in one transaction. When movements exist,
            // the transaction is rolled back and the card stays. Otherwise the card is only marked
            // deleted with the time and the user, and its CariKart row remains.
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                if (HareketKontrol(scn, trn, SeciliCari.CariID) > 0)
                {
                    trn.Rollback();
                    MessageBox.Show("Carinin hareketleri var, silinemez.", VTM.ProgramAdi);
                    return;
                }
                VTS.Calistir(trn, "UPDATE CariKart SET CariKartDurum = @p0, CariSilinmeTarihi = @p1, CariSilenKullanici = @p2 WHERE CariID = @p3",
                    CariKart.ENTITY_KAYIT_DURUM_DELETE, DateTime.Now, Yonetim.AktifKullanici.KullaniciAdi, SeciliCari.CariID);
                trn.Commit();
            }
            // After the commit the card leaves the in-memory list and the grid table; Select finds
            // the row by CariID.
            CariLog(SeciliCari, IslemTipi.Sil);
            CariListesi.Remove(SeciliCari);
            CariTablosu.Rows.Remove(CariTablosu.Select("CariID = " + SeciliCari.CariID)[0]);
        }

        /// <summary>
        /// Writes each edited cell at once to the same column of CariKart. A blank code, or a code
        /// already in use, is refused, and the row returns to the value it had at the last
        /// AcceptChanges.
        /// </summary>
        private void grvCariler_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DataRow dr = grvCariler.GetDataRow(e.RowHandle);
            string saha = e.Column.FieldName;
            if (saha == "CariKod" && (Convert.ToString(dr[saha]).Trim().Length == 0 || CariKart.KodVar(Convert.ToString(dr[saha]).Trim())))
            {
                MessageBox.Show("Bu cari kodu kullanılamaz (boş ya da başka bir carinin kodu).", VTM.ProgramAdi);
                dr.RejectChanges();
                return;
            }
            // The card object gets the same value by reflection, with DBNull turned into null, so
            // SeciliCari and the panels see the edit without a reload.
            CariKart kart = CariListesi.Find(k => k.CariID == Convert.ToInt64(dr["CariID"]));
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "UPDATE CariKart SET " + saha + " = @p0 WHERE CariID = @p1", dr[saha], kart.CariID);
            typeof(CariKart).GetProperty(saha).SetValue(kart, dr[saha] == DBNull.Value ? null : dr[saha]);
            // Makes this value the one that a later refused edit returns to.
            dr.AcceptChanges();
            CariLog(kart, IslemTipi.Degistir);
        }
        
        private void grvCariler_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow dr = grvCariler.GetFocusedDataRow();
            // When no data row is focused, the ID passed is 0, which matches no card.
            CariYukle(dr == null ? 0 : Convert.ToInt64(dr["CariID"]));
        }

        /// <summary>
        /// Opens the new account panel with empty inputs and the first type chosen.
        /// </summary>
        private void cmdYeniCari_Click(object sender, EventArgs e)
        {
            PanelGoster(gcYeniCari, null);
            teCariKod.EditValue = "";
            teCariKisaUnvan.EditValue = "";
            cbeCariTip.SelectedIndex = 0;
        }
        
        private void teCariKod_Leave(object sender, EventArgs e)
        {
            // Clears a code already in use as soon as the field is left; the save checks the code
            // again.
            if (CariKart.KodVar(Convert.ToString(teCariKod.EditValue).Trim()))
            {
                MessageBox.Show("Bu cari kodu kullanılıyor.", VTM.ProgramAdi);
                teCariKod.EditValue = "";
            }
        }
                
        /// <summary>Records the new account with its short title and type, logs it and selects it in the list.</summary>
        private void cmdYeniCariKaydet_Click(object sender, EventArgs e)
        {
            string kod = Convert.ToString(teCariKod.EditValue).Trim();
            if (kod.Length == 0 || cbeCariTip.SelectedIndex < 0 || CariKart.KodVar(kod))
            {
                MessageBox.Show("Kullanılmayan bir cari kodu ve cari tipi giriniz.", VTM.ProgramAdi);
                return;
            }
            // The type code is read from CariTipTablo at the combo index, because the combo holds
            // only the type names in that table's order.
            CariKart kart = new CariKart { CariKod = kod, CariKisaUnvan = Convert.ToString(teCariKisaUnvan.EditValue).Trim(), CariTipi = Convert.ToInt32(CariTipTablo.Rows[cbeCariTip.SelectedIndex]["kod"]),
                CariKaydiAcanKullanici = Yonetim.AktifKullanici.KullaniciAdi };
            kart.Yaz(VTS.Baglanti(Tanimlar.Mekan));
            CariLog(kart, IslemTipi.Ekle);
            // Rereads the list so the new card has a row, then focuses that row, which makes it
            // SeciliCari.
            CariTablosu_Doldur();
            CariSec(kart.CariID);
            teCariKod.EditValue = "";
            teCariKisaUnvan.EditValue = "";
        }

        /// <summary>Lists the selected account's numbered special details, an empty row for each one not given.</summary>
        private void cmdOzelBilgi_Click(object sender, EventArgs e)
        {
            // The panel always lists BilgiNo 1 to OzelBilgiSayisi (10), each with its stored text
            // or an empty string, so a stored number above that count is not shown.
            PanelGoster(gcOzelBilgiler, delegate
            {
                DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT BilgiNo, Bilgi FROM CariOzelBilgi WHERE CariID = @p0", SeciliCari.CariID);
                OzelBilgiTablosu = new DataTable();
                OzelBilgiTablosu.Columns.Add("BilgiNo", typeof(int));
                OzelBilgiTablosu.Columns.Add("Bilgi");
                for (int no = 1; no <= OzelBilgiSayisi; no++)
                    OzelBilgiTablosu.Rows.Add(no, dt.Select("BilgiNo = " + no).Select(dr => dr["Bilgi"]).FirstOrDefault() ?? "");
                gctCariOB.DataSource = OzelBilgiTablosu;
            });
        }

        private void cmdCariOBKaydet_Click(object sender, EventArgs e)
        {
            if (SeciliCari == null || OzelBilgiTablosu == null) return;
            // Pushes the value still being typed into the table before the table is read.
            grvCariOB.PostEditor();
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // Replaces all of the account's special details in one transaction: it deletes
                // them, then inserts each row whose trimmed text is not blank. For example, texts
                // only for numbers 1 and 4 give two rows.
                VTS.Calistir(trn, "DELETE FROM CariOzelBilgi WHERE CariID = @p0", SeciliCari.CariID);
                foreach (DataRow dr in OzelBilgiTablosu.Rows)
                    if (Convert.ToString(dr["Bilgi"]).Trim().Length > 0)
                        VTS.Calistir(trn, "INSERT INTO CariOzelBilgi (CariID, BilgiNo, Bilgi) VALUES (@p0, @p1, @p2)", SeciliCari.CariID, dr["BilgiNo"], Convert.ToString(dr["Bilgi"]).Trim());
                trn.Commit();
            }
            CariLog(SeciliCari, IslemTipi.Degistir);
        }

        /// <summary>Lists the selected account's parent and invoice parent accounts with the days they hold from.</summary>
        private void cmdUstCari_Click(object sender, EventArgs e)
        {
            PanelGoster(gcUstCari, delegate
            {
                UstCariTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Baslangic, UstCariKod, FaturaUstCariKod FROM CariUstCari WHERE CariID = @p0 ORDER BY Baslangic", SeciliCari.CariID);
                gctUstCari.DataSource = UstCariTablosu;
            });
        }

        private void grvUstCari_KeyDown(object sender, KeyEventArgs e)
        {
            // Removes the focused data row after confirmation; the new-item row has a negative
            // handle and is skipped. The database changes only when the save runs.
            if (e.KeyCode == Keys.Delete && grvUstCari.FocusedRowHandle >= 0 && Ortam.VeriSilMi("Satır silinsin mi?"))
                grvUstCari.DeleteRow(grvUstCari.FocusedRowHandle);
        }
                
        /// <summary>Replaces the selected account's parents by the rows that have a start day; a parent code that is no account is refused.</summary>
        private void cmdUstCariKaydet_Click(object sender, EventArgs e)
        {
            if (SeciliCari == null || UstCariTablosu == null) return;
            grvUstCari.PostEditor();
            // Rows without a start day, such as a new row left empty, are not saved.
            DataRow[] satirlar = UstCariTablosu.Select("Baslangic IS NOT NULL");
            // Each non-empty parent or invoice parent code must be an existing account code; empty
            // codes are allowed.
            if (satirlar.Any(dr => new[] { dr["UstCariKod"], dr["FaturaUstCariKod"] }.Any(kod => Convert.ToString(kod).Length > 0 && !CariKart.KodVar(Convert.ToString(kod)))))
            {
                MessageBox.Show("Üst cari kodu tanımlı değil.", VTM.ProgramAdi);
                return;
            }
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // The delete and the inserts share one transaction, so the stored rows are
                // replaced as a whole; start days are stored without the time.
                VTS.Calistir(trn, "DELETE FROM CariUstCari WHERE CariID = @p0", SeciliCari.CariID);
                foreach (DataRow dr in satirlar)
                    VTS.Calistir(trn, "INSERT INTO CariUstCari (CariID, Baslangic, UstCariKod, FaturaUstCariKod) VALUES (@p0, @p1, @p2, @p3)",
                        SeciliCari.CariID, Convert.ToDateTime(dr["Baslangic"]).Date, dr["UstCariKod"], dr["FaturaUstCariKod"]);
                trn.Commit();
            }
            CariLog(SeciliCari, IslemTipi.Degistir);
            // Rereads the rows so the grid shows what was stored.
            PanelYukle();
        }

        private void cmdArsiv_Click(object sender, EventArgs e)
        {
            // CariDosyaListe_Yukle is the panel's loader, so the archive follows the selected
            // account.
            PanelGoster(gcArsiv, CariDosyaListe_Yukle);
        }
        
        /// <summary>The list shows the files of the chosen kind (every kind when none is chosen).</summary>
        private void cbeDosyaTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SeciliCari != null) CariDosyaListe_Yukle();
        }

        private void beDosyaIsmi_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (ofdCariDosya.ShowDialog(this) == DialogResult.OK) beDosyaIsmi.EditValue = ofdCariDosya.FileName;
        }

        /// <summary>Keeps the chosen file for the selected account, of the chosen kind and with the description typed.</summary>
        private void cmdDosyaEkle_Click(object sender, EventArgs e)
        {
            // A selected account and an existing file are required. CariDosyaListe is already
            // built, because this button sits on the archive panel, which loads the list when it
            // opens.
            string dosya = Convert.ToString(beDosyaIsmi.EditValue);
            if (SeciliCari == null || !File.Exists(dosya))
            {
                MessageBox.Show("Eklenecek dosyayı seçiniz.", VTM.ProgramAdi);
                return;
            }
            CariDosyaListe.Ekle(Convert.ToString(cbeDosyaTipi.EditValue), dosya, Convert.ToString(teDosyaAciklama.EditValue));
            beDosyaIsmi.EditValue = "";
            teDosyaAciklama.EditValue = "";
            CariDosyaListe_Yukle();
        }

        private void grvCariDosya_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || grvCariDosya.FocusedRowHandle < 0 || !Ortam.VeriSilMi("Dosya silinsin mi?")) return;
            // The focused row handle is mapped to the list index, because a sorted view's row
            // order can differ from the list's order.
            CariDosyaListe.Sil(CariDosyaListe[grvCariDosya.GetDataSourceRowIndex(grvCariDosya.FocusedRowHandle)]);
            gctCariDosya.RefreshDataSource();
        }
                
        /// <summary>A changed description is written at once.</summary>
        private void grvCariDosya_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The edited row is mapped to its list item in the same way as for the delete.
            CariDosyaListe.Kaydet(CariDosyaListe[grvCariDosya.GetDataSourceRowIndex(e.RowHandle)]);
        }
        
        private void cmdDevir_Click(object sender, EventArgs e)
        {
            // Opens the opening balance panel; it is reloaded for each newly selected account.
            PanelGoster(gcDevir, delegate { DevirGoster(SeciliCari); });
        }

        private void dteDevirTarih_EditValueChanged(object sender, EventArgs e)
        {
            // A new date rereads the list only while this panel is shown; otherwise the panel's
            // loader reads the list when the panel opens.
            if (SeciliCari != null && gcDevir.Visible) DevirGoster(SeciliCari);
        }
                
        private void cmdDevirSil_Click(object sender, EventArgs e)
        {
            DataRow dr = grvDevir.GetFocusedDataRow();
            if (dr == null || !Ortam.VeriSilMi("Devir kaydı silinsin mi?")) return;
            // Deletes only the focused movement; the DEVIR condition limits the statement to
            // opening balance rows.
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM CariHareket WHERE HareketID = @p0 AND HareketOzelKod = 'DEVIR'", dr["HareketID"]);
            DevirGoster(SeciliCari);
        }

        private void cmdDevirBorc_Click(object sender, EventArgs e)
        {
            DevirKaydet("B");
        }

        private void cmdDevirAlacak_Click(object sender, EventArgs e)
        {
            DevirKaydet("A");
        }

        /// <summary>
        /// Opens the derive screen (frmCariTuret.CariSec) and the position screen (frmCariKonum.Yukle)
        /// for the focused account.
        /// </summary>
        private void cmdTuret_Click(object sender, EventArgs e)
        {
            if (SeciliCari == null) return;
            // Shows the derive form as a child of the same MDI parent, then picks the selected
            // account's code in it.
            frmCariTuret frm = new frmCariTuret { MdiParent = MdiParent };
            frm.Show();
            frm.CariSec(SeciliCari.CariKod);
        }

        private void cmdKonum_Click(object sender, EventArgs e)
        {
            // The position form loads the card in its constructor.
            if (SeciliCari != null) new frmCariKonum(SeciliCari) { MdiParent = MdiParent }.Show();
        }

        /// <summary>prsRapor shows the print preview of the account list as the grid shows it.</summary>
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            // Prints gctCariler in landscape; CreateDocument builds the pages before the preview,
            // titled with this form's text, opens.
            PrintableComponentLink lnkCari = new PrintableComponentLink(prsRapor);
            lnkCari.Component = gctCariler;
            lnkCari.Landscape = true;
            lnkCari.CreateDocument();
            prsRapor.PreviewFormEx.Text = this.Text;
            prsRapor.PreviewFormEx.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates the controls: the account list in the middle, the buttons of the side panels on the
        /// left, the side panels (one shown at a time) on the right, and wires the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.cmdCariSil = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYukle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYeniCari = new DevExpress.XtraEditors.SimpleButton();
            this.pnlSag = new DevExpress.XtraEditors.PanelControl();
            this.pnlSol = new DevExpress.XtraEditors.PanelControl();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.cmdDevir = new DevExpress.XtraEditors.SimpleButton();
            this.cmdArsiv = new DevExpress.XtraEditors.SimpleButton();
            this.cmdOzelBilgi = new DevExpress.XtraEditors.SimpleButton();
            this.cmdUstCari = new DevExpress.XtraEditors.SimpleButton();
            this.gctCariler = new DevExpress.XtraGrid.GridControl();
            this.grvCariler = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rilTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ritMetin20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritMetin50 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritMetin150 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rilKDVSekli = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ritVergiNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritTCKimlikNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rimAdres = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.ritLimit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritGun = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcYeniCari = new DevExpress.XtraEditors.GroupControl();
            this.cmdYeniCariKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.lblCariKodTip = new DevExpress.XtraEditors.LabelControl();
            this.teCariKod = new DevExpress.XtraEditors.TextEdit();
            this.lblCariKisaUnvan = new DevExpress.XtraEditors.LabelControl();
            this.teCariKisaUnvan = new DevExpress.XtraEditors.TextEdit();
            this.cbeCariTip = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gcOzelBilgiler = new DevExpress.XtraEditors.GroupControl();
            this.cmdCariOBKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.gctCariOB = new DevExpress.XtraGrid.GridControl();
            this.grvCariOB = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcOBBilgiNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritOBBilgi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grcOBBilgi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUstCari = new DevExpress.XtraEditors.GroupControl();
            this.gctUstCari = new DevExpress.XtraGrid.GridControl();
            this.grvUstCari = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcUCBaslangic = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ridUCBaslangic = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.grcUCUstCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilUCUstCari = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grcUCFaturaUstCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmdUstCariKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.gcArsiv = new DevExpress.XtraEditors.GroupControl();
            this.cbeDosyaTipi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDosyaTipi = new DevExpress.XtraEditors.LabelControl();
            this.gctCariDosya = new DevExpress.XtraGrid.GridControl();
            this.grvCariDosya = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcCDVeriTipi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCDKayitZamani = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCDDosyaIsmi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCDAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritCDAciklama = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cmdDosyaEkle = new DevExpress.XtraEditors.SimpleButton();
            this.beDosyaIsmi = new DevExpress.XtraEditors.ButtonEdit();
            this.teDosyaAciklama = new DevExpress.XtraEditors.TextEdit();
            this.lblDosyaAciklama = new DevExpress.XtraEditors.LabelControl();
            this.lblDosyaIsmi = new DevExpress.XtraEditors.LabelControl();
            this.ofdCariDosya = new System.Windows.Forms.OpenFileDialog();
            this.gcDevir = new DevExpress.XtraEditors.GroupControl();
            this.teDevirAciklama = new DevExpress.XtraEditors.TextEdit();
            this.lblDevirAciklama = new DevExpress.XtraEditors.LabelControl();
            this.gctDevir = new DevExpress.XtraGrid.GridControl();
            this.grvDevir = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcDevirBA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDevirTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDevirAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmdDevirSil = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDevirAlacak = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDevirBorc = new DevExpress.XtraEditors.SimpleButton();
            this.teDevirTutar = new DevExpress.XtraEditors.TextEdit();
            this.lblDevirTutar = new DevExpress.XtraEditors.LabelControl();
            this.lblDevirBakiye = new DevExpress.XtraEditors.LabelControl();
            this.dteDevirTarih = new DevExpress.XtraEditors.DateEdit();
            this.lblDevirTarih = new DevExpress.XtraEditors.LabelControl();
            this.pnlOrta = new DevExpress.XtraEditors.PanelControl();
            this.ricCevreselParametre = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rilOdemeGun = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ritPostaKodu = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rilUlke = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTuret = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKonum = new DevExpress.XtraEditors.SimpleButton();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.SuspendLayout();

            // repository items
            this.rilTip.Name = "rilTip";
            this.rilTip.ValueMember = "kod";
            this.rilTip.DisplayMember = "bilgi";
            this.rilTip.NullText = "";
            this.rilKDVSekli.Name = "rilKDVSekli";
            this.rilKDVSekli.NullText = "";
            this.rilOdemeGun.Name = "rilOdemeGun";
            this.rilOdemeGun.NullText = "";
            this.rilUlke.Name = "rilUlke";
            this.rilUlke.NullText = "";
            this.rilUCUstCari.Name = "rilUCUstCari";
            this.rilUCUstCari.ValueMember = "CariKod";
            this.rilUCUstCari.DisplayMember = "CariKod";
            this.rilUCUstCari.NullText = "";
            this.ritMetin20.Name = "ritMetin20";
            this.ritMetin20.MaxLength = 20;
            this.ritMetin50.Name = "ritMetin50";
            this.ritMetin50.MaxLength = 50;
            this.ritMetin150.Name = "ritMetin150";
            this.ritMetin150.MaxLength = 150;
            this.ritVergiNo.Name = "ritVergiNo";
            this.ritVergiNo.MaxLength = 10;
            this.ritTCKimlikNo.Name = "ritTCKimlikNo";
            this.ritTCKimlikNo.MaxLength = 11;
            this.ritPostaKodu.Name = "ritPostaKodu";
            this.ritPostaKodu.MaxLength = 10;
            this.ritOBBilgi.Name = "ritOBBilgi";
            this.ritOBBilgi.MaxLength = 250;
            this.ritCDAciklama.Name = "ritCDAciklama";
            this.ritCDAciklama.MaxLength = 250;
            this.rimAdres.Name = "rimAdres";
            this.rimAdres.MaxLength = 250;
            this.ritLimit.Name = "ritLimit";
            this.ritLimit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritLimit.Mask.EditMask = "n2";
            this.ritGun.Name = "ritGun";
            this.ritGun.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritGun.Mask.EditMask = "n0";
            this.ricCevreselParametre.Name = "ricCevreselParametre";
            this.ridUCBaslangic.Name = "ridUCBaslangic";

            // grvCariler / gctCariler: the columns are made from the card's fields when the accounts are read
            this.grvCariler.GridControl = this.gctCariler;
            this.grvCariler.Name = "grvCariler";
            this.grvCariler.OptionsView.ShowGroupPanel = false;
            this.grvCariler.OptionsView.ColumnAutoWidth = false;
            this.grvCariler.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCariler_CellValueChanged);
            this.grvCariler.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvCariler_FocusedRowChanged);
            this.gctCariler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctCariler.MainView = this.grvCariler;
            this.gctCariler.Name = "gctCariler";
            this.gctCariler.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rilTip, this.ritMetin20, this.ritMetin50, this.ritMetin150, this.rilKDVSekli, this.ritVergiNo, this.ritTCKimlikNo, this.rimAdres, this.ritLimit, this.ritGun,
                this.ricCevreselParametre, this.rilOdemeGun, this.ritPostaKodu, this.rilUlke});
            this.gctCariler.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCariler });

            // gcYeniCari
            this.lblCariKodTip.Location = new System.Drawing.Point(10, 30);
            this.lblCariKodTip.Name = "lblCariKodTip";
            this.lblCariKodTip.Text = "Kod / Tip";
            this.teCariKod.Location = new System.Drawing.Point(90, 27);
            this.teCariKod.Name = "teCariKod";
            this.teCariKod.Size = new System.Drawing.Size(150, 20);
            this.teCariKod.Properties.MaxLength = 15;
            this.teCariKod.Leave += new System.EventHandler(this.teCariKod_Leave);
            this.cbeCariTip.Location = new System.Drawing.Point(250, 27);
            this.cbeCariTip.Name = "cbeCariTip";
            this.cbeCariTip.Size = new System.Drawing.Size(150, 20);
            this.cbeCariTip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lblCariKisaUnvan.Location = new System.Drawing.Point(10, 56);
            this.lblCariKisaUnvan.Name = "lblCariKisaUnvan";
            this.lblCariKisaUnvan.Text = "Kısa Ünvan";
            this.teCariKisaUnvan.Location = new System.Drawing.Point(90, 53);
            this.teCariKisaUnvan.Name = "teCariKisaUnvan";
            this.teCariKisaUnvan.Size = new System.Drawing.Size(310, 20);
            this.teCariKisaUnvan.Properties.MaxLength = 50;
            this.cmdYeniCariKaydet.Location = new System.Drawing.Point(300, 82);
            this.cmdYeniCariKaydet.Name = "cmdYeniCariKaydet";
            this.cmdYeniCariKaydet.Size = new System.Drawing.Size(100, 23);
            this.cmdYeniCariKaydet.Text = "Kaydet";
            this.cmdYeniCariKaydet.Click += new System.EventHandler(this.cmdYeniCariKaydet_Click);
            this.gcYeniCari.Size = new System.Drawing.Size(468, 618);
            this.gcYeniCari.Controls.Add(this.lblCariKodTip);
            this.gcYeniCari.Controls.Add(this.teCariKod);
            this.gcYeniCari.Controls.Add(this.cbeCariTip);
            this.gcYeniCari.Controls.Add(this.lblCariKisaUnvan);
            this.gcYeniCari.Controls.Add(this.teCariKisaUnvan);
            this.gcYeniCari.Controls.Add(this.cmdYeniCariKaydet);
            this.gcYeniCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcYeniCari.Name = "gcYeniCari";
            this.gcYeniCari.Text = "YENİ CARİ";
            this.gcYeniCari.Visible = false;

            // gcOzelBilgiler
            this.grcOBBilgiNo.Caption = "No";
            this.grcOBBilgiNo.FieldName = "BilgiNo";
            this.grcOBBilgiNo.Name = "grcOBBilgiNo";
            this.grcOBBilgiNo.OptionsColumn.AllowEdit = false;
            this.grcOBBilgiNo.VisibleIndex = 0;
            this.grcOBBilgi.Caption = "Bilgi";
            this.grcOBBilgi.FieldName = "Bilgi";
            this.grcOBBilgi.Name = "grcOBBilgi";
            this.grcOBBilgi.ColumnEdit = this.ritOBBilgi;
            this.grcOBBilgi.VisibleIndex = 1;
            this.grvCariOB.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcOBBilgiNo, this.grcOBBilgi });
            this.grvCariOB.GridControl = this.gctCariOB;
            this.grvCariOB.Name = "grvCariOB";
            this.grvCariOB.OptionsView.ShowGroupPanel = false;
            this.gctCariOB.MainView = this.grvCariOB;
            this.gctCariOB.Name = "gctCariOB";
            this.gctCariOB.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritOBBilgi });
            this.gctCariOB.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCariOB });
            this.gctCariOB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctCariOB.Location = new System.Drawing.Point(5, 25);
            this.gctCariOB.Size = new System.Drawing.Size(458, 555);
            this.cmdCariOBKaydet.Location = new System.Drawing.Point(363, 585);
            this.cmdCariOBKaydet.Name = "cmdCariOBKaydet";
            this.cmdCariOBKaydet.Size = new System.Drawing.Size(100, 23);
            this.cmdCariOBKaydet.Text = "Kaydet";
            this.cmdCariOBKaydet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCariOBKaydet.Click += new System.EventHandler(this.cmdCariOBKaydet_Click);
            this.gcOzelBilgiler.Size = new System.Drawing.Size(468, 618);
            this.gcOzelBilgiler.Controls.Add(this.gctCariOB);
            this.gcOzelBilgiler.Controls.Add(this.cmdCariOBKaydet);
            this.gcOzelBilgiler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOzelBilgiler.Name = "gcOzelBilgiler";
            this.gcOzelBilgiler.Text = "ÖZEL BİLGİLER";
            this.gcOzelBilgiler.Visible = false;

            // gcUstCari
            this.grcUCBaslangic.Caption = "Başlangıç";
            this.grcUCBaslangic.FieldName = "Baslangic";
            this.grcUCBaslangic.Name = "grcUCBaslangic";
            this.grcUCBaslangic.ColumnEdit = this.ridUCBaslangic;
            this.grcUCBaslangic.VisibleIndex = 0;
            this.grcUCUstCariKod.Caption = "Üst Cari";
            this.grcUCUstCariKod.FieldName = "UstCariKod";
            this.grcUCUstCariKod.Name = "grcUCUstCariKod";
            this.grcUCUstCariKod.ColumnEdit = this.rilUCUstCari;
            this.grcUCUstCariKod.VisibleIndex = 1;
            this.grcUCFaturaUstCariKod.Caption = "Fatura Üst Cari";
            this.grcUCFaturaUstCariKod.FieldName = "FaturaUstCariKod";
            this.grcUCFaturaUstCariKod.Name = "grcUCFaturaUstCariKod";
            this.grcUCFaturaUstCariKod.ColumnEdit = this.rilUCUstCari;
            this.grcUCFaturaUstCariKod.VisibleIndex = 2;
            this.grvUstCari.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcUCBaslangic, this.grcUCUstCariKod, this.grcUCFaturaUstCariKod });
            this.grvUstCari.GridControl = this.gctUstCari;
            this.grvUstCari.Name = "grvUstCari";
            this.grvUstCari.OptionsView.ShowGroupPanel = false;
            this.grvUstCari.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvUstCari.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvUstCari_KeyDown);
            this.gctUstCari.MainView = this.grvUstCari;
            this.gctUstCari.Name = "gctUstCari";
            this.gctUstCari.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ridUCBaslangic, this.rilUCUstCari });
            this.gctUstCari.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvUstCari });
            this.gctUstCari.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctUstCari.Location = new System.Drawing.Point(5, 25);
            this.gctUstCari.Size = new System.Drawing.Size(458, 555);
            this.cmdUstCariKaydet.Location = new System.Drawing.Point(363, 585);
            this.cmdUstCariKaydet.Name = "cmdUstCariKaydet";
            this.cmdUstCariKaydet.Size = new System.Drawing.Size(100, 23);
            this.cmdUstCariKaydet.Text = "Kaydet";
            this.cmdUstCariKaydet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdUstCariKaydet.Click += new System.EventHandler(this.cmdUstCariKaydet_Click);
            this.gcUstCari.Size = new System.Drawing.Size(468, 618);
            this.gcUstCari.Controls.Add(this.gctUstCari);
            this.gcUstCari.Controls.Add(this.cmdUstCariKaydet);
            this.gcUstCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUstCari.Name = "gcUstCari";
            this.gcUstCari.Text = "ÜST CARİ";
            this.gcUstCari.Visible = false;

            // gcArsiv
            this.grcCDVeriTipi.Caption = "Tip";
            this.grcCDVeriTipi.FieldName = "VeriTipi";
            this.grcCDVeriTipi.Name = "grcCDVeriTipi";
            this.grcCDVeriTipi.OptionsColumn.AllowEdit = false;
            this.grcCDVeriTipi.VisibleIndex = 0;
            this.grcCDKayitZamani.Caption = "Kayıt Zamanı";
            this.grcCDKayitZamani.FieldName = "KayitZamani";
            this.grcCDKayitZamani.Name = "grcCDKayitZamani";
            this.grcCDKayitZamani.OptionsColumn.AllowEdit = false;
            this.grcCDKayitZamani.VisibleIndex = 1;
            this.grcCDDosyaIsmi.Caption = "Dosya";
            this.grcCDDosyaIsmi.FieldName = "DosyaIsmi";
            this.grcCDDosyaIsmi.Name = "grcCDDosyaIsmi";
            this.grcCDDosyaIsmi.OptionsColumn.AllowEdit = false;
            this.grcCDDosyaIsmi.VisibleIndex = 2;
            this.grcCDAciklama.Caption = "Açıklama";
            this.grcCDAciklama.FieldName = "Aciklama";
            this.grcCDAciklama.Name = "grcCDAciklama";
            this.grcCDAciklama.ColumnEdit = this.ritCDAciklama;
            this.grcCDAciklama.VisibleIndex = 3;
            this.grvCariDosya.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcCDVeriTipi, this.grcCDKayitZamani, this.grcCDDosyaIsmi, this.grcCDAciklama });
            this.grvCariDosya.GridControl = this.gctCariDosya;
            this.grvCariDosya.Name = "grvCariDosya";
            this.grvCariDosya.OptionsView.ShowGroupPanel = false;
            this.grvCariDosya.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCariDosya_CellValueChanged);
            this.grvCariDosya.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvCariDosya_KeyDown);
            this.gctCariDosya.MainView = this.grvCariDosya;
            this.gctCariDosya.Name = "gctCariDosya";
            this.gctCariDosya.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritCDAciklama });
            this.gctCariDosya.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCariDosya });
            this.gctCariDosya.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctCariDosya.Location = new System.Drawing.Point(5, 115);
            this.gctCariDosya.Size = new System.Drawing.Size(458, 498);
            this.lblDosyaTipi.Location = new System.Drawing.Point(10, 30);
            this.lblDosyaTipi.Name = "lblDosyaTipi";
            this.lblDosyaTipi.Text = "Dosya Tipi";
            this.cbeDosyaTipi.Location = new System.Drawing.Point(90, 27);
            this.cbeDosyaTipi.Name = "cbeDosyaTipi";
            this.cbeDosyaTipi.Size = new System.Drawing.Size(150, 20);
            this.cbeDosyaTipi.Properties.Items.AddRange(new object[] { "Resim", "Belge", "Diğer" });
            this.cbeDosyaTipi.SelectedIndexChanged += new System.EventHandler(this.cbeDosyaTipi_SelectedIndexChanged);
            this.lblDosyaIsmi.Location = new System.Drawing.Point(10, 56);
            this.lblDosyaIsmi.Name = "lblDosyaIsmi";
            this.lblDosyaIsmi.Text = "Dosya";
            this.beDosyaIsmi.Location = new System.Drawing.Point(90, 53);
            this.beDosyaIsmi.Name = "beDosyaIsmi";
            this.beDosyaIsmi.Size = new System.Drawing.Size(370, 20);
            this.beDosyaIsmi.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDosyaIsmi_ButtonClick);
            this.lblDosyaAciklama.Location = new System.Drawing.Point(10, 82);
            this.lblDosyaAciklama.Name = "lblDosyaAciklama";
            this.lblDosyaAciklama.Text = "Açıklama";
            this.teDosyaAciklama.Location = new System.Drawing.Point(90, 79);
            this.teDosyaAciklama.Name = "teDosyaAciklama";
            this.teDosyaAciklama.Size = new System.Drawing.Size(280, 20);
            this.teDosyaAciklama.Properties.MaxLength = 250;
            this.cmdDosyaEkle.Location = new System.Drawing.Point(380, 77);
            this.cmdDosyaEkle.Name = "cmdDosyaEkle";
            this.cmdDosyaEkle.Size = new System.Drawing.Size(80, 23);
            this.cmdDosyaEkle.Text = "Ekle";
            this.cmdDosyaEkle.Click += new System.EventHandler(this.cmdDosyaEkle_Click);
            this.ofdCariDosya.Filter = "Tüm Dosyalar|*.*";
            this.ofdCariDosya.Title = "Arşive Eklenecek Dosya";
            this.gcArsiv.Size = new System.Drawing.Size(468, 618);
            this.gcArsiv.Controls.Add(this.gctCariDosya);
            this.gcArsiv.Controls.Add(this.lblDosyaTipi);
            this.gcArsiv.Controls.Add(this.cbeDosyaTipi);
            this.gcArsiv.Controls.Add(this.lblDosyaIsmi);
            this.gcArsiv.Controls.Add(this.beDosyaIsmi);
            this.gcArsiv.Controls.Add(this.lblDosyaAciklama);
            this.gcArsiv.Controls.Add(this.teDosyaAciklama);
            this.gcArsiv.Controls.Add(this.cmdDosyaEkle);
            this.gcArsiv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcArsiv.Name = "gcArsiv";
            this.gcArsiv.Text = "ARŞİV";
            this.gcArsiv.Visible = false;

            // gcDevir
            this.grcDevirBA.Caption = "B/A";
            this.grcDevirBA.FieldName = "BA";
            this.grcDevirBA.Name = "grcDevirBA";
            this.grcDevirBA.VisibleIndex = 0;
            this.grcDevirTutar.Caption = "Tutar";
            this.grcDevirTutar.FieldName = "Tutar";
            this.grcDevirTutar.Name = "grcDevirTutar";
            this.grcDevirTutar.VisibleIndex = 1;
            this.grcDevirTutar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grcDevirTutar.DisplayFormat.FormatString = "n2";
            this.grcDevirAciklama.Caption = "Açıklama";
            this.grcDevirAciklama.FieldName = "Aciklama";
            this.grcDevirAciklama.Name = "grcDevirAciklama";
            this.grcDevirAciklama.VisibleIndex = 2;
            this.grvDevir.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcDevirBA, this.grcDevirTutar, this.grcDevirAciklama });
            this.grvDevir.GridControl = this.gctDevir;
            this.grvDevir.Name = "grvDevir";
            this.grvDevir.OptionsView.ShowGroupPanel = false;
            this.grvDevir.OptionsBehavior.Editable = false;
            this.gctDevir.MainView = this.grvDevir;
            this.gctDevir.Name = "gctDevir";
            this.gctDevir.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvDevir });
            this.gctDevir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctDevir.Location = new System.Drawing.Point(5, 140);
            this.gctDevir.Size = new System.Drawing.Size(458, 473);
            this.lblDevirTarih.Location = new System.Drawing.Point(10, 30);
            this.lblDevirTarih.Name = "lblDevirTarih";
            this.lblDevirTarih.Text = "Tarih";
            this.dteDevirTarih.Location = new System.Drawing.Point(90, 27);
            this.dteDevirTarih.Name = "dteDevirTarih";
            this.dteDevirTarih.Size = new System.Drawing.Size(110, 20);
            this.dteDevirTarih.EditValueChanged += new System.EventHandler(this.dteDevirTarih_EditValueChanged);
            this.lblDevirBakiye.Location = new System.Drawing.Point(220, 30);
            this.lblDevirBakiye.Name = "lblDevirBakiye";
            this.lblDevirBakiye.Text = "";
            this.lblDevirTutar.Location = new System.Drawing.Point(10, 56);
            this.lblDevirTutar.Name = "lblDevirTutar";
            this.lblDevirTutar.Text = "Tutar";
            this.teDevirTutar.Location = new System.Drawing.Point(90, 53);
            this.teDevirTutar.Name = "teDevirTutar";
            this.teDevirTutar.Size = new System.Drawing.Size(110, 20);
            this.teDevirTutar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDevirTutar.Properties.Mask.EditMask = "n2";
            this.lblDevirAciklama.Location = new System.Drawing.Point(10, 82);
            this.lblDevirAciklama.Name = "lblDevirAciklama";
            this.lblDevirAciklama.Text = "Açıklama";
            this.teDevirAciklama.Location = new System.Drawing.Point(90, 79);
            this.teDevirAciklama.Name = "teDevirAciklama";
            this.teDevirAciklama.Size = new System.Drawing.Size(370, 20);
            this.teDevirAciklama.Properties.MaxLength = 100;
            this.cmdDevirBorc.Location = new System.Drawing.Point(90, 107);
            this.cmdDevirBorc.Name = "cmdDevirBorc";
            this.cmdDevirBorc.Size = new System.Drawing.Size(90, 23);
            this.cmdDevirBorc.Text = "Borç";
            this.cmdDevirBorc.Click += new System.EventHandler(this.cmdDevirBorc_Click);
            this.cmdDevirAlacak.Location = new System.Drawing.Point(186, 107);
            this.cmdDevirAlacak.Name = "cmdDevirAlacak";
            this.cmdDevirAlacak.Size = new System.Drawing.Size(90, 23);
            this.cmdDevirAlacak.Text = "Alacak";
            this.cmdDevirAlacak.Click += new System.EventHandler(this.cmdDevirAlacak_Click);
            this.cmdDevirSil.Location = new System.Drawing.Point(370, 107);
            this.cmdDevirSil.Name = "cmdDevirSil";
            this.cmdDevirSil.Size = new System.Drawing.Size(90, 23);
            this.cmdDevirSil.Text = "Sil";
            this.cmdDevirSil.Click += new System.EventHandler(this.cmdDevirSil_Click);
            this.gcDevir.Size = new System.Drawing.Size(468, 618);
            this.gcDevir.Controls.Add(this.gctDevir);
            this.gcDevir.Controls.Add(this.lblDevirTarih);
            this.gcDevir.Controls.Add(this.dteDevirTarih);
            this.gcDevir.Controls.Add(this.lblDevirBakiye);
            this.gcDevir.Controls.Add(this.lblDevirTutar);
            this.gcDevir.Controls.Add(this.teDevirTutar);
            this.gcDevir.Controls.Add(this.lblDevirAciklama);
            this.gcDevir.Controls.Add(this.teDevirAciklama);
            this.gcDevir.Controls.Add(this.cmdDevirBorc);
            this.gcDevir.Controls.Add(this.cmdDevirAlacak);
            this.gcDevir.Controls.Add(this.cmdDevirSil);
            this.gcDevir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDevir.Name = "gcDevir";
            this.gcDevir.Text = "DEVİR";
            this.gcDevir.Visible = false;

            // pnlUst: load, new and delete
            this.cmdYukle.Location = new System.Drawing.Point(10, 8);
            this.cmdYukle.Name = "cmdYukle";
            this.cmdYukle.Size = new System.Drawing.Size(110, 23);
            this.cmdYukle.Text = "Yükle";
            this.cmdYukle.Click += new System.EventHandler(this.cmdYukle_Click);
            this.pnlUst.Controls.Add(this.cmdYukle);
            this.cmdYeniCari.Location = new System.Drawing.Point(130, 8);
            this.cmdYeniCari.Name = "cmdYeniCari";
            this.cmdYeniCari.Size = new System.Drawing.Size(110, 23);
            this.cmdYeniCari.Text = "Yeni Cari";
            this.cmdYeniCari.Click += new System.EventHandler(this.cmdYeniCari_Click);
            this.pnlUst.Controls.Add(this.cmdYeniCari);
            this.cmdCariSil.Location = new System.Drawing.Point(250, 8);
            this.cmdCariSil.Name = "cmdCariSil";
            this.cmdCariSil.Size = new System.Drawing.Size(110, 23);
            this.cmdCariSil.Text = "Cari Sil";
            this.cmdCariSil.Click += new System.EventHandler(this.cmdCariSil_Click);
            this.pnlUst.Controls.Add(this.cmdCariSil);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(1200, 40);

            // pnlSol: the buttons of the side panels
            this.cmdOzelBilgi.Location = new System.Drawing.Point(10, 10);
            this.cmdOzelBilgi.Name = "cmdOzelBilgi";
            this.cmdOzelBilgi.Size = new System.Drawing.Size(130, 23);
            this.cmdOzelBilgi.Text = "Özel Bilgiler";
            this.cmdOzelBilgi.Click += new System.EventHandler(this.cmdOzelBilgi_Click);
            this.pnlSol.Controls.Add(this.cmdOzelBilgi);
            this.cmdUstCari.Location = new System.Drawing.Point(10, 40);
            this.cmdUstCari.Name = "cmdUstCari";
            this.cmdUstCari.Size = new System.Drawing.Size(130, 23);
            this.cmdUstCari.Text = "Üst Cari";
            this.cmdUstCari.Click += new System.EventHandler(this.cmdUstCari_Click);
            this.pnlSol.Controls.Add(this.cmdUstCari);
            this.cmdArsiv.Location = new System.Drawing.Point(10, 70);
            this.cmdArsiv.Name = "cmdArsiv";
            this.cmdArsiv.Size = new System.Drawing.Size(130, 23);
            this.cmdArsiv.Text = "Arşiv";
            this.cmdArsiv.Click += new System.EventHandler(this.cmdArsiv_Click);
            this.pnlSol.Controls.Add(this.cmdArsiv);
            this.cmdDevir.Location = new System.Drawing.Point(10, 100);
            this.cmdDevir.Name = "cmdDevir";
            this.cmdDevir.Size = new System.Drawing.Size(130, 23);
            this.cmdDevir.Text = "Devir";
            this.cmdDevir.Click += new System.EventHandler(this.cmdDevir_Click);
            this.pnlSol.Controls.Add(this.cmdDevir);
            this.cmdTuret.Location = new System.Drawing.Point(10, 130);
            this.cmdTuret.Name = "cmdTuret";
            this.cmdTuret.Size = new System.Drawing.Size(130, 23);
            this.cmdTuret.Text = "Türet";
            this.cmdTuret.Click += new System.EventHandler(this.cmdTuret_Click);
            this.pnlSol.Controls.Add(this.cmdTuret);
            this.cmdKonum.Location = new System.Drawing.Point(10, 160);
            this.cmdKonum.Name = "cmdKonum";
            this.cmdKonum.Size = new System.Drawing.Size(130, 23);
            this.cmdKonum.Text = "Konum";
            this.cmdKonum.Click += new System.EventHandler(this.cmdKonum_Click);
            this.pnlSol.Controls.Add(this.cmdKonum);
            this.pnlSol.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSol.Name = "pnlSol";
            this.pnlSol.Size = new System.Drawing.Size(150, 620);

            // pnlAlt: print
            this.cmdYazdir.Location = new System.Drawing.Point(10, 8);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(110, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.pnlAlt.Controls.Add(this.cmdYazdir);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(1200, 40);

            // pnlSag: one side panel at a time
            this.pnlSag.Controls.Add(this.gcYeniCari);
            this.pnlSag.Controls.Add(this.gcOzelBilgiler);
            this.pnlSag.Controls.Add(this.gcUstCari);
            this.pnlSag.Controls.Add(this.gcArsiv);
            this.pnlSag.Controls.Add(this.gcDevir);
            this.pnlSag.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSag.Name = "pnlSag";
            this.pnlSag.Size = new System.Drawing.Size(470, 620);
            this.pnlSag.Visible = false;

            // pnlOrta: the account list
            this.pnlOrta.Controls.Add(this.gctCariler);
            this.pnlOrta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrta.Name = "pnlOrta";

            // frmCariKartToplu
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.pnlOrta);
            this.Controls.Add(this.pnlSag);
            this.Controls.Add(this.pnlSol);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmCariKartToplu";
            this.Text = "CARİ KARTLARI";
            this.ResumeLayout(false);
        }
    }
}
