/*
 * Edits staff cards (account cards with CariTipi 3) in DevExpress editors, together with each
 * card's entitlement rows and identity-info rows. Load fetches the depots and the staff list,
 * creates both DataTables, and calls frmPersonelTanim_Init to give them columns and bind the
 * editors. After that, PersonelGoster is the one path that puts a card on screen: it copies the
 * card's fields into the editors, or blanks them when nothing matches. PersonelListesi is the
 * shared state: its first item is the card shown, and its count decides whether the code field is
 * editable. Save builds a card from the editors, writes it and its entitlements, and reloads it
 * through PersonelGoster.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using pumaStok;
using System.Data;
using pumaCari;
using DevExpress.Utils;
using System.IO;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Many editors are bound to numbered special-code fields of CariKart rather than named fields.
    /// PersonelGoster and cmdCariKaydet_Click hold the same mapping in opposite directions, so a
    /// change to one must be made in the other.
    /// </summary>
    public class frmPersonelTanim : XtraForm
    {
        /// <summary>
        /// Result of the latest staff query. PersonelGoster replaces it on each load, and save,
        /// delete and the code field's Enabled state all read it, with item 0 being the card on
        /// screen.
        /// </summary>
        CariKartList PersonelListesi;
        /// <summary>
        /// All depots ordered by DepoKodu, bound to lueDepo by Init, so it must be filled before
        /// Init runs.
        /// </summary>
        StokDepoList DepoListesi;
        /// <summary>
        /// Identity-info rows with columns ID, Baslik, Bilgi, BilgiTipi and Sirali. BilgiTipi
        /// "Combo" makes the Bilgi cell editable, and "ResimDosyasi" makes a typed path load a
        /// picture. Save serialises the table into CariOzelKod63.
        /// </summary>
        DataTable KimlikBilgiTablosu;
        /// <summary>
        /// Entitlement rows with columns ID, Hakedis and Tutar, loaded from HPersonelCari by CariID
        /// and saved through CariHakedis.
        /// </summary>
        DataTable HakedisTablosu;
        /// <summary>
        /// Stored picture reference of the shown card, written to CariOzelKod10 on save. An upload
        /// sets it to "@" followed by Ortam.YolSon of the chosen path. On load, "@" is replaced by
        /// Tanimlar.TanimYolu. It is "" for a blank form and null after the picture is cleared.
        /// </summary>
        string ResimDosyasi = "";

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gctPersonel;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPersonel;
        private DevExpress.XtraGrid.Columns.GridColumn colCariKod;
        private DevExpress.XtraGrid.Columns.GridColumn colCariKisaUnvan;
        private DevExpress.XtraEditors.PanelControl pnlCari;
        private DevExpress.XtraEditors.TextEdit teCariKisaUnvan;
        private DevExpress.XtraEditors.LabelControl lblCariKisaUnvan;
        private DevExpress.XtraEditors.TextEdit teCariKod;
        private DevExpress.XtraEditors.LabelControl lblCariKod;
        private DevExpress.XtraEditors.TextEdit teUcretMiktar;
        private DevExpress.XtraEditors.LabelControl lblUcretTipi;
        private DevExpress.XtraEditors.TextEdit teMaas;
        private DevExpress.XtraEditors.LabelControl lblMaas;
        private DevExpress.XtraEditors.ComboBoxEdit cbeUcretTip;
        private DevExpress.XtraEditors.TextEdit teGorev;
        private DevExpress.XtraEditors.LabelControl lblGorev;
        private DevExpress.XtraEditors.SimpleButton cmdCariTemizle;
        private DevExpress.XtraEditors.SimpleButton cmdCariSil;
        private DevExpress.XtraEditors.SimpleButton cmdCariKaydet;
        private DevExpress.XtraEditors.SpinEdit speMaasOdeme;
        private DevExpress.XtraEditors.LabelControl lblMaasOdeme;
        private DevExpress.XtraEditors.CheckEdit chkSurucu;
        private DevExpress.XtraEditors.GroupControl gcDigerBilgiler;
        private DevExpress.XtraEditors.SimpleButton cmdResimTemizle;
        private DevExpress.XtraEditors.SimpleButton cmdResimYukle;
        private DevExpress.XtraEditors.PictureEdit picResim;
        private DevExpress.XtraEditors.LabelControl lblCariTCKimlikNo;
        private DevExpress.XtraEditors.TextEdit teCariTCKimlikNo;
        private DevExpress.XtraEditors.TextEdit teCariVergiNo;
        private DevExpress.XtraEditors.TextEdit teCariVergiDairesi;
        private DevExpress.XtraEditors.LabelControl lblCariVergi;
        private DevExpress.XtraEditors.TextEdit teCariGSM;
        private DevExpress.XtraEditors.TextEdit teCariFaks;
        private DevExpress.XtraEditors.TextEdit teCariEPosta;
        private DevExpress.XtraEditors.LabelControl lblCariGSMEPosta;
        private DevExpress.XtraEditors.TextEdit teCariTelefon;
        private DevExpress.XtraEditors.LabelControl lblCariTelefonFaks;
        private DevExpress.XtraEditors.MemoEdit meCariAdres;
        private DevExpress.XtraEditors.LabelControl lblCariAdres;
        private DevExpress.XtraEditors.LabelControl lblBilgiSGK;
        private DevExpress.XtraEditors.TextEdit teBilgiSGKSicilNo;
        private DevExpress.XtraEditors.ComboBoxEdit cbeBilgiSGKKurum;
        private DevExpress.XtraGrid.GridControl gctKimlikBilgi;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKimlikBilgi;
        private DevExpress.XtraGrid.Columns.GridColumn grcKBBaslik;
        private DevExpress.XtraGrid.Columns.GridColumn grcKBBilgi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritKBBilgi;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricKBBilgi;
        private DevExpress.XtraEditors.TextEdit teBankadanOdenen;
        private DevExpress.XtraEditors.LabelControl lblBankadanOdenen;
        private DevExpress.XtraEditors.SimpleButton cmdDigerBilgiler;
        private DevExpress.XtraEditors.SimpleButton cmdDigerBilgilerKapat;
        private System.Windows.Forms.OpenFileDialog ofdResim;
        private DevExpress.XtraEditors.LookUpEdit lueDepo;
        private DevExpress.XtraEditors.LabelControl lblDepo;
        private DevExpress.XtraEditors.CheckEdit chkRapor;
        private DevExpress.XtraEditors.CheckEdit chkAktif;
        private DevExpress.XtraEditors.SimpleButton cmdHakedis;
        private DevExpress.XtraEditors.GroupControl gcHakedis;
        private DevExpress.XtraEditors.SimpleButton cmdHakedisKapat;
        private DevExpress.XtraGrid.GridControl gctHakedis;
        private DevExpress.XtraGrid.Views.Grid.GridView grvHakedis;
        private DevExpress.XtraGrid.Columns.GridColumn grcHKIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcHKTutar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritHKTutar;
        private DevExpress.XtraEditors.GroupControl gcCariOzelKod;
        private DevExpress.XtraEditors.LabelControl lblCariOzelKod5;
        private DevExpress.XtraEditors.LabelControl lblCariOzelKod4;
        private DevExpress.XtraEditors.LabelControl lblCariOzelKod3;
        private DevExpress.XtraEditors.LabelControl lblCariOzelKod2;
        private DevExpress.XtraEditors.LabelControl lblCariOzelKod1;
        private DevExpress.XtraEditors.TextEdit teCariOzelKod1;
        private DevExpress.XtraEditors.TextEdit teCariOzelKod2;
        private DevExpress.XtraEditors.TextEdit teCariOzelKod3;
        private DevExpress.XtraEditors.TextEdit teCariOzelKod4;
        private DevExpress.XtraEditors.TextEdit teCariOzelKod5;
        private DevExpress.XtraEditors.SimpleButton cmdOzelKodlar;
        private DevExpress.XtraEditors.SimpleButton cmdOKKapat;
        private DevExpress.XtraEditors.DateEdit dteFiiliIseGirisTarihi;
        private DevExpress.XtraEditors.LabelControl lblFiiliIseGirisTarihi;
        private DevExpress.XtraEditors.SimpleButton cmdQRCode;
        private System.Windows.Forms.SaveFileDialog sfdQRCode;

        /// <summary>
        /// Needs DepoListesi and both DataTables to exist already, which frmPersonelTanim_Load
        /// ensures. It runs once, because a second run would add the same columns again and throw.
        /// </summary>
        void frmPersonelTanim_Init()
        {
            // Index 0 is the first pay type in the designer list ("Aylık"), also the default used
            // for a blank form.
            cbeUcretTip.SelectedIndex = 0;

            // The lookup stores DepoKodu and shows DepoAdi. An empty NullText keeps the editor
            // blank when the card has no depot.
            lueDepo.Properties.DataSource = DepoListesi;
            lueDepo.Properties.ValueMember = "DepoKodu";
            lueDepo.Properties.DisplayMember = "DepoAdi";
            lueDepo.Properties.NullText = "";

            // Tutar is typed decimal so the n2 mask of the grid editor edits a number.
            HakedisTablosu.Columns.Add("ID", typeof(long));
            HakedisTablosu.Columns.Add("Hakedis");
            HakedisTablosu.Columns.Add("Tutar", typeof(decimal));
            // CariID 0 fills the entitlement grid before any card is chosen. The same call also
            // binds gctHakedis.
            HakedisTablosu_Hazirla(0);

            KimlikBilgiTablosu.Columns.Add("ID", typeof(long));
            KimlikBilgiTablosu.Columns.Add("Baslik");
            KimlikBilgiTablosu.Columns.Add("Bilgi");
            KimlikBilgiTablosu.Columns.Add("BilgiTipi");
            KimlikBilgiTablosu.Columns.Add("Sirali", typeof(int));
            // The identity table is filled for CariID 0 before the fixed row below is appended.
            KimlikBilgi.KimlikBilgiTablosu_Hazirla(0, KimlikBilgiTablosu);
            // Extra row with ID -1, title "Ana Bilgi", BilgiTipi "Ana" and Sirali 0.
            KimlikBilgiTablosu.Rows.Add(-1, "Ana Bilgi", "", "Ana", 0);
            // The identity grid shows this table; later loads refill the same table.
            gctKimlikBilgi.DataSource = KimlikBilgiTablosu;

            // The choices of the Bilgi combo come from KimlikBilgi.NOT_Sinif_Hazirla. With no
            // items, grvKimlikBilgi_FocusedRowChanged keeps the combo read-only on every row.
            ricKBBilgi.Items.Clear();
            ricKBBilgi.Items.AddRange(KimlikBilgi.NOT_Sinif_Hazirla());

            sfdQRCode.InitialDirectory = pumaSistem.Ortam.SistemDosyaYolu;
            // The driver box is shown only for firm number 112. Its value is still loaded and
            // saved for other firms.
            chkSurucu.Visible = (pumaSistem.Ortam.FirmaNo == 112);

        }

        /// <summary>
        /// Loads one staff card into every editor and both tables, or blanks them all when no card
        /// matches.
        /// </summary>
        void PersonelGoster(string PersonelKodu)
        {
            // The code is used as a LIKE pattern inside a quoted SQL string. Null becomes "" and
            // each quote is doubled, so A'1 is sent as 'A''1'. Because it is a pattern, several
            // cards may match; they are ordered by CariKod and only the first is shown.
            PersonelListesi = CariKartList.HepsiniGetir(Tanimlar.Mekan, "CariTipi = 3 AND CariKod LIKE '" + (PersonelKodu ?? "").Replace("'", "''") + "'", "CariKod");

            if (PersonelListesi.Count >= 1)
            {
                CariKart Personel = PersonelListesi[0];

                XmlHelper.ObjeTan(Personel, PersonelListesi[0]);

                teCariKod.EditValue = Personel.CariKod;
                teCariKisaUnvan.EditValue = Personel.CariKisaUnvan;
                meCariAdres.Text = Personel.CariAdres;
                teCariTelefon.EditValue = Personel.CariTelefon;
                teCariFaks.EditValue = Personel.CariFax;
                teCariEPosta.EditValue = Personel.CariEPosta;
                // The TC identity number lives in CariOzelKod6 and the GSM number in CariOzelKod7.
                // Save writes them back to the same fields.
                teCariTCKimlikNo.Text = Personel.CariOzelKod6;
                teCariVergiNo.EditValue = Personel.CariVergiNo;
                teCariVergiDairesi.EditValue = Personel.CariVergiDairesi;
                teCariGSM.EditValue = Personel.CariOzelKod7;
                teGorev.EditValue = Personel.CariOzelKod1;
                // The pay type is stored as the combo index: 0 Aylık, 1 Günlük, 2 Saatlik, in
                // designer order.
                cbeUcretTip.SelectedIndex = Personel.CariOzelKod2;
                speMaasOdeme.EditValue = Personel.CariOzelKod4;
                teMaas.EditValue = Personel.CariOzelKod3;
                teBilgiSGKSicilNo.EditValue = Personel.CariOzelKod5;
                cbeBilgiSGKKurum.EditValue = Personel.CariOzelKod9;
                teCariOzelKod1.EditValue = Personel.CariOzelKod11;
                teCariOzelKod2.EditValue = Personel.CariOzelKod12;
                teCariOzelKod3.EditValue = Personel.CariOzelKod13;
                teCariOzelKod4.EditValue = Personel.CariOzelKod14;
                teCariOzelKod5.EditValue = Personel.CariOzelKod15;
                teBankadanOdenen.EditValue = Personel.CariOzelKod16;
                chkRapor.EditValue = Personel.CariOzelKod8;
                // Only a stored value of exactly 1 ticks Aktif. Save writes 1 or 0 back.
                chkAktif.Checked = (Personel.CariKaraListeBit == 1);
                lueDepo.EditValue = Personel.CariOzelKod32;
                teUcretMiktar.EditValue = Personel.CariOzelKod33;
                chkSurucu.Checked = (Personel.CariOzelKod34 == 1);
                dteFiiliIseGirisTarihi.EditValue = Personel.CariOzelKod35;

                // The "@" marker is swapped for the definitions folder. For example, "@a.jpg" is
                // loaded from Tanimlar.TanimYolu followed by "a.jpg".
                if (Personel.CariOzelKod10 != null)
                    picResim.Image = Tanimlar.ResimYukle(Personel.CariOzelKod10.Replace("@", Tanimlar.TanimYolu));
                else
                    picResim.Image = null;
                ResimDosyasi = Personel.CariOzelKod10;

                // Both child tables are reloaded for the card's CariID, replacing the rows of the
                // previous card.
                HakedisTablosu_Hazirla(Personel.CariID);
                KimlikBilgi.KimlikBilgiTablosu_Hazirla(Personel.CariID, KimlikBilgiTablosu);
            }
            else
            {
                CariKart Personel = new CariKart();
                Personel.CariID = 0;

                teCariKod.EditValue = "";
                teCariKisaUnvan.EditValue = "";
                meCariAdres.Text = "";
                teCariTelefon.EditValue = "";
                teCariFaks.EditValue = "";
                teCariEPosta.EditValue = "";
                teCariTCKimlikNo.Text = "";
                teCariVergiNo.EditValue = "";
                teCariVergiDairesi.EditValue = "";
                teCariGSM.EditValue = "";
                teGorev.EditValue = "";
                // The blank branch resets every editor to the same defaults a new card starts
                // from; the pay type goes back to index 0.
                cbeUcretTip.SelectedIndex = 0;
                speMaasOdeme.EditValue = 0;
                teMaas.EditValue = 0;
                teBilgiSGKSicilNo.EditValue = "";
                cbeBilgiSGKKurum.EditValue = "";
                teCariOzelKod1.EditValue = "";
                teCariOzelKod2.EditValue = "";
                teCariOzelKod3.EditValue = "";
                teCariOzelKod4.EditValue = "";
                teCariOzelKod5.EditValue = "";
                teBankadanOdenen.EditValue = 0;
                chkRapor.EditValue = 0;
                chkAktif.Checked = false;
                lueDepo.EditValue = "";
                teUcretMiktar.EditValue = 0;
                chkSurucu.Checked = false;
                dteFiiliIseGirisTarihi.EditValue = "";

                picResim.Image = null;
                ResimDosyasi = "";

                // With CariID 0 both tables return to their state after Init.
                HakedisTablosu_Hazirla(0);
                KimlikBilgi.KimlikBilgiTablosu_Hazirla(0, KimlikBilgiTablosu);
            }

            // The code can be typed only when nothing matched. Once a card is loaded, its code is
            // locked, and cmdCariSil_Click relies on this as the sign that a card is on screen.
            teCariKod.Enabled = (PersonelListesi.Count == 0);
        }

        /// <summary>
        /// Refills HakedisTablosu from HPersonelCari for the given CariID, in HakedisID order. It
        /// maps HakedisID to ID and HakedisTutar to Tutar, then rebinds gctHakedis.
        /// </summary>
        void HakedisTablosu_Hazirla(long id)
        {
            HakedisTablosu.Rows.Clear();

            // The id is a long, so only digits and a minus sign can reach the SQL text. An id with
            // no rows leaves the table empty.
            DataTable dt = DataTable_Yardimcisi.DataTableSorgula("SELECT * FROM HPersonelCari WHERE CariID = " + id + " ORDER BY HakedisID ASC;");
            foreach (DataRow row in dt.Rows)
                HakedisTablosu.Rows.Add(row["HakedisID"], row["Hakedis"], row["HakedisTutar"]);

            gctHakedis.DataSource = HakedisTablosu;
        }

        public frmPersonelTanim()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Depots are fetched before Init binds them, both DataTables are
        /// created before Init adds columns, and the staff list is bound after Init.
        /// </summary>
        private void frmPersonelTanim_Load(object sender, EventArgs e)
        {
            // Depots are fetched before anything that binds them.
            DepoListesi = StokDepoList.HepsiniGetir(Ortam.Mekan, "", "DepoKodu");

            PersonelListesi  = CariKartList.HepsiniGetir(Tanimlar.Mekan, "CariTipi = 3", "CariKod");


            KimlikBilgiTablosu = new DataTable();
            HakedisTablosu = new DataTable();

            // Page permissions are looked up by the form's title.
            Yetki.SayfaYetkileri(this.Text);

            // The Delete button shows only when Tus.Sil is true, as read right after
            // SayfaYetkileri.
            cmdCariSil.Visible = Tus.Sil;

            frmPersonelTanim_Init();

            // The list is bound after Init: binding focuses its first row, which loads that card
            // into the tables Init has set up.
            Havuz.CariHavuzu_XtraGrid_Hazirla(gctPersonel, grvPersonel, PersonelListesi);

            // A staff code preset in Tanimlar.PersonelKodu opens that card with its code in the
            // field. Otherwise the form starts blank.
            if (Tanimlar.PersonelKodu != "")
            {
                teCariKod.EditValue = Tanimlar.PersonelKodu;
                PersonelGoster(Tanimlar.PersonelKodu);
            }
            else
                cmdCariTemizle_Click(null, null);
        }

        private void cmdCariTemizle_Click(object sender, EventArgs e)
        {
            // "*" goes through the same lookup as a typed code; when no card matches it, the form
            // is blanked and the code field unlocked.
            PersonelGoster("*");

            teCariKod.Focus();
        }

        private void teCariKod_Leave(object sender, EventArgs e)
        {
            // Leaving the code field looks the typed code up, loading an existing card or blanking
            // the form; an unknown code stays in the field as the new card's code.
            string kod = ((DevExpress.XtraEditors.TextEdit)sender).EditValue.ToString();
            PersonelGoster(kod);
            // PersonelGoster blanks teCariKod when nothing matches, so the typed code is put back
            // here.
            if (PersonelListesi.Count == 0) teCariKod.EditValue = kod;
        }

        private void grvPersonel_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The RowCount guard skips an empty list, where the focused row has no CariKod.
            if (grvPersonel.RowCount >= 1)
                PersonelGoster(grvPersonel.GetFocusedRowCellValue("CariKod").ToString());
        }

        /// <summary>
        /// Clicking the already focused row raises no focus change, so a click reloads it too. This
        /// discards unsaved edits on screen.
        /// </summary>
        private void grvPersonel_Click(object sender, EventArgs e)
        {
            if (grvPersonel.RowCount >= 1)
                PersonelGoster(grvPersonel.GetFocusedRowCellValue("CariKod").ToString());
        }

        private void cmdCariKaydet_Click(object sender, EventArgs e)
        {
            // A new card is filled from the shown card when there is one, so fields this form does
            // not edit keep their stored values.
            CariKart Personel = new CariKart();
            if (PersonelListesi.Count > 0)
                XmlHelper.ObjeTan(Personel, PersonelListesi[0]);

            // A positive CariID means the card exists and is updated. Otherwise it is inserted,
            // stamped with the current user and the creation time.
            if (Personel.CariID > 0)
            {
                Personel.CariIslemTarihi = Tarih_Saat.Bugun;
                Personel.CariKartDurum = CariKart.ENTITY_KAYIT_DURUM_UPDATE;
            }
            else
            {
                Personel.CariKaydiAcanKullanici = Yonetim.AktifKullanici.KullaniciAdi;
                Personel.CariKayitTarihi = Tarih_Saat.Ozet;
                Personel.CariIslemTarihi = Tarih_Saat.Bugun;
                Personel.CariKartDurum = CariKart.ENTITY_KAYIT_DURUM_INSERT;
            }


            Personel.CariKod=teCariKod.Text;
            Personel.CariKisaUnvan=teCariKisaUnvan.Text;
            Personel.CariAdres =meCariAdres.Text ;
            Personel.CariTelefon = teCariTelefon.Text;
            Personel.CariFax = teCariFaks.Text;
            Personel.CariEPosta = teCariEPosta.Text;
            Personel.CariOzelKod6 = teCariTCKimlikNo.Text;
            Personel.CariVergiNo = teCariVergiNo.Text;
            Personel.CariVergiDairesi = teCariVergiDairesi.Text;
            Personel.CariOzelKod7 = teCariGSM.Text;
            Personel.CariOzelKod1 = teGorev.Text;
            // Stores the combo index (0, 1 or 2), matching how PersonelGoster reads it back.
            Personel.CariOzelKod2 = cbeUcretTip.SelectedIndex;
            // The numeric editors are read through Ortam.VeriOku_Input, not their Text, which
            // carries n2 formatting.
            Personel.CariOzelKod4 = Ortam.VeriOku_Input(speMaasOdeme);
            Personel.CariOzelKod3 = Ortam.VeriOku_Input(teMaas);
            Personel.CariOzelKod5 = teBilgiSGKSicilNo.Text;
            Personel.CariOzelKod9 = cbeBilgiSGKKurum.Text;
            Personel.CariOzelKod10 = ResimDosyasi;
            Personel.CariOzelKod11 = teCariOzelKod1.Text;
            Personel.CariOzelKod12 = teCariOzelKod2.Text;
            Personel.CariOzelKod13 = teCariOzelKod3.Text;
            Personel.CariOzelKod14 = teCariOzelKod4.Text;
            Personel.CariOzelKod15 = teCariOzelKod5.Text;
            // The whole identity grid, including the "Ana Bilgi" row, is serialised into one
            // field.
            Personel.CariOzelKod63 = KimlikBilgi.YapiTabloOku(KimlikBilgiTablosu);
            Personel.CariOzelKod16 = Ortam.VeriOku_Input(teBankadanOdenen);
            // A cleared depot is stored as "" rather than null.
            Personel.CariOzelKod32 = lueDepo.EditValue == null ? "" : lueDepo.EditValue.ToString();
            Personel.CariOzelKod33 = Ortam.VeriOku_Input(teUcretMiktar);
            Personel.CariOzelKod34 = chkSurucu.Checked ? 1 : 0;
            Personel.CariOzelKod8 = chkRapor.Checked ? 1 : 0;
            // The date is stored as the string form of the editor value; a date cleared with
            // Escape is stored as "".
            Personel.CariOzelKod35 = dteFiiliIseGirisTarihi.EditValue == null ? "" : dteFiiliIseGirisTarihi.EditValue.ToString();
            // CariTipi 3 is the filter every staff query on this form uses, so a card saved with
            // another type would drop out of the list.
            Personel.CariTipi = 3;
            Personel.CariKontrolKart = Yonetim.KullaniciKodu;
            Personel.CariKaraListeBit = chkAktif.Checked ? 1 : 0;

            // Passed whether this is an update, before the card is written.
            Ortam.UyariMesaji_DegisiklikKontrol(Personel.CariKartDurum == CariKart.ENTITY_KAYIT_DURUM_UPDATE);

            Havuz.PersonelHavuzu_Guncelle(Personel);

            // Entitlements are saved under the card's CariID, the key they are loaded by, before
            // the card is reloaded.
            CariHakedis.PersonelCariHakedisKaydet(Personel.CariID, HakedisTablosu);

            // Reloading by code refreshes PersonelListesi with the saved card and locks its code
            // field.
            PersonelGoster(Personel.CariKod);
        }

        private void cmdCariSil_Click(object sender, EventArgs e)
        {
            // Deleting needs a loaded card, which the locked code field shows, and the user's
            // confirmation.
            if (teCariKod.Enabled == false && Ortam.VeriSilMi("Personel Kartını Silmek İstiyor musunuz?") == true)
            {
                // The staff card on screen, not any account of its code, is marked for deletion. Only
                // a positive CariID is marked, stamped with the user and time.
                CariKart psn = PersonelListesi[0];
                if (psn.CariID > 0)
                {
                    CariKart Personel = new CariKart();
                    XmlHelper.ObjeTan(Personel, psn);

                    Personel.CariIslemTarihi = Tarih_Saat.Bugun;
                    Personel.CariKartDurum = CariKart.ENTITY_KAYIT_DURUM_DELETE;
                    Personel.CariSilenKullanici = Yonetim.AktifKullanici.KullaniciAdi;
                    Personel.CariSilinmeTarihi = Tarih_Saat.Ozet;

                    Havuz.PersonelHavuzu_Guncelle(Personel);
                }
            }

            // The list is refetched and the grid rebuilt even when nothing was deleted, and the
            // form is then blanked.
            PersonelListesi = CariKartList.HepsiniGetir(Tanimlar.Mekan, "CariTipi = 3", "CariKod");
            Havuz.CariHavuzu_XtraGrid_Hazirla(gctPersonel, grvPersonel, PersonelListesi);

            cmdCariTemizle_Click(null, null);
        }

        private void cmdDigerBilgiler_Click(object sender, EventArgs e)
        {
            // The panel fills the editor area while it is shown and covers the main editors. The
            // entitlement and special-code panels work the same way.
            gcDigerBilgiler.Dock = DockStyle.Fill;
            gcDigerBilgiler.Visible = true;
        }

        private void cmdDigerBilgilerKapat_Click(object sender, EventArgs e)
        {
            gcDigerBilgiler.Visible = false;
        }

        private void grvKimlikBilgi_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The check runs only while the identity grid has focus.
            if (grvKimlikBilgi.IsFocusedView == true)
            {
                // The Bilgi combo is editable only on a data row (handle 0 or above) whose
                // BilgiTipi is "Combo", and only when it has choices.
                if (ricKBBilgi.Items.Count > 0 && grvKimlikBilgi.FocusedRowHandle >= 0 && grvKimlikBilgi.GetFocusedRowCellValue("BilgiTipi").ToString() == "Combo")
                    ricKBBilgi.ReadOnly = false;
                else
                    ricKBBilgi.ReadOnly = true;
            }
        }

        private void grvKimlikBilgi_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Y pastes clipboard text into the focused Bilgi cell. The key code is compared,
            // as Mono's KeyValue carries the modifier bits. Clipboard errors are swallowed so the
            // key press has no further effect.
            if (e.Control == true && e.KeyCode == Keys.Y)
            {
                try
                {
                    grvKimlikBilgi.SetFocusedRowCellValue("Bilgi", Clipboard.GetText());
                }
                catch
                {
                }
            }

            // The Delete key removes the focused identity row from KimlikBilgiTablosu after
            // confirmation. The change is kept only by the next save.
            if (e.KeyValue == (int)Keys.Delete && Ortam.VeriSilMi("Kimlik Bilgi Satırı Silinecek. Eminmisiniz?"))
            {
                grvKimlikBilgi.DeleteRow(grvKimlikBilgi.FocusedRowHandle);
            }
        }

        private void cmdResimTemizle_Click(object sender, EventArgs e)
        {
            picResim.Image = null;
            // Null is what save stores, and PersonelGoster then shows no picture because of its
            // null check.
            ResimDosyasi = null;
        }

        private void cmdResimYukle_Click(object sender, EventArgs e)
        {
            if (ofdResim.ShowDialog() == DialogResult.OK)
            {
                string DosyaYolu = ofdResim.FileName;
                // Nothing changes if the dialog is cancelled or the file is gone.
                if (File.Exists(DosyaYolu) == true)
                {
                    // The picture is stored as "@" plus Ortam.YolSon of the path, the same form
                    // PersonelGoster expands. It is saved with the card only on the next save.
                    ResimDosyasi = "@" + Ortam.YolSon(DosyaYolu);
                    Tanimlar.ResimKaydet(ResimDosyasi, DosyaYolu);
                    // The preview is loaded from the chosen source path, not from the stored copy.
                    picResim.Image = Tanimlar.ResimYukle(DosyaYolu);
                }
            }
        }

        private void grvKimlikBilgi_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (grvKimlikBilgi.IsFocusedView == true)
            {
                // A Bilgi value typed on a "ResimDosyasi" row is treated as a file path.
                if (grvKimlikBilgi.FocusedRowHandle >= 0 && grvKimlikBilgi.GetFocusedRowCellValue("BilgiTipi").ToString() == "ResimDosyasi")
                {
                    string DosyaYolu = grvKimlikBilgi.GetFocusedRowCellValue("Bilgi").ToString();
                    if (File.Exists(DosyaYolu) == true)
                    {
                        // This local hides the ResimDosyasi field. The picture is copied and
                        // shown, but the card's own picture path written by save is left as it
                        // was.
                        string ResimDosyasi = "@" + Ortam.YolSon(DosyaYolu);
                        Tanimlar.ResimKaydet(ResimDosyasi, DosyaYolu);
                        picResim.Image = Tanimlar.ResimYukle(DosyaYolu);
                    }
                }
            }
        }

        private void lueDepo_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape clears the depot choice. Enter checks the typed text against the depot list
            // and reports "Aranan Depo Bulunamadı!" when nothing matches.
            if (e.KeyValue == (int)Keys.Escape)
            {
                ((LookUpEdit)sender).EditValue = "";
            }
            if (e.KeyValue == (int)Keys.Enter)
            {
                Ortam.KoduOlmayanKayitKontrol(((LookUpEdit)sender).Properties.DataSource, ((LookUpEdit)sender).Text, "Aranan Depo Bulunamadı!");
            }
        }

        private void cmdHakedis_Click(object sender, EventArgs e)
        {
            gcHakedis.Dock = DockStyle.Fill;
            gcHakedis.Visible = true;
        }

        private void cmdHakedisKapat_Click(object sender, EventArgs e)
        {
            gcHakedis.Visible = false;
        }

        private void cmdOzelKodlar_Click(object sender, EventArgs e)
        {
            gcCariOzelKod.Dock = DockStyle.Fill;
            gcCariOzelKod.Visible = true;
        }

        private void cmdOKKapat_Click(object sender, EventArgs e)
        {
            gcCariOzelKod.Visible = false;
        }

        private void dteFiiliIseGirisTarihi_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape clears the date to null, which save writes as "".
            if (e.KeyValue == (int)Keys.Escape)
            {
                ((DateEdit)sender).EditValue = null;
            }
        }

        private void cmdQRCode_Click(object sender, EventArgs e)
        {
            // The QR image encodes the code currently in the field. The using block disposes the
            // bitmap whether or not it is saved.
            using (System.Drawing.Bitmap Resim = Tanimlar.QRCode(teCariKod.Text))
            {
                // A slash in the code is replaced in the file name. For example, "A/12" suggests
                // "PID_A_12.jpg".
                sfdQRCode.FileName = "PID_" + teCariKod.Text.Replace('/', '_') + ".jpg";
                if (sfdQRCode.ShowDialog() == DialogResult.OK)
                {
                    Tanimlar.ResimKaydet_QR(sfdQRCode.FileName, Resim);
                }
            }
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
        /// Builds the layout: staff grid docked left, editor panel filling the rest. The three
        /// hidden group boxes share one location and are shown by docking them to fill. It also
        /// wires the events, including Load, which starts the setup chain.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gctPersonel = new DevExpress.XtraGrid.GridControl();
            this.grvPersonel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlCari = new DevExpress.XtraEditors.PanelControl();
            this.teCariKisaUnvan = new DevExpress.XtraEditors.TextEdit();
            this.lblCariKisaUnvan = new DevExpress.XtraEditors.LabelControl();
            this.teCariKod = new DevExpress.XtraEditors.TextEdit();
            this.lblCariKod = new DevExpress.XtraEditors.LabelControl();
            this.teUcretMiktar = new DevExpress.XtraEditors.TextEdit();
            this.lblUcretTipi = new DevExpress.XtraEditors.LabelControl();
            this.teMaas = new DevExpress.XtraEditors.TextEdit();
            this.lblMaas = new DevExpress.XtraEditors.LabelControl();
            this.cbeUcretTip = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teGorev = new DevExpress.XtraEditors.TextEdit();
            this.lblGorev = new DevExpress.XtraEditors.LabelControl();
            this.cmdCariTemizle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCariSil = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCariKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.speMaasOdeme = new DevExpress.XtraEditors.SpinEdit();
            this.lblMaasOdeme = new DevExpress.XtraEditors.LabelControl();
            this.chkSurucu = new DevExpress.XtraEditors.CheckEdit();
            this.gcDigerBilgiler = new DevExpress.XtraEditors.GroupControl();
            this.cmdResimTemizle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdResimYukle = new DevExpress.XtraEditors.SimpleButton();
            this.picResim = new DevExpress.XtraEditors.PictureEdit();
            this.lblCariTCKimlikNo = new DevExpress.XtraEditors.LabelControl();
            this.teCariTCKimlikNo = new DevExpress.XtraEditors.TextEdit();
            this.teCariVergiNo = new DevExpress.XtraEditors.TextEdit();
            this.teCariVergiDairesi = new DevExpress.XtraEditors.TextEdit();
            this.lblCariVergi = new DevExpress.XtraEditors.LabelControl();
            this.teCariGSM = new DevExpress.XtraEditors.TextEdit();
            this.teCariFaks = new DevExpress.XtraEditors.TextEdit();
            this.teCariEPosta = new DevExpress.XtraEditors.TextEdit();
            this.lblCariGSMEPosta = new DevExpress.XtraEditors.LabelControl();
            this.teCariTelefon = new DevExpress.XtraEditors.TextEdit();
            this.lblCariTelefonFaks = new DevExpress.XtraEditors.LabelControl();
            this.meCariAdres = new DevExpress.XtraEditors.MemoEdit();
            this.lblCariAdres = new DevExpress.XtraEditors.LabelControl();
            this.lblBilgiSGK = new DevExpress.XtraEditors.LabelControl();
            this.teBilgiSGKSicilNo = new DevExpress.XtraEditors.TextEdit();
            this.cbeBilgiSGKKurum = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gctKimlikBilgi = new DevExpress.XtraGrid.GridControl();
            this.grvKimlikBilgi = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcKBBaslik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcKBBilgi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritKBBilgi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ricKBBilgi = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.teBankadanOdenen = new DevExpress.XtraEditors.TextEdit();
            this.lblBankadanOdenen = new DevExpress.XtraEditors.LabelControl();
            this.cmdDigerBilgiler = new DevExpress.XtraEditors.SimpleButton();
            this.cmdDigerBilgilerKapat = new DevExpress.XtraEditors.SimpleButton();
            this.ofdResim = new System.Windows.Forms.OpenFileDialog();
            this.lueDepo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDepo = new DevExpress.XtraEditors.LabelControl();
            this.chkRapor = new DevExpress.XtraEditors.CheckEdit();
            this.chkAktif = new DevExpress.XtraEditors.CheckEdit();
            this.cmdHakedis = new DevExpress.XtraEditors.SimpleButton();
            this.gcHakedis = new DevExpress.XtraEditors.GroupControl();
            this.cmdHakedisKapat = new DevExpress.XtraEditors.SimpleButton();
            this.gctHakedis = new DevExpress.XtraGrid.GridControl();
            this.grvHakedis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcHKIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcHKTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritHKTutar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcCariOzelKod = new DevExpress.XtraEditors.GroupControl();
            this.lblCariOzelKod5 = new DevExpress.XtraEditors.LabelControl();
            this.lblCariOzelKod4 = new DevExpress.XtraEditors.LabelControl();
            this.lblCariOzelKod3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCariOzelKod2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCariOzelKod1 = new DevExpress.XtraEditors.LabelControl();
            this.teCariOzelKod1 = new DevExpress.XtraEditors.TextEdit();
            this.teCariOzelKod2 = new DevExpress.XtraEditors.TextEdit();
            this.teCariOzelKod3 = new DevExpress.XtraEditors.TextEdit();
            this.teCariOzelKod4 = new DevExpress.XtraEditors.TextEdit();
            this.teCariOzelKod5 = new DevExpress.XtraEditors.TextEdit();
            this.cmdOzelKodlar = new DevExpress.XtraEditors.SimpleButton();
            this.cmdOKKapat = new DevExpress.XtraEditors.SimpleButton();
            this.dteFiiliIseGirisTarihi = new DevExpress.XtraEditors.DateEdit();
            this.lblFiiliIseGirisTarihi = new DevExpress.XtraEditors.LabelControl();
            this.cmdQRCode = new DevExpress.XtraEditors.SimpleButton();
            this.sfdQRCode = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // gctPersonel
            // 
            this.gctPersonel.Dock = System.Windows.Forms.DockStyle.Left;
            this.gctPersonel.Location = new System.Drawing.Point(0, 0);
            this.gctPersonel.MainView = this.grvPersonel;
            this.gctPersonel.Name = "gctPersonel";
            this.gctPersonel.Size = new System.Drawing.Size(300, 620);
            this.gctPersonel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvPersonel });
            // 
            // grvPersonel
            // 
            this.grvPersonel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colCariKod, this.colCariKisaUnvan });
            this.grvPersonel.GridControl = this.gctPersonel;
            this.grvPersonel.Name = "grvPersonel";
            this.grvPersonel.OptionsBehavior.Editable = false;
            this.grvPersonel.OptionsView.ShowGroupPanel = false;
            this.grvPersonel.FocusedRowChanged += this.grvPersonel_FocusedRowChanged;
            this.grvPersonel.Click += this.grvPersonel_Click;
            // 
            // colCariKod
            // 
            this.colCariKod.Caption = "Kod";
            this.colCariKod.FieldName = "CariKod";
            this.colCariKod.Name = "colCariKod";
            this.colCariKod.Visible = true;
            this.colCariKod.VisibleIndex = 0;
            // 
            // colCariKisaUnvan
            // 
            this.colCariKisaUnvan.Caption = "Adı Soyadı";
            this.colCariKisaUnvan.FieldName = "CariKisaUnvan";
            this.colCariKisaUnvan.Name = "colCariKisaUnvan";
            this.colCariKisaUnvan.Visible = true;
            this.colCariKisaUnvan.VisibleIndex = 1;
            // 
            // pnlCari
            // 
            this.pnlCari.Controls.Add(this.gcDigerBilgiler);
            this.pnlCari.Controls.Add(this.gcHakedis);
            this.pnlCari.Controls.Add(this.gcCariOzelKod);
            this.pnlCari.Controls.Add(this.lblCariKod);
            this.pnlCari.Controls.Add(this.teCariKod);
            this.pnlCari.Controls.Add(this.lblCariKisaUnvan);
            this.pnlCari.Controls.Add(this.teCariKisaUnvan);
            this.pnlCari.Controls.Add(this.lblGorev);
            this.pnlCari.Controls.Add(this.teGorev);
            this.pnlCari.Controls.Add(this.lblUcretTipi);
            this.pnlCari.Controls.Add(this.cbeUcretTip);
            this.pnlCari.Controls.Add(this.teUcretMiktar);
            this.pnlCari.Controls.Add(this.lblMaas);
            this.pnlCari.Controls.Add(this.teMaas);
            this.pnlCari.Controls.Add(this.lblMaasOdeme);
            this.pnlCari.Controls.Add(this.speMaasOdeme);
            this.pnlCari.Controls.Add(this.lblBankadanOdenen);
            this.pnlCari.Controls.Add(this.teBankadanOdenen);
            this.pnlCari.Controls.Add(this.lblDepo);
            this.pnlCari.Controls.Add(this.lueDepo);
            this.pnlCari.Controls.Add(this.lblFiiliIseGirisTarihi);
            this.pnlCari.Controls.Add(this.dteFiiliIseGirisTarihi);
            this.pnlCari.Controls.Add(this.chkAktif);
            this.pnlCari.Controls.Add(this.chkRapor);
            this.pnlCari.Controls.Add(this.chkSurucu);
            this.pnlCari.Controls.Add(this.cmdCariKaydet);
            this.pnlCari.Controls.Add(this.cmdCariSil);
            this.pnlCari.Controls.Add(this.cmdCariTemizle);
            this.pnlCari.Controls.Add(this.cmdDigerBilgiler);
            this.pnlCari.Controls.Add(this.cmdHakedis);
            this.pnlCari.Controls.Add(this.cmdOzelKodlar);
            this.pnlCari.Controls.Add(this.cmdQRCode);
            this.pnlCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCari.Name = "pnlCari";
            // 
            // lblCariKod
            // 
            this.lblCariKod.Location = new System.Drawing.Point(10, 15);
            this.lblCariKod.Name = "lblCariKod";
            this.lblCariKod.Text = "Personel Kodu";
            // 
            // teCariKod
            // 
            this.teCariKod.Location = new System.Drawing.Point(150, 12);
            this.teCariKod.Name = "teCariKod";
            this.teCariKod.Size = new System.Drawing.Size(150, 20);
            this.teCariKod.Leave += this.teCariKod_Leave;
            // 
            // lblCariKisaUnvan
            // 
            this.lblCariKisaUnvan.Location = new System.Drawing.Point(10, 40);
            this.lblCariKisaUnvan.Name = "lblCariKisaUnvan";
            this.lblCariKisaUnvan.Text = "Adı Soyadı";
            // 
            // teCariKisaUnvan
            // 
            this.teCariKisaUnvan.Location = new System.Drawing.Point(150, 37);
            this.teCariKisaUnvan.Name = "teCariKisaUnvan";
            this.teCariKisaUnvan.Size = new System.Drawing.Size(300, 20);
            // 
            // lblGorev
            // 
            this.lblGorev.Location = new System.Drawing.Point(10, 65);
            this.lblGorev.Name = "lblGorev";
            this.lblGorev.Text = "Görev";
            // 
            // teGorev
            // 
            this.teGorev.Location = new System.Drawing.Point(150, 62);
            this.teGorev.Name = "teGorev";
            this.teGorev.Size = new System.Drawing.Size(300, 20);
            // 
            // lblUcretTipi
            // 
            this.lblUcretTipi.Location = new System.Drawing.Point(10, 90);
            this.lblUcretTipi.Name = "lblUcretTipi";
            this.lblUcretTipi.Text = "Ücret Tipi / Miktarı";
            // 
            // cbeUcretTip
            // 
            this.cbeUcretTip.Location = new System.Drawing.Point(150, 87);
            this.cbeUcretTip.Name = "cbeUcretTip";
            this.cbeUcretTip.Properties.Items.AddRange(new object[] { "Aylık", "Günlük", "Saatlik" });
            this.cbeUcretTip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeUcretTip.Size = new System.Drawing.Size(145, 20);
            // 
            // teUcretMiktar
            // 
            this.teUcretMiktar.Location = new System.Drawing.Point(305, 87);
            this.teUcretMiktar.Name = "teUcretMiktar";
            this.teUcretMiktar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teUcretMiktar.Properties.Mask.EditMask = "n2";
            this.teUcretMiktar.Size = new System.Drawing.Size(145, 20);
            // 
            // lblMaas
            // 
            this.lblMaas.Location = new System.Drawing.Point(10, 115);
            this.lblMaas.Name = "lblMaas";
            this.lblMaas.Text = "Maaş";
            // 
            // teMaas
            // 
            this.teMaas.Location = new System.Drawing.Point(150, 112);
            this.teMaas.Name = "teMaas";
            this.teMaas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teMaas.Properties.Mask.EditMask = "n2";
            this.teMaas.Size = new System.Drawing.Size(145, 20);
            // 
            // lblMaasOdeme
            // 
            this.lblMaasOdeme.Location = new System.Drawing.Point(10, 140);
            this.lblMaasOdeme.Name = "lblMaasOdeme";
            this.lblMaasOdeme.Text = "Maaş Ödeme Günü";
            // 
            // speMaasOdeme
            // 
            this.speMaasOdeme.Location = new System.Drawing.Point(150, 137);
            this.speMaasOdeme.Name = "speMaasOdeme";
            this.speMaasOdeme.Size = new System.Drawing.Size(145, 20);
            // 
            // lblBankadanOdenen
            // 
            this.lblBankadanOdenen.Location = new System.Drawing.Point(10, 165);
            this.lblBankadanOdenen.Name = "lblBankadanOdenen";
            this.lblBankadanOdenen.Text = "Bankadan Ödenen";
            // 
            // teBankadanOdenen
            // 
            this.teBankadanOdenen.Location = new System.Drawing.Point(150, 162);
            this.teBankadanOdenen.Name = "teBankadanOdenen";
            this.teBankadanOdenen.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teBankadanOdenen.Properties.Mask.EditMask = "n2";
            this.teBankadanOdenen.Size = new System.Drawing.Size(145, 20);
            // 
            // lblDepo
            // 
            this.lblDepo.Location = new System.Drawing.Point(10, 190);
            this.lblDepo.Name = "lblDepo";
            this.lblDepo.Text = "Depo";
            // 
            // lueDepo
            // 
            this.lueDepo.Location = new System.Drawing.Point(150, 187);
            this.lueDepo.Name = "lueDepo";
            this.lueDepo.Size = new System.Drawing.Size(300, 20);
            this.lueDepo.KeyDown += this.lueDepo_KeyDown;
            // 
            // lblFiiliIseGirisTarihi
            // 
            this.lblFiiliIseGirisTarihi.Location = new System.Drawing.Point(10, 215);
            this.lblFiiliIseGirisTarihi.Name = "lblFiiliIseGirisTarihi";
            this.lblFiiliIseGirisTarihi.Text = "Fiili İşe Giriş Tarihi";
            // 
            // dteFiiliIseGirisTarihi
            // 
            this.dteFiiliIseGirisTarihi.Location = new System.Drawing.Point(150, 212);
            this.dteFiiliIseGirisTarihi.Name = "dteFiiliIseGirisTarihi";
            this.dteFiiliIseGirisTarihi.Size = new System.Drawing.Size(145, 20);
            this.dteFiiliIseGirisTarihi.KeyDown += this.dteFiiliIseGirisTarihi_KeyDown;
            // 
            // chkAktif
            // 
            this.chkAktif.Location = new System.Drawing.Point(150, 240);
            this.chkAktif.Name = "chkAktif";
            this.chkAktif.Properties.Caption = "Aktif";
            this.chkAktif.Size = new System.Drawing.Size(90, 19);
            // 
            // chkRapor
            // 
            this.chkRapor.Location = new System.Drawing.Point(250, 240);
            this.chkRapor.Name = "chkRapor";
            this.chkRapor.Properties.Caption = "Rapor";
            this.chkRapor.Size = new System.Drawing.Size(90, 19);
            // 
            // chkSurucu
            // 
            this.chkSurucu.Location = new System.Drawing.Point(350, 240);
            this.chkSurucu.Name = "chkSurucu";
            this.chkSurucu.Properties.Caption = "Sürücü";
            this.chkSurucu.Size = new System.Drawing.Size(90, 19);
            // 
            // cmdCariKaydet
            // 
            this.cmdCariKaydet.Location = new System.Drawing.Point(150, 275);
            this.cmdCariKaydet.Name = "cmdCariKaydet";
            this.cmdCariKaydet.Size = new System.Drawing.Size(85, 25);
            this.cmdCariKaydet.Text = "Kaydet";
            this.cmdCariKaydet.Click += this.cmdCariKaydet_Click;
            // 
            // cmdCariSil
            // 
            this.cmdCariSil.Location = new System.Drawing.Point(240, 275);
            this.cmdCariSil.Name = "cmdCariSil";
            this.cmdCariSil.Size = new System.Drawing.Size(85, 25);
            this.cmdCariSil.Text = "Sil";
            this.cmdCariSil.Click += this.cmdCariSil_Click;
            // 
            // cmdCariTemizle
            // 
            this.cmdCariTemizle.Location = new System.Drawing.Point(330, 275);
            this.cmdCariTemizle.Name = "cmdCariTemizle";
            this.cmdCariTemizle.Size = new System.Drawing.Size(85, 25);
            this.cmdCariTemizle.Text = "Temizle";
            this.cmdCariTemizle.Click += this.cmdCariTemizle_Click;
            // 
            // cmdDigerBilgiler
            // 
            this.cmdDigerBilgiler.Location = new System.Drawing.Point(420, 275);
            this.cmdDigerBilgiler.Name = "cmdDigerBilgiler";
            this.cmdDigerBilgiler.Size = new System.Drawing.Size(85, 25);
            this.cmdDigerBilgiler.Text = "Diğer Bilgiler";
            this.cmdDigerBilgiler.Click += this.cmdDigerBilgiler_Click;
            // 
            // cmdHakedis
            // 
            this.cmdHakedis.Location = new System.Drawing.Point(510, 275);
            this.cmdHakedis.Name = "cmdHakedis";
            this.cmdHakedis.Size = new System.Drawing.Size(85, 25);
            this.cmdHakedis.Text = "Hakedişler";
            this.cmdHakedis.Click += this.cmdHakedis_Click;
            // 
            // cmdOzelKodlar
            // 
            this.cmdOzelKodlar.Location = new System.Drawing.Point(600, 275);
            this.cmdOzelKodlar.Name = "cmdOzelKodlar";
            this.cmdOzelKodlar.Size = new System.Drawing.Size(85, 25);
            this.cmdOzelKodlar.Text = "Özel Kodlar";
            this.cmdOzelKodlar.Click += this.cmdOzelKodlar_Click;
            // 
            // cmdQRCode
            // 
            this.cmdQRCode.Location = new System.Drawing.Point(690, 275);
            this.cmdQRCode.Name = "cmdQRCode";
            this.cmdQRCode.Size = new System.Drawing.Size(85, 25);
            this.cmdQRCode.Text = "QR Kod";
            this.cmdQRCode.Click += this.cmdQRCode_Click;
            // 
            // gcDigerBilgiler
            // 
            this.gcDigerBilgiler.Controls.Add(this.picResim);
            this.gcDigerBilgiler.Controls.Add(this.cmdResimYukle);
            this.gcDigerBilgiler.Controls.Add(this.cmdResimTemizle);
            this.gcDigerBilgiler.Controls.Add(this.lblCariTCKimlikNo);
            this.gcDigerBilgiler.Controls.Add(this.teCariTCKimlikNo);
            this.gcDigerBilgiler.Controls.Add(this.lblCariVergi);
            this.gcDigerBilgiler.Controls.Add(this.teCariVergiNo);
            this.gcDigerBilgiler.Controls.Add(this.teCariVergiDairesi);
            this.gcDigerBilgiler.Controls.Add(this.lblCariTelefonFaks);
            this.gcDigerBilgiler.Controls.Add(this.teCariTelefon);
            this.gcDigerBilgiler.Controls.Add(this.teCariFaks);
            this.gcDigerBilgiler.Controls.Add(this.lblCariGSMEPosta);
            this.gcDigerBilgiler.Controls.Add(this.teCariGSM);
            this.gcDigerBilgiler.Controls.Add(this.teCariEPosta);
            this.gcDigerBilgiler.Controls.Add(this.lblBilgiSGK);
            this.gcDigerBilgiler.Controls.Add(this.teBilgiSGKSicilNo);
            this.gcDigerBilgiler.Controls.Add(this.cbeBilgiSGKKurum);
            this.gcDigerBilgiler.Controls.Add(this.lblCariAdres);
            this.gcDigerBilgiler.Controls.Add(this.meCariAdres);
            this.gcDigerBilgiler.Controls.Add(this.gctKimlikBilgi);
            this.gcDigerBilgiler.Controls.Add(this.cmdDigerBilgilerKapat);
            this.gcDigerBilgiler.Location = new System.Drawing.Point(10, 310);
            this.gcDigerBilgiler.Name = "gcDigerBilgiler";
            this.gcDigerBilgiler.Size = new System.Drawing.Size(620, 300);
            this.gcDigerBilgiler.Text = "Diğer Bilgiler";
            this.gcDigerBilgiler.Visible = false;
            // 
            // cmdDigerBilgilerKapat
            // 
            this.cmdDigerBilgilerKapat.Location = new System.Drawing.Point(140, 170);
            this.cmdDigerBilgilerKapat.Name = "cmdDigerBilgilerKapat";
            this.cmdDigerBilgilerKapat.Size = new System.Drawing.Size(85, 23);
            this.cmdDigerBilgilerKapat.Text = "Kapat";
            this.cmdDigerBilgilerKapat.Click += this.cmdDigerBilgilerKapat_Click;
            // 
            // picResim
            // 
            this.picResim.Location = new System.Drawing.Point(10, 25);
            this.picResim.Name = "picResim";
            this.picResim.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picResim.Size = new System.Drawing.Size(120, 140);
            // 
            // cmdResimYukle
            // 
            this.cmdResimYukle.Location = new System.Drawing.Point(10, 170);
            this.cmdResimYukle.Name = "cmdResimYukle";
            this.cmdResimYukle.Size = new System.Drawing.Size(58, 23);
            this.cmdResimYukle.Text = "Yükle";
            this.cmdResimYukle.Click += this.cmdResimYukle_Click;
            // 
            // cmdResimTemizle
            // 
            this.cmdResimTemizle.Location = new System.Drawing.Point(72, 170);
            this.cmdResimTemizle.Name = "cmdResimTemizle";
            this.cmdResimTemizle.Size = new System.Drawing.Size(58, 23);
            this.cmdResimTemizle.Text = "Temizle";
            this.cmdResimTemizle.Click += this.cmdResimTemizle_Click;
            // 
            // lblCariTCKimlikNo
            // 
            this.lblCariTCKimlikNo.Location = new System.Drawing.Point(140, 28);
            this.lblCariTCKimlikNo.Name = "lblCariTCKimlikNo";
            this.lblCariTCKimlikNo.Text = "TC Kimlik No";
            // 
            // teCariTCKimlikNo
            // 
            this.teCariTCKimlikNo.Location = new System.Drawing.Point(260, 25);
            this.teCariTCKimlikNo.Name = "teCariTCKimlikNo";
            this.teCariTCKimlikNo.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCariVergi
            // 
            this.lblCariVergi.Location = new System.Drawing.Point(140, 53);
            this.lblCariVergi.Name = "lblCariVergi";
            this.lblCariVergi.Text = "Vergi No / Dairesi";
            // 
            // teCariVergiNo
            // 
            this.teCariVergiNo.Location = new System.Drawing.Point(260, 50);
            this.teCariVergiNo.Name = "teCariVergiNo";
            this.teCariVergiNo.Size = new System.Drawing.Size(150, 20);
            // 
            // teCariVergiDairesi
            // 
            this.teCariVergiDairesi.Location = new System.Drawing.Point(415, 50);
            this.teCariVergiDairesi.Name = "teCariVergiDairesi";
            this.teCariVergiDairesi.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCariTelefonFaks
            // 
            this.lblCariTelefonFaks.Location = new System.Drawing.Point(140, 78);
            this.lblCariTelefonFaks.Name = "lblCariTelefonFaks";
            this.lblCariTelefonFaks.Text = "Telefon / Faks";
            // 
            // teCariTelefon
            // 
            this.teCariTelefon.Location = new System.Drawing.Point(260, 75);
            this.teCariTelefon.Name = "teCariTelefon";
            this.teCariTelefon.Size = new System.Drawing.Size(150, 20);
            // 
            // teCariFaks
            // 
            this.teCariFaks.Location = new System.Drawing.Point(415, 75);
            this.teCariFaks.Name = "teCariFaks";
            this.teCariFaks.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCariGSMEPosta
            // 
            this.lblCariGSMEPosta.Location = new System.Drawing.Point(140, 103);
            this.lblCariGSMEPosta.Name = "lblCariGSMEPosta";
            this.lblCariGSMEPosta.Text = "GSM / E-Posta";
            // 
            // teCariGSM
            // 
            this.teCariGSM.Location = new System.Drawing.Point(260, 100);
            this.teCariGSM.Name = "teCariGSM";
            this.teCariGSM.Size = new System.Drawing.Size(150, 20);
            // 
            // teCariEPosta
            // 
            this.teCariEPosta.Location = new System.Drawing.Point(415, 100);
            this.teCariEPosta.Name = "teCariEPosta";
            this.teCariEPosta.Size = new System.Drawing.Size(150, 20);
            // 
            // lblBilgiSGK
            // 
            this.lblBilgiSGK.Location = new System.Drawing.Point(140, 128);
            this.lblBilgiSGK.Name = "lblBilgiSGK";
            this.lblBilgiSGK.Text = "SGK Sicil No / Kurum";
            // 
            // teBilgiSGKSicilNo
            // 
            this.teBilgiSGKSicilNo.Location = new System.Drawing.Point(260, 125);
            this.teBilgiSGKSicilNo.Name = "teBilgiSGKSicilNo";
            this.teBilgiSGKSicilNo.Size = new System.Drawing.Size(150, 20);
            // 
            // cbeBilgiSGKKurum
            // 
            this.cbeBilgiSGKKurum.Location = new System.Drawing.Point(415, 125);
            this.cbeBilgiSGKKurum.Name = "cbeBilgiSGKKurum";
            this.cbeBilgiSGKKurum.Size = new System.Drawing.Size(150, 20);
            // 
            // lblCariAdres
            // 
            this.lblCariAdres.Location = new System.Drawing.Point(140, 153);
            this.lblCariAdres.Name = "lblCariAdres";
            this.lblCariAdres.Text = "Adres";
            // 
            // meCariAdres
            // 
            this.meCariAdres.Location = new System.Drawing.Point(260, 150);
            this.meCariAdres.Name = "meCariAdres";
            this.meCariAdres.Size = new System.Drawing.Size(305, 40);
            // 
            // gctKimlikBilgi
            // 
            this.gctKimlikBilgi.Location = new System.Drawing.Point(10, 200);
            this.gctKimlikBilgi.MainView = this.grvKimlikBilgi;
            this.gctKimlikBilgi.Name = "gctKimlikBilgi";
            this.gctKimlikBilgi.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritKBBilgi, this.ricKBBilgi });
            this.gctKimlikBilgi.Size = new System.Drawing.Size(600, 90);
            this.gctKimlikBilgi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvKimlikBilgi });
            // 
            // grvKimlikBilgi
            // 
            this.grvKimlikBilgi.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcKBBaslik, this.grcKBBilgi });
            this.grvKimlikBilgi.GridControl = this.gctKimlikBilgi;
            this.grvKimlikBilgi.Name = "grvKimlikBilgi";
            this.grvKimlikBilgi.OptionsView.ShowGroupPanel = false;
            this.grvKimlikBilgi.FocusedRowChanged += this.grvKimlikBilgi_FocusedRowChanged;
            this.grvKimlikBilgi.CellValueChanged += this.grvKimlikBilgi_CellValueChanged;
            this.grvKimlikBilgi.KeyDown += this.grvKimlikBilgi_KeyDown;
            // 
            // grcKBBaslik
            // 
            this.grcKBBaslik.Caption = "Başlık";
            this.grcKBBaslik.FieldName = "Baslik";
            this.grcKBBaslik.Name = "grcKBBaslik";
            this.grcKBBaslik.OptionsColumn.AllowEdit = false;
            this.grcKBBaslik.Visible = true;
            this.grcKBBaslik.VisibleIndex = 0;
            // 
            // grcKBBilgi
            // 
            this.grcKBBilgi.Caption = "Bilgi";
            this.grcKBBilgi.ColumnEdit = this.ricKBBilgi;
            this.grcKBBilgi.FieldName = "Bilgi";
            this.grcKBBilgi.Name = "grcKBBilgi";
            this.grcKBBilgi.Visible = true;
            this.grcKBBilgi.VisibleIndex = 1;
            // 
            // ritKBBilgi
            // 
            this.ritKBBilgi.Name = "ritKBBilgi";
            // 
            // ricKBBilgi
            // 
            this.ricKBBilgi.Name = "ricKBBilgi";
            // 
            // gcHakedis
            // 
            this.gcHakedis.Controls.Add(this.cmdHakedisKapat);
            this.gcHakedis.Controls.Add(this.gctHakedis);
            this.gcHakedis.Location = new System.Drawing.Point(10, 310);
            this.gcHakedis.Name = "gcHakedis";
            this.gcHakedis.Size = new System.Drawing.Size(620, 300);
            this.gcHakedis.Text = "Hakedişler";
            this.gcHakedis.Visible = false;
            // 
            // cmdHakedisKapat
            // 
            this.cmdHakedisKapat.Location = new System.Drawing.Point(10, 25);
            this.cmdHakedisKapat.Name = "cmdHakedisKapat";
            this.cmdHakedisKapat.Size = new System.Drawing.Size(85, 25);
            this.cmdHakedisKapat.Text = "Kapat";
            this.cmdHakedisKapat.Click += this.cmdHakedisKapat_Click;
            // 
            // gctHakedis
            // 
            this.gctHakedis.Location = new System.Drawing.Point(10, 55);
            this.gctHakedis.MainView = this.grvHakedis;
            this.gctHakedis.Name = "gctHakedis";
            this.gctHakedis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritHKTutar });
            this.gctHakedis.Size = new System.Drawing.Size(600, 235);
            this.gctHakedis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvHakedis });
            // 
            // grvHakedis
            // 
            this.grvHakedis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcHKIsim, this.grcHKTutar });
            this.grvHakedis.GridControl = this.gctHakedis;
            this.grvHakedis.Name = "grvHakedis";
            this.grvHakedis.OptionsView.ShowGroupPanel = false;
            this.grvHakedis.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            // 
            // grcHKIsim
            // 
            this.grcHKIsim.Caption = "Hakediş";
            this.grcHKIsim.FieldName = "Hakedis";
            this.grcHKIsim.Name = "grcHKIsim";
            this.grcHKIsim.Visible = true;
            this.grcHKIsim.VisibleIndex = 0;
            // 
            // grcHKTutar
            // 
            this.grcHKTutar.Caption = "Tutar";
            this.grcHKTutar.ColumnEdit = this.ritHKTutar;
            this.grcHKTutar.FieldName = "Tutar";
            this.grcHKTutar.Name = "grcHKTutar";
            this.grcHKTutar.Visible = true;
            this.grcHKTutar.VisibleIndex = 1;
            // 
            // ritHKTutar
            // 
            this.ritHKTutar.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ritHKTutar.Mask.EditMask = "n2";
            this.ritHKTutar.Name = "ritHKTutar";
            // 
            // gcCariOzelKod
            // 
            this.gcCariOzelKod.Controls.Add(this.lblCariOzelKod1);
            this.gcCariOzelKod.Controls.Add(this.teCariOzelKod1);
            this.gcCariOzelKod.Controls.Add(this.lblCariOzelKod2);
            this.gcCariOzelKod.Controls.Add(this.teCariOzelKod2);
            this.gcCariOzelKod.Controls.Add(this.lblCariOzelKod3);
            this.gcCariOzelKod.Controls.Add(this.teCariOzelKod3);
            this.gcCariOzelKod.Controls.Add(this.lblCariOzelKod4);
            this.gcCariOzelKod.Controls.Add(this.teCariOzelKod4);
            this.gcCariOzelKod.Controls.Add(this.lblCariOzelKod5);
            this.gcCariOzelKod.Controls.Add(this.teCariOzelKod5);
            this.gcCariOzelKod.Controls.Add(this.cmdOKKapat);
            this.gcCariOzelKod.Location = new System.Drawing.Point(10, 310);
            this.gcCariOzelKod.Name = "gcCariOzelKod";
            this.gcCariOzelKod.Size = new System.Drawing.Size(620, 300);
            this.gcCariOzelKod.Text = "Özel Kodlar";
            this.gcCariOzelKod.Visible = false;
            // 
            // lblCariOzelKod1
            // 
            this.lblCariOzelKod1.Location = new System.Drawing.Point(10, 28);
            this.lblCariOzelKod1.Name = "lblCariOzelKod1";
            this.lblCariOzelKod1.Text = "Özel Kod 1";
            // 
            // teCariOzelKod1
            // 
            this.teCariOzelKod1.Location = new System.Drawing.Point(120, 25);
            this.teCariOzelKod1.Name = "teCariOzelKod1";
            this.teCariOzelKod1.Size = new System.Drawing.Size(250, 20);
            // 
            // lblCariOzelKod2
            // 
            this.lblCariOzelKod2.Location = new System.Drawing.Point(10, 53);
            this.lblCariOzelKod2.Name = "lblCariOzelKod2";
            this.lblCariOzelKod2.Text = "Özel Kod 2";
            // 
            // teCariOzelKod2
            // 
            this.teCariOzelKod2.Location = new System.Drawing.Point(120, 50);
            this.teCariOzelKod2.Name = "teCariOzelKod2";
            this.teCariOzelKod2.Size = new System.Drawing.Size(250, 20);
            // 
            // lblCariOzelKod3
            // 
            this.lblCariOzelKod3.Location = new System.Drawing.Point(10, 78);
            this.lblCariOzelKod3.Name = "lblCariOzelKod3";
            this.lblCariOzelKod3.Text = "Özel Kod 3";
            // 
            // teCariOzelKod3
            // 
            this.teCariOzelKod3.Location = new System.Drawing.Point(120, 75);
            this.teCariOzelKod3.Name = "teCariOzelKod3";
            this.teCariOzelKod3.Size = new System.Drawing.Size(250, 20);
            // 
            // lblCariOzelKod4
            // 
            this.lblCariOzelKod4.Location = new System.Drawing.Point(10, 103);
            this.lblCariOzelKod4.Name = "lblCariOzelKod4";
            this.lblCariOzelKod4.Text = "Özel Kod 4";
            // 
            // teCariOzelKod4
            // 
            this.teCariOzelKod4.Location = new System.Drawing.Point(120, 100);
            this.teCariOzelKod4.Name = "teCariOzelKod4";
            this.teCariOzelKod4.Size = new System.Drawing.Size(250, 20);
            // 
            // lblCariOzelKod5
            // 
            this.lblCariOzelKod5.Location = new System.Drawing.Point(10, 128);
            this.lblCariOzelKod5.Name = "lblCariOzelKod5";
            this.lblCariOzelKod5.Text = "Özel Kod 5";
            // 
            // teCariOzelKod5
            // 
            this.teCariOzelKod5.Location = new System.Drawing.Point(120, 125);
            this.teCariOzelKod5.Name = "teCariOzelKod5";
            this.teCariOzelKod5.Size = new System.Drawing.Size(250, 20);
            // 
            // cmdOKKapat
            // 
            this.cmdOKKapat.Location = new System.Drawing.Point(120, 155);
            this.cmdOKKapat.Name = "cmdOKKapat";
            this.cmdOKKapat.Size = new System.Drawing.Size(85, 25);
            this.cmdOKKapat.Text = "Kapat";
            this.cmdOKKapat.Click += this.cmdOKKapat_Click;
            // 
            // ofdResim
            // 
            this.ofdResim.Filter = "Resim Dosyaları|*.jpg;*.jpeg;*.png;*.bmp";
            // 
            // sfdQRCode
            // 
            this.sfdQRCode.Filter = "JPEG|*.jpg";
            // 
            // frmPersonelTanim
            // 
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.pnlCari);
            this.Controls.Add(this.gctPersonel);
            this.Name = "frmPersonelTanim";
            this.Text = "Personel Tanımları";
            this.Load += this.frmPersonelTanim_Load;
            this.ResumeLayout(false);
        }
    }
}
