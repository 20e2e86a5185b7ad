/*
 * Lists accounts with their e-invoice or e-waybill registration, refreshes chosen rows from the
 * GIB user list, and saves the checked rows. The Fatura flag, set at construction, picks the kind
 * throughout: the lookup tables, whether the IBAN column shows, and which registration class is
 * read and saved. Listing fills CariTablo from the type, the code range and the special-code
 * filter. The update and label buttons fill rows from GIB labels fetched per identity number and
 * cached in CariEtiketListe. Saving writes every checked row and then lists again. Errors are
 * collected in a table, written into each row's Durum and shown together in one message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using pumaCari;
using pumaArac;
using pumaSistem;
using pumaGIB;

namespace zalbeVo
{
    public class frmGIBCariBilgi : DevExpress.XtraEditors.XtraForm
    {
        #region Değişkenler

        /// <summary>
        /// True for e-invoice, false for e-waybill. It decides which registration class and lookup
        /// tables each step uses.
        /// </summary>
        private bool Fatura;
        private CariKartList CariListe = new CariKartList();
        private AracGuzergahList Guzergahlar = new AracGuzergahList();
        /// <summary>
        /// GIB labels per account code. Etiketler fills it, listing clears it, and an entry may be
        /// an empty list.
        /// </summary>
        private Dictionary<string, GibUserDataList> CariEtiketListe = new Dictionary<string, GibUserDataList>();
        /// <summary>
        /// Grid source with one row per listed account: the editable registration fields plus a Sec
        /// check that marks the row for update and save.
        /// </summary>
        private DataTable CariTablo;
        /// <summary>
        /// Lookup tables of id and tanim rows, filled once by TipTablolari.
        /// </summary>
        private DataTable CariTipTablo;
        private DataTable EFaturaTipTablo;
        private DataTable EFaturaCariTipTablo;
        private DataTable EIrsaliyeTipTablo;
        private DataTable EIrsaliyeCariTipTablo;
        private DataTable OzelKodTablosu;
        #endregion

        #region Kontroller

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LabelControl lblCari;
        private DevExpress.XtraEditors.LookUpEdit lueCariTip;
        private DevExpress.XtraEditors.LookUpEdit lueCariKod0;
        private DevExpress.XtraEditors.LookUpEdit lueCariKod1;
        private DevExpress.XtraEditors.SimpleButton cmdOzelKod;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.SimpleButton cmdGuncelle;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdSecimTers;
        private DevExpress.XtraEditors.SimpleButton cmdSecimTemiz;
        private DevExpress.XtraEditors.SimpleButton cmdSecimHepsi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritUnvan;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritVKN;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritIBAN;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rilTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rilCariTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritTCKN;
        private DevExpress.XtraEditors.CheckEdit chkUnvanKoru;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritEtiket;
        private DevExpress.XtraEditors.SimpleButton cmdEtiketSec;

        #endregion

        #region Tablolar

        /// <summary>An id/description table of the values and their names.</summary>
        private static DataTable TipTablo(params object[] degerler)
        {
            // Values come in id, name pairs; TipTablo(-1, "Hepsi") gives one row with id -1. The
            // count must be even, since each step reads two entries.
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("tanim");
            for (int i = 0; i < degerler.Length; i += 2) dt.Rows.Add(degerler[i], degerler[i + 1]);
            return dt;
        }

        /// <summary>The account types (all: -1), the registration types of both kinds, the GIB account types and the special codes.</summary>
        private void TipTablolari()
        {
            // The -1 row stands for all types, and it is mapped to 0 before listing.
            CariTipTablo = TipTablo(-1, "Hepsi");
            foreach (DataRow r in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT CariTip, CariTipAdi FROM CariTip ORDER BY CariTip").Rows) CariTipTablo.Rows.Add(r[0], r[1]);
            EFaturaTipTablo = TipTablo((int)EFaturaCari.EFaturaTip.Yok, "Yok", (int)EFaturaCari.EFaturaTip.Temel, "Temel", (int)EFaturaCari.EFaturaTip.Ticari, "Ticari");
            EIrsaliyeTipTablo = TipTablo((int)EIrsaliyeCari.EIrsaliyeTip.Yok, "Yok", (int)EIrsaliyeCari.EIrsaliyeTip.Temel, "Temel");
            EFaturaCariTipTablo = TipTablo((int)EDevlet.CariTip.Yok, "Yok", (int)EDevlet.CariTip.Ozel, "Özel", (int)EDevlet.CariTip.Kamu, "Kamu", (int)EDevlet.CariTip.SGK, "SGK", (int)EDevlet.CariTip.Mukellef, "Mükellef");
            // A separate copy, so each kind's lookup gets its own table instance even though the
            // rows are equal.
            EIrsaliyeCariTipTablo = EFaturaCariTipTablo.Copy();
            OzelKodTablosu = OzelKodlar.Tablo();
        }

        private void CariTablo_Temizle()
        {
            // A new table each time, bound to the grid at once, so the previous rows and their
            // checks are dropped.
            CariTablo = new DataTable();
            CariTablo.Columns.Add("Sec", typeof(bool));
            CariTablo.Columns.Add("CariKod");
            CariTablo.Columns.Add("CariIsim");
            CariTablo.Columns.Add("CariTip", typeof(int));
            CariTablo.Columns.Add("Tip", typeof(int));
            CariTablo.Columns.Add("EDevletTip", typeof(int));
            foreach (string saha in new[] { "VKN", "TCKN", "Unvan", "Etiket", "IBAN", "Durum" }) CariTablo.Columns.Add(saha);
            gctListe.DataSource = CariTablo;
        }
        private void GridDuzenle()
        {
            GridDuzenle(true);
        }
        /// <summary>Init builds the columns (the registration's fields editable); the IBAN is an e-invoice field.</summary>
        private void GridDuzenle(bool Init)
        {
            // Columns are built only on the first call. Later calls just swap the lookup sources
            // and the IBAN visibility for the current kind.
            if (Init)
            {
                object[][] kolonlar =
                {
                    new object[] { "Sec", "Seç", null }, new object[] { "CariKod", "Cari Kod", null }, new object[] { "CariIsim", "Cari", null },
                    new object[] { "CariTip", "Cari Tip", rilCariTip }, new object[] { "Tip", "Tip", rilTip }, new object[] { "EDevletTip", "GİB Tip", new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit { ValueMember = "id", DisplayMember = "tanim" } },
                    new object[] { "VKN", "VKN", ritVKN }, new object[] { "TCKN", "TCKN", ritTCKN }, new object[] { "Unvan", "Ünvan", ritUnvan },
                    new object[] { "Etiket", "Etiket", ritEtiket }, new object[] { "IBAN", "IBAN", ritIBAN }, new object[] { "Durum", "Durum", null }
                };
                foreach (object[] k in kolonlar)
                {
                    GridColumn kolon = new GridColumn { FieldName = (string)k[0], Caption = (string)k[1], VisibleIndex = grvListe.Columns.Count };
                    kolon.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)k[2];
                    // && binds before ||, so a column is editable when it has an editor other than
                    // rilCariTip, or when it is Sec. That leaves the code, name, account type and
                    // Durum columns read-only, while the GIB type lookup created above is
                    // editable.
                    kolon.OptionsColumn.AllowEdit = kolon.ColumnEdit != null && kolon.ColumnEdit != rilCariTip || kolon.FieldName == "Sec";
                    // Each editor is registered with the grid control's repository.
                    if (kolon.ColumnEdit != null) gctListe.RepositoryItems.Add(kolon.ColumnEdit);
                    grvListe.Columns.Add(kolon);
                }
            }
            rilTip.DataSource = Fatura ? EFaturaTipTablo : EIrsaliyeTipTablo;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)grvListe.Columns["EDevletTip"].ColumnEdit).DataSource = Fatura ? EFaturaCariTipTablo : EIrsaliyeCariTipTablo;
            // IBAN applies only to e-invoice, so the column is hidden for e-waybill.
            grvListe.Columns["IBAN"].Visible = Fatura;
        }

        /// <summary>The identity number's digits when they are a VKN (10) or a TCKN (11); else null.</summary>
        private string KimlikNo(string kno)
        {
            // Whatever EBelge.KimlikNo returns decides the result: a 10- or 11-character value is
            // returned, and a 9-character one gives null.
            string s = EBelge.KimlikNo(kno);
            return s.Length == 10 || s.Length == 11 ? s : null;
        }
        /// <summary>The one label of the list; of several, the one the user picks; none: null.</summary>
        private GibUserData GIBEtiketSecim(GibUserDataList liste)
        {
            // No labels gives null, and a single label is returned without asking. The dialog
            // opens only for two or more.
            if (liste.Count < 2) return liste.Count == 0 ? null : liste[0];
            using (XtraForm secim = new XtraForm { Text = "GİB Etiket Seçimi", ClientSize = new Size(400, 200), StartPosition = FormStartPosition.CenterParent })
            {
                ListBoxControl etiketler = new ListBoxControl { Dock = DockStyle.Fill };
                // Items are added in list order, so the selected index picks the same entry from
                // liste.
                foreach (GibUserData data in liste) etiketler.Items.Add(data.Etiket + "  (" + data.KayitZamani.ToString("dd.MM.yyyy") + ")");
                etiketler.SelectedIndex = 0;
                SimpleButton tamam = new SimpleButton { Text = "Tamam", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                secim.Controls.Add(etiketler);
                secim.Controls.Add(tamam);
                secim.AcceptButton = tamam;
                // Closing the dialog without OK yields null, just as having no label does.
                return secim.ShowDialog(this) == DialogResult.OK ? liste[etiketler.SelectedIndex] : null;
            }
        }
        private void SatirDoldur(DataRow dr, CariKart cari, EFaturaCari data)
        {
            SatirDoldur(dr, cari, (int)data.EFatura, (int)data.EFaturaCariTipi, data.VKN, data.TCKN, data.Unvan, data.Etiket, data.IBAN, data.KayitVar, data.SonGuncelleme);
        }
        private void SatirDoldur(DataRow dr, CariKart cari, EIrsaliyeCari data)
        {
            // E-waybill registrations carry no IBAN, so the row's IBAN is set to empty.
            SatirDoldur(dr, cari, (int)data.EIrsaliye, (int)data.EIrsaliyeCariTipi, data.VKN, data.TCKN, data.Unvan, data.Etiket, "", data.KayitVar, data.SonGuncelleme);
        }
        private void SatirDoldur(DataRow dr, CariKart cari, int tip, int edevlettip, string vkn, string tckn, string unvan, string etiket, string iban, bool kayitvar, DateTime guncelleme)
        {
            // Sec is reset to false here, so callers that want the row saved must set it again.
            dr["Sec"] = false;
            dr["CariKod"] = cari.CariKod;
            dr["CariIsim"] = cari.CariKisaUnvan;
            dr["CariTip"] = cari.CariTipi;
            dr["Tip"] = tip;
            dr["EDevletTip"] = edevlettip;
            dr["VKN"] = vkn;
            dr["TCKN"] = tckn;
            dr["Unvan"] = unvan;
            dr["Etiket"] = etiket;
            dr["IBAN"] = iban;
            // Durum shows the last update time only when a registration record exists; otherwise
            // it is empty.
            dr["Durum"] = kayitvar ? "Kayıtlı: " + guncelleme.ToString("dd.MM.yyyy HH:mm") : "";
        }
        private void HataSatirEkle(DataTable tablo, string carikod, string hata)
        {
            // The message is also written into the Durum of every row with that account code, so
            // the grid shows why each row failed.
            tablo.Rows.Add(carikod, hata);
            foreach (DataRow dr in CariTablo.Rows)
                if (Convert.ToString(dr["CariKod"]) == carikod) dr["Durum"] = hata;
        }

        /// <summary>A table for HataSatirEkle, said in one message when it has rows.</summary>
        private static DataTable HataTablo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("CariKod");
            dt.Columns.Add("Hata");
            return dt;
        }
        private void HataGoster(DataTable hatalar)
        {
            // One line per error, as code: message, all in a single box. Nothing is shown when the
            // table is empty.
            if (hatalar.Rows.Count > 0) MessageBox.Show(string.Join(Environment.NewLine, hatalar.Rows.Cast<DataRow>().Select(r => r[0] + ": " + r[1])), Text);
        }

        /// <summary>The GIB's receiving labels (PK) of this kind for the row's identity number; null when it is no VKN/TCKN.</summary>
        private GibUserDataList Etiketler(DataRow dr)
        {
            // VKN and TCKN are joined before the check, so the row passes only when the joined
            // value yields 10 or 11 characters, for example when one field is filled and the other
            // is empty.
            string kno = KimlikNo(Convert.ToString(dr["VKN"]) + Convert.ToString(dr["TCKN"]));
            if (kno == null) return null;
            GibUserDataList liste = new GibUserDataList();
            // Keeps only labels of this kind that have type PK and are not deleted.
            liste.AddRange(EDevlet.EtiketListe(kno).FindAll(d => (Fatura ? d.Fatura : d.Irsaliye) && d.EtiketTip == "PK" && !d.Silindi));
            // The result, empty or not, replaces any cached entry for the code.
            CariEtiketListe[Convert.ToString(dr["CariKod"])] = liste;
            return liste;
        }
        #endregion

        #region Eventler

        public frmGIBCariBilgi(bool fatura)
        {
            InitializeComponent();
            // Fatura must be set before GridDuzenle, which picks lookup sources by it.
            Fatura = fatura;
            TipTablolari();
            pnlListe.Controls.Add(gctListe);
            gctListe.Dock = DockStyle.Fill;

            using (SqlConnection cnn = scn00.cnnAc())
            {
                ParametreList ParametreListe = new ParametreList();
                scn00.ParametreList_Oku(cnn, ParametreListe);

                // Loads accounts of type 0 with no extra condition; the type lookup's handler
                // replaces this list a few lines below.
                CariListe.Listele(0, false, true, "", "");
                scn00.AracGuzergah_Oku(cnn, Guzergahlar);
            }
            CariEtiketListe.Clear();
            lueCariTip.Properties.NullText = "";
            lueCariTip.Properties.ValueMember = "id";
            lueCariTip.Properties.DisplayMember = "tanim";
            lueCariTip.Properties.DataSource = CariTipTablo;
            rilCariTip.NullText = "";
            rilCariTip.ValueMember = "id";
            rilCariTip.DisplayMember = "tanim";
            rilCariTip.DataSource = CariTipTablo;
            // Setting -1 raises lueCariTip_EditValueChanged, which loads the code lookups for all
            // types, since -1 maps to 0.
            lueCariTip.EditValue = -1;

            CariTablo_Temizle();
            GridDuzenle();
        }
        /// <summary>The accounts of the type, code range and special codes with their registrations.</summary>
        private void cmdListele_Click(object sender, EventArgs e)
        {
            // degerler[0] is the account type, with -1 or null mapped to 0. Each later entry is a
            // query value whose placeholder number is its position, so the first code gets @p1.
            List<object> degerler = new List<object> { Math.Max(0, Convert.ToInt32(lueCariTip.EditValue ?? -1)) };
            string kosul = "1 = 1";
            foreach (object[] k in new[] { new object[] { lueCariKod0, ">=" }, new object[] { lueCariKod1, "<=" } })
            {
                object kod = ((LookUpEdit)k[0]).EditValue;
                if (Convert.ToString(kod) == "") continue;
                // Example: with both codes set, the condition becomes 1 = 1 AND CariKod >= @p1 AND
                // CariKod <= @p2, with values type, start and end. An empty code adds nothing.
                kosul += " AND CariKod " + k[1] + " @p" + degerler.Count;
                degerler.Add(kod);
            }
            // The special-code condition is appended here, and it also receives the value list.
            kosul += CariKartList.OzelKodKosulu(OzelKodTablosu, "CariKart", degerler);
            CariKartList liste = new CariKartList();
            // The type is passed as its own argument and the remaining entries as the query
            // values.
            liste.Listele((int)degerler[0], false, true, "", kosul, degerler.GetRange(1, degerler.Count - 1).ToArray());
            CariTablo_Temizle();
            // Cached labels belong to the old list, so they are cleared along with it.
            CariEtiketListe.Clear();
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                foreach (CariKart cari in liste)
                {
                    DataRow dr = CariTablo.NewRow();
                    // Each account's current registration of the chosen kind is read to fill its
                    // row.
                    if (Fatura) SatirDoldur(dr, cari, new EFaturaCari(scn, null, cari));
                    else SatirDoldur(dr, cari, new EIrsaliyeCari(scn, null, cari));
                    CariTablo.Rows.Add(dr);
                }
            // Rebinds the lookup sources for the current kind without rebuilding the columns.
            GridDuzenle(false);
        }

        /// <summary>
        /// The checked accounts take their registration from the GIB list: a registered one its
        /// label (one chosen of several) and title (unless the title is kept), an unregistered one
        /// none; both are reported as they stand, to be saved.
        /// </summary>
        private void cmdGuncelle_Click(object sender, EventArgs e)
        {
            DataTable hatalar = HataTablo();
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                foreach (DataRow dr in CariTablo.Select("Sec = true"))
                {
                    // The title is saved before SatirDoldur overwrites the row, so Ünvanı Koru can
                    // put it back.
                    string kod = Convert.ToString(dr["CariKod"]), unvan = Convert.ToString(dr["Unvan"]);
                    // Fetches the labels afresh for this row, which also refreshes the cache.
                    GibUserDataList liste = Etiketler(dr);
                    if (liste == null)
                    {
                        // A row with no valid identity number keeps its values and its check, and
                        // gets the error in Durum.
                        HataSatirEkle(hatalar, kod, "Kimlik numarası VKN (10) ya da TCKN (11) değil.");
                        continue;
                    }
                    GibUserData secilen = GIBEtiketSecim(liste);
                    // The account is reloaded by code. When no label was found or chosen, Guncelle
                    // receives null.
                    CariKart cari = new CariKart(kod, false, true);
                    if (Fatura)
                    {
                        EFaturaCari efc = new EFaturaCari(scn, null, cari);
                        efc.Guncelle(secilen);
                        SatirDoldur(dr, cari, efc);
                    }
                    else
                    {
                        EIrsaliyeCari eic = new EIrsaliyeCari(scn, null, cari);
                        eic.Guncelle(secilen);
                        SatirDoldur(dr, cari, eic);
                    }
                    // SatirDoldur cleared the check, so it is set again here for Kaydet to pick up
                    // the row.
                    dr["Sec"] = true;
                    if (chkUnvanKoru.Checked) dr["Unvan"] = unvan;
                    dr["Durum"] = "GİB: " + (secilen == null ? "kayıtlı değil" : "kayıtlı");
                    // For an unregistered account, HataSatirEkle then replaces the "GİB: kayıtlı
                    // değil" text in Durum with its own message.
                    if (secilen == null) HataSatirEkle(hatalar, kod, "GİB listesinde kayıtlı değil.");
                }
            HataGoster(hatalar);
        }

        /// <summary>Saves the checked rows' registrations; the list is read afresh.</summary>
        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            DataTable hatalar = HataTablo();
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                foreach (DataRow dr in CariTablo.Select("Sec = true"))
                {
                    string kod = Convert.ToString(dr["CariKod"]);
                    ResultInfo sonuc;
                    // A registration object is loaded by account code, every row value is set on
                    // it, and then Kaydet runs. The e-waybill kind has no IBAN to set.
                    if (Fatura)
                        sonuc = new EFaturaCari(scn, null, kod) { EFatura = (EFaturaCari.EFaturaTip)Convert.ToInt32(dr["Tip"]), EFaturaCariTipi = (EDevlet.CariTip)Convert.ToInt32(dr["EDevletTip"]),
                            VKN = Convert.ToString(dr["VKN"]), TCKN = Convert.ToString(dr["TCKN"]), Unvan = Convert.ToString(dr["Unvan"]), Etiket = Convert.ToString(dr["Etiket"]), IBAN = Convert.ToString(dr["IBAN"]) }.Kaydet(scn, null);
                    else
                        sonuc = new EIrsaliyeCari(scn, null, kod) { EIrsaliye = (EIrsaliyeCari.EIrsaliyeTip)Convert.ToInt32(dr["Tip"]), EIrsaliyeCariTipi = (EDevlet.CariTip)Convert.ToInt32(dr["EDevletTip"]),
                            VKN = Convert.ToString(dr["VKN"]), TCKN = Convert.ToString(dr["TCKN"]), Unvan = Convert.ToString(dr["Unvan"]), Etiket = Convert.ToString(dr["Etiket"]) }.Kaydet(scn, null);
                    // Failures are only collected, so one failing row does not stop the others.
                    if (sonuc.ErrorFound) HataSatirEkle(hatalar, kod, sonuc.ErrorDescription);
                }
            // Listing again rebuilds CariTablo from the database, so the checks and the Durum
            // error texts vanish from the grid. The collected errors are shown afterwards.
            cmdListele_Click(sender, e);
            HataGoster(hatalar);
        }

        private void cmdOzelKod_Click(object sender, EventArgs e)
        {
            // Opens the special-code dialog on OzelKodTablosu, the table that cmdListele_Click
            // turns into a condition.
            using (frmOzelKodSorgu sorgu = new frmOzelKodSorgu(OzelKodTablosu, true, false, false, false))
                sorgu.ShowDialog(this);
        }
        /// <summary>The code lookups offer the accounts of the type.</summary>
        private void lueCariTip_EditValueChanged(object sender, EventArgs e)
        {
            // A new list replaces CariListe and both code lookups are emptied, so a range chosen
            // under the old type does not carry over.
            CariListe = new CariKartList();
            CariListe.Listele(Math.Max(0, Convert.ToInt32(lueCariTip.EditValue ?? -1)), false, true, "", "");
            lueCariKod0.Properties.DataSource = CariListe;
            lueCariKod1.Properties.DataSource = CariListe;
            lueCariKod0.EditValue = null;
            lueCariKod1.EditValue = null;
        }

        /// <summary>The range's end follows its start when it is empty or before it.</summary>
        private void CariKod_EditValueChanged(object sender, EventArgs e)
        {
            string kod0 = Convert.ToString(lueCariKod0.EditValue), kod1 = Convert.ToString(lueCariKod1.EditValue);
            // Only a change to the start moves the end, using ordinal comparison: a start of 120
            // with an end of 100 sets the end to 120, and an empty end takes the start. Setting
            // the end re-enters this handler with the end as sender, which changes nothing.
            if (sender == lueCariKod0 && (kod1 == "" || string.CompareOrdinal(kod1, kod0) < 0)) lueCariKod1.EditValue = lueCariKod0.EditValue;
        }

        /// <summary>Delete empties the code lookup.</summary>
        private void Cari_KeyDown(object sender, KeyEventArgs e)
        {
            // Clearing a code removes that bound from the next listing.
            if (e.KeyCode == Keys.Delete) ((LookUpEdit)sender).EditValue = null;
        }

        /// <summary>The three selection buttons: all, none, inverted.</summary>
        private void Secim_Click(object sender, EventArgs e)
        {
            // Hepsi checks every row, Hiçbiri clears every row, and Ters flips each one. A DBNull
            // check counts as unchecked, so Ters checks it.
            foreach (DataRow dr in CariTablo.Rows)
                dr["Sec"] = sender == cmdSecimHepsi || sender == cmdSecimTers && !(dr["Sec"] is bool && (bool)dr["Sec"]);
        }
        /// <summary>An edited row is checked, to be saved.</summary>
        private void grvListe_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DataRow dr = grvListe.GetDataRow(e.RowHandle);
            // Editing any cell other than Sec checks the row, so Kaydet saves the edit without a
            // manual check.
            if (dr != null && e.Column.FieldName != "Sec") dr["Sec"] = true;
        }

        /// <summary>The focused account's label, chosen from its GIB labels.</summary>
        private void cmdEtiketSec_Click(object sender, EventArgs e)
        {
            DataRow dr = grvListe.GetFocusedDataRow();
            if (dr == null) return;
            GibUserDataList liste;
            // Uses the cached labels when there are any, otherwise fetches them. A row without a
            // valid identity number gets no label.
            if (!CariEtiketListe.TryGetValue(Convert.ToString(dr["CariKod"]), out liste)) liste = Etiketler(dr);
            GibUserData secilen = liste == null ? null : GIBEtiketSecim(liste);
            if (secilen == null) return;
            dr["Etiket"] = secilen.Etiket;
            dr["Sec"] = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Caps text lengths: VKN 10 and TCKN 11 as KimlikNo expects, IBAN 26, title 150 and label
        /// 100. The constructor, not this method, places the grid control into pnlListe.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.lblCari = new DevExpress.XtraEditors.LabelControl();
            this.lueCariTip = new DevExpress.XtraEditors.LookUpEdit();
            this.lueCariKod0 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueCariKod1 = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdOzelKod = new DevExpress.XtraEditors.SimpleButton();
            this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
            this.chkUnvanKoru = new DevExpress.XtraEditors.CheckEdit();
            this.pnlListe = new DevExpress.XtraEditors.PanelControl();
            this.gctListe = new DevExpress.XtraGrid.GridControl();
            this.grvListe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ritUnvan = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritVKN = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritTCKN = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritIBAN = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritEtiket = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rilTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.rilCariTip = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.cmdSecimHepsi = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSecimTemiz = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSecimTers = new DevExpress.XtraEditors.SimpleButton();
            this.cmdEtiketSec = new DevExpress.XtraEditors.SimpleButton();
            this.cmdGuncelle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            //
            // pnlTop: account type, code range, special codes
            //
            this.lblCari.Location = new Point(12, 15);
            this.lblCari.Text = "Cari";
            this.lueCariTip.Location = new Point(50, 12);
            this.lueCariTip.Size = new Size(110, 20);
            this.lueCariTip.EditValueChanged += new EventHandler(this.lueCariTip_EditValueChanged);
            this.lueCariKod0.Location = new Point(165, 12);
            this.lueCariKod0.Size = new Size(110, 20);
            this.lueCariKod0.Properties.DisplayMember = "CariKod";
            this.lueCariKod0.Properties.ValueMember = "CariKod";
            this.lueCariKod0.EditValueChanged += new EventHandler(this.CariKod_EditValueChanged);
            this.lueCariKod0.KeyDown += new KeyEventHandler(this.Cari_KeyDown);
            this.lueCariKod1.Location = new Point(280, 12);
            this.lueCariKod1.Size = new Size(110, 20);
            this.lueCariKod1.Properties.DisplayMember = "CariKod";
            this.lueCariKod1.Properties.ValueMember = "CariKod";
            this.lueCariKod1.EditValueChanged += new EventHandler(this.CariKod_EditValueChanged);
            this.lueCariKod1.KeyDown += new KeyEventHandler(this.Cari_KeyDown);
            this.cmdOzelKod.Location = new Point(400, 10);
            this.cmdOzelKod.Text = "Özel Kod";
            this.cmdOzelKod.Click += new EventHandler(this.cmdOzelKod_Click);
            this.cmdListele.Location = new Point(480, 10);
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new EventHandler(this.cmdListele_Click);
            this.chkUnvanKoru.Location = new Point(570, 12);
            this.chkUnvanKoru.Size = new Size(120, 20);
            this.chkUnvanKoru.Text = "Ünvanı Koru";
            this.pnlTop.Controls.AddRange(new Control[] { this.lblCari, this.lueCariTip, this.lueCariKod0, this.lueCariKod1, this.cmdOzelKod, this.cmdListele, this.chkUnvanKoru });
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Size = new Size(900, 45);
            //
            // grvListe: the accounts and their registrations
            //
            this.ritVKN.MaxLength = 10;
            this.ritTCKN.MaxLength = 11;
            this.ritUnvan.MaxLength = 150;
            this.ritIBAN.MaxLength = 26;
            this.ritEtiket.MaxLength = 100;
            this.rilTip.ValueMember = "id";
            this.rilTip.DisplayMember = "tanim";
            this.grvListe.GridControl = this.gctListe;
            this.grvListe.OptionsView.ShowGroupPanel = false;
            this.grvListe.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvListe_CellValueChanged);
            this.gctListe.MainView = this.grvListe;
            this.gctListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvListe });
            this.pnlListe.Dock = DockStyle.Fill;
            //
            // pnlAlt: choosing, the label, update from the GIB list, saving
            //
            this.cmdSecimHepsi.Location = new Point(8, 8);
            this.cmdSecimHepsi.Text = "Hepsi";
            this.cmdSecimHepsi.Click += new EventHandler(this.Secim_Click);
            this.cmdSecimTemiz.Location = new Point(88, 8);
            this.cmdSecimTemiz.Text = "Hiçbiri";
            this.cmdSecimTemiz.Click += new EventHandler(this.Secim_Click);
            this.cmdSecimTers.Location = new Point(168, 8);
            this.cmdSecimTers.Text = "Ters";
            this.cmdSecimTers.Click += new EventHandler(this.Secim_Click);
            this.cmdEtiketSec.Location = new Point(260, 8);
            this.cmdEtiketSec.Size = new Size(90, 23);
            this.cmdEtiketSec.Text = "Etiket Seç";
            this.cmdEtiketSec.Click += new EventHandler(this.cmdEtiketSec_Click);
            this.cmdGuncelle.Location = new Point(360, 8);
            this.cmdGuncelle.Size = new Size(120, 23);
            this.cmdGuncelle.Text = "GİB'den Güncelle";
            this.cmdGuncelle.Click += new EventHandler(this.cmdGuncelle_Click);
            this.cmdKaydet.Location = new Point(490, 8);
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.Click += new EventHandler(this.cmdKaydet_Click);
            this.pnlAlt.Controls.AddRange(new Control[] { this.cmdSecimHepsi, this.cmdSecimTemiz, this.cmdSecimTers, this.cmdEtiketSec, this.cmdGuncelle, this.cmdKaydet });
            this.pnlAlt.Dock = DockStyle.Bottom;
            this.pnlAlt.Size = new Size(900, 40);
            //
            // frmGIBCariBilgi
            //
            this.ClientSize = new Size(900, 550);
            this.Controls.Add(this.pnlListe);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlTop);
            this.Text = "GİB Cari Bilgi";
            this.ResumeLayout(false);
        }
    }
}
