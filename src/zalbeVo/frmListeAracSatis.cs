/*
 * Lists the order and invoice lines of one stock code between two dates and can print them.
 * RaporSorgula unions SIPARIS and FATURA rows into RaporSonuc, adding each date bound only when
 * its editor holds a value. It then folds an invoice row into an order row of the same unit price,
 * so the pair shows as one line. RaporSonuc is made once in the constructor and only cleared
 * afterwards, so the fill, the folding loop and the grid all work on the same table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using pumaStok;

namespace zalbeVo
{
    public partial class frmListeAracSatis : DevExpress.XtraEditors.XtraForm
    {
        StokDepoList AracListe;
        StokKartiList StokListe;

        /// <summary>
        /// Keeps the columns of the first fill; later fills add rows to the same schema after
        /// RaporTemizle has emptied it.
        /// </summary>
        DataTable RaporSonuc;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlKriter;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.LookUpEdit lueStok;
        private DevExpress.XtraEditors.LabelControl lblStok;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraEditors.SimpleButton cmdListele;

        private void RaporTemizle()
        {
            if (RaporSonuc != null)
            {
                RaporSonuc.Clear();
            }
        }

        private void GridDuzenle()
        {
        }

        private void RaporSorgula()
        {
            RaporTemizle();

            using (SqlConnection scn = new SqlConnection(pumaSistem.Sistem.HedefDBConnStr))
            {
                scn.Open();

                string strStokKodu = lueStok.EditValue.ToString();
              
                // Each date condition is pasted into both halves of the UNION ALL, while its
                // parameter is added to the command only once; one SQL parameter serves every
                // place that names it.
                string strSQLTarih1 = "";
                string strSQLTarih0 = "";

                if (dteTarih1.EditValue != null)
                {
                    strSQLTarih1 = " AND FISTARIH <= @TARIH1 ";
                }

                if (dteTarih0.EditValue != null)
                {
                    strSQLTarih0 = " AND FISTARIH >= @TARIH0 "; 
                }

                // Each half fills the other half's number column with '' so the columns line up,
                // and that empty string is what the folding loop tests to tell an order row from
                // an invoice row.
                string strSQLBase = @"
                    SELECT
                        CARIKODU                [CARI_KOD],
                        CARIISIM                [CARI_ISIM],
                        SIPARISNO               [SIPARIS_NO],
                        FATURANO                [FATURA_NO],
                        FISTARIH                [UYG_TARIH],
                        KALEMMIKTAR             [STOK_MIK],
                        KALEMFIYAT              [STOK_FIYAT],
                        KALEMBIRIMFIYATKDVDAHIL [KDVD_STOK_FIYAT]
                    FROM
                    (   
                        SELECT
                            CARIKODU,
                            '' AS CARIISIM,
                            SIPARISNO,
                            '' AS FATURANO,
                            FISTARIH,
                            KALEMMIKTAR,
                            KALEMFIYAT,
                            KALEMBIRIMFIYATKDVDAHIL
                        FROM SIPARIS WITH (NOLOCK)
                        WHERE
                            KALEMSTOKKODU = @STOKKODU
                            " + strSQLTarih1 + @"
                            " + strSQLTarih0 + @"
                        UNION ALL
                        SELECT
                            CARIKODU,
                            '' AS CARIISIM,
                            '' AS SIPARISNO,
                            FATURANO,
                            FISTARIH,
                            KALEMMIKTAR,
                            KALEMFIYAT,
                            KALEMBIRIMFIYATKDVDAHIL
                        FROM FATURA WITH (NOLOCK)
                        WHERE
                            KALEMSTOKKODU = @STOKKODU
                            " + strSQLTarih1 + @"
                            " + strSQLTarih0 + @"
                    ) TBLR
                ";

                SqlCommand cmdRapor = new SqlCommand(strSQLBase, scn);
                cmdRapor.Parameters.Add("@STOKKODU", SqlDbType.NVarChar).Value = strStokKodu;

                if (dteTarih1.EditValue != null)
                {
                    // The bound is sent as eight-digit text (year, then month, then day) for the
                    // server to compare with FISTARIH; only the date part is kept, so a time of
                    // day in the editor has no effect.
                    cmdRapor.Parameters.Add("@TARIH1", SqlDbType.NVarChar).Value = Convert.ToDateTime(dteTarih1.EditValue).Date.ToString("yyyyMMdd");
                }

                if (dteTarih0.EditValue != null)
                {
                    cmdRapor.Parameters.Add("@TARIH0", SqlDbType.NVarChar).Value = Convert.ToDateTime(dteTarih0.EditValue).Date.ToString("yyyyMMdd");
                }

                SqlDataAdapter daRapor = new SqlDataAdapter(cmdRapor);

                // The first fill creates the columns under the aliased names, such as STOK_FIYAT
                // and SIPARIS_NO, that the loop below reads.
                daRapor.Fill(RaporSonuc);
                daRapor.Dispose();

                scn.Close();
            }

            // fiş satırları gruplandırılıyor...

            for (int i = 0; i < RaporSonuc.Rows.Count; i++)
            {
                // Each order row is merged with the first other row that carries an invoice number
                // and exactly the same STOK_FIYAT: the order row takes that FATURA_NO and the
                // invoice row is removed.
                DataRow drSatir0 = RaporSonuc.Rows[i];
                double dblStokFiyat = Convert.ToDouble(drSatir0["STOK_FIYAT"]);

                for (int x = 0; x < RaporSonuc.Rows.Count; x++)
                {
                    DataRow drSatir1 = RaporSonuc.Rows[x];

                    if (drSatir0 != drSatir1 && drSatir0["SIPARIS_NO"].ToString() != "" && drSatir1["FATURA_NO"].ToString() != "")
                    {
                        if (dblStokFiyat == Convert.ToDouble(drSatir1["STOK_FIYAT"]))
                        {
                            // fatura bilgisi fiş satırına ekleniyor...

                            if (drSatir1["FATURA_NO"] != null)
                            {
                                drSatir0["FATURA_NO"] = drSatir1["FATURA_NO"];
                            }

                            // Removing a row that lies before i shifts the current row down one
                            // place, hence i--; break ends the scan, so an order row takes at most
                            // one invoice. Example: row 0 is invoice F1 at 10 and row 1 is order
                            // S1 at 10. At i = 1, row 0 matches, row 1 becomes row 0 holding F1, i
                            // drops to 0, and the outer loop moves on to 1, where no rows remain.
                            RaporSonuc.Rows.Remove(drSatir1);
                            if (x < i) i--;
                            break;
                        }
                    }
                }
            }

            GridDuzenle();

            // An empty result is not rebound; a grid bound earlier already shows this same table,
            // now empty.
            if (RaporSonuc.Rows.Count != 0)
            {
                gctRapor.DataSource = RaporSonuc;
                gctRapor.RefreshDataSource();
            }
        }

        public frmListeAracSatis(DateTime tarih0, DateTime tarih1, string stokkod)
        {
            StokListe = Puma.AracKoduAl();

            AracListe = Puma.AracListele();

            RaporSonuc = new DataTable();

            // The controls exist only after InitializeComponent, so the editors are filled after
            // this call.
            InitializeComponent();

            lueStok.Properties.DataSource = StokListe;
            
            // RaporSorgula reads this value with ToString, so the stock lookup must not be left
            // holding null.
            lueStok.EditValue = stokkod;
            dteTarih0.EditValue = tarih0;
            dteTarih1.EditValue = tarih1;
        }

        /// <summary>Opened from the menu: the working month, with no stock chosen yet.</summary>
        public frmListeAracSatis() : this(new DateTime(pumaSistem.Sistem.Tarih.Year, pumaSistem.Sistem.Tarih.Month, 1), pumaSistem.Sistem.Tarih, "")
        {
        }

        private void lueKriter_EditValueChanged(object sender, EventArgs e)
        {
            // Empties the result so that rows from an earlier query do not stay on screen after
            // the filter changes.
            RaporTemizle();
        }

        private void cmdListele_Click(object sender, EventArgs e)
        {
            // The wait cursor covers both the query and the folding loop.
            this.Cursor = Cursors.WaitCursor;

                RaporSorgula();

            this.Cursor = Cursors.Default;
        }

        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            // The preview prints the result grid.
            new DevExpress.XtraPrinting.PrintableComponentLink(prsRapor) { Component = gctRapor }.CreateDocument();
            prsRapor.PreviewFormEx.ShowDialog();
        }
    }
}
