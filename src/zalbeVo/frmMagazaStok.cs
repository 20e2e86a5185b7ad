/*
 * Adds entered quantities to a retail branch's stock. Picking a centre narrows the branch lookup
 * to that centre's branches, and picking a branch refills StokTablo with every stock card at
 * quantity 0. The upload needs save permission and rejects the whole batch if any quantity is
 * negative. It drops rows whose quantity is empty or 0; for every other row it makes sure a
 * MagazaStok row exists for the branch and stock, then adds the quantity to it. Each saved row
 * uses its own connection and no transaction, so a failure partway leaves the earlier rows saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using pumaMagaza;
using pumaCari;

using pumaStok;

namespace zalbeVo
{
    public partial class frmMagazaStok : DevExpress.XtraEditors.XtraForm
    {
        MagazaMerkezList MerkezListe;
        CariKartList SubeListe;

        DataTable StokTablo;

        /// <summary>
        /// Permission flags are read once in the constructor; the upload checks blnYetkiKayit.
        /// </summary>
        bool blnYetkiYeni;
        bool blnYetkiKayit;
        bool blnYetkiSil;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlBaslik;
        private DevExpress.XtraEditors.PanelControl pnlStok;
        private DevExpress.XtraEditors.LabelControl lblMerkez;
        private DevExpress.XtraEditors.LabelControl lblResmiUnvan;
        private DevExpress.XtraEditors.SimpleButton cmdYukle;
        private DevExpress.XtraEditors.LookUpEdit lueMerkez;
        private DevExpress.XtraEditors.LookUpEdit lueSube;
        private DevExpress.XtraGrid.GridControl gctStok;
        private DevExpress.XtraGrid.Views.Grid.GridView grvStok;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcStokKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcStokIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcGurupKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcGurupIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcSecim;
        private DevExpress.XtraGrid.Columns.GridColumn grcMiktar;

        /// <summary>
        /// Builds a fresh table and rebinds the grid. SecimDurum stays DBNull on loaded rows and is
        /// set to true only on rows copied with the selection key.
        /// </summary>
        private void StokTablo_Temizle()
        {
            StokTablo = new DataTable();

            StokTablo.Columns.Add("SecimDurum", typeof(Boolean));

            StokTablo.Columns.Add("STOK_KOD", typeof(string));
            StokTablo.Columns.Add("STOK_ISIM", typeof(string));
            StokTablo.Columns.Add("Miktar", typeof(double));

            StokTablo.Columns.Add("GURUP_KOD", typeof(string));
            StokTablo.Columns.Add("GURUP_ISIM", typeof(string));

            gctStok.DataSource = StokTablo;
        }

        /// <summary>
        /// Adds the entered quantity to the branch's stored stock. The row must already exist,
        /// because a missing row updates nothing.
        /// </summary>
        private void Guncelle(SqlConnection scn, DataRow dr)
        {
            // For example, a stored 5 with 3 entered becomes 8.
            SqlCommand cmd = new SqlCommand(@"
                 UPDATE MagazaStok SET MagazaStok.MSTOKMIKTAR = MagazaStok.MSTOKMIKTAR + @MIKTAR            
                 WHERE
                    MagazaStok.MSUBEKODU    = @SUBEKODU AND
                    MagazaStok.MSTOKKODU    = @STOKKODU", scn);

            // The branch code is read from the lookup at upload time, not from when the rows were
            // loaded.
            cmd.Parameters.Add("@SUBEKODU", SqlDbType.NVarChar).Value = lueSube.EditValue.ToString();
            cmd.Parameters.Add("@STOKKODU", SqlDbType.NVarChar).Value = dr["STOK_KOD"];
            cmd.Parameters.Add("@MIKTAR", SqlDbType.Float).Value = dr["Miktar"];

            cmd.ExecuteNonQuery();
        }

        private void Kaydet(DataRow dr)
        {
            if (dr["STOK_KOD"] != null && dr["Miktar"] != null)
            {
                using (SqlConnection scn = new SqlConnection(pumaSistem.Sistem.HedefDBConnStr))
                {
                    scn.Open();

                    // Only whether a row exists matters here; the fetched columns are not read.
                    SqlCommand cmdTest = new SqlCommand("SELECT * FROM MagazaStok WHERE MSUBEKODU = @SUBEKODU AND MSTOKKODU = @STOKKODU", scn);
                    cmdTest.Parameters.Add("@SUBEKODU", SqlDbType.NVarChar).Value = lueSube.EditValue.ToString();
                    cmdTest.Parameters.Add("@STOKKODU", SqlDbType.NVarChar).Value = dr["STOK_KOD"];

                    SqlDataAdapter da = new SqlDataAdapter(cmdTest);

                    DataTable dtTest = new DataTable();
                    da.Fill(dtTest);

                    // A missing row is created at 0 first, so the UPDATE in Guncelle finds it and
                    // a first entry of 3 ends as 0 + 3.
                    if (dtTest.Rows.Count == 0)
                    {
                        SqlCommand cmdInsert = new SqlCommand("INSERT INTO MAGAZASTOK (MSUBEKODU, MSTOKKODU, MSTOKMIKTAR) VALUES (@SUBEKODU, @STOKKODU, @STOKMIKTAR)", scn);
                        cmdInsert.Parameters.Add("@SUBEKODU", SqlDbType.NVarChar).Value = lueSube.EditValue.ToString();
                        cmdInsert.Parameters.Add("@STOKKODU", SqlDbType.NVarChar).Value = dr["STOK_KOD"];
                        cmdInsert.Parameters.Add("@STOKMIKTAR", SqlDbType.Float).Value = 0.0;

                        cmdInsert.ExecuteNonQuery();
                    }

                    Guncelle(scn, dr);
                }
            }
        }

        public frmMagazaStok()
        {
            InitializeComponent();

            // The key "bbiMagazaStok" selects this form's permissions, and the three flags come
            // back as out parameters.
            Puma.Yetkiler("bbiMagazaStok", out blnYetkiYeni, out blnYetkiKayit, out blnYetkiSil);
            MerkezListe = Puma.MagazaMerkezListesi();

            StokTablo_Temizle();

            lueMerkez.Properties.DataSource = MerkezListe.tblStokData; SubeListe = Puma.PerakendeSubeListesi();
        }

        private void lueMerkez_EditValueChanged(object sender, EventArgs e)
        {
            // The branch list is reloaded from its source each time, then narrowed to the rows
            // whose MERKEZKODU equals the chosen centre.
            SubeListe = Puma.PerakendeSubeListesi();
            lueSube.Properties.DataSource = SubeListe.Where("MERKEZKODU", lueMerkez.EditValue);
        }

        private void lueSube_KeyDown(object sender, KeyEventArgs e)
        {
            // The aktar key refreshes the branch list the same way, without changing the centre.
            if (e.KeyData == PumaSabitleri.aktar)
            {
                SubeListe = Puma.PerakendeSubeListesi();
                lueSube.Properties.DataSource = SubeListe.Where("MERKEZKODU", lueMerkez.EditValue);
            }
        }

        private void grvStok_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any cell edit sweeps the table. Rows whose SecimDurum is false are removed, while
            // rows where it is DBNull, such as freshly loaded ones, read as "" and stay. Delete
            // only marks an unchanged row, so the index loop sees every row, and AcceptChanges
            // then takes the marked rows out.
            for (int i = 0; i < StokTablo.Rows.Count; i++)
            {
                DataRow drSatir = StokTablo.Rows[i];

                if (drSatir["SecimDurum"].ToString() == "False")
                {
                    drSatir.Delete();
                }
            }

            StokTablo.AcceptChanges();
        }

        private void grvStok_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == PumaSabitleri.secim)
            {
                if (grvStok.GetFocusedDataRow() != null)
                {
                    // Adds a copy of the focused stock as a new ticked row at quantity 0. The same
                    // stock can then appear more than once, and the upload adds each row's
                    // quantity separately.
                    DataRow drSatir = StokTablo.Rows.Add();

                    drSatir["SecimDurum"] = true;

                    drSatir["GURUP_KOD"] = grvStok.GetFocusedDataRow()["GURUP_KOD"];
                    drSatir["GURUP_ISIM"] = grvStok.GetFocusedDataRow()["GURUP_ISIM"];

                    drSatir["STOK_KOD"] = grvStok.GetFocusedDataRow()["STOK_KOD"];
                    drSatir["STOK_ISIM"] = grvStok.GetFocusedDataRow()["STOK_ISIM"];
                    drSatir["Miktar"] = (double)0;

                    StokTablo.AcceptChanges();
                }
            }
        }

        private void lueSube_EditValueChanged(object sender, EventArgs e)
        {
            if (lueSube.EditValue != null)
            {
                StokKartiList StokListe = (StokKartiList)Puma.StokKartListe(true);

                // When no stock cards come back, the table and the title label keep what the
                // previous branch left in them.
                if (StokListe != null && StokListe.Count != 0)
                {
                    StokTablo.Clear();

                    for (int i = 0; i < StokListe.Count; i++)
                    {
                        DataRow drStok = StokTablo.NewRow();

                        drStok["STOK_KOD"] = StokListe[i].StokKod;
                        drStok["STOK_ISIM"] = StokListe[i].StokIsim;
                        drStok["Miktar"] = (double)0;

                        drStok["GURUP_KOD"] = StokListe[i].StokGurup;
                        // The group code fills both group columns.
                        drStok["GURUP_ISIM"] = StokListe[i].StokGurup;

                        StokTablo.Rows.Add(drStok);
                    }
                    // Accepted, so that the upload's Delete of a zero row keeps it in the collection
                    // and its loop index stays valid.
                    StokTablo.AcceptChanges();

                    CariKart Sube = SubeListe.CariAl(lueSube.EditValue.ToString());

                    if (Sube != null)
                    {
                        lblResmiUnvan.Text = Sube.CariResmiUnvan;
                    }
                }
            }
        }

        private void cmdYukle_Click(object sender, EventArgs e)
        {
            if (blnYetkiKayit == false)
            {
                PumaFonk.Uyari("Yetkisiz İşlem");
                return;
            }

            // A negative quantity in any row stops the upload before the first row is saved.
            if (StokTablo.Select("Miktar < 0").Length != 0)
            {
                PumaFonk.Uyari("Mağaza içi stok girişlerinde '-' miktar olamaz!");
                return;
            }

            for (int i = 0; i < StokTablo.Rows.Count; i++)
            {
                // Zero and empty rows are skipped; quantities 2, 0 and 5 save 2 and 5 and remove
                // the middle row.
                if (StokTablo.Rows[i].IsNull("Miktar") || (double)StokTablo.Rows[i]["Miktar"] == 0)
                {
                    StokTablo.Rows[i].Delete();
                    continue;
                }

                Kaydet(StokTablo.Rows[i]);
            }

            // Takes the skipped rows out. The saved rows keep their quantities, so pressing upload
            // again adds them once more.
            StokTablo.AcceptChanges();

            PumaFonk.Uyari("İşlem Tamamlandı!");
        }
    }
}
