/*
 * Offers stock criteria grouped by their group code and hands the one the user picks back to the
 * caller. Each constructor stores its target and then builds the three tables. InitializeComponent
 * runs first because each table is bound to a grid control. Focusing a group card refills
 * KriterTablo with that group's criteria and shows them as criterion cards. Clicking a criterion
 * card either writes its KOD into a named property of an object and closes the form, or copies
 * chosen columns into a caller's DataRow; which path runs depends only on whether Nesne was set.
 */
using System;
using System.Data;
using System.Windows.Forms;

using pumaStok;

namespace zalbeVo
{
    public partial class frmKriterSecim : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the criteria of the focused group and is refilled on every group focus change; its
        /// KOD, ISIM, MIN, MAX and ADET columns are the names SecimYap can read from.
        /// </summary>
        DataTable KriterTablo;
        DataTable GurupTablo;
        /// <summary>
        /// An empty nine-column table that fills the criterion cards until a group is focused and
        /// KriterTablo replaces it.
        /// </summary>
        DataTable SecimTablo;

        DataRow TabloSatir;
        object Nesne;

        private string KriterKolonAdi;
        private string SonucKolonAdi;
        private string NesneSaha;

        StokKriterList KriterListe;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gctGuruplar;
        private DevExpress.XtraGrid.Views.Card.CardView gcvGuruplar;
        private DevExpress.XtraGrid.Columns.GridColumn grcGurup;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.GridControl gctKriterler;
        private DevExpress.XtraGrid.Views.Card.CardView gcvKriterler;
        private DevExpress.XtraGrid.Columns.GridColumn grcKriter;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn grcSecim;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;

        private void KriterTablo_Olustur()
        {
            KriterTablo = new DataTable();

            KriterTablo.Columns.Add("KOD");
            KriterTablo.Columns.Add("ISIM");
            KriterTablo.Columns.Add("MIN");
            KriterTablo.Columns.Add("MAX");
            KriterTablo.Columns.Add("ADET");
        }

        /// <summary>The groups of the criteria offered, once each, in the order they come.</summary>
        private void GurupTablo_Olustur()
        {
            GurupTablo = new DataTable();
            GurupTablo.Columns.Add("KOD");
            // A code's single quotes are doubled for the Select filter, so O'K is tested as 'O''K'
            // and a quote inside a code neither breaks the expression nor defeats the check for an
            // existing row.
            foreach (StokKriter kriter in KriterListe)
                if (GurupTablo.Select("KOD = '" + kriter.KriterGurupKodu.Replace("'", "''") + "'").Length == 0) GurupTablo.Rows.Add(kriter.KriterGurupKodu);
            gctGuruplar.DataSource = GurupTablo;
        }

        private void SecimTablo_Olustur()
        {
            SecimTablo = new DataTable();

            SecimTablo.Columns.Add("xKRITER1");
            SecimTablo.Columns.Add("xKRITER2");
            SecimTablo.Columns.Add("xKRITER3");
            SecimTablo.Columns.Add("xKRITER4");
            SecimTablo.Columns.Add("xKRITER5");
            SecimTablo.Columns.Add("xKRITER6");
            SecimTablo.Columns.Add("xKRITER7");
            SecimTablo.Columns.Add("xKRITER8");
            SecimTablo.Columns.Add("xKRITER9");

            gctKriterler.DataSource = SecimTablo;
        }

        /// <summary>
        /// Copies by position: the n-th name in KriterKolonAdi is read from the picked row and
        /// written to the n-th name in SonucKolonAdi. For example, "KOD;ISIM" with "A;B" sets
        /// TabloSatir["A"] from KOD and TabloSatir["B"] from ISIM. SonucKolonAdi needs at least as
        /// many names as KriterKolonAdi, or the loop indexes past the end of arrSonuc.
        /// </summary>
        private void SecimYap(DataRow drSecim)
        {
            string[] arrKolon = KriterKolonAdi.Split(';');
            string[] arrSonuc = SonucKolonAdi.Split(';');

            for (int i = 0; i < arrKolon.Length; i++)
            {
                TabloSatir[arrSonuc[i]] = drSecim[arrKolon[i]];
            }
        }

        public frmKriterSecim(StokKriterList kriterler, DataRow satir, string kolonlar, string sonuckolon)
        {
            KriterListe = kriterler;
            TabloSatir = satir;
            KriterKolonAdi = kolonlar;
            SonucKolonAdi = sonuckolon;

            InitializeComponent();

            KriterTablo_Olustur();
            SecimTablo_Olustur();
            GurupTablo_Olustur();
        }

        public frmKriterSecim(StokKriterList kriterler, object nesne, string saha)
        {
            KriterListe = kriterler;
            Nesne = nesne;
            NesneSaha = saha;

            InitializeComponent();

            KriterTablo_Olustur();
            SecimTablo_Olustur();
            GurupTablo_Olustur();
        }

        private void cmdKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gcvGuruplar_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Cleared first, so the previous group's criteria disappear even when no data row is
            // focused and the loop below is skipped.
            KriterTablo.Clear();

            if (gcvGuruplar.FocusedRowHandle >= 0)
            {
                DataRow drSatirAcik = gcvGuruplar.GetFocusedDataRow();

                for (int i = 0; i < KriterListe.Count; i++)
                {
                    if (KriterListe[i].KriterGurupKodu == drSatirAcik["KOD"].ToString())
                    {
                        DataRow drYeni = KriterTablo.NewRow();

                        drYeni["KOD"] = KriterListe[i].KriterKodu;
                        drYeni["ISIM"] = KriterListe[i].KriterIsim;
                        drYeni["MIN"] = KriterListe[i].Min;
                        drYeni["MAX"] = KriterListe[i].Max;
                        drYeni["ADET"] = KriterListe[i].Adet;

                        KriterTablo.Rows.Add(drYeni);
                    }
                }
            }

            // Rebinding here is what replaces SecimTablo the first time a group is focused.
            gctKriterler.DataSource = KriterTablo;
        }

        private void gcvKriterler_Click(object sender, EventArgs e)
        {
            // A click on empty space, or before any group is focused, finds no row and does
            // nothing.
            if (gcvKriterler.GetFocusedDataRow() == null) return;
            // Object mode, set only by the three-argument constructor: the KOD is pushed into the
            // property named by NesneSaha, and the form closes after one pick.
            if (Nesne != null)
            {
                NesneArac.SetPropertyValue(Nesne, NesneSaha, gcvKriterler.GetFocusedDataRow()["KOD"]);
                this.Close();
            }
            else
            {
                // Row mode keeps the form open, so a later click overwrites the same target
                // columns.
                SecimYap(gcvKriterler.GetFocusedDataRow());
            }
        }
    }
}
