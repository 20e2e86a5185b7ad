/*
 * Records the raw materials a production depot used on a day. Changing the depot, date or stale
 * option reloads StokListe with prices, and gives each stock with a "firin_harcanan" parameter its
 * material list. Yükle builds IslemTablo: one row per active stock, each followed by its material
 * rows. Kaydet first adds edited material quantities to their parents. It then passes every grid
 * row to IslemKayit inside one transaction. IslemKayit asks p_referans_stok_alis about each recipe
 * line and books HARCANAN movements out of the first depot. The short or surplus status it returns
 * is shown in Durum.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using pumaSistem;
using pumaSistem.App;
using pumaStok;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace zalbeVo
{
    public partial class frmUretimHarcanan : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The grid's table, built anew by each Yükle; selection changes only rebind it.
        /// </summary>
        private DataTable IslemTablo;
        private bool YeniKayit;

        /// <summary>
        /// SecimTarih stays null until a date is picked, and IslemKayit then uses Sistem.Tarih.
        /// SecimDepo stays null until a depot is picked.
        /// </summary>
        private bool SecimBayat = true;
        private DateTime? SecimTarih = null;
        private StokDepo SecimDepo = null;

        private StokDepoList DepoListe = null;
        private StokKartiList StokListe = null;
        private ParametreList ParametreListe = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlBaslik;
        private DevExpress.XtraEditors.LookUpEdit lueUretimDepo;
        private DevExpress.XtraEditors.LabelControl lblUretimDepo;
        private DevExpress.XtraEditors.PanelControl pnlIslem;
        private DevExpress.XtraEditors.DateEdit dteTarih;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdYukle;
        private DevExpress.XtraGrid.GridControl gctIslem;
        private DevExpress.XtraGrid.Views.Grid.GridView grvIslem;
        private DevExpress.XtraGrid.Columns.GridColumn grcStokKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcStokIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcStokBirim;
        private DevExpress.XtraGrid.Columns.GridColumn grcDurum;
        private DevExpress.XtraGrid.Columns.GridColumn grcKalan;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritMiktar;
        private DevExpress.XtraGrid.Columns.GridColumn grcHarcanan;
        private DevExpress.XtraGrid.Columns.GridColumn grcFire;
        private DevExpress.XtraEditors.CheckEdit chkBayat;
        private DevExpress.XtraGrid.Columns.GridColumn grcSonDurum;
        private DevExpress.XtraEditors.CheckEdit chkRecetesiz;
        private DevExpress.XtraGrid.Columns.GridColumn grcRecete;

        /// <summary>
        /// Degisti marks rows edited in the grid; StokRecete holds the parent's material list
        /// object.
        /// </summary>
        void IslemTablo_Init()
        {
      IslemTablo = new DataTable();
      IslemTablo.Columns.Add("StokID", typeof(long));
      IslemTablo.Columns.Add("StokKod", typeof(string));
      IslemTablo.Columns.Add("StokIsim", typeof(string));
      IslemTablo.Columns.Add("StokRecete", typeof(StokStokList));
      IslemTablo.Columns.Add("StokBirim", typeof(string));
      IslemTablo.Columns.Add("Miktar", typeof(double));
      IslemTablo.Columns.Add("Fire", typeof(bool));
      IslemTablo.Columns.Add("Durum", typeof(double));
      IslemTablo.Columns.Add("Degisti", typeof(bool));
        }

        void IslemTablo_Add(SqlConnection scn, long stokid, double miktar, bool fire)
        {
      // The first Add on a fresh table adds the RecGah and RecId columns, so IslemSatir_Calc,
      // which writes them, must follow an Add. Rows added here leave RecId1 and RecId2 as DBNull,
      // and that is how Kaydet tells parent rows from material rows.
      if (!IslemTablo.Columns.Contains("RecGah1"))
      {
        IslemTablo.Columns.Add(new DataColumn("RecGah1", typeof(bool)));
        IslemTablo.Columns.Add(new DataColumn("RecId1", typeof(long)));
        IslemTablo.Columns.Add(new DataColumn("RecGah2", typeof(bool)));
        IslemTablo.Columns.Add(new DataColumn("RecId2", typeof(long)));
      }

      // StokListe must already be filled by a depot, date or stale change for the FindID below.
      StokKarti objStok = new StokKarti(scn, stokid);
      StokReceteList objReceteListe = new StokReceteList();
      objReceteListe = objReceteListe.Listele(scn, objStok);
      // With a recipe, the quantity is scaled by the first recipe's Uretim: 4 with Uretim 12 gives
      // 48. From IslemTablo_Fill it is 0 and stays 0.
      if (objReceteListe.DefaultView.Count > 0)
        miktar *= objReceteListe[0].Uretim;

            DataRow dr = IslemTablo.NewRow();
      dr["StokID"] = objStok.StokID;
      dr["StokKod"] = objStok.StokKod;
      dr["StokIsim"] = objStok.StokIsim;
      // Holds the card's material list (BindTag2 of its StokListe card; DBNull when it has none),
      // which IslemSatir_Calc and grvIslem_CustomRowCellEdit read with "as StokStokList".
      dr["StokRecete"] = StokListe.FindID(scn, "StokID", stokid).BindTag2 ?? DBNull.Value;
      dr["StokBirim"] = objStok.StokBirim;
      dr["Miktar"] = miktar;
      dr["Fire"] = fire;
            // Durum stays 0 until a save writes rslt.Return1 into it; grvIslem_RowStyle highlights a
            // row once it is non-zero.
            dr["Durum"] = 0;
            dr["Degisti"] = false;
            IslemTablo.Rows.Add(dr);
        }

        void IslemTablo_Fill()
        {
            IslemTablo_Init();

            foreach (StokKarti objStok in StokListe)
            {
                // Stock code "999" and inactive cards get no row. A new connection is taken and
                // disposed for each stock.
                if (objStok.StokKod == "999") continue;
                if (objStok.Aktif == false) continue;

                using (SqlConnection scn = App.YeniSQLBaglanti())
                {
                    IslemTablo_Add(scn, objStok.StokID, 0, false);
                }

                // Each row is followed by its materials; with the recipe-less option only by those
                // the depots cannot cover.
                IslemSatir_Calc(IslemTablo.Rows[IslemTablo.Rows.Count - 1], chkRecetesiz.Checked);
            }

      // AcceptChanges marks every row Unchanged before binding.
      IslemTablo.AcceptChanges();
      gctIslem.DataSource = IslemTablo;
        }

        /// <summary>
        /// Rebuilds StokListe and DepoListe on every call but leaves IslemTablo alone, so the grid
        /// shows the last Yükle until Yükle runs again.
        /// </summary>
        void StokListe_Fill(SqlConnection conn = null)
        {
            StokListe = new StokKartiList();
            DepoListe = new StokDepoList();

            if (SecimDepo != null)
            {
                // With a chosen depot, the stale option lists the depots GetReverse gives from its
                // BayatMasaStok and itself; without the option, only that depot is used. With no
                // depot chosen, the stale option takes the depots from GetBayatMasaStok.
                if (SecimBayat)
                    DepoListe = new StokDepoList(SecimDepo.BayatMasaStok, SecimDepo).GetReverse(App.DataRow);
                else
                    DepoListe.Add(SecimDepo);
            }
            else
            {
                if (SecimBayat)
                    DepoListe = new StokDepoList().Listele().GetBayatMasaStok();
                else
                    DepoListe.Add((StokDepo)lueUretimDepo.GetSelectedDataRow());
            }

            // With no depot to list from, the list stays empty.
            if (DepoListe.Count == 0 || DepoListe[0] == null)
                return;

            using (SqlConnection scn = App.YeniSQLBaglanti())
            {
                ParametreListe = new ParametreList(scn);
                // Prices are loaded for the first depot only.
                StokListe.DepoFiyatliListele(scn, SecimTarih, DepoListe[0].DepoID);

                foreach (StokKarti objStok in StokListe)
                {
                    // Only stocks with a "firin_harcanan" parameter get BindTag (the parameter
                    // row) and BindTag2 (a StokStokList over DepoListe). The rest have both
                    // cleared, so IslemKayit writes nothing for them.
                    ParametreListe.DefaultView.RowFilter = string.Format("StokID = {0} and TIP = '{1}'", objStok.StokID, "firin_harcanan");
                    if (ParametreListe.DefaultView.Count > 0)
                    {
                        objStok.BindTag = ParametreListe.DefaultView[0];
                        objStok.BindTag2 = new StokStokList(scn, objStok, DepoListe);
                    }
                    else
                    {
                        objStok.BindTag = null;
                        objStok.BindTag2 = null;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row for each material of parent row dr. The need is the material's Miktar
        /// times the parent quantity. The entry store and then the reference stock cover it in
        /// turn, and only the uncovered rest is grossed up for waste. Example: 0.5 per unit for 40
        /// units needs 20. An entry store of 12 leaves 8, a reference stock of 5 leaves 3, and Fire
        /// 0.25 gives 3 / 0.75 = 4. With 25 in the entry store, no flag is set and the row shows
        /// 20.
        /// </summary>
        void IslemSatir_Calc(DataRow dr, bool kalan)
        {
            StokStokList objStoklar = dr["StokRecete"] as StokStokList;
            double miktar = (double)dr["Miktar"];

            if (objStoklar != null)
            {
                foreach (StokStok objStok in objStoklar)
                {
                    double gerekli = objStok.Miktar * miktar;
                    bool gahflag = false;
                    bool refflag = false;

                    if (objStok.GirisAmbari != null && objStok.GirisAmbari.StokMiktar < gerekli)
                    {
                        gahflag = true;
                        gerekli = gerekli - objStok.GirisAmbari.StokMiktar;
                    }

                    // The reference stock is checked only for what the entry store left uncovered,
                    // so both sources cover the need in turn.
                    if (objStok.ReferansStok != null && (gahflag || objStok.GirisAmbari == null))
                    {
                        if (objStok.ReferansStok.StokMiktar < gerekli)
                        {
                            refflag = true;
                            gerekli = gerekli - objStok.ReferansStok.StokMiktar;
                        }
                    }

                    if (gahflag || refflag)
                        gerekli = gerekli / (1 - objStok.Fire);

                    // With kalan false every material gets a row; with kalan true only the
                    // uncovered ones do. From IslemTablo_Fill the parent quantity is 0, so a flag
                    // rises only where a store's quantity is below zero.
                    if (!kalan || (gahflag || refflag))
                    {
                        DataRow nr = IslemTablo.NewRow();

                        nr["StokID"] = objStok.Stok.StokID;
                        nr["StokKod"] = objStok.Stok.StokKod;
                        nr["StokIsim"] = objStok.Stok.StokIsim;
                        nr["StokRecete"] = DBNull.Value;
                        nr["StokBirim"] = objStok.Stok.StokBirim;
                        nr["Miktar"] = gerekli;
                        nr["Fire"] = (bool)dr["Fire"];
                        nr["Durum"] = 0;
                        nr["Degisti"] = false;

                        // Both RecIds take the parent's StokID, and the flags record which source
                        // fell short. Kaydet adds this row's edited quantity to that parent.
                        nr["RecGah1"] = gahflag;
                        nr["RecId1"] = dr["StokID"];
                        nr["RecGah2"] = refflag;
                        nr["RecId2"] = dr["StokID"];

                        IslemTablo.Rows.Add(nr);
                    }
                }
            }
        }

        /// <summary>
        /// Negative means more than needed and positive means less. For example, -2.456 with 2
        /// decimals reads "2.46 Fazla", 3 reads "3 Eksik", and 0 gives empty text.
        /// </summary>
        string DurumYazi(double durum, int ondalik)
        {
            if (durum == 0)
                return string.Empty;
            else if (durum < 0)
                return string.Format("{0} Fazla", Math.Round(Math.Abs(durum), ondalik));
            else
                return string.Format("{0} Eksik", Math.Round(Math.Abs(durum), ondalik));
        }

        ResultInfo IslemKayit(SqlConnection scn, SqlTransaction trn, StokKarti stok, double miktar, bool fire, int ondalik)
        {
            // When objSis.IsBetween(StokID, "56001", "56099") holds, the quantity is rounded by
            // objSis.Round without a digit count. Other stocks are rounded to ondalik decimals.
            if (objSis.IsBetween(stok.StokID, "56001", "56099"))
                miktar = objSis.Round(miktar);
            else
                miktar = objSis.Round(miktar, ondalik);

            // The status (Return1) starts at 0, nothing short and nothing left over.
            ResultInfo rslt = new ResultInfo(true) { Return1 = 0d, Str = "Kaydedildi." };
            StokStokList objRcptStoklar = new StokStokList();
            DateTime tarih = (SecimTarih ?? Sistem.Tarih).Date;

            // With no material list, nothing is written and the row is reported as saved with
            // status 0.
            if (stok.BindTag2 == null)
                return rslt;

            using (SqlCommand cmd = scn.CreateCommand())
            {
                cmd.Transaction = trn;

                // Hesaplama

                foreach (StokStok objRecete in ((StokStokList)stok.BindTag2))
                {
                    // Each line's quantity is the parent quantity times the line's Miktar. Only
                    // the procedure's first row is kept, and a line with no row adds nothing. The
                    // casts need refstoid back as int and miktar and fire as float; any other type
                    // throws InvalidCastException.
                    double recitem = objRecete.ReferansStoID;
                    double recmiktar = miktar * objRecete.Miktar;
                    // Each recipe line calls the procedure inside the caller's transaction, dated
                    // with the form's chosen date.
                    cmd.CommandText = "exec p_referans_stok_alis @tarih, @stok, @miktar";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@tarih", tarih);
                    cmd.Parameters.AddWithValue("@stok", recitem);
                    cmd.Parameters.AddWithValue("@miktar", recmiktar);

                    DataTable tbl = new DataTable();
                    tbl.Load(cmd.ExecuteReader());
                    if (tbl.Rows.Count > 0)
                    {
                        objRcptStoklar.Add(new StokStok(
                            (long)(int)tbl.Rows[0]["refstoid"],
                            (double)tbl.Rows[0]["miktar"],
                            (double)tbl.Rows[0]["fire"],
                            Convert.ToDateTime(tbl.Rows[0]["tarih"])));
                    }
                }

                // Each line is taken out of the entry depot (the first of the list) on the chosen day,
                // grossed up for its waste. The status sums what the lines need beyond what the depot
                // held: positive is short, negative left over.
                StokDepo ambar = DepoListe[0];
                double durum = 0;
                foreach (StokStok objAlis in objRcptStoklar)
                {
                    // Example: Miktar 3 with Fire 0.25 takes out 4, and with 1 on hand durum grows
                    // by 3. Mevcut is read before this line's INSERT. Aciklama carries the
                    // parent's StokKod.
                    double cikis = objSis.Round(objAlis.Miktar / (1 - objAlis.Fire), ondalik);
                    durum += cikis - ambar.Mevcut(scn, trn, objAlis.ReferansStoID);
                    VTS.Calistir(trn, "INSERT INTO StokHareket (StokID, DepoID, Tarih, IslemTip, Cikis, HareketOzelKod, Aciklama) VALUES (@p0, @p1, @p2, @p3, @p4, 'HARCANAN', @p5)",
                        objAlis.ReferansStoID, ambar.DepoID, tarih, StokIslemTip.Harcanan, cikis, stok.StokKod);
                }

                // Only a non-zero status replaces "Kaydedildi." with the stock name and
                // DurumYazi's text.
                rslt.Return1 = objSis.Round(durum, ondalik);
                if (durum != 0)
                    rslt.Str = stok.StokIsim + ": " + DurumYazi(durum, ondalik);
            }

            return rslt;
        }

        public frmUretimHarcanan()
        {
            InitializeComponent();
            // The lookup lists the depots of Tanimlar.Mekan with DepoTip = 2, sorted by DepoKodu.
            StokDepoList.HepsiniGetir(Tanimlar.Mekan, "DepoTip = 2", "DepoKodu").DataSourceLueDoldur(lueUretimDepo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The selection handlers reload StokListe for the new choice and rebind the existing table
        /// after AcceptChanges; only Yükle rebuilds the rows.
        /// </summary>
        private void lueUretimDepo_EditValueChanged(object sender, EventArgs e)
        {
            SecimDepo = (StokDepo)lueUretimDepo.GetSelectedDataRow();
            StokListe_Fill();

            if (IslemTablo != null)
            {
                IslemTablo.AcceptChanges();
                gctIslem.DataSource = IslemTablo;
            }
        }

        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
            // StokListe reloads only when the date really changes and the editor is not empty
            // (DateTime.MinValue). The time part is kept here, and IslemKayit uses only the date.
            if (SecimTarih != dteTarih.DateTime && dteTarih.DateTime != DateTime.MinValue)
            {
                SecimTarih = dteTarih.DateTime;
                StokListe_Fill();
            }

            if (IslemTablo != null)
            {
                IslemTablo.AcceptChanges();
                gctIslem.DataSource = IslemTablo;
            }
        }

        private void chkBayat_CheckedChanged(object sender, EventArgs e)
        {
            SecimBayat = chkBayat.Checked;
            StokListe_Fill();

            if (IslemTablo != null)
            {
                IslemTablo.AcceptChanges();
                gctIslem.DataSource = IslemTablo;
            }
        }

        private void cmdYukle_Click(object sender, EventArgs e)
        {
            // When pumaSistem.DenemeSuresi.Denetle returns false, the table is not rebuilt.
            if (pumaSistem.DenemeSuresi.Denetle() == false)
                return;

            IslemTablo_Fill();
        }

        /// <summary>
        /// Only a parent row with a material list gets the ritMiktar editor in the Harcanan column;
        /// other rows keep the default editor. Detached rows are skipped and errors are shown in a
        /// message box.
        /// </summary>
        private void grvIslem_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            try
            {
                DataRow dr = grvIslem.GetDataRow(e.RowHandle);
                if (dr == null) return;

                DataRowView drw = (dr.RowState == DataRowState.Detached) ? null : grvIslem.GetRow(e.RowHandle) as DataRowView;

                if (grvIslem.RowCount > 0)
                {
                    if (e.Column == grcHarcanan)
                    {
                        if (drw != null)
                        {
                            StokStokList objStoklar = dr["StokRecete"] as StokStokList;

                            if (objStoklar != null)
                            {
                                e.RepositoryItem = ritMiktar;
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }

        }

        /// <summary>
        /// Editing the Harcanan column marks the row as changed, and Kaydet and grvIslem_RowStyle
        /// read that mark.
        /// </summary>
        private void grvIslem_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                DataRow dr = grvIslem.GetDataRow(e.RowHandle);
                if (dr == null) return;

                DataRowView drw = (dr.RowState == DataRowState.Detached) ? null : grvIslem.GetRow(e.RowHandle) as DataRowView;

                if (grvIslem.RowCount > 0 && drw != null)
                {
                    if (e.Column == grcHarcanan)
                    {
                        drw["Degisti"] = true;
                    }
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }

        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            // Two confirmations and a focused row are needed before anything is written.
            if (MessageBox.Show("Kullanilan Hammaddeleri Ambardan Stok Islemine Cekmek Istiyor Musunuz ?", cmdKaydet.Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

            if (grvIslem.FocusedRowHandle < 0)
                return;

            if (MessageBox.Show("Hesaplanan Tezgah Satislari Yapılsın Mı ?", cmdKaydet.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            try
            {
                // Each changed material row (one with RecID1 set) adds its quantity to its parent,
                // so a parent at 10 with a changed row at 4 becomes 14. "RecID1" finds the RecId1
                // column because DataTable column lookup ignores case when no exact match exists.
                // The added quantities stay in the table even if the save rolls back.
                foreach (DataRow dr in IslemTablo.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && (bool)dr["Degisti"] && dr["RecID1"] != DBNull.Value)
                    {
                        foreach (DataRow gr in IslemTablo.Rows)
                        {
                            if (gr.RowState != DataRowState.Deleted)
                            {
                                if ((long)gr["StokID"] == (long)dr["RecID1"])
                                    gr["Miktar"] = (double)gr["Miktar"] + (double)dr["Miktar"];
                                else if ((long)gr["StokID"] == (long)dr["RecID2"])
                                    gr["Miktar"] = (double)gr["Miktar"] + (double)dr["Miktar"];
                            }
                        }
                    }
                }

                ResultInfo rslt = new ResultInfo(true);

                using (SqlConnection scn = App.YeniSQLBaglanti())
                {
                    scn.Open();
                    using (SqlTransaction trn = scn.BeginTransaction())
                    {
                        // Rows are saved in grid order by row handle, using each card's
                        // DVFonksiyon as the number of decimals. An exception leaves through the
                        // catch below, and disposing the uncommitted transaction rolls it back.
                        for (int i = 0; i < grvIslem.RowCount; i++)
                        {
                            DataRow dr = grvIslem.GetDataRow(i);
                            StokKarti stok = StokListe.FindID(scn, "StokID", (long)dr["StokID"]);

                            rslt = IslemKayit(scn, trn, stok, (double)dr["Miktar"], (bool)dr["Fire"], stok.DVFonksiyon);
                            if (rslt.Sonuc == false)
                            {
                                trn.Rollback();
                                break;
                            }

                            // The row's status is written as Durum.
                            dr["Durum"] = rslt.Return1;
                        }

                        if (rslt.Sonuc)
                            trn.Commit();
                    }
                }

                // Degisti is cleared after every attempt, saved or not, so running Kaydet again
                // does not add the same material quantities twice.
                foreach (DataRow dr in IslemTablo.Rows)
                {
                    dr["Degisti"] = false;
                }

                if (rslt.Sonuc)
                {
                    gctIslem.Enabled = false;
                    // Only the Str of the last row saved is shown; the other rows' statuses appear
                    // in the Durum column.
                    MessageBox.Show(rslt.Str, cmdKaydet.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gctIslem.Enabled = true;
                    gctIslem.Focus();
                }
                else
                {
                    MessageBox.Show(rslt.Str, cmdKaydet.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                gctIslem.DataSource = IslemTablo;

                // Clearing the focus after a success makes the next Kaydet stop at the focused-row
                // check until a row is chosen.
                if (rslt.Sonuc)
                    grvIslem.FocusedRowHandle = -1;
                else
                    grvIslem.FocusedRowHandle = 0;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, cmdKaydet.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void grvIslem_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            try
            {
                DataRow dr = grvIslem.GetDataRow(e.RowHandle);
                if (dr == null) return;

                DataRowView drw = (dr.RowState == DataRowState.Detached) ? null : grvIslem.GetRow(e.RowHandle) as DataRowView;

                if (grvIslem.RowCount > 0 && drw != null)
                {
                    // An edited row that is not a short material row is drawn salmon; true.Equals
                    // treats a DBNull RecGah as false. A non-zero Durum is applied afterwards, so
                    // its colours win.
                    if ((bool)drw["Degisti"] == true && 
                        true.Equals(drw["RecGah1"]) == false && 
                        true.Equals(drw["RecGah2"]) == false)
                    {
                        e.Appearance.BackColor = Color.LightSalmon;
                        e.Appearance.ForeColor = Color.Crimson;
                    }

                    double durum = (double)dr["Durum"];
                    if (durum != 0)
                    {
                        e.Appearance.BackColor = Color.GreenYellow;
                        e.Appearance.ForeColor = Color.DarkSlateBlue;
                    }
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }

        }

        private void chkRecetesiz_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds the table as Yükle does, so grid edits are discarded and the Denetle check
            // applies.
            cmdYukle_Click(null, null);
        }
    }
}
