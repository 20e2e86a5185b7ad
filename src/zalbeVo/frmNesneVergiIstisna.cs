/*
 * Links tax exemption codes to current account or stock cards. The radio group chooses the card
 * kind, and Listele fills the left grid with every card of that kind. Focusing or clicking a row
 * runs NesneListele, which reads the links stored for that card and shows the first one's code in
 * the lookup. Changing the lookup fills the read-only description through IstisnaGoster. Kaydet
 * adds a link for the focused card unless it already has that code, and Sil removes one link
 * carrying the lookup's code.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using pumaSistem;
using pumaCari;
using pumaStok;
using pumaEDevlet;

using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace zalbeVo
{
    public class frmNesneVergiIstisna : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set to C or S with the radio group; the shown handlers branch on rdgNesneTip directly
        /// instead of reading it.
        /// </summary>
        string NesneTip;
        DataTable NesneTablo;

        /// <summary>
        /// Replaced in the constructor by the list of active exemptions, which IstisnaGoster
        /// searches by code.
        /// </summary>
        ED_VergiIstisnaList IstisnaKodListe = new ED_VergiIstisnaList(VTS.Baglanti());

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlNesne;
        private DevExpress.XtraEditors.PanelControl pnlNesneListe;
        private DevExpress.XtraEditors.PanelControl pnlNesneTip;
        private DevExpress.XtraEditors.PanelControl pnlIstisna;
        private DevExpress.XtraGrid.GridControl gctNesne;
        private DevExpress.XtraGrid.Views.Grid.GridView grvNesne;
        private DevExpress.XtraGrid.Columns.GridColumn grcNesneKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcNesneIsim;
        private DevExpress.XtraEditors.RadioGroup rdgNesneTip;
        private DevExpress.XtraEditors.LabelControl lblIstisnaKod;
        private DevExpress.XtraEditors.MemoEdit meIstisnaBilgi;
        private DevExpress.XtraEditors.LabelControl lblIstisnaBilgi;
        private DevExpress.XtraEditors.LookUpEdit lueIstisnaKod;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdSil;
        private DevExpress.XtraEditors.SimpleButton cmdListele;

        void NesneTablo_Temizle()
        {
            NesneTablo.Rows.Clear();
        }

        void NesneListele()
        {
            try
            {
                // This local hides the NesneTablo field and holds the table name, CARIKART or
                // STOKKART, stored with each link. Any radio index other than 0 or 1 leaves it and
                // NesneKod empty.
                string NesneTablo = "";
                string NesneKod = "";

                switch (rdgNesneTip.SelectedIndex)
                {
                    case 0:
                        NesneTablo = "CARIKART";
                        NesneKod = Convert.ToString(grvNesne.GetFocusedRowCellValue("Kod"));
                        break;

                    case 1:
                        NesneTablo = "STOKKART";
                        NesneKod = Convert.ToString(grvNesne.GetFocusedRowCellValue("Kod"));
                        break;
                }
                ED_NesneVergiIstisna Nvi = new ED_NesneVergiIstisna(VTS.Baglanti());
                ED_NesneVergiIstisnaList NviList = new ED_NesneVergiIstisnaList(VTS.Baglanti());
                NviList.DoldurVurguluTumInt(NesneTablo, "NesneKod", NesneKod);
                // Only the first link is shown even when the card has several; with none the
                // lookup is set to null.
                if (NviList.Count > 0)
                {
                    Nvi.Gosterilen = NviList[0];
                    lueIstisnaKod.EditValue = Nvi.IstisnaKod;
                    IstisnaGoster();
                }
                else lueIstisnaKod.EditValue = null;
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        void IstisnaGoster()
        {
            if (lueIstisnaKod.EditValue == null)
            {
                meIstisnaBilgi.EditValue = null;
                return;
            }
            int IstisnaKodu;
            // The lookup value is parsed as an int because exemption Kod is compared as an
            // integer, while link records hold IstisnaKod as a string; a value that does not parse
            // empties the description.
            if (!int.TryParse(lueIstisnaKod.EditValue.ToString(), out IstisnaKodu))
            {
                meIstisnaBilgi.EditValue = null;
                return;
            }
            // A code absent from the active list gives null and an empty description.
            ED_VergiIstisna Istisna = IstisnaKodListe.FirstOrDefault(o => o.Kod == IstisnaKodu);
            meIstisnaBilgi.EditValue = Istisna != null ? Istisna.Isim : null;
        }

        public frmNesneVergiIstisna()
        {
            // C matches the radio group's preset first item.
            NesneTip = "C";

            InitializeComponent();

            NesneTablo = new DataTable();
            NesneTablo.Columns.Add("Kod", typeof(string));
            NesneTablo.Columns.Add("Isim", typeof(string));
            gctNesne.DataSource = NesneTablo;

            ED_VergiIstisnaList Liste = new ED_VergiIstisnaList(VTS.Baglanti());

            // Only exemptions in use (Aktif = "E") are offered in the lookup.
            Liste.DoldurVurgulu("Aktif", "E");
            IstisnaKodListe = Liste;

            // Kod is stored and Metin is shown; ItemIndex 0 preselects the first active exemption.
            lueIstisnaKod.Properties.ValueMember = "Kod";
            lueIstisnaKod.Properties.DisplayMember = "Metin";
            lueIstisnaKod.Properties.DataSource = Liste;
            lueIstisnaKod.ItemIndex = 0;
        }

        /// <summary>
        /// Switching kind refreshes the exemption for the focused row but does not reload the left
        /// grid; Listele does that.
        /// </summary>
        private void rdgNesneTip_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (rdgNesneTip.SelectedIndex)
            {
                case 0:
                    NesneTip = "C";
                    break;
                case 1:
                    NesneTip = "S";
                    break;
            }
            NesneListele();
        }
        private void grvNesne_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.NesneListele();
        }

        /// <summary>
        /// Focus changes and clicks both reload, so clicking the row that already has focus still
        /// refreshes the lookup.
        /// </summary>
        private void grvNesne_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            this.NesneListele();
        }

        private void lueIstisnaKod_EditValueChanged(object sender, EventArgs e)
        {
            this.IstisnaGoster();
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            try
            {
                string NesneTablo = "";
                string NesneKod = "";

                switch (rdgNesneTip.SelectedIndex)
                {
                    case 0:
                        NesneTablo = "CARIKART";
                        NesneKod = Convert.ToString(grvNesne.GetFocusedRowCellValue("Kod"));
                        break;

                    case 1:
                        NesneTablo = "STOKKART";
                        NesneKod = Convert.ToString(grvNesne.GetFocusedRowCellValue("Kod"));
                        break;
                }
                // The card is resolved before the confirmation, so the row focused at the moment
                // of the click is the one used.
                if (MessageBox.Show(VTM.Lng.Get("frmNesneVergiIstisna:IstisnaSilMsg"), VTM.ProgramAdi, MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;

                ED_NesneVergiIstisnaList NviList = new ED_NesneVergiIstisnaList(VTS.Baglanti());
                NviList.DoldurVurgulu(NesneTablo, "NesneKod", NesneKod);
                // A card without the lookup's code has no exemption to delete.
                NviList.RemoveAll(o => o.IstisnaKod != lueIstisnaKod.EditValue.ToString());
                // On a null lookup value the ToString call in the filter throws, and the catch
                // below reports it.
                if (NviList.Count == 0)
                {
                    MessageBox.Show(VTM.Lng.Get("frmNesneVergiIstisna:IstisnaBulunamadiMsg"), VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Only the record whose code equals the lookup's current value is deleted, and at
                // most one.
                foreach (ED_NesneVergiIstisna Nvi in NviList)
                {
                    if (Nvi.IstisnaKod != lueIstisnaKod.EditValue.ToString())
                        continue;
                    Nvi.Sil();
                    break;
                }
                // The grid and lookup are not reloaded after deleting.
                MessageBox.Show(VTM.Lng.Get("frmNesneVergiIstisna:IstisnaSilindiMsg"), VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a chosen code the lookup takes focus and nothing is stored.
                if (lueIstisnaKod.EditValue == null)
                {
                    lueIstisnaKod.Focus();
                    return;
                }

                ED_NesneVergiIstisna Nvi=new ED_NesneVergiIstisna(VTS.Baglanti());

                switch (rdgNesneTip.SelectedIndex)
                {
                    case 0:
                        Nvi.NesneTablo = "CARIKART";
                        Nvi.NesneKod = Convert.ToString(grvNesne.GetFocusedRowCellValue("Kod"));
                        break;

                    case 1:
                        Nvi.NesneTablo = "STOKKART";
                        Nvi.NesneKod = Convert.ToString(grvNesne.GetFocusedRowCellValue("Kod"));
                        break;
                }
                Nvi.IstisnaKod = lueIstisnaKod.EditValue.ToString();
                ED_NesneVergiIstisnaList NviList = new ED_NesneVergiIstisnaList(VTS.Baglanti());
                // The card's existing links are read first; one with the same code stops the save
                // with a message, so this form adds each code to a card at most once.
                NviList.DoldurVurgulu(Nvi.NesneTablo, "NesneKod", Nvi.NesneKod);
                for (int i = 0; i < NviList.Count; i++)
                {
                    if (NviList[i].IstisnaKod == Nvi.IstisnaKod)
                    {
                        MessageBox.Show(VTM.Lng.Get("frmNesneVergiIstisna:IstisnaMevcutMsg"), VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                Nvi.Ekle();
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        private void cmdListele_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are cleared first so that listing again, or listing after switching kind,
                // does not mix cards of both kinds.
                NesneTablo.Rows.Clear();

                switch (rdgNesneTip.SelectedIndex)
                {
                    case 0:
                        // Current accounts are listed by CariKod with their short title, and stock
                        // cards by StokKod with their name, as the Kod and Isim columns.
                        CariKartList CariListe = new CariKartList(VTS.Baglanti());
                        CariListe.Doldur("CariKod");
                        foreach (CariKart Kart in CariListe)
                            NesneTablo.Rows.Add(Kart.CariKod, Kart.CariKisaUnvan);
                        break;

                    case 1:
                        StokKartiList StokListe = new StokKartiList(VTS.Baglanti());
                        StokListe.Doldur("StokKod");
                        foreach (StokKarti Kart in StokListe)
                            NesneTablo.Rows.Add(Kart.StokKod, Kart.StokIsim);
                        break;
                }
                // NesneListele then shows the exemption of whichever row the grid focuses after
                // the refill.
                NesneListele();
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the card kind radio group and Listele above the card grid on the left, and the
        /// exemption lookup, read-only description and buttons on the right. It wires the radio,
        /// grid focus and click, lookup change and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlNesne = new DevExpress.XtraEditors.PanelControl();
            this.pnlNesneTip = new DevExpress.XtraEditors.PanelControl();
            this.rdgNesneTip = new DevExpress.XtraEditors.RadioGroup();
            this.cmdListele = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNesneListe = new DevExpress.XtraEditors.PanelControl();
            this.gctNesne = new DevExpress.XtraGrid.GridControl();
            this.grvNesne = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcNesneKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcNesneIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlIstisna = new DevExpress.XtraEditors.PanelControl();
            this.lblIstisnaKod = new DevExpress.XtraEditors.LabelControl();
            this.lueIstisnaKod = new DevExpress.XtraEditors.LookUpEdit();
            this.lblIstisnaBilgi = new DevExpress.XtraEditors.LabelControl();
            this.meIstisnaBilgi = new DevExpress.XtraEditors.MemoEdit();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            this.rdgNesneTip.Location = new System.Drawing.Point(8, 6);
            this.rdgNesneTip.Name = "rdgNesneTip";
            this.rdgNesneTip.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Cari Kart"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Stok Kart")});
            this.rdgNesneTip.SelectedIndex = 0;
            this.rdgNesneTip.Size = new System.Drawing.Size(220, 26);
            this.rdgNesneTip.SelectedIndexChanged += new System.EventHandler(this.rdgNesneTip_SelectedIndexChanged);

            this.cmdListele.Location = new System.Drawing.Point(236, 8);
            this.cmdListele.Name = "cmdListele";
            this.cmdListele.Size = new System.Drawing.Size(90, 23);
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new System.EventHandler(this.cmdListele_Click);

            this.pnlNesneTip.Controls.Add(this.rdgNesneTip);
            this.pnlNesneTip.Controls.Add(this.cmdListele);
            this.pnlNesneTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNesneTip.Name = "pnlNesneTip";
            this.pnlNesneTip.Size = new System.Drawing.Size(400, 40);

            this.grcNesneKod.Caption = "Kod";
            this.grcNesneKod.FieldName = "Kod";
            this.grcNesneKod.Name = "grcNesneKod";
            this.grcNesneKod.Visible = true;
            this.grcNesneKod.VisibleIndex = 0;

            this.grcNesneIsim.Caption = "İsim";
            this.grcNesneIsim.FieldName = "Isim";
            this.grcNesneIsim.Name = "grcNesneIsim";
            this.grcNesneIsim.Visible = true;
            this.grcNesneIsim.VisibleIndex = 1;

            this.grvNesne.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcNesneKod, this.grcNesneIsim });
            this.grvNesne.GridControl = this.gctNesne;
            this.grvNesne.Name = "grvNesne";
            this.grvNesne.OptionsBehavior.Editable = false;
            this.grvNesne.OptionsView.ShowGroupPanel = false;
            this.grvNesne.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvNesne_FocusedRowChanged);
            this.grvNesne.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grvNesne_RowClick);

            this.gctNesne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctNesne.MainView = this.grvNesne;
            this.gctNesne.Name = "gctNesne";
            this.gctNesne.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvNesne });

            this.pnlNesneListe.Controls.Add(this.gctNesne);
            this.pnlNesneListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNesneListe.Name = "pnlNesneListe";

            this.pnlNesne.Controls.Add(this.pnlNesneListe);
            this.pnlNesne.Controls.Add(this.pnlNesneTip);
            this.pnlNesne.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNesne.Name = "pnlNesne";
            this.pnlNesne.Size = new System.Drawing.Size(400, 400);

            this.lblIstisnaKod.Location = new System.Drawing.Point(10, 12);
            this.lblIstisnaKod.Name = "lblIstisnaKod";
            this.lblIstisnaKod.Text = "İstisna Kodu";

            this.lueIstisnaKod.Location = new System.Drawing.Point(100, 9);
            this.lueIstisnaKod.Name = "lueIstisnaKod";
            this.lueIstisnaKod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lueIstisnaKod.Size = new System.Drawing.Size(260, 20);
            this.lueIstisnaKod.EditValueChanged += new System.EventHandler(this.lueIstisnaKod_EditValueChanged);

            this.lblIstisnaBilgi.Location = new System.Drawing.Point(10, 38);
            this.lblIstisnaBilgi.Name = "lblIstisnaBilgi";
            this.lblIstisnaBilgi.Text = "Açıklama";

            this.meIstisnaBilgi.Location = new System.Drawing.Point(100, 35);
            this.meIstisnaBilgi.Name = "meIstisnaBilgi";
            this.meIstisnaBilgi.Properties.ReadOnly = true;
            this.meIstisnaBilgi.Size = new System.Drawing.Size(260, 120);

            this.cmdKaydet.Location = new System.Drawing.Point(100, 165);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(90, 23);
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

            this.cmdSil.Location = new System.Drawing.Point(196, 165);
            this.cmdSil.Name = "cmdSil";
            this.cmdSil.Size = new System.Drawing.Size(90, 23);
            this.cmdSil.Text = "Sil";
            this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);

            this.pnlIstisna.Controls.Add(this.lblIstisnaKod);
            this.pnlIstisna.Controls.Add(this.lueIstisnaKod);
            this.pnlIstisna.Controls.Add(this.lblIstisnaBilgi);
            this.pnlIstisna.Controls.Add(this.meIstisnaBilgi);
            this.pnlIstisna.Controls.Add(this.cmdKaydet);
            this.pnlIstisna.Controls.Add(this.cmdSil);
            this.pnlIstisna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIstisna.Name = "pnlIstisna";

            this.ClientSize = new System.Drawing.Size(780, 400);
            this.Controls.Add(this.pnlIstisna);
            this.Controls.Add(this.pnlNesne);
            this.Name = "frmNesneVergiIstisna";
            this.Text = "Vergi İstisna";
            this.ResumeLayout(false);
        }
    }
}
