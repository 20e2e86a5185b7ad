/*
 * Maintains the store centres: a grid lists them and a set of editors shows and edits one of them.
 * Goster loads a centre into the editors by code, triggered by a grid click, a focus change or
 * leaving the code box. CariAktarim instead copies the details of an account, picked only from
 * retail accounts, into the same editors. Saving and deleting go through MerkezListe, after which
 * the grid is rebound to a freshly loaded list. The form's own wait cursor doubles as a busy flag,
 * and a save or delete is refused with a warning while it is showing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pumaCari;
using pumaMagaza;

namespace zalbeVo
{
    public partial class frmMagazaMerkez : DevExpress.XtraEditors.XtraForm
    {
        CariKartList CariListe;
        MagazaMerkezList MerkezListe;

        /// <summary>
        /// The country lookup's source; its Ulke column is the value the country editor holds and a
        /// save sends.
        /// </summary>
        DataTable UlkeTablosu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraGrid.GridControl gctMerkez;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMerkez;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcKisaUnvan;
        private DevExpress.XtraEditors.PanelControl pnlTamam;
        private DevExpress.XtraEditors.TextEdit tePostaKodu;
        private DevExpress.XtraEditors.LabelControl lblPostaKodu;
        private DevExpress.XtraEditors.LookUpEdit lueUlke;
        private DevExpress.XtraEditors.LabelControl lblUlke;
        private DevExpress.XtraEditors.TextEdit teIlce;
        private DevExpress.XtraEditors.TextEdit teIl;
        private DevExpress.XtraEditors.LabelControl lblIIlce;
        private DevExpress.XtraEditors.LabelControl lblKodCari;
        private DevExpress.XtraEditors.TextEdit teGSM;
        private DevExpress.XtraEditors.TextEdit teFaks;
        private DevExpress.XtraEditors.LabelControl lblKisaUnvan;
        private DevExpress.XtraEditors.TextEdit teEPosta;
        private DevExpress.XtraEditors.TextEdit teKisaUnvan;
        private DevExpress.XtraEditors.LabelControl lblGSMEPosta;
        private DevExpress.XtraEditors.LabelControl lblResmiUnvan;
        private DevExpress.XtraEditors.TextEdit teResmiUnvan;
        private DevExpress.XtraEditors.LabelControl lblVergi;
        private DevExpress.XtraEditors.TextEdit teVergiDairesi;
        private DevExpress.XtraEditors.TextEdit teVergiNo;
        private DevExpress.XtraEditors.LabelControl lblYetkili;
        private DevExpress.XtraEditors.TextEdit teYetkili;
        private DevExpress.XtraEditors.TextEdit teTelefon;
        private DevExpress.XtraEditors.LabelControl lblAdres;
        private DevExpress.XtraEditors.LabelControl lblTelefonFaks;
        private DevExpress.XtraEditors.MemoEdit meAdres;
        private DevExpress.XtraEditors.LookUpEdit lueCari;
        private DevExpress.XtraEditors.TextEdit teKod;
        private DevExpress.XtraEditors.SimpleButton cmdTemizle;
        private DevExpress.XtraEditors.SimpleButton cmdSil;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;

        /// <summary>
        /// "0000" is the code a save uses for an empty code box, so asking for it clears the
        /// editors instead of searching. The search takes the first centre with an equal code; a
        /// code with no match leaves every editor as it was.
        /// </summary>
        private void Goster(string kod)
        {
            if (kod == "0000")
            {
                Temizle();

                return;
            }

            if (MerkezListe != null)
            {
                for (int i = 0; i < MerkezListe.Count; i++)
                {
                    if (MerkezListe[i].MerkezKodu == kod)
                    {
                        // The official title, tax office, tax number and contact boxes are not set
                        // here, so they keep whatever CariAktarim last put in them.
                        teKod.Text = MerkezListe[i].MerkezKodu;
                        lueCari.EditValue = MerkezListe[i].MerkezCariKodu;
                        teKisaUnvan.Text = MerkezListe[i].MerkezKisaUnvan;
                        tePostaKodu.Text = MerkezListe[i].MerkezPostaKodu;
                        lueUlke.EditValue = MerkezListe[i].MerkezUlke;
                        teIl.Text = MerkezListe[i].MerkezIl;
                        teIlce.Text = MerkezListe[i].MerkezIlce;
                        teFaks.Text = MerkezListe[i].MerkezFaks;
                        teTelefon.Text = MerkezListe[i].MerkezTelefon;
                        teGSM.Text = MerkezListe[i].MerkezGSM;
                        teEPosta.Text = MerkezListe[i].MerkezEPosta;
                        meAdres.Text = MerkezListe[i].MerkezAdres;

                        return;
                    }
                }
            }
        }

        private void Temizle()
        {
            // Temizle also leaves the official title, tax and contact boxes alone, and
            // MerkezKaydet never receives them.
            teKod.Text = "";
            // Lookups are cleared with an empty string, which a save stores as no account or country.
            lueCari.EditValue = "";
            teKisaUnvan.Text = "";
            tePostaKodu.Text = "";
            lueUlke.EditValue = "";
            teIl.Text = "";
            teIlce.Text = "";
            teFaks.Text = "";
            teTelefon.Text = "";
            teGSM.Text = "";
            teEPosta.Text = "";
            meAdres.Text = "";
        }

        /// <summary>
        /// Copies an account's details over the editors; nothing happens when no account is picked
        /// or CariAl finds no account with that code. Unlike Goster, it also fills the official
        /// title, tax and contact boxes.
        /// </summary>
        private void CariAktarim()
        {
            if (lueCari.EditValue != null)
            {
                string strCariKodu = lueCari.EditValue.ToString();

                CariKart Cari = CariListe.CariAl(strCariKodu);

                if (Cari != null)
                {
                    teKisaUnvan.Text = Cari.CariKisaUnvan;
                    teResmiUnvan.Text = Cari.CariResmiUnvan;

                    teVergiDairesi.Text = Cari.CariVergiDairesi;
                    teVergiNo.Text = Cari.CariVergiNo;
                    teYetkili.Text = Cari.CariYetkili;
                    teTelefon.Text = Cari.CariTelefon;

                    tePostaKodu.Text = Cari.CariAdrPostaKodu;
                    teIl.Text = Cari.CariAdrIl;
                    teIlce.Text = Cari.CariAdrIlce;

                    lueUlke.EditValue = Cari.CariAdrUlke;

                    teFaks.Text = Cari.CariFax;
                    teGSM.Text = Cari.CariGSM;
                    teEPosta.Text = Cari.CariEPosta;
                    meAdres.Text = Cari.CariAdres;                   
                }
            }
        }

        public frmMagazaMerkez()
        {
            InitializeComponent();

            // The lists are loaded after InitializeComponent because the lines below bind them to
            // controls.
            MerkezListe = Puma.MagazaMerkezListesi();
            CariListe = Puma.CariKodlari();

            // Only accounts in group PERAKENDE can be picked as a centre's account.
            lueCari.Properties.DataSource = CariListe.Where("CariGurupKodu", "PERAKENDE");

            UlkeTablosu = PumaFonk.UlkeTablosu();

            lueUlke.Properties.DataSource = UlkeTablosu;
            lueUlke.Properties.ValueMember = "Ulke";
            gctMerkez.DataSource = MerkezListe;
        }

        private void teKod_Leave(object sender, EventArgs e)
        {
            Goster(teKod.Text);
        }

        private void grvMerkez_Click(object sender, EventArgs e)
        {
            // Both the click and the focus change show the focused centre, so clicking the row
            // already focused reloads it and undoes unsaved edits in the editors.
            if (grvMerkez.GetFocusedDataRow() != null)
            {
                Goster(grvMerkez.GetFocusedDataRow()["MerkezKodu"].ToString());
            }
        }

        private void grvMerkez_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (grvMerkez.GetFocusedDataRow() != null)
            {
                Goster(grvMerkez.GetFocusedDataRow()["MerkezKodu"].ToString());
            }
        }

        private void lueCari_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            CariAktarim();
        }

        private void lueCari_KeyDown(object sender, KeyEventArgs e)
        {
            // The key held in PumaSabitleri.aktar does the same as the lookup's button.
            if (e.KeyData == PumaSabitleri.aktar)
            {
                CariAktarim();
            }
        }

        private void cmdTemizle_Click(object sender, EventArgs e)
        {
            Temizle();
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            // The delete acts on the code typed in the box, which need not be the focused grid
            // row.
            if (MerkezListe != null)
            {
                // A 0 from Malumat for that code stops the delete with a warning before anything
                // is asked or removed.
                if (MerkezListe.Malumat(teKod.Text) == 0)
                {
                    PumaFonk.Uyari("Şubenin tanımı ile ilişkili mağazalar var!");
                    return;
                }

                if (PumaFonk.Onay("Burada seçili olan tanım silinecektir !?"))
                {
                    // Checked only after confirmation; a wait cursor still showing means an
                    // earlier save or delete has not finished.
                    if (this.Cursor == Cursors.WaitCursor)
                    {
                        PumaFonk.Uyari("Önceki işlem tamamlanmadı!");
                    }
                    else
                    {
                        this.Cursor = Cursors.WaitCursor;

                            MerkezListe.MerkezSil(teKod.Text);

                            // The grid is detached and given a newly loaded list inside one data
                            // update, so it repaints once with the current centres.
                            grvMerkez.BeginDataUpdate();

                                gctMerkez.DataSource = null;
                                gctMerkez.DataSource = Puma.MagazaMerkezListesi();

                            grvMerkez.EndDataUpdate();

                        this.Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                PumaFonk.Uyari("Henüz herhangi bir şube tanımlanmamış!");
            }
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            // Unlike the delete, the busy check here comes before the confirmation.
            if (this.Cursor == Cursors.WaitCursor)
            {
                PumaFonk.Uyari("Önceki işlem tamamlanmadı!");
            }
            else
            {
                if (PumaFonk.Onay("Burada tanımlanan şube artık perakende dönemine geçecektir !?"))
                {
                    this.Cursor = Cursors.WaitCursor;

                        // An empty code is sent as "0000", the same value that makes Goster clear
                        // the editors.
                        if (teKod.Text == "") { teKod.Text = "0000"; }

                        // An account or country not chosen yet (a null EditValue) is stored empty.
                        MerkezListe.MerkezKaydet(teKod.Text, Convert.ToString(lueCari.EditValue), teKisaUnvan.Text,
                            tePostaKodu.Text, Convert.ToString(lueUlke.EditValue), teIl.Text, teIlce.Text,
                            teFaks.Text, teTelefon.Text, teGSM.Text, teEPosta.Text, meAdres.Text);

                        grvMerkez.BeginDataUpdate();

                            gctMerkez.DataSource = null;
                            gctMerkez.DataSource = Puma.MagazaMerkezListesi();

                        grvMerkez.EndDataUpdate();

                    this.Cursor = Cursors.Default;
                }
            }
        }
    }
}
