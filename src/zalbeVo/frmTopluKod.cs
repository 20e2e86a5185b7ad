/*
 * Changes the codes of stock cards, accounts or staff in bulk. The module combo sets TabloAdi and
 * the type list. Changing the type or the record scope lists the matching records with an empty
 * YeniKod column, and typing a new code marks that row with "*" in Yazilacak. Kaydet hands the
 * whole table to the module's TopluKaydet over the target connection and closes the form. When the
 * system runs offline, it does this through KaydetMerkez.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaCari;
using pumaPersonel;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    public class frmTopluKod : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds "stokkart", "carikart", "personel", or "" when no module is chosen. KayitDoldur
        /// and both save paths branch on it.
        /// </summary>
        string TabloAdi;
        DataTable EnumTablosu;
        /// <summary>
        /// The grid's table, with Kod, Isim, YeniKod and Yazilacak; both save paths pass it whole.
        /// </summary>
        DataTable KayitTablosu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblModul;
        private DevExpress.XtraEditors.ComboBoxEdit cbeModul;
        private DevExpress.XtraEditors.LabelControl lblKayit;
        private DevExpress.XtraEditors.ComboBoxEdit cbeKayit;
        private DevExpress.XtraEditors.LabelControl lblTip;
        private DevExpress.XtraEditors.LookUpEdit lueTip;
        private DevExpress.XtraGrid.GridControl gctKayit;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKayit;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcYeniKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritYeniKod;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;

        /// <summary>The table of the chosen module (stokkart, carikart, personel), with the types of its records in EnumTablosu (kod, bilgi).</summary>
        string TabloAdi_Getir()
        {
            EnumTablosu = new DataTable();
            EnumTablosu.Columns.Add("kod", typeof(int));
            EnumTablosu.Columns.Add("bilgi");
            // The type values go to the lookup's kod column. Stock copies the stock type table as
            // it comes, accounts offer 0 (all), 1 and 2, and staff offer only 3.
            switch (cbeModul.SelectedIndex)
            {
                case 0:
                    foreach (DataRow tip in StatikStok_Stok.StokTipTablosu().Rows) EnumTablosu.Rows.Add(Convert.ToInt32(tip["kod"]), tip["bilgi"]);
                    return "stokkart";
                case 1:
                    EnumTablosu.Rows.Add(0, "Tüm Cariler");
                    EnumTablosu.Rows.Add(1, "Ticari");
                    EnumTablosu.Rows.Add(2, "Araç");
                    return "carikart";
                case 2:
                    EnumTablosu.Rows.Add(3, "Personel");
                    return "personel";
            }
            // With no module chosen (index -1), the table name and the type list are both empty.
            return "";
        }

        #region Merkez Veritabanından İşlemler

        /// <summary>The records as the central database holds them: here the one database of the connection setting.</summary>
        void KayitDoldurMerkez()
        {
            KayitDoldur();
        }

        /// <summary>Saves the new codes into the central database (the one of the connection setting) and closes.</summary>
        void KaydetMerkez()
        {
            // Each module is written through its TopluKaydet on one connection, which the using
            // closes before the form closes.
            using (SqlConnection scn = new SqlConnection(Sistem.HedefDBConnStr))
            {
                scn.Open();
                if (TabloAdi == "stokkart") StokKarti.TopluKaydet(scn, KayitTablosu);
                if (TabloAdi == "carikart") CariKart.TopluKaydet(scn, KayitTablosu);
                if (TabloAdi == "personel") Personel.TopluKaydet(scn, KayitTablosu, Convert.ToInt32(lueTip.EditValue));
            }
            this.Close();
        }

        #endregion

        /// <summary>
        /// Lists the records of the module's chosen type (type 0: all) with their code and name and an
        /// empty new code; cbeKayit 0 takes the records in use only, 1 the deleted ones too.
        /// </summary>
        void KayitDoldur()
        {
            // No type picked counts as 0, which the queries read as every type.
            int tip = lueTip.EditValue == null ? 0 : Convert.ToInt32(lueTip.EditValue);
            bool tumu = cbeKayit.SelectedIndex == 1;
            string sql = "";
            if (TabloAdi == "stokkart") sql = "SELECT StokKod AS Kod, StokIsim AS Isim FROM StokKarti WHERE (StokTip = @p0 OR @p0 = 0) AND (Silindi = 0 OR @p1 = 1) ORDER BY StokKod";
            // Staff come from CariKart like accounts. They are told apart only by the type 3 that
            // the staff module offers.
            if (TabloAdi == "carikart" || TabloAdi == "personel") sql = "SELECT CariKod AS Kod, CariKisaUnvan AS Isim FROM CariKart WHERE (CariTipi = @p0 OR @p0 = 0) AND (CariKartDurum <> 3 OR @p1 = 1) ORDER BY CariKod";
            // Without a module there is no query and the table starts empty. This happens when the
            // constructor sets cbeKayit and its change handler runs before any module is picked.
            KayitTablosu = sql.Length == 0 ? new DataTable() : VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), sql, tip, tumu);
            // The empty table gets Kod and Isim so the grid's first two columns still bind.
            if (!KayitTablosu.Columns.Contains("Kod")) { KayitTablosu.Columns.Add("Kod"); KayitTablosu.Columns.Add("Isim"); }
            // Both new columns start as DBNull on every row.
            KayitTablosu.Columns.Add("YeniKod");
            KayitTablosu.Columns.Add("Yazilacak");
            gctKayit.DataSource = KayitTablosu;
        }

        public frmTopluKod()
        {
            InitializeComponent();

            cbeModul.Properties.Items.AddRange(new object[] { "Stok", "Cari", "Personel" });
            cbeKayit.Properties.Items.AddRange(new object[] { "Kullanılanlar", "Tümü" });
            cbeKayit.SelectedIndex = 0;
            lueTip.Properties.ValueMember = "kod";
            lueTip.Properties.DisplayMember = "bilgi";
        }

        /// <summary>
        /// Changing the module only swaps the type list. The records are listed when a type or the
        /// scope is then changed.
        /// </summary>
        void cbeModul_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabloAdi = TabloAdi_Getir();
            lueTip.Properties.DataSource = EnumTablosu;
        }

        void cbeKayit_SelectedIndexChanged(object sender, EventArgs e)
        {
            KayitDoldur();
        }

        void lueTip_EditValueChanged(object sender, EventArgs e)
        {
            KayitDoldur();
        }

        void grvKayit_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "YeniKod")
            {
                // The row is marked for writing and the focus moves down, so codes can be typed
                // row after row.
                grvKayit.SetFocusedRowCellValue("Yazilacak", "*");
                grvKayit.MoveNext();
            }
        }

        void cmdKaydet_Click(object sender, EventArgs e)
        {
            SqlConnection scn;

            // Offline mode goes through KaydetMerkez, which closes the form itself.
            if (Sistem.OfflineMode)
            {
                KaydetMerkez();
            }
            else
            {
                scn = new SqlConnection(Sistem.HedefDBConnStr);
                scn.Open();

                // An empty TabloAdi matches no case. The connection is opened and closed, and the
                // form closes with nothing saved.
                switch (TabloAdi)
                {
                    case "stokkart":
                        StokKarti.TopluKaydet(scn, KayitTablosu);
                        break;
                    case "carikart":
                        CariKart.TopluKaydet(scn, KayitTablosu);
                        break;
                    case "personel":
                        // The staff save takes the cards of the chosen type; an empty type (0)
                        // takes every listed card, as the list does.
                        Personel.TopluKaydet(scn, KayitTablosu, Convert.ToInt32(lueTip.EditValue));
                        break;
                }

                // Closed before the form closes.
                scn.Close();

                this.Close();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblModul = new DevExpress.XtraEditors.LabelControl();
            this.cbeModul = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblKayit = new DevExpress.XtraEditors.LabelControl();
            this.cbeKayit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTip = new DevExpress.XtraEditors.LabelControl();
            this.lueTip = new DevExpress.XtraEditors.LookUpEdit();
            this.gctKayit = new DevExpress.XtraGrid.GridControl();
            this.grvKayit = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcYeniKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritYeniKod = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            this.lblModul.Location = new System.Drawing.Point(12, 15);
            this.lblModul.Name = "lblModul";
            this.lblModul.TabIndex = 0;
            this.lblModul.Text = "Modül";

            this.cbeModul.Location = new System.Drawing.Point(60, 12);
            this.cbeModul.Name = "cbeModul";
            this.cbeModul.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeModul.Size = new System.Drawing.Size(120, 20);
            this.cbeModul.TabIndex = 1;

            this.lblKayit.Location = new System.Drawing.Point(196, 15);
            this.lblKayit.Name = "lblKayit";
            this.lblKayit.TabIndex = 2;
            this.lblKayit.Text = "Kayıt";

            this.cbeKayit.Location = new System.Drawing.Point(240, 12);
            this.cbeKayit.Name = "cbeKayit";
            this.cbeKayit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeKayit.Size = new System.Drawing.Size(120, 20);
            this.cbeKayit.TabIndex = 3;

            this.lblTip.Location = new System.Drawing.Point(376, 15);
            this.lblTip.Name = "lblTip";
            this.lblTip.TabIndex = 4;
            this.lblTip.Text = "Tip";

            this.lueTip.Location = new System.Drawing.Point(404, 12);
            this.lueTip.Name = "lueTip";
            this.lueTip.Properties.NullText = "";
            this.lueTip.Size = new System.Drawing.Size(144, 20);
            this.lueTip.TabIndex = 5;

            this.cbeModul.SelectedIndexChanged += new System.EventHandler(this.cbeModul_SelectedIndexChanged);
            this.cbeKayit.SelectedIndexChanged += new System.EventHandler(this.cbeKayit_SelectedIndexChanged);
            this.lueTip.EditValueChanged += new System.EventHandler(this.lueTip_EditValueChanged);

            this.gctKayit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctKayit.Location = new System.Drawing.Point(0, 44);
            this.gctKayit.Name = "gctKayit";
            this.gctKayit.Size = new System.Drawing.Size(560, 352);
            this.gctKayit.TabIndex = 6;
            this.gctKayit.MainView = this.grvKayit;
            this.gctKayit.RepositoryItems.Add(this.ritYeniKod);
            this.gctKayit.ViewCollection.Add(this.grvKayit);

            this.ritYeniKod.Name = "ritYeniKod";

            this.grcKod.Caption = "Kod";
            this.grcKod.FieldName = "Kod";
            this.grcKod.Name = "grcKod";
            this.grcKod.OptionsColumn.AllowEdit = false;
            this.grcKod.Width = 120;
            this.grcKod.Visible = true;
            this.grcKod.VisibleIndex = 0;
            this.grcIsim.Caption = "İsim";
            this.grcIsim.FieldName = "Isim";
            this.grcIsim.Name = "grcIsim";
            this.grcIsim.OptionsColumn.AllowEdit = false;
            this.grcIsim.Width = 260;
            this.grcIsim.Visible = true;
            this.grcIsim.VisibleIndex = 1;
            this.grcYeniKod.Caption = "Yeni Kod";
            this.grcYeniKod.Name = "grcYeniKod";
            this.grcYeniKod.Width = 120;
            this.grcYeniKod.FieldName = "YeniKod";
            this.grcYeniKod.ColumnEdit = this.ritYeniKod;
            this.grcYeniKod.Visible = true;
            this.grcYeniKod.VisibleIndex = 2;

            this.grvKayit.Name = "grvKayit";
            this.grvKayit.OptionsView.ShowGroupPanel = false;
            this.grvKayit.GridControl = this.gctKayit;
            this.grvKayit.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grcKod,
                this.grcIsim,
                this.grcYeniKod});
            this.grvKayit.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvKayit_CellValueChanged);

            this.cmdKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdKaydet.Location = new System.Drawing.Point(448, 403);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(100, 25);
            this.cmdKaydet.TabIndex = 7;
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

            this.ClientSize = new System.Drawing.Size(560, 440);
            this.Name = "frmTopluKod";
            this.Padding = new System.Windows.Forms.Padding(0, 44, 0, 44);
            this.Text = "Toplu Kod Değiştirme";
            this.Controls.Add(this.lblModul);
            this.Controls.Add(this.cbeModul);
            this.Controls.Add(this.lblKayit);
            this.Controls.Add(this.cbeKayit);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lueTip);
            this.Controls.Add(this.gctKayit);
            this.Controls.Add(this.cmdKaydet);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
