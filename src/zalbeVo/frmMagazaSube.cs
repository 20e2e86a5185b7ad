/*
 * Maintains which retail branches exist in the current period and the centre and region each
 * belongs to. The table is loaded from MAGAZASUBE joined with CARI for Puma.Donem, with every
 * loaded row ticked in SEC; from then on, each cell change saves straight to the database. On that
 * change, a ticked row is updated if its SUBE_ID is above 0, or otherwise inserted and given its
 * new id. An unticked unsaved row is dropped, and an unticked saved row is deleted after
 * confirmation or ticked again. The selection key copies the focused row as a new unsaved row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

using pumaMagaza;

namespace zalbeVo
{
    public partial class frmMagazaSube : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The centre list; its tblStokData fills the lookup editor of the centre column.
        /// </summary>
        MagazaMerkezList MerkezListe;
        DataTable SubeTablo;

        bool blnYetkiYeni;
        bool blnYetkiKayit;
        bool blnYetkiSil;

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gctSube;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSube;
        private DevExpress.XtraGrid.Columns.GridColumn grcCariKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcCariKisaUnvan;
        private DevExpress.XtraGrid.Columns.GridColumn grcMerkezKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rilMerkezKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcSubeKod;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcBolgeKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcBolgeIsim;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritIsim;

        /// <summary>
        /// Builds only the schema. SEC is Boolean and the ids are int because the handlers test SEC
        /// as "False" and cast the ids with (int).
        /// </summary>
        private void SubeTablo_Temizle()
        {
            SubeTablo = new DataTable();

            SubeTablo.Columns.Add("SEC", typeof(Boolean));

            SubeTablo.Columns.Add("MERKEZ_KOD", typeof(string));
            SubeTablo.Columns.Add("CARI_KOD", typeof(string));
            SubeTablo.Columns.Add("CARI_KISAUNVAN", typeof(string));

            SubeTablo.Columns.Add("BOLGE_ID", typeof(int));
            SubeTablo.Columns.Add("BOLGE_KOD", typeof(string));
            SubeTablo.Columns.Add("BOLGE_ISIM", typeof(string));

            SubeTablo.Columns.Add("SUBE_ID", typeof(int));
            SubeTablo.Columns.Add("SUBE_KOD", typeof(string));
        }

        /// <summary>
        /// The connection arrives closed; SqlDataAdapter.Fill opens it for the query and closes it
        /// again.
        /// </summary>
        private void SubeTablo_Doldur(SqlConnection scn)
        {
            // Branch and account are matched by MSUBEKODU = CARIKODU, each side filtered to the
            // same period, and CAST(1 AS BIT) marks every loaded row as ticked.
            SqlCommand cmd = new SqlCommand(@"
                SELECT
                    CAST(1 AS BIT)  [SEC],
                    MSUBEMERKEZKODU [MERKEZ_KOD],
                    CARIKODU        [CARI_KOD],
                    CARIKISAUNVAN   [CARI_KISAUNVAN],
                    BOLGEID         [BOLGE_ID],
                    BOLGEKODU       [BOLGE_KOD],
                    BOLGEISIM       [BOLGE_ISIM],
                    MSUBEID         [SUBE_ID],
                    MSUBEKODU       [SUBE_KOD]
                FROM
                    MAGAZASUBE, CARI
                WHERE
                    MAGAZASUBE.MSUBEKODU = CARI.CARIKODU AND
                    MAGAZASUBE.MSUBEDONEM = @DONEM AND
                    CARIDONEM = @DONEM
                ORDER BY
                    CARIKISAUNVAN", scn);

            cmd.Parameters.Add("@DONEM", SqlDbType.NVarChar).Value = Puma.Donem;
            
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            da.Fill(SubeTablo);

            gctSube.DataSource = SubeTablo;
        }

        /// <summary>
        /// Writes one row under Puma.Donem: a SUBE_ID above 0 updates that id, and anything else
        /// inserts without reading the new id back. Kaydet calls this only for ids above 0, so from
        /// there only the update runs.
        /// </summary>
        private void Guncelle(SqlConnection scn, DataRow dr)
        {
            if ((int)dr["SUBE_ID"] > 0)
            {
                // GUNCELLE...

                SqlCommand cmd = new SqlCommand(@"
                    UPDATE MAGAZASUBE SET
                        MSUBEMERKEZKODU = @MERKEZKOD,
                        MSUBEKODU = @SUBEKODU,
                        MBOLGEID = @BOLGEKODU
                    WHERE
                        MSUBEDONEM = @DONEM AND
                        MSUBEID = @SUBEID", scn);

                // The row's account code is stored as MSUBEKODU and its region id as MBOLGEID.
                cmd.Parameters.Add("@MERKEZKOD", SqlDbType.Char).Value = dr["MERKEZ_KOD"];
                cmd.Parameters.Add("@SUBEKODU", SqlDbType.Char).Value = dr["CARI_KOD"];
                cmd.Parameters.Add("@BOLGEKODU", SqlDbType.Char).Value = dr["BOLGE_ID"];

                cmd.Parameters.Add("@DONEM", SqlDbType.Char).Value = Puma.Donem;
                cmd.Parameters.Add("@SUBEID", SqlDbType.Char).Value = dr["SUBE_ID"];

                cmd.ExecuteNonQuery();
            }
            else
            {
                // KAYDET...

                SqlCommand cmd = new SqlCommand(@"
                    INSERT INTO MAGAZASUBE
                        (MSUBEDONEM, MSUBEMERKEZKODU, MSUBEKODU, MBOLGEID)
                    VALUES
                        (@DONEM, @MERKEZKOD, @SUBEKODU, @BOLGEKODU)
                    ", scn);

                cmd.Parameters.Add("@DONEM", SqlDbType.Char).Value = Puma.Donem;
                cmd.Parameters.Add("@MERKEZKOD", SqlDbType.Char).Value = dr["MERKEZ_KOD"];
                cmd.Parameters.Add("@SUBEKODU", SqlDbType.Char).Value = dr["CARI_KOD"];
                cmd.Parameters.Add("@BOLGEKODU", SqlDbType.Char).Value = dr["BOLGE_ID"];

                cmd.ExecuteNonQuery();
            }
        }

        private void Sil(DataRow dr)
        {
            // Only rows with a database id reach the table; a row with id 0 was never saved and is
            // left to the caller.
            if ((int)dr["SUBE_ID"] > 0)
            {
                using (SqlConnection scn = new SqlConnection(pumaSistem.Sistem.HedefDBConnStr))
                {
                    scn.Open();

                    SqlCommand cmd = new SqlCommand("DELETE FROM MAGAZASUBE WHERE MSUBEDONEM = @DONEM AND MSUBEID = @SUBEID", scn);
                    cmd.Parameters.Add("@DONEM", SqlDbType.NVarChar).Value = Puma.Donem;
                    cmd.Parameters.Add("@SUBEID", SqlDbType.Int).Value = (int)dr["SUBE_ID"];

                    cmd.ExecuteNonQuery();

                    MessageBox.Show("Seçili Olan Satır Silindi");
                }
            }
        }

        private void Kaydet(DataRow dr)
        {
            // Each call opens its own connection, so saving every ticked row opens one connection
            // per row.
            using (SqlConnection scn = new SqlConnection(pumaSistem.Sistem.HedefDBConnStr))
            {
                scn.Open();

                if ((int)dr["SUBE_ID"] > 0)
                {
                    Guncelle(scn, dr);
                }
                else
                {
                    // The insert and SELECT SCOPE_IDENTITY run as one batch, so the id read back
                    // is the one this insert generated.
                    SqlCommand cmd = new SqlCommand(@"
                        INSERT INTO MAGAZASUBE
                            (MSUBEDONEM, MSUBEMERKEZKODU, MSUBEKODU, MBOLGEID)
                        VALUES
                            (@DONEM, @MERKEZKODU, @SUBEKODU, @BOLGEKODU);
                        SELECT SCOPE_IDENTITY()", scn);

                    cmd.Parameters.Add("@DONEM", SqlDbType.NVarChar).Value = Puma.Donem;
                    cmd.Parameters.Add("@MERKEZKODU", SqlDbType.NVarChar).Value = dr["MERKEZ_KOD"];
                    cmd.Parameters.Add("@SUBEKODU", SqlDbType.NVarChar).Value = dr["CARI_KOD"];
                    cmd.Parameters.Add("@BOLGEKODU", SqlDbType.NVarChar).Value = dr["BOLGE_ID"];

                    // The new id makes the next edit update the row instead of inserting it again.
                    dr["SUBE_ID"] = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
        }

        private void KolonDuzenle()
        {
            // Ties the grid columns to SubeTablo's field names; the constructor runs this after
            // the table is bound.
            grcMerkezKod.FieldName = "MERKEZ_KOD";

            grcCariKod.FieldName = "CARI_KOD";
            grcCariKisaUnvan.FieldName = "CARI_KISAUNVAN";

            grcBolgeKod.FieldName = "BOLGE_KOD";
            grcBolgeIsim.FieldName = "BOLGE_ISIM";
        }

        public frmMagazaSube()
        {
            InitializeComponent();

            MerkezListe = Puma.MagazaMerkezListesi();

            SubeTablo_Temizle();
            SubeTablo_Doldur(new SqlConnection(pumaSistem.Sistem.HedefDBConnStr));

            // The centre column is edited through rilMerkezKod, which lists KOD values with ISIM
            // beside them.
            PumaTablo.Kolonlar(rilMerkezKod, MerkezListe.tblStokData, "KOD", "ISIM");
            PumaGrid.KolonDefaultEdit(grvSube, grcMerkezKod, rilMerkezKod);

            KolonDuzenle();
        }

        private void grvSube_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void grvSube_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == PumaSabitleri.secim)
            {
                if (grvSube.GetFocusedDataRow() != null)
                {
                    DataRow drSatir = SubeTablo.Rows.Add();

                    // The copied row gets SUBE_ID 0 so its first save inserts it. SEC is left
                    // DBNull, which the cell handler reads as "" rather than "False", so the next
                    // cell change anywhere saves the copy.
                    drSatir["SUBE_ID"] = 0;

                    drSatir["MERKEZ_KOD"] = grvSube.GetFocusedDataRow()["MERKEZ_KOD"];

                    drSatir["CARI_KOD"] = grvSube.GetFocusedDataRow()["CARI_KOD"];
                    drSatir["CARI_KISAUNVAN"] = grvSube.GetFocusedDataRow()["CARI_KISAUNVAN"];

                    drSatir["BOLGE_ID"] = grvSube.GetFocusedDataRow()["BOLGE_ID"];
                    drSatir["BOLGE_KOD"] = grvSube.GetFocusedDataRow()["BOLGE_KOD"];
                    drSatir["BOLGE_ISIM"] = grvSube.GetFocusedDataRow()["BOLGE_ISIM"];
                }
            }
        }

        private void grvSube_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Runs over every row on every change, so one edited cell also rewrites every other
            // ticked, saved row.
            for (int i = 0; i < SubeTablo.Rows.Count; i++)
            {
                DataRow drSatir = SubeTablo.Rows[i];

                if (drSatir["SEC"].ToString() == "False")
                {
                    int intSubeID = (int)drSatir["SUBE_ID"];

                    if (intSubeID == 0)
                    {
                        // Never saved, so only the grid row goes.
                        drSatir.Delete();
                    }
                    else
                    {
                        // If confirmed, both the database row and the grid row are removed; if
                        // declined, the tick comes back and the row is kept.
                        if (PumaFonk.Onay("Bu şubeyi silmek istiyor musunuz ?"))
                        {
                            Sil(drSatir);
                            drSatir.Delete();
                        }
                        else
                        {
                            drSatir["SEC"] = true;
                        }
                    }
                }
                else
                {
                    Kaydet(drSatir);
                }
            }

            // Commits the marks, which takes the deleted rows out of the table.
            SubeTablo.AcceptChanges();
        }
    }
}
