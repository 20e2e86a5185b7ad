/*
 * Shows and stores one account's map position. The constructor loads the card through Yukle, which
 * reads the stored latitude and longitude from CariKonum and draws the map, or clears the map and
 * the fields when none is stored. An address search fills Konumlar and the list box in the same
 * order, so a list index picks its Konum; choosing a result draws its map and copies its
 * coordinates to the fields. Save and delete rewrite CariKonum, then call Yukle to show the stored
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using GoogleMaps;

using pumaCari;
using pumaSistem;

namespace zalbeVo
{
    public class frmCariKonum : DevExpress.XtraEditors.XtraForm
    {
        private CariKart SeciliCari;
        /// <summary>
        /// The position stored for SeciliCari; null when none is stored, in which case delete does
        /// nothing.
        /// </summary>
        private Konum KayitliKonum;
        /// <summary>
        /// Search results in list order; lstKonum's index addresses this list.
        /// </summary>
        private List<Konum> Konumlar;

        private IContainer components;
        private LabelControl lblEnlem;
        private TextEdit teEnlem;
        private TextEdit teBoylam;
        private LabelControl lblBoylam;
        private SimpleButton cmdKonumKaydet;
        private SimpleButton cmdKonumSil;
        private ListBox lstKonum;
        private PictureEdit picKonum;
        private ButtonEdit beAdres;

        public void Yukle(CariKart cari)
        {
            SeciliCari = cari;
            Text = "Konum - " + cari.CariKod + " " + cari.CariKisaUnvan;
            beAdres.EditValue = cari.CariAdres;
            lstKonum.Items.Clear();
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Enlem, Boylam FROM CariKonum WHERE CariID = @p0", cari.CariID);
            // Only the first row is used, named with the account's code and short title.
            KayitliKonum = dt.Rows.Count == 0 ? null : new Konum(cari.CariKod + " " + cari.CariKisaUnvan, Convert.ToDouble(dt.Rows[0]["Enlem"]), Convert.ToDouble(dt.Rows[0]["Boylam"]));
            if (KayitliKonum != null) HaritaGoster(KayitliKonum);
            else
            {
                picKonum.Image = null;
                teEnlem.EditValue = teBoylam.EditValue = null;
            }
        }

        private void KonumAra(string adres)
        {
            Konumlar = Konum.Ara(adres);
            lstKonum.Items.Clear();
            foreach (Konum konum in Konumlar)
                lstKonum.Items.Add(konum.Adres);
            // Selecting the first match raises SelectedIndexChanged, which draws its map.
            if (Konumlar.Count == 0) MessageBox.Show("Adres bulunamadı.", VTM.ProgramAdi);
            else lstKonum.SelectedIndex = 0;
        }

        private void HaritaGoster(Konum konum)
        {
            // The map is requested at the picture box's current size.
            picKonum.Image = konum.Harita(picKonum.Width, picKonum.Height);
            teEnlem.EditValue = konum.Enlem;
            teBoylam.EditValue = konum.Boylam;
        }

        public frmCariKonum(CariKart cari)
        {
            InitializeComponent();
            Yukle(cari);
        }

        private void lstKonum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstKonum.SelectedIndex >= 0) HaritaGoster(Konumlar[lstKonum.SelectedIndex]);
        }

        private void beAdres_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            KonumAra(Convert.ToString(beAdres.EditValue));
        }

        private void beAdres_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) KonumAra(Convert.ToString(beAdres.EditValue));
        }

        private void cmdKonumSil_Click(object sender, EventArgs e)
        {
            if (KayitliKonum == null || !Ortam.VeriSilMi("Cari konumu silinsin mi?")) return;
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM CariKonum WHERE CariID = @p0", SeciliCari.CariID);
            Yukle(SeciliCari);
        }
        
        private void cmdKonumKaydet_Click(object sender, EventArgs e)
        {
            double enlem, boylam;
            // Both fields are parsed with the current culture's number format; text that cannot be
            // parsed stops the save.
            if (!double.TryParse(teEnlem.Text, out enlem) || !double.TryParse(teBoylam.Text, out boylam))
            {
                MessageBox.Show("Enlem ve boylam giriniz.", VTM.ProgramAdi);
                return;
            }
            SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan);
            // Deleting and then inserting leaves one position row for the account.
            VTS.Calistir(scn, "DELETE FROM CariKonum WHERE CariID = @p0", SeciliCari.CariID);
            VTS.Calistir(scn, "INSERT INTO CariKonum (CariID, Enlem, Boylam) VALUES (@p0, @p1, @p2)", SeciliCari.CariID, enlem, boylam);
            // Yukle rereads the row, so KayitliKonum and the map show the stored values.
            Yukle(SeciliCari);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.beAdres = new DevExpress.XtraEditors.ButtonEdit();
            this.lstKonum = new System.Windows.Forms.ListBox();
            this.picKonum = new DevExpress.XtraEditors.PictureEdit();
            this.lblEnlem = new DevExpress.XtraEditors.LabelControl();
            this.teEnlem = new DevExpress.XtraEditors.TextEdit();
            this.lblBoylam = new DevExpress.XtraEditors.LabelControl();
            this.teBoylam = new DevExpress.XtraEditors.TextEdit();
            this.cmdKonumKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKonumSil = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            this.beAdres.Location = new System.Drawing.Point(12, 12);
            this.beAdres.Name = "beAdres";
            this.beAdres.Size = new System.Drawing.Size(616, 20);
            this.beAdres.TabIndex = 0;
            this.beAdres.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beAdres_ButtonClick);
            this.beAdres.KeyDown += new System.Windows.Forms.KeyEventHandler(this.beAdres_KeyDown);

            this.lstKonum.Location = new System.Drawing.Point(12, 40);
            this.lstKonum.Name = "lstKonum";
            this.lstKonum.Size = new System.Drawing.Size(200, 360);
            this.lstKonum.TabIndex = 1;
            this.lstKonum.SelectedIndexChanged += new System.EventHandler(this.lstKonum_SelectedIndexChanged);

            this.picKonum.Location = new System.Drawing.Point(220, 40);
            this.picKonum.Name = "picKonum";
            this.picKonum.Size = new System.Drawing.Size(408, 360);
            this.picKonum.TabIndex = 2;

            this.lblEnlem.Location = new System.Drawing.Point(12, 415);
            this.lblEnlem.Name = "lblEnlem";
            this.lblEnlem.Text = "Enlem";
            this.teEnlem.Location = new System.Drawing.Point(60, 412);
            this.teEnlem.Name = "teEnlem";
            this.teEnlem.Size = new System.Drawing.Size(110, 20);
            this.teEnlem.TabIndex = 3;
            this.lblBoylam.Location = new System.Drawing.Point(186, 415);
            this.lblBoylam.Name = "lblBoylam";
            this.lblBoylam.Text = "Boylam";
            this.teBoylam.Location = new System.Drawing.Point(240, 412);
            this.teBoylam.Name = "teBoylam";
            this.teBoylam.Size = new System.Drawing.Size(110, 20);
            this.teBoylam.TabIndex = 4;

            this.cmdKonumKaydet.Location = new System.Drawing.Point(422, 410);
            this.cmdKonumKaydet.Name = "cmdKonumKaydet";
            this.cmdKonumKaydet.Size = new System.Drawing.Size(100, 24);
            this.cmdKonumKaydet.TabIndex = 5;
            this.cmdKonumKaydet.Text = "Kaydet";
            this.cmdKonumKaydet.Click += new System.EventHandler(this.cmdKonumKaydet_Click);
            this.cmdKonumSil.Location = new System.Drawing.Point(528, 410);
            this.cmdKonumSil.Name = "cmdKonumSil";
            this.cmdKonumSil.Size = new System.Drawing.Size(100, 24);
            this.cmdKonumSil.TabIndex = 6;
            this.cmdKonumSil.Text = "Sil";
            this.cmdKonumSil.Click += new System.EventHandler(this.cmdKonumSil_Click);

            this.ClientSize = new System.Drawing.Size(640, 446);
            this.Controls.Add(this.beAdres);
            this.Controls.Add(this.lstKonum);
            this.Controls.Add(this.picKonum);
            this.Controls.Add(this.lblEnlem);
            this.Controls.Add(this.teEnlem);
            this.Controls.Add(this.lblBoylam);
            this.Controls.Add(this.teBoylam);
            this.Controls.Add(this.cmdKonumKaydet);
            this.Controls.Add(this.cmdKonumSil);
            this.Name = "frmCariKonum";
            this.Text = "Cari Konum";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
