/*
 * Edits the branch plan that a mobile device record keeps as one command text in SubePlanKomut.
 * Yukle parses the selected device's text into three grid tables for accounts, expense pairs and
 * depots, then disables the top panel so the device cannot change while its plan is open. Kaydet
 * rebuilds the text from the tables and stores it on the same device, and Sil stores an empty
 * text. Both then call Temizle, which empties the tables and re-enables the panel. All lists and
 * tables are built once in the constructor and reused.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using pumaSistem;
using pumaMerkez;
using pumaCari;
using pumaStok;
using pumaMaliyet;

using DevExpress.XtraEditors.Repository;
using DevExpress.Data;

namespace zalbeVo
{
    public class frmMobilSubePlan : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Devices offered in lueMOC, which takes Kod as its value and Isim as its text; Temizle
        /// rebinds it on every reset.
        /// </summary>
        MobilCihazList CihazListe;

        CariKartList CariListe;
        StokDepoList DepoListe;

        /// <summary>
        /// Both lists feed the expense grid's lookup editors: this one, filled by Merkez, serves
        /// the center column, and MasrafListe, filled by Kod, serves the expense column.
        /// </summary>
        MasrafList MasrafMerkeziListe;
        MasrafList MasrafListe;

        DataTable CariTipTablo;
        DataTable DepoTipTablo;

        /// <summary>
        /// Working tables for the three plan sections; each is bound to one grid and is cleared,
        /// not recreated, between plans.
        /// </summary>
        DataTable CariTablo;
        DataTable MasrafTablo;
        DataTable DepoTablo;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.SimpleButton cmdSil;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdYukle;
        private DevExpress.XtraEditors.LookUpEdit lueMOC;
        private DevExpress.XtraEditors.LabelControl lblMOC;
        private DevExpress.XtraEditors.PanelControl pnlCari;
        private DevExpress.XtraGrid.GridControl gctCari;
        private DevExpress.XtraGrid.Views.Grid.GridView grvCari;
        private DevExpress.XtraGrid.Columns.GridColumn grcCariTip;
        private DevExpress.XtraGrid.Columns.GridColumn grcCariKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcCariKisaUnvan;
        private DevExpress.XtraGrid.Columns.GridColumn grcCariSiraNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritSiraNo;
        private DevExpress.XtraEditors.PanelControl pnlMasraf;
        private DevExpress.XtraGrid.GridControl gctMasraf;
        private DevExpress.XtraGrid.Views.Grid.GridView grvMasraf;
        private DevExpress.XtraGrid.Columns.GridColumn grcMasrafMerkeziKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rilMasrafMerkezi;
        private DevExpress.XtraGrid.Columns.GridColumn grcMasrafKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rilMasraf;
        private DevExpress.XtraEditors.PanelControl pnlDepo;
        private DevExpress.XtraGrid.GridControl gctDepo;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDepo;
        private DevExpress.XtraGrid.Columns.GridColumn grcDepoTip;
        private DevExpress.XtraGrid.Columns.GridColumn grcDepoKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcDepoIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcDepoSiraNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;


        void Temizle()
        {
            pnlUst.Enabled = true;
            lueMOC.Properties.DataSource = CihazListe;
            // Index 0 selects the first device, so after every save or delete the lookup returns
            // to it.
            lueMOC.ItemIndex = 0;
            // Rows are cleared and the same tables are rebound, keeping the column layout the
            // grids map to.
            CariTablo.Rows.Clear();
            MasrafTablo.Rows.Clear();
            DepoTablo.Rows.Clear();
            gctCari.DataSource = CariTablo;
            gctMasraf.DataSource = MasrafTablo;
            gctDepo.DataSource = DepoTablo;
        }


        public frmMobilSubePlan()
        {
            InitializeComponent();
            CihazListe = new MobilCihazList(VTS.Baglanti());
            CihazListe.DoldurAraligi(0, 1000);

            CariListe = new CariKartList(VTS.Baglanti());
            CariListe.Doldur("CariKayitTarihi");

            MasrafMerkeziListe = new MasrafList(VTS.Baglanti());
            MasrafMerkeziListe.DoldurTumu("Merkez", true);
            MasrafListe = new MasrafList(VTS.Baglanti());
            MasrafListe.DoldurTumu("Kod", true);
            DepoListe = new StokDepoList(VTS.Baglanti());
            DepoListe.Doldur("DepoKodu");

            rilMasrafMerkezi.DataSource = MasrafMerkeziListe;
            rilMasraf.DataSource = MasrafListe;

            CariTipTablo = new DataTable();
            CariTipTablo.Columns.Add("Kod", typeof(string));
            // Isim is an expression column built from Kod, then ' : ', then the text returned for
            // global:CariTipler, so that text is parsed as part of a DataColumn expression and
            // must be valid in that syntax. DepoTipTablo below is built the same way from
            // global:DepoTipler.
            CariTipTablo.Columns.Add("Isim", typeof(string), "Kod+' : '+" + VTM.Lng.Get("global:CariTipler"));

            DepoTipTablo = new DataTable();
            DepoTipTablo.Columns.Add("Kod", typeof(string));
            DepoTipTablo.Columns.Add("Isim", typeof(string), "Kod+' : '+" + VTM.Lng.Get("global:DepoTipler"));

            CariTablo = new DataTable();
            CariTablo.Columns.Add("Tip", typeof(string));
            CariTablo.Columns.Add("Kod", typeof(string));
            CariTablo.Columns.Add("KisaUnvan", typeof(string));
            CariTablo.Columns.Add("SiraNo", typeof(int));
            // A default of 0 gives rows added through the grid's new-item row an order number to
            // write into the command text.
            CariTablo.Columns["SiraNo"].DefaultValue=0;

            MasrafTablo = new DataTable();
            MasrafTablo.Columns.Add("MasrafMerkeziKod", typeof(string));
            MasrafTablo.Columns.Add("MasrafKod", typeof(string));

            DepoTablo = new DataTable();
            DepoTablo.Columns.Add("Tip", typeof(string));
            DepoTablo.Columns.Add("Kod", typeof(string));
            DepoTablo.Columns.Add("Isim", typeof(string));
            DepoTablo.Columns.Add("SiraNo", typeof(int));
            DepoTablo.Columns["SiraNo"].DefaultValue = 0;

            // Temizle has to run after the tables exist, since it clears and binds them.
            Temizle();
        }

        private void cmdYukle_Click(object sender, EventArgs e)
        {
            // Loading adds to whatever rows the tables already hold; it does not clear them first.
            if(MessageBox.Show(VTM.Lng.Get("frmMobilSubePlan:SubePlanYukle"), VTM.ProgramAdi, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            MobilCihaz Cihaz = new MobilCihaz(VTS.Baglanti());
            Cihaz.Goster((string)lueMOC.EditValue);
            // An empty text means no stored plan: nothing is read and the top panel stays enabled.
            if (Cihaz.SubePlanKomut.Length == 0)
                return;

            // Sections are read in one fixed order, TABLE CARI, TABLE MASRAF, TABLE DEPO, each
            // followed by a loop that runs while Al finds another ADD. Kaydet writes the same
            // order and field names, so both sides must change together.
            QueryParser Kmt = new QueryParser(Cihaz.SubePlanKomut);

            Kmt.Al("TABLE CARI");
            while (Kmt.Al("ADD"))
            {
                DataRow Satir = CariTablo.NewRow();
                // Codes use AlAlan, the title uses AlAlanMemo and the order number uses AlAlanInt
                // to match the int SiraNo column.
                Satir["Tip"] = Kmt.AlAlan("SaTipCr");
                Satir["Kod"] = Kmt.AlAlan("SaKodCr");
                Satir["KisaUnvan"] = Kmt.AlAlanMemo("SaKisaUnvan");
                Satir["SiraNo"] = Kmt.AlAlanInt("SaSiraNo");
                CariTablo.Rows.Add(Satir);
            }

            Kmt.Al("TABLE MASRAF");
            while (Kmt.Al("ADD"))
            {
                DataRow Satir = MasrafTablo.NewRow();
                Satir["MasrafMerkeziKod"] = Kmt.AlAlan("SaMerkez");
                Satir["MasrafKod"] = Kmt.AlAlan("SaKod");
                MasrafTablo.Rows.Add(Satir);
            }

            Kmt.Al("TABLE DEPO");
            while (Kmt.Al("ADD"))
            {
                DataRow Satir = DepoTablo.NewRow();
                Satir["Tip"] = Kmt.AlAlan("SaTipSt");
                Satir["Kod"] = Kmt.AlAlan("SaKodSt");
                Satir["Isim"] = Kmt.AlAlanMemo("SaIsim");
                Satir["SiraNo"] = Kmt.AlAlanInt("SaSiraNo");
                DepoTablo.Rows.Add(Satir);
            }
            // Disabling the panel also disables Yukle, so a plan cannot be loaded twice over; the
            // device stays fixed until Kaydet or Sil ends with Temizle.
            pnlUst.Enabled = false;
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            string komut = "";
            try
            {
                QueryParser Kmt = new QueryParser("");
                Kmt.StrCumle = true;

                // Each table becomes a TABLE header followed, per row, by ADD and its named
                // fields, the layout Yukle reads back.
                Kmt.Ekle("TABLE CARI");
                foreach (DataRow Satir in CariTablo.Rows)
                {
                    Kmt.Ekle("ADD");
                    Kmt.Ekle("SaTipCr", Satir["Tip"]);
                    Kmt.Ekle("SaKodCr", Satir["Kod"]);
                    Kmt.Ekle("SaKisaUnvan", Satir["KisaUnvan"]);
                    Kmt.Ekle("SaSiraNo", Satir["SiraNo"]);
                }
                Kmt.Ekle("TABLE MASRAF");
                foreach (DataRow Satir in MasrafTablo.Rows)
                {
                    Kmt.Ekle("ADD");
                    Kmt.Ekle("SaMerkez", Satir["MasrafMerkeziKod"]);
                    Kmt.Ekle("SaKod", Satir["MasrafKod"]);
                }
                Kmt.Ekle("TABLE DEPO");
                foreach (DataRow Satir in DepoTablo.Rows)
                {
                    Kmt.Ekle("ADD");
                    Kmt.Ekle("SaTipSt", Satir["Tip"]);
                    Kmt.Ekle("SaKodSt", Satir["Kod"]);
                    Kmt.Ekle("SaIsim", Satir["Isim"]);
                    Kmt.Ekle("SaSiraNo", Satir["SiraNo"]);
                }

                // The whole built text replaces the device's stored plan; nothing of the earlier
                // text is kept.
                komut = Kmt.SatirHepsi();

                MobilCihaz Cihaz = new MobilCihaz(VTS.Baglanti());
                // The device is read again from the lookup value before writing, so the record
                // saved by GuncelleSade carries its other fields as just read and only
                // SubePlanKomut set here.
                Cihaz.Goster((string)lueMOC.EditValue);
                Cihaz.SubePlanKomut = komut;
                Cihaz.GuncelleSade();

                MessageBox.Show(VTM.Lng.Get("frmMobilSubePlan:SubePlanKomutYukle"), VTM.ProgramAdi, MessageBoxButtons.OK);
                Temizle();
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        /// <summary>
        /// Delete on either expense column asks with that column's message and removes the focused
        /// row on OK; on other columns nothing is removed. Handled is set for every Delete press,
        /// so the key goes no further.
        /// </summary>
        private void grvMasraf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete)
                return;

            if (grvMasraf.FocusedColumn == grcMasrafMerkeziKod)
                if (MessageBox.Show(VTM.Lng.Get("frmMobilSubePlan:SatirSilMasrafMerkezSubePlan"), VTM.ProgramAdi, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    grvMasraf.DeleteRow(grvMasraf.FocusedRowHandle);

            if (grvMasraf.FocusedColumn == grcMasrafKod)
                if (MessageBox.Show(VTM.Lng.Get("frmMobilSubePlan:SatirSilMasrafSubePlan"), VTM.ProgramAdi, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    grvMasraf.DeleteRow(grvMasraf.FocusedRowHandle);

            e.Handled = true;
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            // komut is never filled here, so the device's plan text is set to empty, which Yukle
            // treats as no plan.
            string komut = "";
            try
            {
                if (MessageBox.Show(VTM.Lng.Get("frmMobilSubePlan:MOCSubePlanSil"), VTM.ProgramAdi, MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;

                MobilCihaz Cihaz = new MobilCihaz(VTS.Baglanti());
                Cihaz.Goster((string)lueMOC.EditValue);
                Cihaz.SubePlanKomut = komut;
                Cihaz.GuncelleSade();

                MessageBox.Show(VTM.Lng.Get("frmMobilSubePlan:MOCSubePlanUratmaKomutYukle"), VTM.ProgramAdi, MessageBoxButtons.OK);
                Temizle();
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
        /// Lays out the device bar, the Kaydet and Sil buttons and three docked grids with new-item
        /// rows at the bottom, and wires the buttons and the expense grid's KeyDown. Kaydet and Sil
        /// sit outside pnlUst and stay usable while it is disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.lblMOC = new DevExpress.XtraEditors.LabelControl();
            this.lueMOC = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdYukle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
            this.pnlCari = new DevExpress.XtraEditors.PanelControl();
            this.gctCari = new DevExpress.XtraGrid.GridControl();
            this.grvCari = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcCariTip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCariKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCariSiraNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritSiraNo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pnlMasraf = new DevExpress.XtraEditors.PanelControl();
            this.gctMasraf = new DevExpress.XtraGrid.GridControl();
            this.grvMasraf = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcMasrafMerkeziKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilMasrafMerkezi = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.grcMasrafKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilMasraf = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.pnlDepo = new DevExpress.XtraEditors.PanelControl();
            this.gctDepo = new DevExpress.XtraGrid.GridControl();
            this.grvDepo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcDepoTip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDepoKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDepoIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcDepoSiraNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.SuspendLayout();

            this.lblMOC.Location = new System.Drawing.Point(10, 12);
            this.lblMOC.Name = "lblMOC";
            this.lblMOC.Text = "Mobil Cihaz";

            this.lueMOC.Location = new System.Drawing.Point(90, 9);
            this.lueMOC.Name = "lueMOC";
            this.lueMOC.Properties.ValueMember = "Kod";
            this.lueMOC.Properties.DisplayMember = "Isim";
            this.lueMOC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.lueMOC.Size = new System.Drawing.Size(250, 20);

            this.cmdYukle.Location = new System.Drawing.Point(350, 7);
            this.cmdYukle.Name = "cmdYukle";
            this.cmdYukle.Size = new System.Drawing.Size(90, 23);
            this.cmdYukle.Text = "Yükle";
            this.cmdYukle.Click += new System.EventHandler(this.cmdYukle_Click);

            this.pnlUst.Controls.Add(this.lblMOC);
            this.pnlUst.Controls.Add(this.lueMOC);
            this.pnlUst.Controls.Add(this.cmdYukle);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(900, 40);

            this.cmdKaydet.Location = new System.Drawing.Point(460, 7);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(90, 23);
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

            this.cmdSil.Location = new System.Drawing.Point(556, 7);
            this.cmdSil.Name = "cmdSil";
            this.cmdSil.Size = new System.Drawing.Size(90, 23);
            this.cmdSil.Text = "Sil";
            this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);

            this.ritSiraNo.Name = "ritSiraNo";
            this.ritSiraNo.Mask.EditMask = "d";
            this.ritSiraNo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

            this.grcCariTip.Caption = "Tip";
            this.grcCariTip.FieldName = "Tip";
            this.grcCariTip.Name = "grcCariTip";
            this.grcCariTip.Visible = true;
            this.grcCariTip.VisibleIndex = 0;

            this.grcCariKod.Caption = "Kod";
            this.grcCariKod.FieldName = "Kod";
            this.grcCariKod.Name = "grcCariKod";
            this.grcCariKod.Visible = true;
            this.grcCariKod.VisibleIndex = 1;

            this.grcCariKisaUnvan.Caption = "Kısa Ünvan";
            this.grcCariKisaUnvan.FieldName = "KisaUnvan";
            this.grcCariKisaUnvan.Name = "grcCariKisaUnvan";
            this.grcCariKisaUnvan.Visible = true;
            this.grcCariKisaUnvan.VisibleIndex = 2;

            this.grcCariSiraNo.Caption = "Sıra No";
            this.grcCariSiraNo.ColumnEdit = this.ritSiraNo;
            this.grcCariSiraNo.FieldName = "SiraNo";
            this.grcCariSiraNo.Name = "grcCariSiraNo";
            this.grcCariSiraNo.Visible = true;
            this.grcCariSiraNo.VisibleIndex = 3;

            this.grvCari.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcCariTip, this.grcCariKod, this.grcCariKisaUnvan, this.grcCariSiraNo });
            this.grvCari.GridControl = this.gctCari;
            this.grvCari.Name = "grvCari";
            this.grvCari.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvCari.OptionsView.ShowGroupPanel = false;

            this.gctCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctCari.MainView = this.grvCari;
            this.gctCari.Name = "gctCari";
            this.gctCari.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ritSiraNo });
            this.gctCari.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvCari });

            this.pnlCari.Controls.Add(this.gctCari);
            this.pnlCari.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCari.Name = "pnlCari";
            this.pnlCari.Size = new System.Drawing.Size(360, 400);

            this.rilMasrafMerkezi.Name = "rilMasrafMerkezi";
            this.rilMasrafMerkezi.ValueMember = "Kod";
            this.rilMasrafMerkezi.DisplayMember = "Isim";

            this.rilMasraf.Name = "rilMasraf";
            this.rilMasraf.ValueMember = "Kod";
            this.rilMasraf.DisplayMember = "Isim";

            this.grcMasrafMerkeziKod.Caption = "Masraf Merkezi";
            this.grcMasrafMerkeziKod.ColumnEdit = this.rilMasrafMerkezi;
            this.grcMasrafMerkeziKod.FieldName = "MasrafMerkeziKod";
            this.grcMasrafMerkeziKod.Name = "grcMasrafMerkeziKod";
            this.grcMasrafMerkeziKod.Visible = true;
            this.grcMasrafMerkeziKod.VisibleIndex = 0;

            this.grcMasrafKod.Caption = "Masraf";
            this.grcMasrafKod.ColumnEdit = this.rilMasraf;
            this.grcMasrafKod.FieldName = "MasrafKod";
            this.grcMasrafKod.Name = "grcMasrafKod";
            this.grcMasrafKod.Visible = true;
            this.grcMasrafKod.VisibleIndex = 1;

            this.grvMasraf.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcMasrafMerkeziKod, this.grcMasrafKod });
            this.grvMasraf.GridControl = this.gctMasraf;
            this.grvMasraf.Name = "grvMasraf";
            this.grvMasraf.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvMasraf.OptionsView.ShowGroupPanel = false;
            this.grvMasraf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvMasraf_KeyDown);

            this.gctMasraf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctMasraf.MainView = this.grvMasraf;
            this.gctMasraf.Name = "gctMasraf";
            this.gctMasraf.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rilMasrafMerkezi, this.rilMasraf });
            this.gctMasraf.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvMasraf });

            this.pnlMasraf.Controls.Add(this.gctMasraf);
            this.pnlMasraf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMasraf.Name = "pnlMasraf";

            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.Mask.EditMask = "d";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

            this.grcDepoTip.Caption = "Tip";
            this.grcDepoTip.FieldName = "Tip";
            this.grcDepoTip.Name = "grcDepoTip";
            this.grcDepoTip.Visible = true;
            this.grcDepoTip.VisibleIndex = 0;

            this.grcDepoKod.Caption = "Kod";
            this.grcDepoKod.FieldName = "Kod";
            this.grcDepoKod.Name = "grcDepoKod";
            this.grcDepoKod.Visible = true;
            this.grcDepoKod.VisibleIndex = 1;

            this.grcDepoIsim.Caption = "İsim";
            this.grcDepoIsim.FieldName = "Isim";
            this.grcDepoIsim.Name = "grcDepoIsim";
            this.grcDepoIsim.Visible = true;
            this.grcDepoIsim.VisibleIndex = 2;

            this.grcDepoSiraNo.Caption = "Sıra No";
            this.grcDepoSiraNo.ColumnEdit = this.repositoryItemTextEdit1;
            this.grcDepoSiraNo.FieldName = "SiraNo";
            this.grcDepoSiraNo.Name = "grcDepoSiraNo";
            this.grcDepoSiraNo.Visible = true;
            this.grcDepoSiraNo.VisibleIndex = 3;

            this.grvDepo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcDepoTip, this.grcDepoKod, this.grcDepoIsim, this.grcDepoSiraNo });
            this.grvDepo.GridControl = this.gctDepo;
            this.grvDepo.Name = "grvDepo";
            this.grvDepo.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grvDepo.OptionsView.ShowGroupPanel = false;

            this.gctDepo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctDepo.MainView = this.grvDepo;
            this.gctDepo.Name = "gctDepo";
            this.gctDepo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemTextEdit1 });
            this.gctDepo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvDepo });

            this.pnlDepo.Controls.Add(this.gctDepo);
            this.pnlDepo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDepo.Name = "pnlDepo";
            this.pnlDepo.Size = new System.Drawing.Size(300, 400);

            this.ClientSize = new System.Drawing.Size(960, 480);
            this.Controls.Add(this.pnlMasraf);
            this.Controls.Add(this.pnlDepo);
            this.Controls.Add(this.pnlCari);
            this.Controls.Add(this.cmdSil);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.pnlUst);
            this.cmdKaydet.BringToFront();
            this.cmdSil.BringToFront();
            this.Name = "frmMobilSubePlan";
            this.Text = "Mobil Şube Planı";
            this.ResumeLayout(false);
        }
    }
}
