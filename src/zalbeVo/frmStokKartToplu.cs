/*
 * Lists every stock card that is not deleted in an editable grid, writing each changed cell
 * straight to StokKarti and the stock log, and edits the focused card's related rows in side
 * panels shown one at a time on the right. The load button runs StokTablosu_Doldur. Focusing a row
 * runs StokYukle, which sets SeciliStok and calls PanelYukle, the loader that PanelGoster stored
 * when a panel button was clicked. Each panel grid rewrites the card's rows through TabloKaydet on
 * every cell change and row count change. The Yukleniyor flag raised by Bagla keeps binding from
 * saving. A card is deleted in one transaction, and is refused while it has stock movements.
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
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using pumaCari;
using pumaMaliyet;
using pumaSistem;
using pumaStok;
using pumaUretim;

namespace zalbeVo
{
    /// <summary>
    /// The panel tables are replaced by a fresh read each time a panel loads, so a table reference
    /// kept from an earlier card no longer matches what the grid shows.
    /// </summary>
    public class frmStokKartToplu : XtraForm
    {
        /// <summary>
        /// The DataTable fields hold the per-section grid data for units, barcodes, price criteria,
        /// customer codes, invoice groups, package contents and opening-stock entries. Each is read
        /// for the selected card when its panel is shown (or another card is selected).
        /// </summary>
        private DataTable StokTablosu;
        /// <summary>
        /// The stock types with the first row removed in the constructor, so row i of this table is
        /// item i of cbeStokTip; cmdYeniStokKaydet reads the "kod" of the new card's type by that
        /// index.
        /// </summary>
        private DataTable StokTipTablo;
        private DataTable CariStokKodTablosu;
        private DataTable CariFaturaGurupTablosu;
        private DataTable StokBirimTablosu;
        private DataTable StokBarkodTablosu;
        private DataTable PaketIcerikTablosu;
        /// <summary>
        /// StokKriterTablosu holds only the distinct group codes and feeds lbcSKGurup, while
        /// StokKriterGirisTablosu holds every criterion of the card across all groups and is the
        /// table that is saved.
        /// </summary>
        private DataTable StokKriterTablosu;
        private DataTable StokKriterGirisTablosu;
        /// <summary>
        /// Only displayed; opening entries are written and deleted by direct SQL, and the table is
        /// then read again.
        /// </summary>
        private DataTable DevirTablosu;
        /// <summary>
        /// The stock item the section panels refer to: the card of the focused row of the list, null
        /// while no card is listed.
        /// </summary>
        private StokKarti SeciliStok;
        /// <summary>
        /// Read once in the constructor and shared by the account lookups of the account stock code
        /// and invoice group panels.
        /// </summary>
        private CariKartList CariListesi;
        /// <summary>
        /// The card objects behind the main grid, whose rows are copies of their properties; an
        /// edited cell updates both. It is also the source of the package content stock lookup.
        /// </summary>
        private StokKartiList UrunListesi;
        /// <summary>
        /// Replaced each time the archive panel loads, so adding, editing and deleting files act on
        /// the card the panel was last filled for.
        /// </summary>
        private ArsivList StokDosyaListe;
        /// <summary>
        /// Fills the depot lookup of the opening panel and turns the chosen depot ID into its code
        /// for the holding shown there.
        /// </summary>
        private StokDepoList StokDepoListesi;
        private ReceteList ReceteListe;
        private MaliyetGurupList MaliyetGurupListe;
        private ParametreList Parametreler;
        /// <summary>
        /// The barcode of the focused barcode row, given back to the cell when a new barcode is refused.
        /// </summary>
        private string GecerliBarkod;
        /// <summary>Set while a panel grid is given its source, so that its RowCountChanged saves nothing.</summary>
        private bool Yukleniyor;
        /// <summary>Fills the shown panel for the selected card; null while no card panel is shown.</summary>
        private Action PanelYukle;

        /// <summary>
        /// Owns prsRapor and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private PanelControl pnlUst;
        private PanelControl pnlAlt;
        private PanelControl pnlSol;
        private PanelControl pnlSag;
        private PanelControl pnlOrta;
        /// <summary>
        /// The grid's columns are not in the designer; StokTablosu_Doldur makes them from
        /// StokKarti's writable properties the first time cards are read.
        /// </summary>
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
        /// <summary>
        /// The unbound columns X1, E and X2 show the fixed texts 'X', '=' and 'X', so each unit row
        /// reads as Carpan X main unit = Bolen X Birim.
        /// </summary>
        private GridColumn grcDBX1;
        /// <summary>
        /// Shows the main unit, which the unit query selects as a constant column B for every row.
        /// </summary>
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
        /// <summary>
        /// A group code typed here and confirmed with its button is added to the card by
        /// StokKriterGurup_Duzenle.
        /// </summary>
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
        /// <summary>
        /// Its text both filters the archive list and gives the kind of a file being added.
        /// </summary>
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
        /// <summary>
        /// Builds and previews the printout of the stock list in cmdYazdir_Click.
        /// </summary>
        private PrintingSystem prsRapor;
        private SimpleButton cmdStokGurup;
        /// <summary>
        /// The editor of the StokKod column, limited to 20 characters like teStokKod on the new
        /// card panel.
        /// </summary>
        private RepositoryItemTextEdit ritPOSPLU;
        private GridColumn grcCSKStokIsim;
        private RepositoryItemTextEdit ritCSKStokIsim;
        private GridColumn grcCSKStokGurupKod;
        private GridColumn grcCSKStokGurupIsim;
        private RepositoryItemTextEdit ritMetin16;
        private RepositoryItemLookUpEdit rilMaliyetGurup;

        #region " LOG "

        /// <summary>
        /// Writes what was done to the card (Islem), by whom and when, to the stock log; the result
        /// carries the error when it could not be written.
        /// </summary>
        private ResultInfo StokLog(StokKarti stok, IslemTipi Islem)
        {
            // Starts as a result without an error; only a SqlException is caught, so any other
            // exception reaches the caller.
            ResultInfo ri = new ResultInfo();
            try
            {
                // The enum is stored by its name, for example IslemTipi.Sil as "Sil", with the
                // active user's name and the local time.
                VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "INSERT INTO StokLog (StokID, StokKod, StokIsim, Islem, Kullanici, Zaman) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    stok.StokID, stok.StokKod, stok.StokIsim, Islem.ToString(), Yonetim.AktifKullanici.KullaniciAdi, DateTime.Now);
            }
            catch (SqlException err)
            {
                ri.Hata(err);
            }
            return ri;
        }

        #endregion " LOG "

        /// <summary>
        /// The number of the stock movements of the card with the ID (opening entries too), read on the
        /// connection inside the transaction; a card that has any may not be deleted.
        /// </summary>
        private long HareketKontrol(SqlConnection scn, SqlTransaction trn, long ID)
        {
            // The command must carry the transaction, since ADO.NET refuses a command on a
            // connection that has a pending local transaction unless it is enlisted in it.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM StokHareket WHERE StokID = @p0", scn, trn);
            cmd.Parameters.AddWithValue("@p0", ID);
            // COUNT(*) comes back as an int, so it is widened to long here.
            return Convert.ToInt64(cmd.ExecuteScalar());
        }

        #region " DataTable Doldur/Yenile "

        /// <summary>
        /// Reads the cards that are not deleted into UrunListesi and lists them in the main grid, one
        /// column per field of the card (made the first time, each with its editor).
        /// </summary>
        private void StokTablosu_Doldur()
        {
            // Only cards with Silindi = 0, ordered by StokKod, so the grid's first order follows
            // the code.
            UrunListesi = StokKartiList.HepsiniGetir(Tanimlar.Mekan, "Silindi = 0", "StokKod");
            // The package content lookup chooses from the same list, so only undeleted cards can
            // be picked as content.
            rilPIStok.DataSource = UrunListesi;
            // Only writable properties become columns, because CellValueChanged writes an edited
            // field back to the card with SetValue.
            PropertyInfo[] sahalar = typeof(StokKarti).GetProperties().Where(p => p.CanWrite).ToArray();
            StokTablosu = new DataTable();
            foreach (PropertyInfo saha in sahalar)
                StokTablosu.Columns.Add(saha.Name, saha.PropertyType);
            foreach (StokKarti kart in UrunListesi)
                StokTablosu.Rows.Add(sahalar.Select(p => p.GetValue(kart)).ToArray());
            // Marks every row unchanged, so RejectChanges in CellValueChanged brings a refused
            // cell back to the value read here.
            StokTablosu.AcceptChanges();

            // Columns are built only on the first load; later loads bind a new table with the same
            // field names to the existing columns.
            if (grvStoklar.Columns.Count == 0)
            {
                Dictionary<string, RepositoryItem> editorler = new Dictionary<string, RepositoryItem>
                {
                    { "StokKod", ritPOSPLU }, { "StokIsim", ritMetin50 }, { "StokBirim", ritMetin20 }, { "StokTip", rilTip }, { "StokMarka", ritMetin50 },
                    { "StokYerTanimlayiciKodu", ritMetin16 }, { "KDVSekil", ritMetin20 }, { "KDVYuzde", ritKDVYuzde }, { "MaliyetGurup", rilMaliyetGurup }
                };
                foreach (DataColumn dc in StokTablosu.Columns)
                {
                    // StokID is hidden but stays a field of the view, because focus changes,
                    // StokSec and deleting all read a card's ID from its row.
                    GridColumn kolon = new GridColumn { FieldName = dc.ColumnName, Caption = dc.ColumnName, Visible = dc.ColumnName != "StokID" };
                    // A field without its own editor gets the 50 character editor when its name
                    // starts with StokOzelKod, and the grid's default editor otherwise.
                    kolon.ColumnEdit = editorler.ContainsKey(dc.ColumnName) ? editorler[dc.ColumnName] : dc.ColumnName.StartsWith("StokOzelKod") ? ritMetin50 : null;
                    // StokGurup cannot be edited here; groups are given in the stock group screen
                    // and come back when the list is read again on its closing.
                    kolon.OptionsColumn.AllowEdit = dc.ColumnName != "StokID" && dc.ColumnName != "StokGurup";
                    grvStoklar.Columns.Add(kolon);
                }
            }
            gctStoklar.DataSource = StokTablosu;
        }

        /// <summary>
        /// Makes the card with the ID the selected one and fills the shown panel for it.
        /// </summary>
        private void StokYukle(long StokID)
        {
            // Before the first load UrunListesi is null, and the ID 0 passed when no row is
            // focused matches no card; both leave SeciliStok null.
            SeciliStok = UrunListesi == null ? null : UrunListesi.Find(k => k.StokID == StokID);
            // PanelYukle is null while the new card panel or no panel is shown, so nothing is
            // filled then.
            if (SeciliStok != null && PanelYukle != null) PanelYukle();
        }

        private void StokDosyaListe_Yukle()
        {
            // The archive is keyed by the kind "STOK" and the card's ID.
            StokDosyaListe = new ArsivList("STOK", SeciliStok.StokID);
            // A null EditValue becomes an empty string through Convert.ToString.
            StokDosyaListe.Listele(Convert.ToString(cbeDosyaTipi.EditValue));
            Bagla(gctStokDosya, StokDosyaListe);
        }

        /// <summary>
        /// Gives the selected card the criteria group typed beside the list, with a row for each of
        /// the group's criteria, and chooses it in the list; a group that is not defined is refused.
        /// </summary>
        private void StokKriterGurup_Duzenle()
        {
            // A null EditValue becomes an empty string, which no defined group matches.
            string gurup = Convert.ToString(beSKGurup.EditValue).Trim();
            // The criteria definitions are read again on each call, so a group defined since the
            // form opened is found.
            StokKriterList kriterler = StokKriterList.HepsiniGetir();
            // Quotes are doubled for the DataTable.Select literal; a code O'K is matched as
            // 'O''K'.
            if (kriterler.Guruplar.Select("KOD = '" + gurup.Replace("'", "''") + "'").Length == 0)
            {
                MessageBox.Show("Bu kriter gurubu tanımlı değil.", VTM.ProgramAdi);
                return;
            }
            // When the card already has the group, no rows are added and the group is only chosen
            // in the list.
            if (StokKriterTablosu.Select("KOD = '" + gurup.Replace("'", "''") + "'").Length == 0)
            {
                foreach (StokKriter kriter in kriterler)
                    if (kriter.KriterGurupKodu == gurup) StokKriterGirisTablosu.Rows.Add(gurup, kriter.KriterKodu, 0, 0, DBNull.Value);
                // Saving has to come before StokKriterGurup_Goster, which reads the tables again
                // from the database and would otherwise drop the new rows.
                Kriterler_Kaydet();
                StokKriterGurup_Goster();
            }
            // Choosing the group fires SelectedIndexChanged, which filters the grid to this
            // group's criteria.
            lbcSKGurup.SelectedValue = gurup;
            beSKGurup.EditValue = "";
        }

        /// <summary>Reads the selected card's price criteria and lists its criteria groups; the grid shows those of the chosen group.</summary>
        private void StokKriterGurup_Goster()
        {
            // One connection object serves both reads of the card's criteria.
            SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan);
            StokKriterGirisTablosu = VTS.Tablo(scn, "SELECT KriterGurupKodu, KriterKodu, FiyatYuzde, FiyatTutar, ReceteID FROM StokKriterFiyat WHERE StokID = @p0 ORDER BY KriterGurupKodu, KriterKodu", SeciliStok.StokID);
            StokKriterTablosu = VTS.Tablo(scn, "SELECT DISTINCT KriterGurupKodu AS KOD FROM StokKriterFiyat WHERE StokID = @p0 ORDER BY KriterGurupKodu", SeciliStok.StokID);
            lbcSKGurup.DataSource = StokKriterTablosu;
            // Called directly so the grid shows the criteria of whichever group the list now has
            // chosen.
            StokKriterKriter_Duzenle();
        }

        /// <summary>Shows in the grid the selected card's criteria of the group chosen in the list; a row added there joins that group.</summary>
        private void StokKriterKriter_Duzenle()
        {
            // The list box can raise its selection event before the criteria panel has ever been
            // filled.
            if (StokKriterGirisTablosu == null) return;
            string gurup = Convert.ToString(lbcSKGurup.SelectedValue);
            // A row typed into the filtered grid takes the chosen group, so it stays inside the
            // view's filter and is saved under that group.
            StokKriterGirisTablosu.Columns["KriterGurupKodu"].DefaultValue = gurup;
            // The view works on the whole table, so edits and deletions made here change
            // StokKriterGirisTablosu, and Kriterler_Kaydet writes every group's rows back, not
            // only the shown ones.
            Bagla(gctSKKriter, new DataView(StokKriterGirisTablosu, "KriterGurupKodu = '" + gurup.Replace("'", "''") + "'", "KriterKodu", DataViewRowState.CurrentRows));
        }

        /// <summary>Lists the selected card's opening entries in the chosen depot and shows what the depot holds of it.</summary>
        private void StokDevir_Goster()
        {
            // An opening entry has only Giris or only Cikis set, so their sum is its quantity and
            // the price is Tutar divided by it; Giris 10, Cikis 0, Tutar 25 shows G, 10 and 2.5. A
            // zero quantity shows price 0 instead of dividing.
            DevirTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT HareketID, Tarih, Bayat, CASE WHEN Giris > 0 THEN 'G' ELSE 'C' END AS GC, Giris + Cikis AS Miktar, " +
                "CASE WHEN Giris + Cikis = 0 THEN 0 ELSE Tutar / (Giris + Cikis) END AS Fiyat, Aciklama FROM StokHareket WHERE StokID = @p0 AND DepoID = @p1 AND HareketOzelKod = 'DEVIR' ORDER BY Tarih, HareketID",
                SeciliStok.StokID, Ortam.SayiDonustur(lueDevirDepo.EditValue));
            Bagla(gctDevir, DevirTablosu);
            // The holding label is refreshed together with the entries, since adding or deleting
            // one changes it.
            StokDevirMevcut_Goster();
        }

        /// <summary>Shows what the chosen depot holds of the selected card at the end of the chosen day (of its stale goods when ticked).</summary>
        private void StokDevirMevcut_Goster()
        {
            // Before a depot is chosen no depot matches and the label is left empty.
            StokDepo depo = StokDepoListesi.Find(d => d.DepoID == Ortam.SayiDonustur(lueDevirDepo.EditValue));
            // The holding is shown with two decimals and the card's main unit.
            lblDevirMevcut.Text = SeciliStok == null || depo == null ? "" : "Mevcut: " + SeciliStok.Durum(dteDevirTarih.DateTime, depo.DepoKodu, chkDevirBayat.Checked, 0, "").ToString("N2") + " " + SeciliStok.StokBirim;
        }

        #endregion " DataTable Doldur/Yenile "

        #region " Kaydet "

        /// <summary>
        /// The save methods in this region write the panel's table as the selected card's rows of
        /// its database table; a row whose first field is empty is left out.
        /// </summary>
        private void Birimler_Kaydet()
        {
            // The units after the main one are numbered 2, 3, ... in the order shown.
            int sira = 2;
            // Deleted rows are skipped because reading a field of a deleted DataRow throws; three
            // live rows get 2, 3 and 4.
            foreach (DataRow dr in StokBirimTablosu.Rows)
                if (dr.RowState != DataRowState.Deleted) dr["Sira"] = sira++;
            // The numbering has to be done before saving, so the stored Sira matches the order
            // shown.
            TabloKaydet("StokBirim", StokBirimTablosu, new[] { "Birim", "Sira", "Carpan", "Bolen", "Degisken", "Siparis" });
        }

        /// <summary>A barcode that BarkodKontrol refuses is not written.</summary>
        private void Barkodlar_Kaydet()
        {
            // The check runs after TabloKaydet has removed the card's own barcode rows, so a
            // barcode another card holds is left out without a message.
            TabloKaydet("StokBarkod", StokBarkodTablosu, new[] { "Barkod", "Birim", "MiktarCarpan", "FiyatCarpan", "BarkodFormat" }, dr => BarkodKontrol(Convert.ToString(dr["Barkod"])));
        }

        private void Kriterler_Kaydet()
        {
            // KriterKodu comes first, so a criterion row without a code is not written.
            TabloKaydet("StokKriterFiyat", StokKriterGirisTablosu, new[] { "KriterKodu", "KriterGurupKodu", "FiyatYuzde", "FiyatTutar", "ReceteID" });
        }

        private void CariStokKod_Kaydet()
        {
            // CariID comes first, so a row without an account is not written.
            TabloKaydet("CariStokKod", CariStokKodTablosu, new[] { "CariID", "StokKod", "StokIsim", "StokGurupKod", "StokGurupIsim" });
        }

        private void CariFaturaGurup_Kaydet()
        {
            TabloKaydet("CariFaturaGurup", CariFaturaGurupTablosu, new[] { "CariID", "FaturaGurup" });
        }

        private void PaketIcerik_Kaydet()
        {
            // IcerikStokID comes first, so a row without a content card is not written; the
            // StokBirim column read with the contents is only shown.
            TabloKaydet("StokPaketIcerik", PaketIcerikTablosu, new[] { "IcerikStokID", "Miktar", "Bayat" });
        }

        /// <summary>
        /// Replaces the selected card's rows of the table by the rows of the panel table that have
        /// their first field (and that uygun accepts), each with the fields that hold a value (the
        /// others take the table's defaults).
        /// </summary>
        private void TabloKaydet(string tablo, DataTable dt, string[] sahalar, Predicate<DataRow> uygun = null)
        {
            // Nothing is written before a card is selected or before the panel's table has been
            // read.
            if (SeciliStok == null || dt == null) return;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                // The card's rows are rewritten whole, so the panel table has to hold every row
                // the card should keep.
                VTS.Calistir(scn, "DELETE FROM " + tablo + " WHERE StokID = @p0", SeciliStok.StokID);
                foreach (DataRow dr in dt.Rows)
                {
                    // Since && binds tighter than ||, a row is skipped when it is deleted, when
                    // its first field is empty, or when uygun is given and refuses it.
                    if (dr.RowState == DataRowState.Deleted || Convert.ToString(dr[sahalar[0]]).Trim().Length == 0 || uygun != null && !uygun(dr)) continue;
                    // StokID is always the first column, and the selected card's ID is always @p0.
                    List<string> sutunlar = new List<string> { "StokID" };
                    List<object> degerler = new List<object> { SeciliStok.StokID };
                    foreach (string saha in sahalar)
                        if (dr[saha] != DBNull.Value)
                        {
                            sutunlar.Add(saha);
                            degerler.Add(dr[saha]);
                        }
                    // For the fields StokID, Birim and Sira this builds INSERT INTO StokBirim
                    // (StokID, Birim, Sira) VALUES (@p0, @p1, @p2), with the values passed in the
                    // same order.
                    VTS.Calistir(scn, "INSERT INTO " + tablo + " (" + string.Join(", ", sutunlar) + ") VALUES (@p" + string.Join(", @p", Enumerable.Range(0, sutunlar.Count)) + ")", degerler.ToArray());
                }
            }
        }

        #endregion " Kaydet "

        /// <summary>
        /// Enters the quantity and price typed as an opening entry of the selected card in the chosen
        /// depot on the chosen day: GC "G" into the depot, "C" out of it.
        /// </summary>
        private void StokDevir_Kaydet(string GC)
        {
            long depoID = Ortam.SayiDonustur(lueDevirDepo.EditValue);
            double miktar = Ortam.VeriOku_Input(teDevirMiktar);
            // The entry is refused unless a card is selected, a depot and a date are chosen and
            // the quantity is above zero.
            if (SeciliStok == null || depoID == 0 || !(dteDevirTarih.EditValue is DateTime) || miktar <= 0)
            {
                MessageBox.Show("Depo, tarih ve miktar giriniz.", VTM.ProgramAdi);
                return;
            }
            // GC "G" writes IslemTip 1 with the quantity in Giris, and "C" writes IslemTip 2 with
            // it in Cikis; Tutar is quantity times price, so 10 at 2.5 gives 25. Only the date
            // part of the chosen day is stored.
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "INSERT INTO StokHareket (StokID, DepoID, Tarih, IslemTip, Giris, Cikis, Tutar, HareketOzelKod, Bayat, Birim, Aciklama) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 'DEVIR', @p7, @p8, @p9)",
                SeciliStok.StokID, depoID, dteDevirTarih.DateTime.Date, GC == "G" ? 1 : 2, GC == "G" ? miktar : 0, GC == "G" ? 0 : miktar, miktar * Ortam.VeriOku_Input(teDevirFiyat),
                chkDevirBayat.Checked, SeciliStok.StokBirim, Convert.ToString(teDevirAciklama.EditValue));
            // The chained assignment sets both quantity and price back to 0 for the next entry.
            teDevirMiktar.EditValue = teDevirFiyat.EditValue = 0;
            teDevirAciklama.EditValue = "";
            // Reading again lists the new entry and updates the holding.
            StokDevir_Goster();
        }

        private void StokDevir_Sil()
        {
            DataRow dr = grvDevir.GetFocusedDataRow();
            if (dr == null || !Ortam.VeriSilMi("Devir kaydı silinsin mi?")) return;
            // The HareketOzelKod condition limits the delete to opening entries.
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM StokHareket WHERE HareketID = @p0 AND HareketOzelKod = 'DEVIR'", dr["HareketID"]);
            StokDevir_Goster();
        }

        /// <summary>
        /// Whether the barcode may be the selected card's: an empty barcode, or one another card holds
        /// (among its barcodes or as its main barcode), is refused.
        /// </summary>
        private bool BarkodKontrol(string barkod)
        {
            // An empty or whitespace barcode is refused before the database is asked.
            if (string.IsNullOrWhiteSpace(barkod)) return false;
            // All is true over an empty list, so a barcode no card holds is accepted; holders {5}
            // with card 5 selected is accepted, holders {5, 7} is refused.
            return BarkodStoklari(barkod.Trim()).All(id => SeciliStok != null && id == SeciliStok.StokID);
        }

        /// <summary>The IDs of the cards that hold the barcode, among their barcodes or as their main barcode.</summary>
        private static List<long> BarkodStoklari(string barkod)
        {
            // UNION drops duplicate IDs, so a card holding the barcode in both tables is listed
            // once.
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT StokID FROM StokBarkod WHERE Barkod = @p0 UNION SELECT StokID FROM StokKarti WHERE Barkod = @p0", barkod)
                .Rows.Cast<DataRow>().Select(dr => Convert.ToInt64(dr[0])).ToList();
        }

        /// <summary>Focuses the card's row in the list; false when it is not listed.</summary>
        private bool StokSec(long StokID)
        {
            // Row handles run in the view's current order, so a row hidden by a filter is not
            // found.
            for (int i = 0; i < grvStoklar.RowCount; i++)
                if (Convert.ToInt64(grvStoklar.GetRowCellValue(i, "StokID")) == StokID)
                {
                    // Moving the focus raises FocusedRowChanged, which makes the card the selected
                    // one and refills the shown panel.
                    grvStoklar.FocusedRowHandle = i;
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Shows the side panel alone; yukle fills it for the selected card now and whenever another
        /// card is selected (a card's panel is not shown while no card is selected).
        /// </summary>
        private void PanelGoster(GroupControl panel, Action yukle)
        {
            // Only a panel with a loader needs a card; the new card panel passes null and opens
            // without one.
            if (yukle != null && SeciliStok == null)
            {
                MesajForm.Goster(frmMesajlar.bagKaydiYok, panel.Text);
                return;
            }
            // Every other side panel is hidden, so one is visible at a time.
            foreach (Control kontrol in pnlSag.Controls)
                kontrol.Visible = kontrol == panel;
            pnlSag.Visible = true;
            // Kept so that FocusedRowChanged can refill this panel for the next card selected.
            PanelYukle = yukle;
            if (yukle != null) yukle();
        }

        /// <summary>Gives the panel grid its source; the RowCountChanged this raises saves nothing.</summary>
        private void Bagla(GridControl gct, object kaynak)
        {
            // The finally clears the flag even when binding throws, so the panel's later row count
            // changes still save.
            Yukleniyor = true;
            try
            {
                gct.DataSource = kaynak;
            }
            finally
            {
                Yukleniyor = false;
            }
        }

        /// <summary>Delete removes the focused row of the panel grid once confirmed (its RowCountChanged then saves the panel).</summary>
        private void SatirSil(GridView grv, KeyEventArgs e)
        {
            // The new item row and other non-data rows have negative handles and are never
            // deleted.
            if (e.KeyCode == Keys.Delete && grv.FocusedRowHandle >= 0 && Ortam.VeriSilMi("Satır silinsin mi?"))
                grv.DeleteRow(grv.FocusedRowHandle);
        }

        /// <summary>
        /// Builds the controls and the lists the editors choose from (stock types, cost groups,
        /// accounts, recipes, depots); the cards are read by the load button.
        /// </summary>
        public frmStokKartToplu()
        {
            InitializeComponent();

            StokTipTablo = StatikStok_Stok.StokTipTablosu();
            // With the first row dropped, the table's rows line up with the combo items added
            // below, so SelectedIndex indexes StokTipTablo.Rows directly.
            StokTipTablo.Rows.RemoveAt(0);
            rilTip.DataSource = StokTipTablo;
            foreach (DataRow dr in StokTipTablo.Rows)
                cbeStokTip.Properties.Items.Add(dr["bilgi"]);
            MaliyetGurupListe = Puma.MaliyetGurupList();
            // The cost group lookup shows ISIM and stores KOD from this table.
            rilMaliyetGurup.DataSource = MaliyetGurupListe.tblStokData;
            CariListesi = new CariKartList();
            CariListesi.Doldur("CariKod");
            rilCSKCari.DataSource = CariListesi;
            rilCFGCari.DataSource = CariListesi;
            ReceteListe = new ReceteList();
            ReceteListe.Doldur();
            rilSKKRecete.DataSource = ReceteListe;
            StokDepoListesi = new StokDepoList(true);
            StokDepoListesi.DataSourceLueDoldur(lueDevirDepo);
            // The opening date starts at the program's working date.
            dteDevirTarih.DateTime = Sistem.Tarih;
        }

        /// <summary>
        /// The Click and grid event handlers below: the buttons on the left show their panel for the
        /// selected card; a panel grid saves when a cell is changed or a row added or deleted.
        /// </summary>
        private void cmdYukle_Click(object sender, EventArgs e)
        {
            StokTablosu_Doldur();
        }

        /// <summary>Deletes the selected card with its panels' rows and files, once confirmed; a card with stock movements is kept.</summary>
        private void cmdStokSil_Click(object sender, System.EventArgs e)
        {
            // A card must be selected before anything is asked.
            if (SeciliStok == null)
            {
                MesajForm.Goster(frmMesajlar.bagKaydiYok, cmdStokSil.Text);
                return;
            }
            if (!Ortam.VeriSilMi(SeciliStok.StokKod + " " + SeciliStok.StokIsim + " silinsin mi?")) return;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                // If a delete fails before Commit, disposing the connection rolls the uncommitted
                // transaction back, so a card is never half deleted.
                SqlTransaction trn = scn.BeginTransaction();
                // The count is read inside the transaction, before anything is deleted.
                if (HareketKontrol(scn, trn, SeciliStok.StokID) > 0)
                {
                    trn.Rollback();
                    MessageBox.Show("Stok kartının hareketleri var, silinemez.", VTM.ProgramAdi);
                    return;
                }
                // The related tables are emptied first and the card row last.
                foreach (string tablo in new[] { "StokBirim", "StokBarkod", "StokKriterFiyat", "CariStokKod", "CariFaturaGurup", "StokPaketIcerik", "StokKarti" })
                {
                    SqlCommand cmd = new SqlCommand("DELETE FROM " + tablo + " WHERE StokID = @p0", scn, trn);
                    cmd.Parameters.AddWithValue("@p0", SeciliStok.StokID);
                    cmd.ExecuteNonQuery();
                }
                trn.Commit();
            }
            // The files are removed after the commit and outside the transaction, with every kind
            // listed through the empty filter.
            StokDosyaListe = new ArsivList("STOK", SeciliStok.StokID);
            StokDosyaListe.Listele("");
            // The loop runs over a copy made by ToList, so Sil may change StokDosyaListe without
            // breaking the enumeration.
            foreach (Arsiv arsiv in StokDosyaListe.ToList())
                StokDosyaListe.Sil(arsiv);
            StokLog(SeciliStok, IslemTipi.Sil);
            // The card leaves both the object list and the grid's table, found there by its ID.
            UrunListesi.Remove(SeciliStok);
            StokTablosu.Rows.Remove(StokTablosu.Select("StokID = " + SeciliStok.StokID)[0]);
        }

        /// <summary>
        /// Writes the edited field of the card at once and logs the change; an empty value, or a code
        /// another card has, is refused and the cell gets its value back.
        /// </summary>
        private void grvStoklar_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            DataRow dr = grvStoklar.GetDataRow(e.RowHandle);
            string saha = e.Column.FieldName;
            // A field set to null is refused; for StokKod an empty code, or one StokKarti.KodVar
            // reports in use, is refused too.
            if (dr[saha] == DBNull.Value || saha == "StokKod" && (Convert.ToString(dr[saha]).Trim().Length == 0 || StokKarti.KodVar(Convert.ToString(dr[saha]).Trim())))
            {
                MessageBox.Show("Bu değer kullanılamaz (boş ya da başka bir stok kartının kodu).", VTM.ProgramAdi);
                // Goes back to the value of the last AcceptChanges, the one read or last written.
                dr.RejectChanges();
                return;
            }
            // The card object is found by the row's hidden StokID.
            StokKarti kart = UrunListesi.Find(k => k.StokID == Convert.ToInt64(dr["StokID"]));
            // The column written is the grid field name, which is a StokKarti property name taken
            // from the columns built at load.
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "UPDATE StokKarti SET " + saha + " = @p0 WHERE StokID = @p1", dr[saha], kart.StokID);
            // Keeps the card object in step with the row, so lookups and the log see the new
            // value.
            typeof(StokKarti).GetProperty(saha).SetValue(kart, dr[saha]);
            // Makes this value the one a later RejectChanges goes back to.
            dr.AcceptChanges();
            StokLog(kart, IslemTipi.Degistir);
        }

        /// <summary>
        /// Raised when the focused stock row changes: its card becomes SeciliStok and the shown panel
        /// is filled for it.
        /// </summary>
        private void grvStoklar_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DataRow dr = grvStoklar.GetFocusedDataRow();
            // A missing focused row passes 0, which leaves no card selected.
            StokYukle(dr == null ? 0 : Convert.ToInt64(dr["StokID"]));
        }

        private void cmdBirimler_Click(object sender, EventArgs e)
        {
            PanelGoster(gcBirimler, delegate
            {
                // The main unit is passed as @p1 and selected as column B, so every unit row shows
                // it.
                StokBirimTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Sira, Carpan, @p1 AS B, Bolen, Birim, Degisken, Siparis FROM StokBirim WHERE StokID = @p0 ORDER BY Sira", SeciliStok.StokID, SeciliStok.StokBirim);
                // New rows typed in the grid show the main unit too.
                StokBirimTablosu.Columns["B"].DefaultValue = SeciliStok.StokBirim;
                Bagla(gctBirimler, StokBirimTablosu);
            });
        }

        private void grvBirimler_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Birimler_Kaydet();
        }

        private void grvBirimler_KeyDown(object sender, KeyEventArgs e)
        {
            SatirSil(grvBirimler, e);
        }

        private void grvBirimler_RowCountChanged(object sender, EventArgs e)
        {
            if (!Yukleniyor) Birimler_Kaydet();
        }

        /// <summary>Lists the selected card's barcodes; the unit column offers the card's units.</summary>
        private void cmdBarkodlar_Click(object sender, EventArgs e)
        {
            PanelGoster(gcBarkodlar, delegate
            {
                // The unit choices are rebuilt for each card, since each card has its own units.
                ricBKStokBirim.Items.Clear();
                foreach (StokBirim birim in StokBirim.Birimler(SeciliStok))
                    ricBKStokBirim.Items.Add(birim.Birim);
                StokBarkodTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Birim, Barkod, MiktarCarpan, FiyatCarpan, BarkodFormat FROM StokBarkod WHERE StokID = @p0 ORDER BY Barkod", SeciliStok.StokID);
                Bagla(gctBarkodlar, StokBarkodTablosu);
                // Remembered so a refused barcode in the focused row can be given back.
                GecerliBarkod = Convert.ToString(grvBarkodlar.GetFocusedRowCellValue(grcBKBarkod));
            });
        }

        /// <summary>A barcode BarkodKontrol refuses is reported and the cell gets the row's former barcode back.</summary>
        private void grvBarkodlar_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only the barcode column is checked; a change in any other column is saved at once.
            if (e.Column == grcBKBarkod)
            {
                if (!BarkodKontrol(Convert.ToString(e.Value)))
                {
                    MessageBox.Show("Bu barkod boş ya da başka bir stok kartında kayıtlı.", VTM.ProgramAdi);
                    // The check runs after the cell already holds the new value, so the remembered
                    // one is written back and nothing is saved.
                    grvBarkodlar.GetDataRow(e.RowHandle)["Barkod"] = (object)GecerliBarkod ?? DBNull.Value;
                    return;
                }
                // The accepted barcode becomes the one given back after a later refusal.
                GecerliBarkod = Convert.ToString(e.Value);
            }
            Barkodlar_Kaydet();
        }

        private void grvBarkodlar_KeyDown(object sender, KeyEventArgs e)
        {
            SatirSil(grvBarkodlar, e);
        }

        private void grvBarkodlar_RowCountChanged(object sender, EventArgs e)
        {
            if (!Yukleniyor) Barkodlar_Kaydet();
        }

        private void grvBarkodlar_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Keeps the remembered barcode that of the newly focused row.
            GecerliBarkod = Convert.ToString(grvBarkodlar.GetFocusedRowCellValue(grcBKBarkod));
        }

        /// <summary>
        /// A ValidateRow handler that keeps the focus on a barcode row whose barcode BarkodKontrol
        /// refuses (an empty one, or one another card holds).
        /// </summary>
        private void grvBarkodlar_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // A refused row keeps the grid on it with this message until the barcode is changed.
            e.Valid = BarkodKontrol(Convert.ToString(((DataRowView)e.Row)["Barkod"]));
            if (!e.Valid) e.ErrorText = "Bu barkod boş ya da başka bir stok kartında kayıtlı.";
        }

        private void cmdKriterler_Click(object sender, EventArgs e)
        {
            // The criteria loader is the method itself, so a newly selected card rereads its
            // criteria.
            PanelGoster(gcKriterler, StokKriterGurup_Goster);
        }

        private void grvSKKriter_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Kriterler_Kaydet();
        }

        private void grvSKKriter_KeyDown(object sender, KeyEventArgs e)
        {
            SatirSil(grvSKKriter, e);
        }

        private void grvSKKriter_RowCountChanged(object sender, EventArgs e)
        {
            // Saving is skipped while Bagla is giving the grid its source.
            if (!Yukleniyor) Kriterler_Kaydet();
        }

        private void lbcSKGurup_SelectedIndexChanged(object sender, EventArgs e)
        {
            StokKriterKriter_Duzenle();
        }

        private void beSKGurup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            StokKriterGurup_Duzenle();
        }

        private void cmdCariStokKod_Click(object sender, EventArgs e)
        {
            PanelGoster(gcCariStokKod, delegate
            {
                CariStokKodTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT CariID, StokKod, StokIsim, StokGurupKod, StokGurupIsim FROM CariStokKod WHERE StokID = @p0 ORDER BY CariID", SeciliStok.StokID);
                Bagla(gctCariStokKod, CariStokKodTablosu);
            });
        }

        private void cmdCariFaturaGurup_Click(object sender, EventArgs e)
        {
            PanelGoster(gcCariFaturaGurup, delegate
            {
                CariFaturaGurupTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT CariID, FaturaGurup FROM CariFaturaGurup WHERE StokID = @p0 ORDER BY CariID", SeciliStok.StokID);
                Bagla(gctCariFaturaGurup, CariFaturaGurupTablosu);
            });
        }

        private void grvCariStokKod_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            CariStokKod_Kaydet();
        }

        private void grvCariStokKod_KeyDown(object sender, KeyEventArgs e)
        {
            SatirSil(grvCariStokKod, e);
        }

        private void grvCariStokKod_RowCountChanged(object sender, EventArgs e)
        {
            if (!Yukleniyor) CariStokKod_Kaydet();
        }

        private void grvCariFaturaGurup_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            CariFaturaGurup_Kaydet();
        }

        private void grvCariFaturaGurup_KeyDown(object sender, KeyEventArgs e)
        {
            SatirSil(grvCariFaturaGurup, e);
        }

        private void grvCariFaturaGurup_RowCountChanged(object sender, EventArgs e)
        {
            if (!Yukleniyor) CariFaturaGurup_Kaydet();
        }

        private void cmdPaketIcerik_Click(object sender, EventArgs e)
        {
            PanelGoster(gcPaketIcerik, delegate
            {
                // The join brings each content card's main unit, ordered by the content card's
                // code.
                PaketIcerikTablosu = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT p.IcerikStokID, p.Miktar, p.Bayat, s.StokBirim FROM StokPaketIcerik p JOIN StokKarti s ON s.StokID = p.IcerikStokID WHERE p.StokID = @p0 ORDER BY s.StokKod", SeciliStok.StokID);
                Bagla(gctPaketIcerik, PaketIcerikTablosu);
            });
        }

        /// <summary>A stock chosen for the package brings its unit along.</summary>
        private void grvPaketIcerik_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == grcPIStokKod)
            {
                // The chosen value is the content card's ID, the lookup's value member.
                StokKarti icerik = UrunListesi.Find(k => k.StokID == Ortam.SayiDonustur(e.Value));
                // A value that matches no listed card leaves the unit empty.
                grvPaketIcerik.GetDataRow(e.RowHandle)["StokBirim"] = icerik == null ? "" : icerik.StokBirim;
            }
            PaketIcerik_Kaydet();
        }

        private void grvPaketIcerik_KeyDown(object sender, KeyEventArgs e)
        {
            SatirSil(grvPaketIcerik, e);
        }

        private void grvPaketIcerik_RowCountChanged(object sender, EventArgs e)
        {
            if (!Yukleniyor) PaketIcerik_Kaydet();
        }

        private void cmdArsiv_Click(object sender, EventArgs e)
        {
            // The archive loader rereads the list with the kind chosen in cbeDosyaTipi.
            PanelGoster(gcArsiv, StokDosyaListe_Yukle);
        }

        /// <summary>The list shows the files of the chosen kind (every kind when none is chosen).</summary>
        private void cbeDosyaTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before a card is selected there is no archive to list.
            if (SeciliStok != null) StokDosyaListe_Yukle();
        }

        private void beDosyaIsmi_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only a confirmed choice fills in the path.
            if (ofdStokDosya.ShowDialog(this) == DialogResult.OK) beDosyaIsmi.EditValue = ofdStokDosya.FileName;
        }

        /// <summary>Keeps the chosen file for the selected card, of the chosen kind and with the description typed.</summary>
        private void cmdDosyaEkle_Click(object sender, EventArgs e)
        {
            string dosya = Convert.ToString(beDosyaIsmi.EditValue);
            // Nothing is added without a selected card and a path that exists on disk.
            if (SeciliStok == null || !File.Exists(dosya))
            {
                MessageBox.Show("Eklenecek dosyayı seçiniz.", VTM.ProgramAdi);
                return;
            }
            // The arguments are the kind's text, the file path and the description, in that order.
            StokDosyaListe.Ekle(Convert.ToString(cbeDosyaTipi.EditValue), dosya, Convert.ToString(teDosyaAciklama.EditValue));
            // The inputs are cleared and the list is read again, so the new file shows.
            beDosyaIsmi.EditValue = "";
            teDosyaAciklama.EditValue = "";
            StokDosyaListe_Yukle();
        }

        /// <summary>A changed description is written at once.</summary>
        private void grvStokDosya_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // GetDataSourceRowIndex turns the view's row handle into the list index, so a sorted
            // view still saves the right file.
            StokDosyaListe.Kaydet(StokDosyaListe[grvStokDosya.GetDataSourceRowIndex(e.RowHandle)]);
        }

        /// <summary>Delete removes the focused file, its record and its kept copy, once confirmed.</summary>
        private void grvStokDosya_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || grvStokDosya.FocusedRowHandle < 0 || !Ortam.VeriSilMi("Dosya silinsin mi?")) return;
            StokDosyaListe.Sil(StokDosyaListe[grvStokDosya.GetDataSourceRowIndex(grvStokDosya.FocusedRowHandle)]);
            // The grid is refreshed because the list it is bound to has changed under it.
            gctStokDosya.RefreshDataSource();
        }

        private void cmdYeniStok_Click(object sender, EventArgs e)
        {
            // The new card panel needs no selected card, so it passes no loader.
            PanelGoster(gcYeniStok, null);
            teStokKod.EditValue = "";
            teStokIsim.EditValue = "";
            teStokBirim.EditValue = "";
            // The first stock type is chosen by default.
            cbeStokTip.SelectedIndex = 0;
        }

        /// <summary>A code another card has is refused as soon as it is typed.</summary>
        private void teStokKod_Leave(object sender, EventArgs e)
        {
            // Checked on leaving the field, before the save button checks again.
            if (StokKarti.KodVar(Convert.ToString(teStokKod.EditValue).Trim()))
            {
                MessageBox.Show("Bu stok kodu kullanılıyor.", VTM.ProgramAdi);
                teStokKod.EditValue = "";
            }
        }

        /// <summary>Records the new card with its name, main unit and type, logs it and selects it in the list.</summary>
        private void cmdYeniStokKaydet_Click(object sender, EventArgs e)
        {
            string kod = Convert.ToString(teStokKod.EditValue).Trim();
            // Checked again on save, since the code may have been typed without leaving the field.
            if (kod.Length == 0 || cbeStokTip.SelectedIndex < 0 || StokKarti.KodVar(kod))
            {
                MessageBox.Show("Kullanılmayan bir stok kodu ve stok tipi giriniz.", VTM.ProgramAdi);
                return;
            }
            // The type code is read from StokTipTablo at the combo's index; the remaining
            // arguments are passed as the fixed values shown.
            long id = StokKarti.YeniKart(kod, Convert.ToString(teStokIsim.EditValue).Trim(), Convert.ToInt32(StokTipTablo.Rows[cbeStokTip.SelectedIndex]["kod"]),
                Convert.ToString(teStokBirim.EditValue).Trim(), "", 0, null, 0, 0, false);
            // The list is read again so the new card and its ID are in UrunListesi and the grid.
            StokTablosu_Doldur();
            StokLog(UrunListesi.Find(k => k.StokID == id), IslemTipi.Ekle);
            // Selecting the new row also fills the shown panel for it.
            StokSec(id);
            // Code and name are cleared; unit and type stay for the next card.
            teStokKod.EditValue = "";
            teStokIsim.EditValue = "";
        }

        /// <summary>Selects in the list the card that holds the barcode typed.</summary>
        private void beBarkodAra_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The list is read first when it never has been, so StokSec can find the card.
            if (StokTablosu == null) StokTablosu_Doldur();
            List<long> stoklar = BarkodStoklari(Convert.ToString(beBarkodAra.EditValue).Trim());
            // With several holders the first ID returned is selected; a holder not listed gets the
            // same message as none.
            if (stoklar.Count == 0 || !StokSec(stoklar[0])) MessageBox.Show("Bu barkodu taşıyan bir stok kartı yok.", VTM.ProgramAdi);
        }

        private void cmdDevir_Click(object sender, EventArgs e)
        {
            PanelGoster(gcDevir, delegate
            {
                // The unit label beside the quantity shows the card's main unit.
                lblDevirBirim.Text = SeciliStok.StokBirim;
                StokDevir_Goster();
            });
        }

        private void lueDevirDepo_EditValueChanged(object sender, EventArgs e)
        {
            // A new depot changes both the entries listed and the holding shown.
            if (SeciliStok != null) StokDevir_Goster();
        }

        private void chkDevirBayat_CheckedChanged(object sender, EventArgs e)
        {
            // Only the holding depends on the stale goods choice, so the entries are not read
            // again.
            StokDevirMevcut_Goster();
        }

        private void dteDevirTarih_EditValueChanged(object sender, EventArgs e)
        {
            // Only the holding depends on the date, so the entries are not read again.
            StokDevirMevcut_Goster();
        }

        private void cmdDevirGiris_Click(object sender, EventArgs e)
        {
            StokDevir_Kaydet("G");
        }

        private void cmdDevirCikis_Click(object sender, EventArgs e)
        {
            StokDevir_Kaydet("C");
        }

        private void cmdDevirSil_Click(object sender, EventArgs e)
        {
            StokDevir_Sil();
        }

        /// <summary>
        /// The print button handler: prsRapor shows the print preview of the stock list as the grid
        /// shows it.
        /// </summary>
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            // The link prints the stock grid as it is shown, with its sorting and visible columns.
            PrintableComponentLink lnkStok = new PrintableComponentLink(prsRapor);
            lnkStok.Component = gctStoklar;
            // Landscape pages fit the many card columns better.
            lnkStok.Landscape = true;
            lnkStok.CreateDocument();
            // The preview window takes this form's title.
            prsRapor.PreviewFormEx.Text = this.Text;
            prsRapor.PreviewFormEx.Show();
        }

        /// <summary>Opens the stock group screen; the list is read again when it is closed, with the groups given there.</summary>
        private void cmdStokGurup_Click(object sender, EventArgs e)
        {
            frmStokGurup ekran = new frmStokGurup();
            // The group screen opens in the same MDI parent as this form.
            ekran.MdiParent = MdiParent;
            // The check skips rereading when this form was closed before the group screen.
            ekran.FormClosed += delegate { if (!IsDisposed) StokTablosu_Doldur(); };
            ekran.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes prsRapor, which was created in it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls: the stock list in the middle, the buttons of the side panels on the
        /// left, the side panels (one shown at a time) on the right, and wires the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.pnlSol = new DevExpress.XtraEditors.PanelControl();
            this.pnlSag = new DevExpress.XtraEditors.PanelControl();
            this.pnlOrta = new DevExpress.XtraEditors.PanelControl();
            this.gctStoklar = new DevExpress.XtraGrid.GridControl();
            this.grvStoklar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rilTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ritKDVYuzde = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritMetin16 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritMetin20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritMetin50 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritPOSPLU = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rilMaliyetGurup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.cmdYukle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYeniStok = new DevExpress.XtraEditors.SimpleButton();
            this.cmdStokSil = new DevExpress.XtraEditors.SimpleButton();
            this.cmdBirimler = new DevExpress.XtraEditors.SimpleButton();
            this.cmdBarkodlar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKriterler = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCariStokKod = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCariFaturaGurup = new DevExpress.XtraEditors.SimpleButton();
            this.cmdPaketIcerik = new DevExpress.XtraEditors.SimpleButton();
            this.cmdArsiv = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDevir = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.cmdStokGurup = new DevExpress.XtraEditors.SimpleButton();
            this.lblBarkodAra = new DevExpress.XtraEditors.LabelControl();
            this.beBarkodAra = new DevExpress.XtraEditors.ButtonEdit();
            this.gcBirimler = new DevExpress.XtraEditors.GroupControl();
            this.gctBirimler = new DevExpress.XtraGrid.GridControl();
            this.grvBirimler = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcDBCarpan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBX1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBBolen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBX2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBBirim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBDegisken = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDBSiparis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritKatsayi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritDBBirim = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritDBBarkod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcBarkodlar = new DevExpress.XtraEditors.GroupControl();
            this.gctBarkodlar = new DevExpress.XtraGrid.GridControl();
            this.grvBarkodlar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcBKStokBirim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBKBarkod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBKMiktarCarpan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBKFiyatCarpan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBKBarkodFormat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricBKStokBirim = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ritBKBarkod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritBKCarpan = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritBKBarkodFormat = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcKriterler = new DevExpress.XtraEditors.GroupControl();
            this.gctSKKriter = new DevExpress.XtraGrid.GridControl();
            this.grvSKKriter = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcSKKKriter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSKKFiyatYuzde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSKKFiyatTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSKKReceteID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritSKKKriter = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritSKKFiyatYuzde = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritSKKFiyatTutar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rilSKKRecete = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcCariStokKod = new DevExpress.XtraEditors.GroupControl();
            this.gctCariStokKod = new DevExpress.XtraGrid.GridControl();
            this.grvCariStokKod = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcCSKCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCSKStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCSKStokIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCSKStokGurupKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCSKStokGurupIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilCSKCari = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ritCSKStokKod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritCSKStokIsim = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcCariFaturaGurup = new DevExpress.XtraEditors.GroupControl();
            this.gctCariFaturaGurup = new DevExpress.XtraGrid.GridControl();
            this.grvCariFaturaGurup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcCFGCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCFGFaturaGurup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilCFGCari = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ritCFGFaturaGurup = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcPaketIcerik = new DevExpress.XtraEditors.GroupControl();
            this.gctPaketIcerik = new DevExpress.XtraGrid.GridControl();
            this.grvPaketIcerik = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcPIStokKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPIMiktar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPIStokBirim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPIBayatStok = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilPIStok = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ritPIMiktar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcArsiv = new DevExpress.XtraEditors.GroupControl();
            this.gctStokDosya = new DevExpress.XtraGrid.GridControl();
            this.grvStokDosya = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcSDVeriTipi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSDKayitZamani = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSDDosyaIsmi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSDAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritSDAciklama = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcDevir = new DevExpress.XtraEditors.GroupControl();
            this.gctDevir = new DevExpress.XtraGrid.GridControl();
            this.grvDevir = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcDevirTarih = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDevirBayat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDevirGC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDevirMiktar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDevirFiyat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDevirAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblSKGurup = new DevExpress.XtraEditors.LabelControl();
            this.beSKGurup = new DevExpress.XtraEditors.ButtonEdit();
            this.lbcSKGurup = new DevExpress.XtraEditors.ListBoxControl();
            this.lblDosyaTipi = new DevExpress.XtraEditors.LabelControl();
            this.cbeDosyaTipi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDosyaIsmi = new DevExpress.XtraEditors.LabelControl();
            this.beDosyaIsmi = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDosyaAciklama = new DevExpress.XtraEditors.LabelControl();
            this.teDosyaAciklama = new DevExpress.XtraEditors.TextEdit();
            this.cmdDosyaEkle = new DevExpress.XtraEditors.SimpleButton();
            this.ofdStokDosya = new System.Windows.Forms.OpenFileDialog();
            this.gcYeniStok = new DevExpress.XtraEditors.GroupControl();
            this.lblStokKodTip = new DevExpress.XtraEditors.LabelControl();
            this.teStokKod = new DevExpress.XtraEditors.TextEdit();
            this.cbeStokTip = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblStokIsim = new DevExpress.XtraEditors.LabelControl();
            this.teStokIsim = new DevExpress.XtraEditors.TextEdit();
            this.lblStokBirim = new DevExpress.XtraEditors.LabelControl();
            this.teStokBirim = new DevExpress.XtraEditors.TextEdit();
            this.cmdYeniStokKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.lblDevirDepo = new DevExpress.XtraEditors.LabelControl();
            this.lueDevirDepo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDevirTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteDevirTarih = new DevExpress.XtraEditors.DateEdit();
            this.chkDevirBayat = new DevExpress.XtraEditors.CheckEdit();
            this.lblDevirMevcut = new DevExpress.XtraEditors.LabelControl();
            this.lblDevirMiktar = new DevExpress.XtraEditors.LabelControl();
            this.teDevirMiktar = new DevExpress.XtraEditors.TextEdit();
            this.lblDevirBirim = new DevExpress.XtraEditors.LabelControl();
            this.lblDevirFiyat = new DevExpress.XtraEditors.LabelControl();
            this.teDevirFiyat = new DevExpress.XtraEditors.TextEdit();
            this.lblDevirAciklama = new DevExpress.XtraEditors.LabelControl();
            this.teDevirAciklama = new DevExpress.XtraEditors.TextEdit();
            this.cmdDevirGiris = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDevirCikis = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDevirSil = new DevExpress.XtraEditors.SimpleButton();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.SuspendLayout();

            // repository items
            this.rilTip.Name = "rilTip";
            this.rilTip.ValueMember = "kod";
            this.rilTip.DisplayMember = "bilgi";
            this.rilTip.NullText = "";
            this.rilMaliyetGurup.Name = "rilMaliyetGurup";
            this.rilMaliyetGurup.ValueMember = "KOD";
            this.rilMaliyetGurup.DisplayMember = "ISIM";
            this.rilMaliyetGurup.NullText = "";
            this.rilCSKCari.Name = "rilCSKCari";
            this.rilCSKCari.ValueMember = "CariID";
            this.rilCSKCari.DisplayMember = "CariKod";
            this.rilCSKCari.NullText = "";
            this.rilCFGCari.Name = "rilCFGCari";
            this.rilCFGCari.ValueMember = "CariID";
            this.rilCFGCari.DisplayMember = "CariKod";
            this.rilCFGCari.NullText = "";
            this.rilSKKRecete.Name = "rilSKKRecete";
            this.rilSKKRecete.ValueMember = "SiraNo";
            this.rilSKKRecete.DisplayMember = "Isim";
            this.rilSKKRecete.NullText = "";
            this.rilPIStok.Name = "rilPIStok";
            this.rilPIStok.ValueMember = "StokID";
            this.rilPIStok.DisplayMember = "StokKod";
            this.rilPIStok.NullText = "";
            this.ritKDVYuzde.Name = "ritKDVYuzde";
            this.ritKDVYuzde.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritKDVYuzde.Mask.EditMask = "n0";
            this.ritMetin16.Name = "ritMetin16";
            this.ritMetin16.MaxLength = 16;
            this.ritMetin20.Name = "ritMetin20";
            this.ritMetin20.MaxLength = 20;
            this.ritMetin50.Name = "ritMetin50";
            this.ritMetin50.MaxLength = 50;
            this.ritPOSPLU.Name = "ritPOSPLU";
            this.ritPOSPLU.MaxLength = 20;
            this.ritKatsayi.Name = "ritKatsayi";
            this.ritKatsayi.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritKatsayi.Mask.EditMask = "n3";
            this.ritDBBirim.Name = "ritDBBirim";
            this.ritDBBirim.MaxLength = 20;
            this.ritDBBarkod.Name = "ritDBBarkod";
            this.ritDBBarkod.MaxLength = 30;
            this.ricBKStokBirim.Name = "ricBKStokBirim";
            this.ricBKStokBirim.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ritBKBarkod.Name = "ritBKBarkod";
            this.ritBKBarkod.MaxLength = 30;
            this.ritBKCarpan.Name = "ritBKCarpan";
            this.ritBKCarpan.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritBKCarpan.Mask.EditMask = "n3";
            this.ritBKBarkodFormat.Name = "ritBKBarkodFormat";
            this.ritBKBarkodFormat.MaxLength = 30;
            this.ritSKKKriter.Name = "ritSKKKriter";
            this.ritSKKKriter.MaxLength = 20;
            this.ritSKKFiyatYuzde.Name = "ritSKKFiyatYuzde";
            this.ritSKKFiyatYuzde.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritSKKFiyatYuzde.Mask.EditMask = "n2";
            this.ritSKKFiyatTutar.Name = "ritSKKFiyatTutar";
            this.ritSKKFiyatTutar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritSKKFiyatTutar.Mask.EditMask = "n2";
            this.ritCSKStokKod.Name = "ritCSKStokKod";
            this.ritCSKStokKod.MaxLength = 30;
            this.ritCSKStokIsim.Name = "ritCSKStokIsim";
            this.ritCSKStokIsim.MaxLength = 100;
            this.ritCFGFaturaGurup.Name = "ritCFGFaturaGurup";
            this.ritCFGFaturaGurup.MaxLength = 50;
            this.ritPIMiktar.Name = "ritPIMiktar";
            this.ritPIMiktar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritPIMiktar.Mask.EditMask = "n3";
            this.ritSDAciklama.Name = "ritSDAciklama";
            this.ritSDAciklama.MaxLength = 250;

            // grvStoklar / gctStoklar: the columns are made from the card's fields when the cards are read
            this.grvStoklar.GridControl = this.gctStoklar;
            this.grvStoklar.Name = "grvStoklar";
            this.grvStoklar.OptionsView.ShowGroupPanel = false;
            this.grvStoklar.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvStoklar_CellValueChanged);
            this.grvStoklar.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvStoklar_FocusedRowChanged);
            this.gctStoklar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctStoklar.MainView = this.grvStoklar;
            this.gctStoklar.Name = "gctStoklar";
            this.gctStoklar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.rilTip, this.ritKDVYuzde, this.ritMetin16, this.ritMetin20, this.ritMetin50, this.ritPOSPLU, this.rilMaliyetGurup});
            this.gctStoklar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvStoklar });

            // gcBirimler
            this.grcDBCarpan.Caption = "Çarpan";
            this.grcDBCarpan.FieldName = "Carpan";
            this.grcDBCarpan.Name = "grcDBCarpan";
            this.grcDBCarpan.ColumnEdit = this.ritKatsayi;
            this.grcDBCarpan.VisibleIndex = 0;
            this.grcDBX1.Caption = "";
            this.grcDBX1.FieldName = "X1";
            this.grcDBX1.Name = "grcDBX1";
            this.grcDBX1.OptionsColumn.AllowEdit = false;
            this.grcDBX1.VisibleIndex = 1;
            this.grcDBB.Caption = "Ana Birim";
            this.grcDBB.FieldName = "B";
            this.grcDBB.Name = "grcDBB";
            this.grcDBB.OptionsColumn.AllowEdit = false;
            this.grcDBB.VisibleIndex = 2;
            this.grcDBE.Caption = "";
            this.grcDBE.FieldName = "E";
            this.grcDBE.Name = "grcDBE";
            this.grcDBE.OptionsColumn.AllowEdit = false;
            this.grcDBE.VisibleIndex = 3;
            this.grcDBBolen.Caption = "Bölen";
            this.grcDBBolen.FieldName = "Bolen";
            this.grcDBBolen.Name = "grcDBBolen";
            this.grcDBBolen.ColumnEdit = this.ritKatsayi;
            this.grcDBBolen.VisibleIndex = 4;
            this.grcDBX2.Caption = "";
            this.grcDBX2.FieldName = "X2";
            this.grcDBX2.Name = "grcDBX2";
            this.grcDBX2.OptionsColumn.AllowEdit = false;
            this.grcDBX2.VisibleIndex = 5;
            this.grcDBBirim.Caption = "Birim";
            this.grcDBBirim.FieldName = "Birim";
            this.grcDBBirim.Name = "grcDBBirim";
            this.grcDBBirim.ColumnEdit = this.ritDBBirim;
            this.grcDBBirim.VisibleIndex = 6;
            this.grcDBDegisken.Caption = "Değişken";
            this.grcDBDegisken.FieldName = "Degisken";
            this.grcDBDegisken.Name = "grcDBDegisken";
            this.grcDBDegisken.VisibleIndex = 7;
            this.grcDBSiparis.Caption = "Sipariş";
            this.grcDBSiparis.FieldName = "Siparis";
            this.grcDBSiparis.Name = "grcDBSiparis";
            this.grcDBSiparis.VisibleIndex = 8;
            this.grcDBX1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.grcDBX1.UnboundExpression = "'X'";
            this.grcDBE.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.grcDBE.UnboundExpression = "'='";
            this.grcDBX2.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.grcDBX2.UnboundExpression = "'X'";
            this.grvBirimler.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcDBCarpan, this.grcDBX1, this.grcDBB, this.grcDBE, this.grcDBBolen, this.grcDBX2, this.grcDBBirim, this.grcDBDegisken, this.grcDBSiparis});
            this.grvBirimler.GridControl = this.gctBirimler;
            this.grvBirimler.Name = "grvBirimler";
            this.grvBirimler.OptionsView.ShowGroupPanel = false;
            this.grvBirimler.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvBirimler.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvBirimler_CellValueChanged);
            this.grvBirimler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvBirimler_KeyDown);
            this.grvBirimler.RowCountChanged += new System.EventHandler(this.grvBirimler_RowCountChanged);
            this.gctBirimler.MainView = this.grvBirimler;
            this.gctBirimler.Name = "gctBirimler";
            this.gctBirimler.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritKatsayi, this.ritDBBirim, this.ritDBBarkod });
            this.gctBirimler.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvBirimler });
            this.gctBirimler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBirimler.Size = new System.Drawing.Size(468, 618);
            this.gcBirimler.Controls.Add(this.gctBirimler);
            this.gcBirimler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBirimler.Name = "gcBirimler";
            this.gcBirimler.Text = "BİRİMLER";
            this.gcBirimler.Visible = false;

            // gcBarkodlar
            this.grcBKStokBirim.Caption = "Birim";
            this.grcBKStokBirim.FieldName = "Birim";
            this.grcBKStokBirim.Name = "grcBKStokBirim";
            this.grcBKStokBirim.ColumnEdit = this.ricBKStokBirim;
            this.grcBKStokBirim.VisibleIndex = 0;
            this.grcBKBarkod.Caption = "Barkod";
            this.grcBKBarkod.FieldName = "Barkod";
            this.grcBKBarkod.Name = "grcBKBarkod";
            this.grcBKBarkod.ColumnEdit = this.ritBKBarkod;
            this.grcBKBarkod.VisibleIndex = 1;
            this.grcBKMiktarCarpan.Caption = "Miktar Çarpan";
            this.grcBKMiktarCarpan.FieldName = "MiktarCarpan";
            this.grcBKMiktarCarpan.Name = "grcBKMiktarCarpan";
            this.grcBKMiktarCarpan.ColumnEdit = this.ritBKCarpan;
            this.grcBKMiktarCarpan.VisibleIndex = 2;
            this.grcBKFiyatCarpan.Caption = "Fiyat Çarpan";
            this.grcBKFiyatCarpan.FieldName = "FiyatCarpan";
            this.grcBKFiyatCarpan.Name = "grcBKFiyatCarpan";
            this.grcBKFiyatCarpan.ColumnEdit = this.ritBKCarpan;
            this.grcBKFiyatCarpan.VisibleIndex = 3;
            this.grcBKBarkodFormat.Caption = "Barkod Format";
            this.grcBKBarkodFormat.FieldName = "BarkodFormat";
            this.grcBKBarkodFormat.Name = "grcBKBarkodFormat";
            this.grcBKBarkodFormat.ColumnEdit = this.ritBKBarkodFormat;
            this.grcBKBarkodFormat.VisibleIndex = 4;
            this.grvBarkodlar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcBKStokBirim, this.grcBKBarkod, this.grcBKMiktarCarpan, this.grcBKFiyatCarpan, this.grcBKBarkodFormat});
            this.grvBarkodlar.GridControl = this.gctBarkodlar;
            this.grvBarkodlar.Name = "grvBarkodlar";
            this.grvBarkodlar.OptionsView.ShowGroupPanel = false;
            this.grvBarkodlar.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvBarkodlar.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvBarkodlar_CellValueChanged);
            this.grvBarkodlar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvBarkodlar_KeyDown);
            this.grvBarkodlar.RowCountChanged += new System.EventHandler(this.grvBarkodlar_RowCountChanged);
            this.grvBarkodlar.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvBarkodlar_FocusedRowChanged);
            this.grvBarkodlar.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.grvBarkodlar_ValidateRow);
            this.gctBarkodlar.MainView = this.grvBarkodlar;
            this.gctBarkodlar.Name = "gctBarkodlar";
            this.gctBarkodlar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ricBKStokBirim, this.ritBKBarkod, this.ritBKCarpan, this.ritBKBarkodFormat });
            this.gctBarkodlar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvBarkodlar });
            this.gctBarkodlar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBarkodlar.Size = new System.Drawing.Size(468, 618);
            this.gcBarkodlar.Controls.Add(this.gctBarkodlar);
            this.gcBarkodlar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBarkodlar.Name = "gcBarkodlar";
            this.gcBarkodlar.Text = "BARKODLAR";
            this.gcBarkodlar.Visible = false;

            // gcKriterler
            this.grcSKKKriter.Caption = "Kriter";
            this.grcSKKKriter.FieldName = "KriterKodu";
            this.grcSKKKriter.Name = "grcSKKKriter";
            this.grcSKKKriter.ColumnEdit = this.ritSKKKriter;
            this.grcSKKKriter.VisibleIndex = 0;
            this.grcSKKFiyatYuzde.Caption = "Fiyat %";
            this.grcSKKFiyatYuzde.FieldName = "FiyatYuzde";
            this.grcSKKFiyatYuzde.Name = "grcSKKFiyatYuzde";
            this.grcSKKFiyatYuzde.ColumnEdit = this.ritSKKFiyatYuzde;
            this.grcSKKFiyatYuzde.VisibleIndex = 1;
            this.grcSKKFiyatTutar.Caption = "Fiyat Tutar";
            this.grcSKKFiyatTutar.FieldName = "FiyatTutar";
            this.grcSKKFiyatTutar.Name = "grcSKKFiyatTutar";
            this.grcSKKFiyatTutar.ColumnEdit = this.ritSKKFiyatTutar;
            this.grcSKKFiyatTutar.VisibleIndex = 2;
            this.grcSKKReceteID.Caption = "Reçete";
            this.grcSKKReceteID.FieldName = "ReceteID";
            this.grcSKKReceteID.Name = "grcSKKReceteID";
            this.grcSKKReceteID.ColumnEdit = this.rilSKKRecete;
            this.grcSKKReceteID.VisibleIndex = 3;
            this.grvSKKriter.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcSKKKriter, this.grcSKKFiyatYuzde, this.grcSKKFiyatTutar, this.grcSKKReceteID});
            this.grvSKKriter.GridControl = this.gctSKKriter;
            this.grvSKKriter.Name = "grvSKKriter";
            this.grvSKKriter.OptionsView.ShowGroupPanel = false;
            this.grvSKKriter.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvSKKriter.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvSKKriter_CellValueChanged);
            this.grvSKKriter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvSKKriter_KeyDown);
            this.grvSKKriter.RowCountChanged += new System.EventHandler(this.grvSKKriter_RowCountChanged);
            this.gctSKKriter.MainView = this.grvSKKriter;
            this.gctSKKriter.Name = "gctSKKriter";
            this.gctSKKriter.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritSKKKriter, this.ritSKKFiyatYuzde, this.ritSKKFiyatTutar, this.rilSKKRecete });
            this.gctSKKriter.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvSKKriter });
            this.gctSKKriter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctSKKriter.Location = new System.Drawing.Point(185, 25);
            this.gctSKKriter.Size = new System.Drawing.Size(278, 588);
            this.gcKriterler.Size = new System.Drawing.Size(468, 618);
            this.lblSKGurup.Location = new System.Drawing.Point(10, 30);
            this.lblSKGurup.Name = "lblSKGurup";
            this.lblSKGurup.Text = "Gurup";
            this.beSKGurup.Location = new System.Drawing.Point(55, 27);
            this.beSKGurup.Name = "beSKGurup";
            this.beSKGurup.Size = new System.Drawing.Size(120, 20);
            this.beSKGurup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beSKGurup_ButtonClick);
            this.lbcSKGurup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbcSKGurup.DisplayMember = "KOD";
            this.lbcSKGurup.ValueMember = "KOD";
            this.lbcSKGurup.Location = new System.Drawing.Point(10, 55);
            this.lbcSKGurup.Name = "lbcSKGurup";
            this.lbcSKGurup.Size = new System.Drawing.Size(165, 20);
            this.lbcSKGurup.Size = new System.Drawing.Size(165, 558);
            this.lbcSKGurup.SelectedIndexChanged += new System.EventHandler(this.lbcSKGurup_SelectedIndexChanged);
            this.gcKriterler.Controls.Add(this.gctSKKriter);
            this.gcKriterler.Controls.Add(this.lblSKGurup);
            this.gcKriterler.Controls.Add(this.beSKGurup);
            this.gcKriterler.Controls.Add(this.lbcSKGurup);
            this.gcKriterler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKriterler.Name = "gcKriterler";
            this.gcKriterler.Text = "FİYAT KRİTERLERİ";
            this.gcKriterler.Visible = false;

            // gcCariStokKod
            this.grcCSKCariKod.Caption = "Cari";
            this.grcCSKCariKod.FieldName = "CariID";
            this.grcCSKCariKod.Name = "grcCSKCariKod";
            this.grcCSKCariKod.ColumnEdit = this.rilCSKCari;
            this.grcCSKCariKod.VisibleIndex = 0;
            this.grcCSKStokKod.Caption = "Stok Kodu";
            this.grcCSKStokKod.FieldName = "StokKod";
            this.grcCSKStokKod.Name = "grcCSKStokKod";
            this.grcCSKStokKod.ColumnEdit = this.ritCSKStokKod;
            this.grcCSKStokKod.VisibleIndex = 1;
            this.grcCSKStokIsim.Caption = "Stok İsmi";
            this.grcCSKStokIsim.FieldName = "StokIsim";
            this.grcCSKStokIsim.Name = "grcCSKStokIsim";
            this.grcCSKStokIsim.ColumnEdit = this.ritCSKStokIsim;
            this.grcCSKStokIsim.VisibleIndex = 2;
            this.grcCSKStokGurupKod.Caption = "Gurup Kodu";
            this.grcCSKStokGurupKod.FieldName = "StokGurupKod";
            this.grcCSKStokGurupKod.Name = "grcCSKStokGurupKod";
            this.grcCSKStokGurupKod.VisibleIndex = 3;
            this.grcCSKStokGurupIsim.Caption = "Gurup İsmi";
            this.grcCSKStokGurupIsim.FieldName = "StokGurupIsim";
            this.grcCSKStokGurupIsim.Name = "grcCSKStokGurupIsim";
            this.grcCSKStokGurupIsim.VisibleIndex = 4;
            this.grvCariStokKod.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcCSKCariKod, this.grcCSKStokKod, this.grcCSKStokIsim, this.grcCSKStokGurupKod, this.grcCSKStokGurupIsim});
            this.grvCariStokKod.GridControl = this.gctCariStokKod;
            this.grvCariStokKod.Name = "grvCariStokKod";
            this.grvCariStokKod.OptionsView.ShowGroupPanel = false;
            this.grvCariStokKod.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvCariStokKod.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCariStokKod_CellValueChanged);
            this.grvCariStokKod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvCariStokKod_KeyDown);
            this.grvCariStokKod.RowCountChanged += new System.EventHandler(this.grvCariStokKod_RowCountChanged);
            this.gctCariStokKod.MainView = this.grvCariStokKod;
            this.gctCariStokKod.Name = "gctCariStokKod";
            this.gctCariStokKod.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rilCSKCari, this.ritCSKStokKod, this.ritCSKStokIsim });
            this.gctCariStokKod.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCariStokKod });
            this.gctCariStokKod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCariStokKod.Size = new System.Drawing.Size(468, 618);
            this.gcCariStokKod.Controls.Add(this.gctCariStokKod);
            this.gcCariStokKod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCariStokKod.Name = "gcCariStokKod";
            this.gcCariStokKod.Text = "CARİ STOK KODLARI";
            this.gcCariStokKod.Visible = false;

            // gcCariFaturaGurup
            this.grcCFGCariKod.Caption = "Cari";
            this.grcCFGCariKod.FieldName = "CariID";
            this.grcCFGCariKod.Name = "grcCFGCariKod";
            this.grcCFGCariKod.ColumnEdit = this.rilCFGCari;
            this.grcCFGCariKod.VisibleIndex = 0;
            this.grcCFGFaturaGurup.Caption = "Fatura Gurubu";
            this.grcCFGFaturaGurup.FieldName = "FaturaGurup";
            this.grcCFGFaturaGurup.Name = "grcCFGFaturaGurup";
            this.grcCFGFaturaGurup.ColumnEdit = this.ritCFGFaturaGurup;
            this.grcCFGFaturaGurup.VisibleIndex = 1;
            this.grvCariFaturaGurup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcCFGCariKod, this.grcCFGFaturaGurup});
            this.grvCariFaturaGurup.GridControl = this.gctCariFaturaGurup;
            this.grvCariFaturaGurup.Name = "grvCariFaturaGurup";
            this.grvCariFaturaGurup.OptionsView.ShowGroupPanel = false;
            this.grvCariFaturaGurup.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvCariFaturaGurup.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvCariFaturaGurup_CellValueChanged);
            this.grvCariFaturaGurup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvCariFaturaGurup_KeyDown);
            this.grvCariFaturaGurup.RowCountChanged += new System.EventHandler(this.grvCariFaturaGurup_RowCountChanged);
            this.gctCariFaturaGurup.MainView = this.grvCariFaturaGurup;
            this.gctCariFaturaGurup.Name = "gctCariFaturaGurup";
            this.gctCariFaturaGurup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rilCFGCari, this.ritCFGFaturaGurup });
            this.gctCariFaturaGurup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCariFaturaGurup });
            this.gctCariFaturaGurup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCariFaturaGurup.Size = new System.Drawing.Size(468, 618);
            this.gcCariFaturaGurup.Controls.Add(this.gctCariFaturaGurup);
            this.gcCariFaturaGurup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCariFaturaGurup.Name = "gcCariFaturaGurup";
            this.gcCariFaturaGurup.Text = "CARİ FATURA GURUPLARI";
            this.gcCariFaturaGurup.Visible = false;

            // gcPaketIcerik
            this.grcPIStokKod.Caption = "Stok";
            this.grcPIStokKod.FieldName = "IcerikStokID";
            this.grcPIStokKod.Name = "grcPIStokKod";
            this.grcPIStokKod.ColumnEdit = this.rilPIStok;
            this.grcPIStokKod.VisibleIndex = 0;
            this.grcPIMiktar.Caption = "Miktar";
            this.grcPIMiktar.FieldName = "Miktar";
            this.grcPIMiktar.Name = "grcPIMiktar";
            this.grcPIMiktar.ColumnEdit = this.ritPIMiktar;
            this.grcPIMiktar.VisibleIndex = 1;
            this.grcPIStokBirim.Caption = "Birim";
            this.grcPIStokBirim.FieldName = "StokBirim";
            this.grcPIStokBirim.Name = "grcPIStokBirim";
            this.grcPIStokBirim.OptionsColumn.AllowEdit = false;
            this.grcPIStokBirim.VisibleIndex = 2;
            this.grcPIBayatStok.Caption = "Bayat";
            this.grcPIBayatStok.FieldName = "Bayat";
            this.grcPIBayatStok.Name = "grcPIBayatStok";
            this.grcPIBayatStok.VisibleIndex = 3;
            this.grvPaketIcerik.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcPIStokKod, this.grcPIMiktar, this.grcPIStokBirim, this.grcPIBayatStok});
            this.grvPaketIcerik.GridControl = this.gctPaketIcerik;
            this.grvPaketIcerik.Name = "grvPaketIcerik";
            this.grvPaketIcerik.OptionsView.ShowGroupPanel = false;
            this.grvPaketIcerik.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvPaketIcerik.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvPaketIcerik_CellValueChanged);
            this.grvPaketIcerik.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvPaketIcerik_KeyDown);
            this.grvPaketIcerik.RowCountChanged += new System.EventHandler(this.grvPaketIcerik_RowCountChanged);
            this.gctPaketIcerik.MainView = this.grvPaketIcerik;
            this.gctPaketIcerik.Name = "gctPaketIcerik";
            this.gctPaketIcerik.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rilPIStok, this.ritPIMiktar });
            this.gctPaketIcerik.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvPaketIcerik });
            this.gctPaketIcerik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPaketIcerik.Size = new System.Drawing.Size(468, 618);
            this.gcPaketIcerik.Controls.Add(this.gctPaketIcerik);
            this.gcPaketIcerik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPaketIcerik.Name = "gcPaketIcerik";
            this.gcPaketIcerik.Text = "PAKET İÇERİĞİ";
            this.gcPaketIcerik.Visible = false;

            // gcArsiv
            this.grcSDVeriTipi.Caption = "Tip";
            this.grcSDVeriTipi.FieldName = "VeriTipi";
            this.grcSDVeriTipi.Name = "grcSDVeriTipi";
            this.grcSDVeriTipi.OptionsColumn.AllowEdit = false;
            this.grcSDVeriTipi.VisibleIndex = 0;
            this.grcSDKayitZamani.Caption = "Kayıt Zamanı";
            this.grcSDKayitZamani.FieldName = "KayitZamani";
            this.grcSDKayitZamani.Name = "grcSDKayitZamani";
            this.grcSDKayitZamani.OptionsColumn.AllowEdit = false;
            this.grcSDKayitZamani.VisibleIndex = 1;
            this.grcSDDosyaIsmi.Caption = "Dosya";
            this.grcSDDosyaIsmi.FieldName = "DosyaIsmi";
            this.grcSDDosyaIsmi.Name = "grcSDDosyaIsmi";
            this.grcSDDosyaIsmi.OptionsColumn.AllowEdit = false;
            this.grcSDDosyaIsmi.VisibleIndex = 2;
            this.grcSDAciklama.Caption = "Açıklama";
            this.grcSDAciklama.FieldName = "Aciklama";
            this.grcSDAciklama.Name = "grcSDAciklama";
            this.grcSDAciklama.ColumnEdit = this.ritSDAciklama;
            this.grcSDAciklama.VisibleIndex = 3;
            this.grvStokDosya.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcSDVeriTipi, this.grcSDKayitZamani, this.grcSDDosyaIsmi, this.grcSDAciklama});
            this.grvStokDosya.GridControl = this.gctStokDosya;
            this.grvStokDosya.Name = "grvStokDosya";
            this.grvStokDosya.OptionsView.ShowGroupPanel = false;
            this.grvStokDosya.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvStokDosya_CellValueChanged);
            this.grvStokDosya.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvStokDosya_KeyDown);
            this.gctStokDosya.MainView = this.grvStokDosya;
            this.gctStokDosya.Name = "gctStokDosya";
            this.gctStokDosya.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritSDAciklama });
            this.gctStokDosya.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvStokDosya });
            this.gctStokDosya.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctStokDosya.Location = new System.Drawing.Point(5, 115);
            this.gctStokDosya.Size = new System.Drawing.Size(458, 498);
            this.gcArsiv.Size = new System.Drawing.Size(468, 618);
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
            this.ofdStokDosya.Filter = "Tüm Dosyalar|*.*";
            this.ofdStokDosya.Title = "Arşive Eklenecek Dosya";
            this.gcArsiv.Controls.Add(this.gctStokDosya);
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
            this.grcDevirTarih.Caption = "Tarih";
            this.grcDevirTarih.FieldName = "Tarih";
            this.grcDevirTarih.Name = "grcDevirTarih";
            this.grcDevirTarih.OptionsColumn.AllowEdit = false;
            this.grcDevirTarih.VisibleIndex = 0;
            this.grcDevirBayat.Caption = "Bayat";
            this.grcDevirBayat.FieldName = "Bayat";
            this.grcDevirBayat.Name = "grcDevirBayat";
            this.grcDevirBayat.OptionsColumn.AllowEdit = false;
            this.grcDevirBayat.VisibleIndex = 1;
            this.grcDevirGC.Caption = "G/Ç";
            this.grcDevirGC.FieldName = "GC";
            this.grcDevirGC.Name = "grcDevirGC";
            this.grcDevirGC.OptionsColumn.AllowEdit = false;
            this.grcDevirGC.VisibleIndex = 2;
            this.grcDevirMiktar.Caption = "Miktar";
            this.grcDevirMiktar.FieldName = "Miktar";
            this.grcDevirMiktar.Name = "grcDevirMiktar";
            this.grcDevirMiktar.OptionsColumn.AllowEdit = false;
            this.grcDevirMiktar.VisibleIndex = 3;
            this.grcDevirFiyat.Caption = "Fiyat";
            this.grcDevirFiyat.FieldName = "Fiyat";
            this.grcDevirFiyat.Name = "grcDevirFiyat";
            this.grcDevirFiyat.OptionsColumn.AllowEdit = false;
            this.grcDevirFiyat.VisibleIndex = 4;
            this.grcDevirAciklama.Caption = "Açıklama";
            this.grcDevirAciklama.FieldName = "Aciklama";
            this.grcDevirAciklama.Name = "grcDevirAciklama";
            this.grcDevirAciklama.OptionsColumn.AllowEdit = false;
            this.grcDevirAciklama.VisibleIndex = 5;
            this.grvDevir.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcDevirTarih, this.grcDevirBayat, this.grcDevirGC, this.grcDevirMiktar, this.grcDevirFiyat, this.grcDevirAciklama});
            this.grvDevir.GridControl = this.gctDevir;
            this.grvDevir.Name = "grvDevir";
            this.grvDevir.OptionsView.ShowGroupPanel = false;
            this.grvDevir.OptionsBehavior.Editable = false;
            this.gctDevir.MainView = this.grvDevir;
            this.gctDevir.Name = "gctDevir";
            this.gctDevir.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvDevir });
            this.gctDevir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gctDevir.Location = new System.Drawing.Point(5, 165);
            this.gctDevir.Size = new System.Drawing.Size(458, 448);
            this.gcDevir.Size = new System.Drawing.Size(468, 618);
            this.lblDevirDepo.Location = new System.Drawing.Point(10, 30);
            this.lblDevirDepo.Name = "lblDevirDepo";
            this.lblDevirDepo.Text = "Depo";
            this.lueDevirDepo.Location = new System.Drawing.Point(90, 27);
            this.lueDevirDepo.Name = "lueDevirDepo";
            this.lueDevirDepo.Size = new System.Drawing.Size(200, 20);
            this.lueDevirDepo.EditValueChanged += new System.EventHandler(this.lueDevirDepo_EditValueChanged);
            this.lblDevirTarih.Location = new System.Drawing.Point(10, 56);
            this.lblDevirTarih.Name = "lblDevirTarih";
            this.lblDevirTarih.Text = "Tarih";
            this.dteDevirTarih.Location = new System.Drawing.Point(90, 53);
            this.dteDevirTarih.Name = "dteDevirTarih";
            this.dteDevirTarih.Size = new System.Drawing.Size(110, 20);
            this.dteDevirTarih.EditValueChanged += new System.EventHandler(this.dteDevirTarih_EditValueChanged);
            this.chkDevirBayat.Location = new System.Drawing.Point(210, 53);
            this.chkDevirBayat.Name = "chkDevirBayat";
            this.chkDevirBayat.Size = new System.Drawing.Size(70, 20);
            this.chkDevirBayat.Properties.Caption = "Bayat";
            this.chkDevirBayat.CheckedChanged += new System.EventHandler(this.chkDevirBayat_CheckedChanged);
            this.lblDevirMevcut.Location = new System.Drawing.Point(290, 56);
            this.lblDevirMevcut.Name = "lblDevirMevcut";
            this.lblDevirMevcut.Text = "";
            this.lblDevirMiktar.Location = new System.Drawing.Point(10, 82);
            this.lblDevirMiktar.Name = "lblDevirMiktar";
            this.lblDevirMiktar.Text = "Miktar";
            this.teDevirMiktar.Location = new System.Drawing.Point(90, 79);
            this.teDevirMiktar.Name = "teDevirMiktar";
            this.teDevirMiktar.Size = new System.Drawing.Size(100, 20);
            this.teDevirMiktar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDevirMiktar.Properties.Mask.EditMask = "n3";
            this.lblDevirBirim.Location = new System.Drawing.Point(195, 82);
            this.lblDevirBirim.Name = "lblDevirBirim";
            this.lblDevirBirim.Text = "";
            this.lblDevirFiyat.Location = new System.Drawing.Point(260, 82);
            this.lblDevirFiyat.Name = "lblDevirFiyat";
            this.lblDevirFiyat.Text = "Fiyat";
            this.teDevirFiyat.Location = new System.Drawing.Point(300, 79);
            this.teDevirFiyat.Name = "teDevirFiyat";
            this.teDevirFiyat.Size = new System.Drawing.Size(100, 20);
            this.teDevirFiyat.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDevirFiyat.Properties.Mask.EditMask = "n2";
            this.lblDevirAciklama.Location = new System.Drawing.Point(10, 108);
            this.lblDevirAciklama.Name = "lblDevirAciklama";
            this.lblDevirAciklama.Text = "Açıklama";
            this.teDevirAciklama.Location = new System.Drawing.Point(90, 105);
            this.teDevirAciklama.Name = "teDevirAciklama";
            this.teDevirAciklama.Size = new System.Drawing.Size(310, 20);
            this.teDevirAciklama.Properties.MaxLength = 100;
            this.cmdDevirGiris.Location = new System.Drawing.Point(90, 132);
            this.cmdDevirGiris.Name = "cmdDevirGiris";
            this.cmdDevirGiris.Size = new System.Drawing.Size(80, 23);
            this.cmdDevirGiris.Text = "Giriş";
            this.cmdDevirGiris.Click += new System.EventHandler(this.cmdDevirGiris_Click);
            this.cmdDevirCikis.Location = new System.Drawing.Point(180, 132);
            this.cmdDevirCikis.Name = "cmdDevirCikis";
            this.cmdDevirCikis.Size = new System.Drawing.Size(80, 23);
            this.cmdDevirCikis.Text = "Çıkış";
            this.cmdDevirCikis.Click += new System.EventHandler(this.cmdDevirCikis_Click);
            this.cmdDevirSil.Location = new System.Drawing.Point(270, 132);
            this.cmdDevirSil.Name = "cmdDevirSil";
            this.cmdDevirSil.Size = new System.Drawing.Size(80, 23);
            this.cmdDevirSil.Text = "Sil";
            this.cmdDevirSil.Click += new System.EventHandler(this.cmdDevirSil_Click);
            this.gcDevir.Controls.Add(this.gctDevir);
            this.gcDevir.Controls.Add(this.lblDevirDepo);
            this.gcDevir.Controls.Add(this.lueDevirDepo);
            this.gcDevir.Controls.Add(this.lblDevirTarih);
            this.gcDevir.Controls.Add(this.dteDevirTarih);
            this.gcDevir.Controls.Add(this.chkDevirBayat);
            this.gcDevir.Controls.Add(this.lblDevirMevcut);
            this.gcDevir.Controls.Add(this.lblDevirMiktar);
            this.gcDevir.Controls.Add(this.teDevirMiktar);
            this.gcDevir.Controls.Add(this.lblDevirBirim);
            this.gcDevir.Controls.Add(this.lblDevirFiyat);
            this.gcDevir.Controls.Add(this.teDevirFiyat);
            this.gcDevir.Controls.Add(this.lblDevirAciklama);
            this.gcDevir.Controls.Add(this.teDevirAciklama);
            this.gcDevir.Controls.Add(this.cmdDevirGiris);
            this.gcDevir.Controls.Add(this.cmdDevirCikis);
            this.gcDevir.Controls.Add(this.cmdDevirSil);
            this.gcDevir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDevir.Name = "gcDevir";
            this.gcDevir.Text = "DEVİR";
            this.gcDevir.Visible = false;

            // gcYeniStok
            this.lblStokKodTip.Location = new System.Drawing.Point(10, 30);
            this.lblStokKodTip.Name = "lblStokKodTip";
            this.lblStokKodTip.Text = "Kod / Tip";
            this.teStokKod.Location = new System.Drawing.Point(90, 27);
            this.teStokKod.Name = "teStokKod";
            this.teStokKod.Size = new System.Drawing.Size(150, 20);
            this.teStokKod.Properties.MaxLength = 20;
            this.teStokKod.Leave += new System.EventHandler(this.teStokKod_Leave);
            this.cbeStokTip.Location = new System.Drawing.Point(250, 27);
            this.cbeStokTip.Name = "cbeStokTip";
            this.cbeStokTip.Size = new System.Drawing.Size(120, 20);
            this.cbeStokTip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lblStokIsim.Location = new System.Drawing.Point(10, 56);
            this.lblStokIsim.Name = "lblStokIsim";
            this.lblStokIsim.Text = "İsim";
            this.teStokIsim.Location = new System.Drawing.Point(90, 53);
            this.teStokIsim.Name = "teStokIsim";
            this.teStokIsim.Size = new System.Drawing.Size(280, 20);
            this.teStokIsim.Properties.MaxLength = 50;
            this.lblStokBirim.Location = new System.Drawing.Point(10, 82);
            this.lblStokBirim.Name = "lblStokBirim";
            this.lblStokBirim.Text = "Birim";
            this.teStokBirim.Location = new System.Drawing.Point(90, 79);
            this.teStokBirim.Name = "teStokBirim";
            this.teStokBirim.Size = new System.Drawing.Size(100, 20);
            this.teStokBirim.Properties.MaxLength = 20;
            this.cmdYeniStokKaydet.Location = new System.Drawing.Point(290, 110);
            this.cmdYeniStokKaydet.Name = "cmdYeniStokKaydet";
            this.cmdYeniStokKaydet.Size = new System.Drawing.Size(80, 23);
            this.cmdYeniStokKaydet.Text = "Kaydet";
            this.cmdYeniStokKaydet.Click += new System.EventHandler(this.cmdYeniStokKaydet_Click);
            this.gcYeniStok.Controls.Add(this.lblStokKodTip);
            this.gcYeniStok.Controls.Add(this.teStokKod);
            this.gcYeniStok.Controls.Add(this.cbeStokTip);
            this.gcYeniStok.Controls.Add(this.lblStokIsim);
            this.gcYeniStok.Controls.Add(this.teStokIsim);
            this.gcYeniStok.Controls.Add(this.lblStokBirim);
            this.gcYeniStok.Controls.Add(this.teStokBirim);
            this.gcYeniStok.Controls.Add(this.cmdYeniStokKaydet);
            this.gcYeniStok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcYeniStok.Name = "gcYeniStok";
            this.gcYeniStok.Text = "YENİ STOK";
            this.gcYeniStok.Visible = false;

            // pnlUst: load, new, delete and the barcode search
            this.cmdYukle.Location = new System.Drawing.Point(10, 8);
            this.cmdYukle.Name = "cmdYukle";
            this.cmdYukle.Size = new System.Drawing.Size(110, 23);
            this.cmdYukle.Text = "Yükle";
            this.cmdYukle.Click += new System.EventHandler(this.cmdYukle_Click);
            this.cmdYeniStok.Location = new System.Drawing.Point(130, 8);
            this.cmdYeniStok.Name = "cmdYeniStok";
            this.cmdYeniStok.Size = new System.Drawing.Size(110, 23);
            this.cmdYeniStok.Text = "Yeni Stok";
            this.cmdYeniStok.Click += new System.EventHandler(this.cmdYeniStok_Click);
            this.cmdStokSil.Location = new System.Drawing.Point(250, 8);
            this.cmdStokSil.Name = "cmdStokSil";
            this.cmdStokSil.Size = new System.Drawing.Size(110, 23);
            this.cmdStokSil.Text = "Stok Sil";
            this.cmdStokSil.Click += new System.EventHandler(this.cmdStokSil_Click);
            this.lblBarkodAra.Location = new System.Drawing.Point(380, 12);
            this.lblBarkodAra.Name = "lblBarkodAra";
            this.lblBarkodAra.Text = "Barkod Ara";
            this.beBarkodAra.Location = new System.Drawing.Point(450, 9);
            this.beBarkodAra.Name = "beBarkodAra";
            this.beBarkodAra.Size = new System.Drawing.Size(180, 20);
            this.beBarkodAra.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beBarkodAra_ButtonClick);
            this.pnlUst.Controls.Add(this.cmdYukle);
            this.pnlUst.Controls.Add(this.cmdYeniStok);
            this.pnlUst.Controls.Add(this.cmdStokSil);
            this.pnlUst.Controls.Add(this.lblBarkodAra);
            this.pnlUst.Controls.Add(this.beBarkodAra);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(1200, 40);

            // pnlSol: the buttons of the side panels
            this.cmdBirimler.Location = new System.Drawing.Point(10, 10);
            this.cmdBirimler.Name = "cmdBirimler";
            this.cmdBirimler.Size = new System.Drawing.Size(130, 23);
            this.cmdBirimler.Text = "Birimler";
            this.cmdBirimler.Click += new System.EventHandler(this.cmdBirimler_Click);
            this.cmdBarkodlar.Location = new System.Drawing.Point(10, 40);
            this.cmdBarkodlar.Name = "cmdBarkodlar";
            this.cmdBarkodlar.Size = new System.Drawing.Size(130, 23);
            this.cmdBarkodlar.Text = "Barkodlar";
            this.cmdBarkodlar.Click += new System.EventHandler(this.cmdBarkodlar_Click);
            this.cmdKriterler.Location = new System.Drawing.Point(10, 70);
            this.cmdKriterler.Name = "cmdKriterler";
            this.cmdKriterler.Size = new System.Drawing.Size(130, 23);
            this.cmdKriterler.Text = "Fiyat Kriterleri";
            this.cmdKriterler.Click += new System.EventHandler(this.cmdKriterler_Click);
            this.cmdCariStokKod.Location = new System.Drawing.Point(10, 100);
            this.cmdCariStokKod.Name = "cmdCariStokKod";
            this.cmdCariStokKod.Size = new System.Drawing.Size(130, 23);
            this.cmdCariStokKod.Text = "Cari Stok Kodları";
            this.cmdCariStokKod.Click += new System.EventHandler(this.cmdCariStokKod_Click);
            this.cmdCariFaturaGurup.Location = new System.Drawing.Point(10, 130);
            this.cmdCariFaturaGurup.Name = "cmdCariFaturaGurup";
            this.cmdCariFaturaGurup.Size = new System.Drawing.Size(130, 23);
            this.cmdCariFaturaGurup.Text = "Cari Fatura Gurupları";
            this.cmdCariFaturaGurup.Click += new System.EventHandler(this.cmdCariFaturaGurup_Click);
            this.cmdPaketIcerik.Location = new System.Drawing.Point(10, 160);
            this.cmdPaketIcerik.Name = "cmdPaketIcerik";
            this.cmdPaketIcerik.Size = new System.Drawing.Size(130, 23);
            this.cmdPaketIcerik.Text = "Paket İçeriği";
            this.cmdPaketIcerik.Click += new System.EventHandler(this.cmdPaketIcerik_Click);
            this.cmdArsiv.Location = new System.Drawing.Point(10, 190);
            this.cmdArsiv.Name = "cmdArsiv";
            this.cmdArsiv.Size = new System.Drawing.Size(130, 23);
            this.cmdArsiv.Text = "Arşiv";
            this.cmdArsiv.Click += new System.EventHandler(this.cmdArsiv_Click);
            this.cmdDevir.Location = new System.Drawing.Point(10, 220);
            this.cmdDevir.Name = "cmdDevir";
            this.cmdDevir.Size = new System.Drawing.Size(130, 23);
            this.cmdDevir.Text = "Devir";
            this.cmdDevir.Click += new System.EventHandler(this.cmdDevir_Click);
            this.pnlSol.Controls.Add(this.cmdBirimler);
            this.pnlSol.Controls.Add(this.cmdBarkodlar);
            this.pnlSol.Controls.Add(this.cmdKriterler);
            this.pnlSol.Controls.Add(this.cmdCariStokKod);
            this.pnlSol.Controls.Add(this.cmdCariFaturaGurup);
            this.pnlSol.Controls.Add(this.cmdPaketIcerik);
            this.pnlSol.Controls.Add(this.cmdArsiv);
            this.pnlSol.Controls.Add(this.cmdDevir);
            this.pnlSol.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSol.Name = "pnlSol";
            this.pnlSol.Size = new System.Drawing.Size(150, 620);

            // pnlAlt: print and the stock groups
            this.cmdYazdir.Location = new System.Drawing.Point(10, 8);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(110, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.cmdStokGurup.Location = new System.Drawing.Point(130, 8);
            this.cmdStokGurup.Name = "cmdStokGurup";
            this.cmdStokGurup.Size = new System.Drawing.Size(110, 23);
            this.cmdStokGurup.Text = "Stok Gurup";
            this.cmdStokGurup.Click += new System.EventHandler(this.cmdStokGurup_Click);
            this.pnlAlt.Controls.Add(this.cmdYazdir);
            this.pnlAlt.Controls.Add(this.cmdStokGurup);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(1200, 40);

            // pnlSag: one side panel at a time
            this.pnlSag.Controls.Add(this.gcBirimler);
            this.pnlSag.Controls.Add(this.gcBarkodlar);
            this.pnlSag.Controls.Add(this.gcKriterler);
            this.pnlSag.Controls.Add(this.gcCariStokKod);
            this.pnlSag.Controls.Add(this.gcCariFaturaGurup);
            this.pnlSag.Controls.Add(this.gcPaketIcerik);
            this.pnlSag.Controls.Add(this.gcArsiv);
            this.pnlSag.Controls.Add(this.gcDevir);
            this.pnlSag.Controls.Add(this.gcYeniStok);
            this.pnlSag.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSag.Name = "pnlSag";
            this.pnlSag.Size = new System.Drawing.Size(470, 620);
            this.pnlSag.Visible = false;

            // pnlOrta: the stock list
            this.pnlOrta.Controls.Add(this.gctStoklar);
            this.pnlOrta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrta.Name = "pnlOrta";

            // frmStokKartToplu
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.pnlOrta);
            this.Controls.Add(this.pnlSag);
            this.Controls.Add(this.pnlSol);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmStokKartToplu";
            this.Text = "STOK KARTLARI";
            this.ResumeLayout(false);
        }
    }
}
