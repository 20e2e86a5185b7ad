/*
 * A selection dialog that shows rows with an added SECILDI check column. The rows come either from
 * an object array, read field by field for each object, or from a copy of a DataTable. The hidden
 * PUMA_ column carries each row's source object, and the buttons read it back. Uygula returns
 * every checked row's object, with the first as Secim. Kapat ends with Cancel, but in single
 * selection it still returns the focused row's object. Callers read Secim, SecimListe and
 * DialogResult after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using pumaSistem;
using pumaCari;
using pumaPersonel;
using pumaStok;
using System.Drawing;
using pumaArac;
using pumaMerkez;
using pumaUretim;
using pumaHavuz;
using pumaMagaza;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace pumaYazdir
{
    public class frmSecim : DevExpress.XtraEditors.XtraForm
    {
        #region Degiskenler

        /// <summary>
        /// Liste or Tablo keeps the source given to the constructor. ListeTablo is what the grid
        /// binds to and what Sec and cmdUygula read.
        /// </summary>
        object[] Liste;
        DataTable Tablo;
        DataTable ListeTablo;
        bool CokluSecim;
        public object Secim;
        public List<object> SecimListe;

        #endregion

        #region OrtakSecim

        /// <summary>
        /// ind is a ListeTablo row index; an index outside the table throws.
        /// </summary>
        public void Sec(int ind, bool secim)
        {
            ListeTablo.Rows[ind]["SECILDI"] = secim;
        }

        /// <summary>
        /// Gives the column an editor built from the enum names that Havuz.StrEnumListe returns for
        /// tablo; it replaces any editor set before.
        /// </summary>
        public void EnumYazi(string saha, DataTable tablo)
        {
            string[] enumlar = pumaSistem.Havuz.StrEnumListe(tablo);
            grvListe.Columns[saha].ColumnEdit = new pumaAksiyon.Aksiyon().EnumYaziEdit(enumlar);
        }

        /// <summary>
        /// mod false draws groups in the layout style and true in the standard one. filtre turns
        /// the recent-filters list in column filters on or off.
        /// </summary>
        public void GosterimModu(bool mod, bool filtre)
        {
            if (mod == false)
                grvListe.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Layout;
            else
                grvListe.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Standard;

            grvListe.OptionsFilter.AllowColumnMRUFilterList = filtre;
        }

        public void SahaFormat(string saha, DevExpress.Utils.FormatType ft, string format)
        {
            grvListe.Columns[saha].DisplayFormat.FormatType = ft;
            grvListe.Columns[saha].DisplayFormat.FormatString = format;
        }

        public GridColumn GridKolon(string field)
        {
            return grvListe.Columns[field];
        }

        /// <summary>
        /// Captions come from basliklar only when it has one title per field; otherwise the field
        /// names are used. Field names must differ, since a DataTable rejects a repeated column
        /// name.
        /// </summary>
        void ListeTabloHazirla(string[] sahalar, string[] basliklar)
        {
            //SECIM
            DataColumn clmSecim = new DataColumn("SECILDI");
            clmSecim.DataType = Type.GetType("System.Boolean");
            ListeTablo.Columns.Add(clmSecim);
            //SAHALAR
            int sayi = sahalar.Length;
            for (int i = 0; i < sayi; i++)
            {
                // PUMA_ holds each row's own object.
                DataColumn clm = sahalar[i] == "PUMA_" ? new DataColumn(sahalar[i], typeof(object)) : new DataColumn(sahalar[i]);
                if (basliklar.Length == sayi)
                    clm.Caption = basliklar[i];
                else
                    clm.Caption = sahalar[i];
                ListeTablo.Columns.Add(clm);
            }
            //LISTE
            int adet = Liste.Length;
            for (int ii = 0; ii < adet; ii++)
            {
                DataRow dr = ListeTablo.NewRow();
                dr["SECILDI"] = false;
                for (int i = 0; i < sayi; i++)
                {
                    // A column named "" is left unfilled; PUMA_ gets the row's object, the value
                    // the selection buttons return.
                    if (sahalar[i] == "") continue;
                    dr[sahalar[i]] = sahalar[i] == "PUMA_" ? Liste[ii] : AksiyonFonksiyon.NesneOkuyucu(sahalar[i], Liste[ii]);
                }
                ListeTablo.Rows.Add(dr);
            }
        }

        /// <summary>
        /// cmdUygula reads PUMA_ from every checked row, so sahalar must list it when rows can be
        /// checked.
        /// </summary>
        public frmSecim(string baslik, object[] liste, bool coklusecim, string[] sahalar, string[] basliklar)
        {
            //BILESENLER
            InitializeComponent();
            //TESKILAT
            Liste = liste;
            //CO SECIM
            CokluSecim = coklusecim;
            //ONEMLI
            AksiyonGrid.GridTemaYukle(grvListe);
            //BASLIK
            Text = baslik;
            //GRID COLUMN
            AksiyonGrid.GridColumnSabitle(grvListe, false);
            //TABLO
            ListeTablo = new DataTable();
            ListeTabloHazirla(sahalar, basliklar);
            gctListe.DataSource = ListeTablo;
            //CHECKBOX
            AksiyonFormLynx.SutunSecimDuzenle(ref grvListe, "SECILDI", !CokluSecim);
            //KAPAT
            AksiyonFormLynx.SutunKapat(ref grvListe, "PUMA_");
            //BASLIK REPOSITORY
            if (basliklar.Length == 0)
            {
                int saydir = sahalar.Length;
                for (int i = 0; i < saydir; i++)
                {
                    grvListe.Columns[sahalar[i]].Caption = sahalar[i];
                }
            }
        }

        /// <summary>
        /// Works on a copy of tablo, so checking rows never changes the caller's table. The copy
        /// needs a PUMA_ column for the buttons.
        /// </summary>
        public frmSecim(string baslik, DataTable tablo, bool coklusecim, string[] sahalar, string[] basliklar)
        {
            //BILESENLER
            InitializeComponent();
            //TESKILAT
            Tablo = tablo;
            //CO SECIM
            CokluSecim = coklusecim;
            //ONEMLI
            AksiyonGrid.GridTemaYukle(grvListe);
            //BASLIK
            Text = baslik;
            //GRID COLUMN
            AksiyonGrid.GridColumnSabitle(grvListe, false);
            //TABLO
            ListeTablo = new DataTable();
            ListeTablo = tablo.Copy();
            //CHECKBOX
            DataColumn clmSecim = new DataColumn("SECILDI");
            clmSecim.DataType = Type.GetType("System.Boolean");
            ListeTablo.Columns.Add(clmSecim);
            int sayi = ListeTablo.Rows.Count;
            // The new column starts as DBNull, and cmdUygula casts it to bool, so every row is set
            // to false first.
            for (int i = 0; i < sayi; i++)
            {
                ListeTablo.Rows[i]["SECILDI"] = false;
            }
            gctListe.DataSource = ListeTablo;
            //AKSIYON
            AksiyonFormLynx.SutunSecimDuzenle(ref grvListe, "SECILDI", !CokluSecim);
            //AKSIYON
            AksiyonFormLynx.SutunKapat(ref grvListe, "PUMA_");

            //BASLIK REPOSITORY
            if (basliklar.Length == 0)
            {
                int saydir = sahalar.Length;
                for (int i = 0; i < saydir; i++)
                {
                    // With no titles given, captions are taken from the source table's columns.
                    grvListe.Columns[sahalar[i]].Caption = tablo.Columns[sahalar[i]].Caption;
                }
            }
        }


        #endregion

        #region Buttons

        /// <summary>
        /// Closes with Cancel. In single selection the focused row's object still goes into Secim
        /// and SecimListe; in multi-selection both keep their earlier values.
        /// </summary>
        private void cmdKapat_Click(object sender, EventArgs e)
        {
            if (!CokluSecim)
            {
                Secim = grvListe.GetFocusedRowCellValue("PUMA_");
                SecimListe = new List<object>();
                SecimListe.Add(grvListe.GetFocusedRowCellValue("PUMA_"));
            }

            DialogResult = DialogResult.Cancel;
        }

        private void cmdUygula_Click(object sender, EventArgs e)
        {
            // Rebuilds the result from scratch. Secim is the first checked row in table order and
            // SecimListe holds all checked rows. With none checked, Secim is null and the list is
            // empty, yet the result is still OK.
            Secim = null;
            SecimListe = new List<object>();
            int sayi = ListeTablo.Rows.Count;
            for (int i = 0; i < sayi; i++)
            {
                if ((bool)ListeTablo.Rows[i]["SECILDI"])
                {
                    if (Secim == null)
                        Secim = ListeTablo.Rows[i]["PUMA_"];
                    SecimListe.Add(ListeTablo.Rows[i]["PUMA_"]);
                }
            }

            DialogResult = DialogResult.OK;
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Web Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;
        private DevExpress.XtraEditors.SimpleButton cmdUygula;

        /// <summary>
        /// The grid fills the form above a bottom panel, with Uygula on the left and Kapat on the
        /// right. The view allows no sorting, grouping, filtering, or column moving or resizing.
        /// The form shows no control box and stays on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlListe = new DevExpress.XtraEditors.PanelControl();
            this.gctListe = new DevExpress.XtraGrid.GridControl();
            this.grvListe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
            this.cmdUygula = new DevExpress.XtraEditors.SimpleButton();
            this.pnlListe.SuspendLayout();
            this.gctListe.SuspendLayout();
            this.pnlAlt.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlListe
            // 
            this.pnlListe.Controls.Add(this.gctListe);
            this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListe.Location = new System.Drawing.Point(0, 0);
            this.pnlListe.Name = "pnlListe";
            this.pnlListe.Size = new System.Drawing.Size(312, 268);
            this.pnlListe.TabIndex = 0;
            // 
            // gctListe
            // 
            this.gctListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctListe.Location = new System.Drawing.Point(2, 2);
            this.gctListe.MainView = this.grvListe;
            this.gctListe.Name = "gctListe";
            this.gctListe.Size = new System.Drawing.Size(308, 264);
            this.gctListe.TabIndex = 0;
            this.gctListe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvListe});
            // 
            // grvListe
            // 
            this.grvListe.GridControl = this.gctListe;
            this.grvListe.Name = "grvListe";
            this.grvListe.OptionsBehavior.AllowAutoPopulateColumns = false;
            this.grvListe.OptionsBehavior.AllowRowSizing = true;
            this.grvListe.OptionsCustomization.AllowBandMoving = false;
            this.grvListe.OptionsCustomization.AllowBandResizing = false;
            this.grvListe.OptionsCustomization.AllowColumnMoving = false;
            this.grvListe.OptionsCustomization.AllowColumnResizing = false;
            this.grvListe.OptionsCustomization.AllowFilter = false;
            this.grvListe.OptionsCustomization.AllowGroup = false;
            this.grvListe.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvListe.OptionsCustomization.AllowSort = false;
            this.grvListe.OptionsView.ShowGroupPanel = false;
            this.grvListe.OptionsView.ShowIndicator = false;
            // 
            // pnlAlt
            // 
            this.pnlAlt.Controls.Add(this.cmdKapat);
            this.pnlAlt.Controls.Add(this.cmdUygula);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Location = new System.Drawing.Point(0, 268);
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(312, 44);
            this.pnlAlt.TabIndex = 1;
            // 
            // cmdKapat
            // 
            this.cmdKapat.Location = new System.Drawing.Point(187, 9);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(110, 25);
            this.cmdKapat.TabIndex = 0;
            this.cmdKapat.Text = "Kapat";
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            // 
            // cmdUygula
            // 
            this.cmdUygula.Location = new System.Drawing.Point(20, 9);
            this.cmdUygula.Name = "cmdUygula";
            this.cmdUygula.Size = new System.Drawing.Size(110, 25);
            this.cmdUygula.TabIndex = 1;
            this.cmdUygula.Text = "Uygula";
            this.cmdUygula.Click += new System.EventHandler(this.cmdUygula_Click);
            // 
            // frmSecim
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
            this.ClientSize = new System.Drawing.Size(312, 312);
            this.ControlBox = false;
            this.Controls.Add(this.pnlListe);
            this.Controls.Add(this.pnlAlt);
            this.MaximizeBox = false;
            this.Name = "frmSecim";
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ShowIcon = false;
            this.TopMost = true;
            this.pnlListe.ResumeLayout(false);
            this.gctListe.ResumeLayout(false);
            this.pnlAlt.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
