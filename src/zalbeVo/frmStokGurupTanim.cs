/*
 * Lists stock groups for editing, either the top-level ones or the children of a parent picked in
 * lueGurup, and lets the user add, delete and rename them. Each listing runs a query into
 * AnaGurupListe and copies it into GurupTablo, which the grid shows. Focusing a row stores its
 * code, name, POS name and number in the Mevcut fields. An edited cell is compared with those
 * values and with the other rows before the matching groups are updated through AnaGurupListe.
 * Adding and deleting check the add/delete right first and list again afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using pumaMerkez;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    public partial class frmStokGurupTanim : XtraForm
    {
        DataTable GurupTablo;
        /// <summary>
        /// The parent picked in lueGurup, or null in top-level mode; it supplies the child query
        /// and the new group's type, master and number.
        /// </summary>
        StokGurupTanim SeciliAnaGurup;
        /// <summary>
        /// The groups last loaded. Null means nothing has been listed yet in the current mode,
        /// which makes cmdListele return early and cmdYeni refuse.
        /// </summary>
        StokGurupTanimList AnaGurupListe;

        /// <summary>
        /// The focused row's values from before an edit: the rename handlers fall back to them when
        /// a value duplicates another row, and use them to find the groups to change.
        /// </summary>
        string MevcutKod, MevcutIsim, MevcutPOSIsim;
        int MevcutSiraNo;

        private IContainer components;
        private RadioGroup rdgGurup;
        private LookUpEdit lueGurup;
        private LabelControl lblGurup;
        private PanelControl pnlUst;
        private PanelControl pnlGurup;
        private SimpleButton cmdListele;
        private GridControl gctGurup;
        private GridView grvGurup;
        private GridColumn grcKod;
        private GridColumn grcSiraNo;
        private RepositoryItemTextEdit ritSiraNo;
        private GridColumn grcPOSIsim;
        private RepositoryItemTextEdit ritKod;
        private GridColumn grcIsim;
        private RepositoryItemTextEdit ritIsim;
        private RepositoryItemTextEdit ritPOSIsim;
        private SimpleButton cmdYeni;
        private SimpleButton cmdSil;
        private TextEdit teYeniKod;

        private void GurupTablo_Temizle()
        {
            GurupTablo.Rows.Clear();
        }

        /// <summary>
        /// Table rows follow AnaGurupListe order. SKOD gets the group's key (SiraNo), and the
        /// SIRANO column gets its number (No).
        /// </summary>
        private void GurupTablo_Listele()
        {
            GurupTablo_Temizle();
            DataRow dr;
            foreach (StokGurupTanim Gurup in AnaGurupListe.Liste)
            {
                dr = GurupTablo.NewRow();
                dr["SKOD"] = Gurup.SiraNo;
                dr["SIRANO"] = Gurup.No;
                dr["KOD"] = Gurup.Kod;
                dr["ISIM"] = Gurup.Isim;
                dr["POSISIM"] = Gurup.POSIsim;
                GurupTablo.Rows.Add(dr);
            }
        }

        private void MevcutYaz(DataRow dr)
        {
            MevcutKod = dr["KOD"].ToString();
            MevcutIsim = dr["ISIM"].ToString();
            MevcutPOSIsim = dr["POSISIM"].ToString();
            // An empty POS name falls back to the name, so an empty POS name in the grid is
            // remembered as the name.
            if (MevcutPOSIsim.Length <= 0)
            {
                MevcutPOSIsim = MevcutIsim;
            }

            // SIRANO must hold a number; an empty cell gives an empty string, which
            // Convert.ToInt32 rejects with an exception.
            MevcutSiraNo = Convert.ToInt32(dr["SIRANO"].ToString());
        }

        public frmStokGurupTanim()
        {
            ParametreList Parametreler;
            InitializeComponent();

            Parametreler = new ParametreList();

            // Read before the parameter can hide the column, and restored when the parameter shows
            // it.
            int kolonSira = grcSiraNo.VisibleIndex;
            grcSiraNo.Visible = Parametreler.PrmGetir(Parametreler.prmStokKartiAltGrupAktifPasif);

            if (Parametreler.PrmGetir(Parametreler.prmStokKartiAltGrupAktifPasif))
                grcSiraNo.VisibleIndex = kolonSira;

            SeciliAnaGurup = null;

            GurupTablo = new DataTable();
            GurupTablo.Columns.Add("SKOD",System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("KOD", System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("ISIM", System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("POSISIM", System.Type.GetType("System.String"));
            GurupTablo.Columns.Add("SIRANO", System.Type.GetType("System.Int32"));
            gctGurup.DataSource = GurupTablo;

            // An empty string rather than null, because lueGurup_EditValueChanged calls ToString
            // on the value and takes its clearing branch for an empty one.
            lueGurup.EditValue = "";
            rdgGurup.SelectedIndex = 0;            
        }

        private void rdgGurup_SelectedIndexChanged(object sender, EventArgs e)
        {
            GurupTablo_Temizle();
            // Index 1 shows the parent-group picker, the old list gone until a parent is picked.
            // Index 0 clears the selected parent and lists top-level groups.
            lueGurup.Visible = rdgGurup.SelectedIndex == 1;

            if (lueGurup.Visible)
            {
                // With the list null, cmdListele shows nothing until a parent is chosen.
                AnaGurupListe = null;
                StokGurupTanimList.MyDataSourceLueDoldur(lueGurup, FormName.frmURATIMM, this,0);
            }
            else
            {
                SeciliAnaGurup = null;
                AnaGurupListe = null;
                lueGurup.EditValue = "";
            }
        }

        private void lueGurup_EditValueChanged(object sender, EventArgs e)
        {
            if (lueGurup.EditValue.ToString().Length > 0)
            {
                SeciliAnaGurup = new StokGurupTanim(Fonksiyonlar.MyDataAdapter(lueGurup, this).Columns[1].DefaultValue as string);
                // An unknown parent (Id 0 or less) leaves the previous list and table as they
                // were.
                if (SeciliAnaGurup.Id > 0)
                {
                    // Children of the parent: the same TIP as its Dal and a MASTER equal to its
                    // key, active only, with quotes doubled.
                    string stmalt = "SELECT * FROM STOKGURUP WHERE TIP = '" + SeciliAnaGurup.Dal.Replace("'", "''") + "' AND " + 
                        "MASTER = '" + SeciliAnaGurup.SiraNo.Replace("'", "''") + "' AND AKTIF = 1 ORDER BY MASTER,KOD";
                    // Assigned before cmdListele so its null check passes; cmdListele then runs
                    // the same query again for index 1 and fills the table.
                    AnaGurupListe = new StokGurupTanimList(stmalt);
                    cmdListele_Click(cmdListele,null);
                }
            }
            else
            {
                GurupTablo_Temizle();
                SeciliAnaGurup = null;
                AnaGurupListe = null;
            }
        }

        private void cmdListele_Click(object sender, EventArgs e)
        {
            // In parent mode nothing is listed until a parent has been chosen, which also ensures
            // SeciliAnaGurup is set for the branch below.
            if (lueGurup.Visible && AnaGurupListe == null)
                return;

            string stm = "SELECT * FROM STOKGURUP";
            string stmf = "";

            if (rdgGurup.SelectedIndex == 0)
            {
                // Top level: active groups of the type held in FormName.frmKDORGTIP.
                stmf = " WHERE TIP = '" + FormName.frmKDORGTIP + "' AND AKTIF = 1 ORDER BY MASTER,KOD";
            }
            else 
            {
                stmf = " WHERE TIP = '" + SeciliAnaGurup.Dal.Replace("'", "''") + "' AND " + "MASTER = '" + SeciliAnaGurup.SiraNo.Replace("'", "''") + "' AND AKTIF = 1 ORDER BY MASTER,KOD";
            }
            stm += stmf;
            AnaGurupListe = new StokGurupTanimList(stm);
            GurupTablo_Listele();
        }

        private void cmdYeni_Click(object sender, EventArgs e)
        {
            // A code is required; the trimmed text becomes the new group's code, name and POS
            // name.
            if (teYeniKod.Text.Trim().Length == 0)
            {
                MesajForm.Goster(frmMesajlar.girGrupAdi, "Grup Tanımla");
                teYeniKod.Focus();
                return;
            }

            // A new group is refused until a list has been shown (an empty one will do).
            if (AnaGurupListe == null)
            {
                MesajForm.Goster(frmMesajlar.girGrupYok, "Grup Tanımla");
                return;
            }

            StokGurupTanim Gurup = new StokGurupTanim();
            // A refused right ends the method with nothing saved.
            if (!Gurup.StokKarti.Yetki_KartEkleSil.Ilet(ServisIslem.Giden, new StringBuilder(@"Stok Grup Tanımla")))
                return;

            Gurup.Kod = teYeniKod.Text.Trim();
            Gurup.Isim = teYeniKod.Text.Trim();
            Gurup.POSIsim = Gurup.Isim;

            // Under a picked parent, the child takes the parent's Dal as type, its key as master
            // and its number plus one, so a parent numbered 2 gives a child numbered 3. Otherwise
            // the group is saved with type "DON", no master and number -1.
            if (lueGurup.Visible && lueGurup.ItemIndex >= 0)
            {
                SeciliAnaGurup = new StokGurupTanim(Fonksiyonlar.MyDataAdapter(lueGurup, this).Columns[1].DefaultValue as string);
                Gurup.Tip = SeciliAnaGurup.Dal;
                Gurup.Master = SeciliAnaGurup.SiraNo;
                Gurup.No = SeciliAnaGurup.No + 1;
            }
            else
            {
                Gurup.Tip = "DON";
                Gurup.Master = "";
                Gurup.No = -1;
            }

            // SonKodNo must return a positive number for anything to be saved; otherwise the
            // method ends without a message.
            if (Gurup.SonKodNo() > 0)
            {
                // This message comes before the duplicate check, so a duplicate code still shows
                // it first.
                MesajForm.Goster($"{Gurup.Kod} {Gurup.Isim} Kaydediliyor...", "Grup Tanımla");

                // Duplicates are looked for only among the rows currently listed, by exact match
                // with the trimmed code.
                foreach (DataRow dr in GurupTablo.Rows)
                {
                    if (dr["KOD"].ToString() == teYeniKod.Text.Trim())
                    {
                        MesajForm.Goster($"{Gurup.Kod} zaten var!", "Grup Tanımla");
                        return;
                    }
                }
                if (Gurup != null)
                {
                    // Saved, then listed again so the new group appears in the grid.
                    Gurup.Kaydet();
                    MesajForm.Goster($"{Gurup.Kod} {Gurup.Isim} Başarıyla kaydedilmiştir.", "Grup Tanımla");
                    teYeniKod.Text = "";
                    cmdListele_Click(cmdListele, null);
                }
            }
        }

        private void cmdSil_Click(object sender, EventArgs e)
        {
            StokGurupTanim StokGurup;

            // An empty grid has no focused group to delete.
            if (grvGurup.RowCount <= 0)
            {
                MesajForm.Goster(frmMesajlar.bagKaydiYok, "Grup Sil");
                this.Cursor = Cursors.Arrow;
                return;
            }

            StokGurupTanim gurup = new StokGurupTanim();

            if (gurup.Yetki_KartEkleSil.Ilet(ServisIslem.Giden, new StringBuilder(@"Stok Grup Sil")) == true)
            {
                // The group's key is in SKOD (the SIRANO grid column holds its order number).
                string siraNo = grvGurup.GetRowCellValue(grvGurup.FocusedRowHandle, "SKOD").ToString();
                // The group is reloaded from the database by its key before the checks.
                StokGurup = new StokGurupTanim("SELECT * FROM STOKGURUP WHERE SIRANO = '" + siraNo + "'");
                this.Cursor = Cursors.WaitCursor;

                string stok_stm;
                // Three checks in turn, each ending the delete with a message: active stock cards
                // in the group, active recipes in it, and active groups whose master starts with
                // its key.
                stok_stm = "SELECT SIRANO,GURUP FROM STOKKARTI WHERE AKTIF = '1' AND GURUP = '" + StokGurup.SiraNo.Replace("'", "''") + "'";
                bool stokKG = StokGurup.SQLQuery(stok_stm, Grup.gGetir);
                if (stokKG)
                {
                    MesajForm.Goster("Stok kart(lar) ile ilişkili gruplar silinemez.", "Grup Sil");
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                string recete_stm;
                recete_stm = "SELECT SIRANO,GRUP FROM RECETE WHERE AKTIF = '1' AND GRUP = '" + StokGurup.SiraNo.Replace("'", "''") + "'";
                bool recete = StokGurup.SQLQuery(recete_stm, Grup.gGetir);
                if (recete)
                {
                    MesajForm.Goster("Reçete(ler) ile ilişkili gruplar silinemez.", "Grup Sil");
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                string master_stmk;
                // LIKE with a trailing % matches by prefix, so a group keyed "12" is also kept
                // when some active group has master "123".
                master_stmk = "SELECT SIRANO,MASTER FROM STOKGURUP WHERE AKTIF = '1' AND MASTER LIKE '" + StokGurup.SiraNo.Replace("'", "''") + "%'";
                bool masterKontrol = StokGurup.SQLQuery(master_stmk, Grup.gGetir);
                if (masterKontrol)
                {
                    MesajForm.Goster("Alt gruplar ile ilişkili gruplar silinemez.", "Grup Sil");
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                // The grid is disabled and its focus handler unhooked while the row is deleted and
                // the table refilled, so rows moving under the focus do not overwrite the Mevcut
                // fields; both are restored afterwards.
                grvGurup.GridControl.Enabled = false;
                grvGurup.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(grvGurup_FocusedRowChanged);
                
                MesajForm.Goster($"{StokGurup.Isim} Siliniyor", Grup.gSil);
                string stm;
                stm = "DELETE FROM STOKGURUP WHERE SIRANO = '" + siraNo + "'";
                StokGurup.SQLCalistir(stm, Grup.gSil);

                MesajForm.Goster("Başarıyla SİLİNDİ", Grup.gSil);
                // Called directly to store the values of whichever row is focused now.
                grvGurup_FocusedRowChanged(grvGurup, null);
                // Refilled from the list loaded before the delete; the cmdListele call below
                // queries again and replaces these rows.
                GurupTablo_Listele();

                grvGurup.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvGurup_FocusedRowChanged);
                grvGurup.GridControl.Enabled = true;

                cmdListele_Click(cmdListele, null);
            }

            // Also reached when the right is refused, so the cursor is always restored.
            this.Cursor = Cursors.Arrow;
        }

        private void grvGurup_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as the new-item row, are skipped.
            if (grvGurup.FocusedRowHandle >= 0)
                MevcutYaz(GurupTablo.Rows[grvGurup.GetDataSourceRowIndex( grvGurup.FocusedRowHandle)]);
        }

        private void grvGurup_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            string isim;

            // Each branch runs only when that column of the table is writable and the edited row
            // is not the new-item row.
            if (e.Column == grcKod && (!Fonksiyonlar.MyDataAdapter(GurupTablo, this).Columns["KOD"].ReadOnly))
            {
                if (grvGurup.IsNewItemRow(e.RowHandle))
                    return;

                // A code that duplicates another row's code is changed back to the previous code.
                // Records are renamed only when the code really changed; the new code is then the
                // current one.
                isim = (e.Value as string).Trim();

                foreach (DataRow dr in GurupTablo.Rows)
                {
                    if (dr["KOD"].ToString() == isim && dr != grvGurup.GetDataRow(e.RowHandle))
                    {
                        isim = MevcutKod;
                        break;
                    }
                }

                if (MevcutKod != isim)
                {
                    // Every group in the list with the old code gets the new one, so groups
                    // sharing a code are renamed together.
                    foreach (StokGurupTanim Gurup in AnaGurupListe.Liste)
                    {
                        if (Gurup.Kod == MevcutKod)
                            Gurup.Kodu(isim, Gurup.SiraNo);
                    }
                    MevcutKod = isim;
                }
            }
            else if (e.Column == grcIsim && (!Fonksiyonlar.MyDataAdapter(GurupTablo, this).Columns["ISIM"].ReadOnly))
            {
                if (grvGurup.IsNewItemRow(e.RowHandle))
                    return;

                // The same steps for the name: a name used by another row keeps the old one, and
                // every group carrying the old name is renamed.
                isim = (e.Value as string).Trim();

                foreach (DataRow dr in GurupTablo.Rows)
                {
                    if (dr["ISIM"].ToString() == isim && dr != grvGurup.GetDataRow(e.RowHandle))
                    {
                        isim = MevcutIsim;
                        break;
                    }
                }

                if (MevcutIsim != isim)
                {
                    foreach (StokGurupTanim Gurup in AnaGurupListe.Liste)
                    {
                        if (Gurup.Isim == MevcutIsim)
                            Gurup.Adi(isim, Gurup.SiraNo);
                    }
                    MevcutIsim = isim;
                }
            }
            else if (e.Column == grcPOSIsim && (!Fonksiyonlar.MyDataAdapter(GurupTablo, null).Columns["POSISIM"].ReadOnly))
            {
                if (grvGurup.IsNewItemRow(e.RowHandle))
                    return;

                isim = (e.Value as string).Trim();

                foreach (DataRow dr in GurupTablo.Rows)
                {
                    if (dr["POSISIM"].ToString() == isim && dr != grvGurup.GetDataRow(e.RowHandle))
                    {
                        isim = MevcutPOSIsim;
                        break;
                    }
                }

                if (MevcutPOSIsim != isim)
                {
                    // POS names are changed only for the edited row's group, found by its key in
                    // SKOD, whereas code and name edits match by the old value.
                    foreach (StokGurupTanim Gurup in AnaGurupListe.Liste)
                    {
                        if (Gurup.SiraNo == grvGurup.GetDataRow(e.RowHandle)["SKOD"].ToString())
                            Gurup.POSAdi(isim, Gurup.SiraNo);
                    }
                    MevcutPOSIsim = isim;
                }
            }
            else if (e.Column == grcSiraNo && (!Fonksiyonlar.MyDataAdapter(GurupTablo, null).Columns["SIRANO"].ReadOnly))
            {
                if (grvGurup.IsNewItemRow(e.RowHandle))
                    return;

                int altSiraNo = -1;
                // Reads the number now in the focused row; when it does not parse, TryParse leaves
                // 0.
                int.TryParse(Fonksiyonlar.MyDataAdapter(GurupTablo, null).Rows[grvGurup.GetDataSourceRowIndex(grvGurup.FocusedRowHandle)]["SIRANO"].ToString(), out altSiraNo);
                // A value that is not an int, is below 0, or is already used by another row keeps
                // MevcutSiraNo. With rows numbered 1, 2 and 3, changing 3 to 2 keeps 3 and calls
                // nothing, while changing it to 5 renumbers the group to 5. The grid cell itself
                // is not reset here.
                if ((e.Value is int) && altSiraNo >= 0)
                {
                    foreach (DataRow dr in GurupTablo.Rows)
                    {
                        if (dr != grvGurup.GetDataRow(e.RowHandle) && dr["SIRANO"].ToString() == altSiraNo.ToString())
                        {
                            altSiraNo = MevcutSiraNo;
                            break;
                        }
                    }
                }
                else
                {
                    altSiraNo = MevcutSiraNo;
                }

                if (MevcutSiraNo != altSiraNo)
                {
                    foreach (StokGurupTanim Gurup in AnaGurupListe.Liste)
                    {
                        // Matches the group of the edited row by its key (SKOD).
                        if (Gurup.SiraNo == grvGurup.GetDataRow(e.RowHandle)["SKOD"].ToString())
                            Gurup.Nolama(altSiraNo.ToString(), Gurup.SiraNo);
                    }
                    MevcutSiraNo = altSiraNo;
                }
            }
        }
    }
}
