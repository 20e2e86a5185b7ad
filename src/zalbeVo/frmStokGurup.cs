/*
 * Lets the user assign active stocks to stock groups and remove them, using three grids: groups,
 * stocks to pick from, and the stocks of the focused group. Focusing a group reloads StokListe
 * with the stocks of that group and of the focused stock's type, and Goster copies them into
 * GurupStokTablo. Enter on the stock grid assigns the focused stock to the selected group, and
 * Enter on the group's stock grid removes the focused stock's group. Both then clear StokListe and
 * rerun the focus handler to redraw. Assign and remove act on SeciliList, the copy of the active
 * stocks taken at start.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
#region pumaSistem
using pumaSistem;
#endregion
#region pumaStok
using pumaStok;
#endregion

namespace zalbeVo
{
    public partial class frmStokGurup : XtraForm
    {
        /// <summary>
        /// StokTipTablo holds each distinct stock type found among the stocks that have a group.
        /// GurupStokTablo shows the stocks of the chosen group, StokTablo the stocks to pick from.
        /// </summary>
        DataTable GurupTablo, GurupStokTablo, StokTablo, StokTipTablo;
        /// <summary>
        /// Filled in the constructor and never reloaded; row i of GurupTablo is built from entry i,
        /// which grvStok_KeyDown relies on.
        /// </summary>
        StokGurupTanimList GurupListe;
        /// <summary>
        /// Replaced by a fresh list on every group focus; its SeciliList is carried over each time.
        /// </summary>
        StokKartiList StokListe;

        private IContainer components;
        private PanelControl pnlGurup;
        private PanelControl pnlStok;
        private GridControl gctGurup;
        private GridControl gctStok;
        private GridView grvGurup;
        private GridColumn grcGurupKod;
        private GridColumn grcAltGurupKod;
        private GridView grvStok;
        private GridColumn grcStokKod;
        private GridColumn grcStokIsim;
        private PanelControl pnlGurupStok;
        private GridControl gctGurupStok;
        private GridView grvGurupStok;
        private GridColumn grcGSKod;
        private GridColumn grcGSIsim;
        private PanelControl pnlGurupSecim;
        private GridColumn grcStokTip;

        /// <summary>
        /// Empties only the stock and type tables; GurupTablo and GurupStokTablo keep their rows.
        /// </summary>
        private void Temizle(bool init = true)
        {
            StokTablo.Rows.Clear();
            StokTipTablo.Rows.Clear();
        }

        /// <summary>
        /// Refills GurupTablo in GurupListe's order, keeping the index match used by
        /// grvStok_KeyDown; does nothing before the table exists.
        /// </summary>
        private void Listele()
        {
            if (GurupTablo != null)
            {
                GurupTablo.Rows.Clear();
                DataRow dr;
                foreach (StokGurupTanim Gurup in GurupListe.Liste)
                {
                    dr = GurupTablo.NewRow();
                    dr["SKOD"] = Gurup.SiraNo;
                    dr["KOD"] = Gurup.Kod;
                    dr["ISIM"] = Gurup.Isim;
                    dr["POSISIM"] = Gurup.POSIsim;
                    dr["ALT"] = Gurup.No;
                    GurupTablo.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Lists the current group's stocks in the order of its code list, taking the first stock
        /// in StokListe.Liste with each code; codes with no loaded stock are skipped. When
        /// MevcutGurup is null, the table keeps its earlier rows.
        /// </summary>
        private void Goster()
        {
            if (StokListe.MevcutGurup != null)
            {
                GurupStokTablo.Rows.Clear();
                foreach (string stokkod in StokListe.MevcutGurup.StokKodListe)
                {
                    foreach (StokKarti stok in StokListe.Liste)
                    {
                        if (stok.StokKod == stokkod)
                        {
                            DataRow dr;

                            dr = GurupStokTablo.NewRow();
                            dr["KOD"] = stok.StokKod;
                            dr["ISIM"] = stok.StokIsim;
                            GurupStokTablo.Rows.Add(dr);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls delete only on selected stocks whose code equals the given code. Returns true
        /// even if none matched.
        /// </summary>
        private bool GurupSil(string strStokKod)
        {
            if (StokListe.SeciliList == null || strStokKod.Length == 0)
            {
                MesajForm.Goster(frmMesajlar.bagKaydiYok, "Gurup Sil");
                return false;
            }

            // Every selected stock with that code is handled, so duplicate codes each get their
            // group removed.
            foreach (StokKarti stok in StokListe.SeciliList)
            {
                if (stok.StokKod == strStokKod)
                    stok.Gurup.Sil(stok.StokID);
            }

            return true;
        }

        /// <summary>
        /// Sets the group and subgroup of each selected stock whose code matches. It refuses with a
        /// message when there is no selection list, no code, or neither group code, and otherwise
        /// returns true even when nothing matched.
        /// </summary>
        private bool GurupAta(string strStokKod,StokGurupTanim gurup,StokGurupTanim altgurup)
        {
            if(StokListe.SeciliList==null || strStokKod.Length==0 || (gurup.SiraNo.Length==0 && altgurup.SiraNo.Length==0))
            {
                MesajForm.Goster(frmMesajlar.bagKaydiYok,"Gurup Ata");
                return false;
            }

            foreach(StokKarti stok in StokListe.SeciliList)
            {
                if(stok.StokKod==strStokKod)
                    stok.Gurup.Update(gurup.SiraNo, altgurup.SiraNo, stok.StokID);
            }

            return true;
        }

        public frmStokGurup()
        {
            ParametreList Parametreler;

            InitializeComponent();

            Parametreler = new ParametreList();

            // The column's position is read before the parameter can hide it, so that when the
            // parameter shows it, it is put back in the same place.
            int kolonSira = grcAltGurupKod.VisibleIndex;
            grcAltGurupKod.Visible = Parametreler.PrmGetir(Parametreler.prmStokKartiAltGrupAktifPasif);

            if (Parametreler.PrmGetir(Parametreler.prmStokKartiAltGrupAktifPasif))
                grcAltGurupKod.VisibleIndex = kolonSira;

            GurupListe = new StokGurupTanimList();
            StokListe = new StokKartiList();
            // Active stocks only, ordered by PLU code.
            StokListe.ClearAndLoad("SELECT * FROM STOKKARTI WHERE AKTIF = 1 ORDER BY PLUKOD");
            // ToList makes a separate list, so clearing Liste below and replacing StokListe later
            // leave these selection entries intact.
            StokListe.SeciliList = StokListe.Liste.ToList();
            GurupTablo = new DataTable();
            GurupStokTablo = new DataTable();
            StokTablo = new DataTable();
            StokTipTablo = new DataTable();
            DataRow dr;

            GurupTablo.Columns.Add("SKOD", System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("KOD", System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("ISIM", System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("POSISIM", System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("ALT", System.Type.GetType("System.String"));

            StokTablo.Columns.Add("KOD", System.Type.GetType("System.String"));
            StokTablo.Columns.Add("ISIM", System.Type.GetType("System.String"));
            StokTablo.Columns.Add("TIP", System.Type.GetType("System.String"));
            GurupStokTablo.Columns.Add("KOD", System.Type.GetType("System.String"));
            GurupStokTablo.Columns.Add("ISIM", System.Type.GetType("System.String"));

            StokTipTablo.Columns.Add("TIP", System.Type.GetType("System.String"));

            foreach (StokGurupTanim Gurup in GurupListe.Liste)
            {
                dr = GurupTablo.NewRow();
                dr["SKOD"] = Gurup.SiraNo;
                dr["KOD"] = Gurup.Kod;
                dr["ALT"] = Gurup.No;
                dr["ISIM"] = Gurup.Isim;
                dr["POSISIM"] = Gurup.POSIsim;
                GurupTablo.Rows.Add(dr);
            }
            GurupTablo.AcceptChanges();

            foreach (StokKarti Stok in StokListe.Liste)
            {
                dr = StokTablo.NewRow();
                dr["KOD"] = Stok.StokKod;
                dr["ISIM"] = Stok.StokIsim;
                dr["TIP"] = Stok.StokTip;
                StokTablo.Rows.Add(dr);
            }

            gctGurup.DataSource = GurupTablo;
            gctStok.DataSource = StokTablo;
            gctGurupStok.DataSource = GurupStokTablo;

            // Collects each distinct type among stocks with a non-empty group, by a linear search
            // of the rows added so far; for example, types A, B, A give two rows. Stocks with no
            // group add nothing.
            foreach (StokKarti Stok in StokListe.Liste)
            {
                if (Stok.StokGurup != null && Stok.StokGurup.Length > 0)
                {

                    dr = StokTipTablo.NewRow();
                    dr["TIP"] = Stok.StokTip;
                    bool tipVar = false;
                    foreach (DataRow tipSatir in StokTipTablo.Rows)
                    {
                        if (tipSatir["TIP"].ToString() == dr["TIP"].ToString())
                        {
                            tipVar = true;
                            break;
                        }
                    }
                    if (!tipVar)
                        StokTipTablo.Rows.Add(dr);
                }
            }
            // The loaded stocks are dropped once the tables are filled, so Goster finds no stock
            // to match until a group is focused and StokListe is reloaded.
            StokListe.Liste.Clear();
            StokTipTablo.AcceptChanges();
        }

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

        /// <summary>
        /// Loads the stocks that have the type of the stock focused in the stock grid and the code of
        /// the focused group. Quotes are doubled in both values. Any failure, such as having no
        /// focused row, is swallowed and the stock grid is left unchanged.
        /// </summary>
        private void grvGurup_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            string strGurup;

            try
            {
                // A new list each time, handing on SeciliList so assign and remove still work on
                // the stocks loaded at start.
                StokListe = new StokKartiList { SeciliList = StokListe.SeciliList };
                // Rights checking is turned off for this load.
                StokListe.YetkiKontrol = false;
                // AktifFiltresi is placed right before "TIP =", so the query is only valid when it
                // is empty or ends by joining the next condition.
                strGurup = $"SELECT * FROM STOKKARTI WHERE {StokListe.AktifFiltresi}TIP = '{Fonksiyonlar.MyDataAdapter(StokTablo, this).Rows[grvStok.GetDataSourceRowIndex(grvStok.FocusedRowHandle)]["TIP"].ToString().Replace("'", "''")}' AND GURUP = '{Fonksiyonlar.MyDataAdapter(GurupTablo, this).Rows[grvGurup.GetDataSourceRowIndex(grvGurup.FocusedRowHandle)]["SKOD"].ToString().Replace("'", "''")}' ORDER BY PLUKOD";
                StokListe.ClearAndLoad(strGurup);
                Goster();
            }
            catch { }
        }

        private void grvGurupStok_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape closes the form from either grid.
                case (Keys.Escape):
                    {
                        Close();
                        break;
                    }

                case (Keys.Enter):
                    {
                        // Enter removes the focused stock's group (an empty list gives no code, which
                        // GurupSil refuses). It then forces a reload of the group, because the list
                        // was cleared.
                        GurupSil(grvGurupStok.RowCount <= 0 ? "" : Fonksiyonlar.MyDataAdapter(GurupStokTablo, this).Rows[grvGurupStok.GetDataSourceRowIndex(grvGurupStok.FocusedRowHandle)]["KOD"].ToString());
                        StokListe.Liste.Clear();
                        // The handler never reads its event arguments, so passing null is enough
                        // to reload StokListe and redraw the group's stock list.
                        grvGurup_FocusedRowChanged(grvGurup, null);
                        grvGurup.RefreshData();
                        grvGurupStok.RefreshData();
                        break;
                    }
            }
        }

        private void grvStok_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case (Keys.Escape):
                    {
                        Close();
                        break;
                    }

                case (Keys.Enter):
                    {
                        // Both grids need rows; otherwise a message is shown and nothing is
                        // assigned.
                        if (grvStok.RowCount <= 0 || grvGurup.RowCount <= 0)
                        {
                            MesajForm.Goster(frmMesajlar.bagKaydiYok,"Gurup Ata");
                            return;
                        }

                        // The first selected group row's place in GurupTablo is its index into
                        // GurupListe, which the table was filled from in the same order.
                        int SeciliGurupIndex = grvGurup.GetDataSourceRowIndex(grvGurup.GetSelectedRows()[0]);
                        StokGurupTanim SeciliGurup = GurupListe.Liste[SeciliGurupIndex];
                        // A group whose No is 0 is taken as a main group; any other No is used as
                        // the main group's code, with the selected group as its subgroup. For
                        // example, SiraNo "12" with No 0 assigns main "12", while with No 5 it
                        // assigns main "5" and subgroup "12". In the first case SecGAlt keeps the
                        // SiraNo a new StokGurupTanim starts with.
                        string anaGurupKod = SeciliGurup.No.ToString();
                        StokGurupTanim SecGurup = new StokGurupTanim();
                        StokGurupTanim SecGAlt = new StokGurupTanim();
                        
                        if (anaGurupKod == "0")
                        {
                            SecGurup.SiraNo = SeciliGurup.SiraNo;
                        }
                        else
                        {
                            SecGurup.SiraNo = anaGurupKod;
                            SecGAlt.SiraNo = SeciliGurup.SiraNo;
                        }

                        // The code of the focused stock in StokTablo; GurupAta then updates each
                        // selected stock carrying it.
                        GurupAta(Fonksiyonlar.MyDataAdapter(StokTablo, this).Rows[grvStok.GetDataSourceRowIndex(grvStok.FocusedRowHandle)]["KOD"].ToString(), SecGurup, SecGAlt);
                        // The same reload as after a removal, so the group's stock list shows the
                        // new assignment.
                        StokListe.Liste.Clear();
                        grvGurup_FocusedRowChanged(grvGurup, null);
                        grvGurup.RefreshData();
                        grvGurupStok.RefreshData();

                        break;
                    }
            }
        }
    }
}
