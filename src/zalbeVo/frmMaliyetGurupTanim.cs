/*
 * Maintains cost groups: a code and name entry with two flags sits above a read-only grid of
 * stored groups. The flag YeniKayit decides whether Kaydet inserts or updates. Temizle sets it and
 * unlocks the code box, while Goster fills the editors from a stored group, locks the code and
 * clears the flag; it is reached from a grid row click or from leaving the code box on a code that
 * loads. After each save or delete GurupListele reloads the grid, reusing one list object.
 */
using System;
using System.Windows.Forms;

using pumaSistem;
using pumaMaliyet;
using pumaStok;
using pumaMerkez;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace zalbeVo
{
    public class frmMaliyetGurupTanim : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True while the editors hold a group not yet stored; Kaydet calls Ekle when it is true
        /// and Guncelle otherwise.
        /// </summary>
        bool YeniKayit;
        /// <summary>
        /// Created on the first GurupListele call and kept afterwards, so later reloads refill the
        /// same object the grid is bound to.
        /// </summary>
        MaliyetGurupList GurupListe = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton cmdTemizle;
        private DevExpress.XtraEditors.SimpleButton cmdSil;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.TextEdit teIsim;
        private DevExpress.XtraEditors.LabelControl lblIsim;
        private DevExpress.XtraEditors.TextEdit teKod;
        private DevExpress.XtraEditors.LabelControl lblKod;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraGrid.Columns.GridColumn grcKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcIsim;
        private DevExpress.XtraEditors.CheckEdit chkRapor;
        private DevExpress.XtraEditors.CheckEdit chkAktif;

        void GurupListele()
        {
            // Later calls refresh the list's connection and empty it before refilling, so a reload
            // replaces rows instead of adding to them.
            if (GurupListe == null)
                GurupListe = new MaliyetGurupList(VTS.Baglanti());
            else
            {
                GurupListe.CheckBaglanti(VTS.Baglanti());
                GurupListe.Clear();
            }
            GurupListe.DoldurSayfali("Kod", 1, 100);
            gctListe.DataSource = GurupListe;
        }

        void Temizle()
        {
            teKod.Text = "";
            // An unlocked code box lets a new code be typed; Goster locks it so a stored group's
            // key cannot be edited before Guncelle.
            teKod.Properties.ReadOnly = false;
            teIsim.Text = "";
            chkAktif.Checked = true;
            chkRapor.Checked = true;
            YeniKayit = true;
        }

        void Goster(string kod)
        {
            // The group is read into a new object each time, and only its field values are kept,
            // copied into the editors.
            MaliyetGurup grup = new MaliyetGurup(VTS.Baglanti());
            grup.Goster(kod);
            teKod.Text = grup.Kod;
            teKod.Properties.ReadOnly = true;
            teIsim.Text = grup.Isim;
            chkAktif.Checked = grup.Aktif;
            chkRapor.Checked = grup.Rapor;
            YeniKayit = false;
        }
        public frmMaliyetGurupTanim()
        {
            InitializeComponent();
            lblIsim.Text = VTM.Lng.Get("frmMaliyetGurupTanim:lblIsim.Text");
            grcKod.Caption = VTM.Lng.Get("frmMaliyetGurupTanim:grcKod.Caption");
            grcIsim.Caption = VTM.Lng.Get("frmMaliyetGurupTanim:grcIsim.Caption");
            chkAktif.Text = VTM.Lng.Get("frmMaliyetGurupTanim:chkAktif.Properties.Text");
            chkRapor.Text = VTM.Lng.Get("frmMaliyetGurupTanim:chkRapor.Properties.Text");
            cmdKaydet.Text = VTM.Lng.Get("frmMaliyetGurupTanim:cmdKaydet.Text");
            cmdSil.Text = VTM.Lng.Get("frmMaliyetGurupTanim:cmdSil.Text");
            cmdTemizle.Text = VTM.Lng.Get("frmMaliyetGurupTanim:cmdTemizle.Text");

            // Temizle runs before the first listing so YeniKayit starts true and both flags start
            // checked.
            Temizle();
            GurupListele();
        }

        private void teKod_Leave(object sender, EventArgs e)
        {
            try
            {
                MaliyetGurup grup = new MaliyetGurup(VTS.Baglanti());
                // Goster on a throwaway object serves as an existence check on the trimmed code.
                // Only when it returns true is the group loaded and the form switched to update
                // mode; otherwise the typed code stays as a new entry.
                if (grup.Goster(teKod.Text.Trim()))
                    Goster(teKod.Text.Trim());
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        private void grvListe_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                // With no rows there is no focused row to read a Kod from.
                if (grvListe.RowCount == 0)
                    return;

                string kod = grvListe.GetFocusedRowCellValue("Kod").ToString();
                Goster(kod);
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        private void cmdTemizle_Click(object sender, EventArgs e)
        {
            try
            {
                Temizle();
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
                MaliyetGurup grup = new MaliyetGurup(VTS.Baglanti());
                grup.Kod = teKod.Text;
                grup.Isim = teIsim.Text;
                grup.Aktif = chkAktif.Checked;
                grup.Rapor = chkRapor.Checked;
                // Kod and Isim are taken from the editors untrimmed; only the reload after Ekle
                // trims the code.
                if (YeniKayit)
                {
                    grup.Ekle();
                    // Once stored, the new group is shown as a stored one, so the next save updates it.
                    Goster(grup.Kod.Trim());
                }
                else
                    grup.Guncelle(teKod.Text);
                GurupListele();
            }
            catch (Exception exc)
            {
                VTM.Bildir(exc);
            }
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            try
            {
                MaliyetGurup grup = new MaliyetGurup(VTS.Baglanti());
                grup.Kod = teKod.Text;
                grup.Isim = teIsim.Text;
                grup.Aktif = chkAktif.Checked;
                grup.Rapor = chkRapor.Checked;
                // The form is not cleared after Sil, so the editors keep the removed group's
                // values and YeniKayit stays as it was.
                grup.Sil(teKod.Text);
                GurupListele();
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
        /// Lays out the editors, buttons and grid and wires teKod.Leave, the three button clicks
        /// and the grid's RowClick to the handlers above; the grid view is not editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblKod = new DevExpress.XtraEditors.LabelControl();
            this.teKod = new DevExpress.XtraEditors.TextEdit();
            this.lblIsim = new DevExpress.XtraEditors.LabelControl();
            this.teIsim = new DevExpress.XtraEditors.TextEdit();
            this.chkAktif = new DevExpress.XtraEditors.CheckEdit();
            this.chkRapor = new DevExpress.XtraEditors.CheckEdit();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSil = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTemizle = new DevExpress.XtraEditors.SimpleButton();
            this.gctListe = new DevExpress.XtraGrid.GridControl();
            this.grvListe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SuspendLayout();

            this.lblKod.Location = new System.Drawing.Point(12, 15);
            this.lblKod.Name = "lblKod";
            this.lblKod.Text = "Kod";

            this.teKod.Location = new System.Drawing.Point(80, 12);
            this.teKod.Name = "teKod";
            this.teKod.Size = new System.Drawing.Size(150, 20);
            this.teKod.Leave += new System.EventHandler(this.teKod_Leave);

            this.lblIsim.Location = new System.Drawing.Point(12, 41);
            this.lblIsim.Name = "lblIsim";
            this.lblIsim.Text = "İsim";

            this.teIsim.Location = new System.Drawing.Point(80, 38);
            this.teIsim.Name = "teIsim";
            this.teIsim.Size = new System.Drawing.Size(300, 20);

            this.chkAktif.Location = new System.Drawing.Point(78, 64);
            this.chkAktif.Name = "chkAktif";
            this.chkAktif.Properties.Caption = "Aktif";
            this.chkAktif.Size = new System.Drawing.Size(100, 19);

            this.chkRapor.Location = new System.Drawing.Point(184, 64);
            this.chkRapor.Name = "chkRapor";
            this.chkRapor.Properties.Caption = "Rapor";
            this.chkRapor.Size = new System.Drawing.Size(100, 19);

            this.cmdKaydet.Location = new System.Drawing.Point(80, 92);
            this.cmdKaydet.Name = "cmdKaydet";
            this.cmdKaydet.Size = new System.Drawing.Size(90, 23);
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);

            this.cmdSil.Location = new System.Drawing.Point(176, 92);
            this.cmdSil.Name = "cmdSil";
            this.cmdSil.Size = new System.Drawing.Size(90, 23);
            this.cmdSil.Text = "Sil";
            this.cmdSil.Click += new System.EventHandler(this.cmdSil_Click);

            this.cmdTemizle.Location = new System.Drawing.Point(272, 92);
            this.cmdTemizle.Name = "cmdTemizle";
            this.cmdTemizle.Size = new System.Drawing.Size(90, 23);
            this.cmdTemizle.Text = "Temizle";
            this.cmdTemizle.Click += new System.EventHandler(this.cmdTemizle_Click);

            this.gctListe.Location = new System.Drawing.Point(12, 124);
            this.gctListe.MainView = this.grvListe;
            this.gctListe.Name = "gctListe";
            this.gctListe.Size = new System.Drawing.Size(460, 300);
            this.gctListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvListe });

            this.grvListe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcKod, this.grcIsim });
            this.grvListe.GridControl = this.gctListe;
            this.grvListe.Name = "grvListe";
            this.grvListe.OptionsBehavior.Editable = false;
            this.grvListe.OptionsView.ShowGroupPanel = false;
            this.grvListe.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grvListe_RowClick);

            this.grcKod.Caption = "Kod";
            this.grcKod.FieldName = "Kod";
            this.grcKod.Name = "grcKod";
            this.grcKod.Visible = true;
            this.grcKod.VisibleIndex = 0;

            this.grcIsim.Caption = "İsim";
            this.grcIsim.FieldName = "Isim";
            this.grcIsim.Name = "grcIsim";
            this.grcIsim.Visible = true;
            this.grcIsim.VisibleIndex = 1;

            this.ClientSize = new System.Drawing.Size(484, 436);
            this.Controls.Add(this.gctListe);
            this.Controls.Add(this.cmdTemizle);
            this.Controls.Add(this.cmdSil);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.chkRapor);
            this.Controls.Add(this.chkAktif);
            this.Controls.Add(this.teIsim);
            this.Controls.Add(this.lblIsim);
            this.Controls.Add(this.teKod);
            this.Controls.Add(this.lblKod);
            this.Name = "frmMaliyetGurupTanim";
            this.Text = "Maliyet Grup Tanım";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
