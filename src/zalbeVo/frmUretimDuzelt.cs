/*
 * Reposts a recipe's production over a date range from its stored production records. The
 * constructor loads the recipe by code and defaults the range. The button reloads the recipe's
 * materials and, in one transaction, reads the productions, deletes the consumption and production
 * movements marked with the recipe's code, and writes them again one production at a time.
 * MalzemeTablosu and MalzemeListesi are shared state: their rows line up by index, and each
 * production overwrites Gereken before its materials are posted. The transaction commits only when
 * every step succeeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaArac;
using pumaMaliyet;
using pumaSistem;
using pumaSistem.App;
using pumaStok;
using pumaUretim;

namespace zalbeVo
{
    public class frmUretimDuzelt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One row of UretimTablo's result, read by column name; the constructor needs all seven
        /// columns the query selects.
        /// </summary>
        class UretimData
        {
            DateTime tarih;
            long uretidepoid;
            long heddepoid;
            int vardiya;
            int uretimno;
            double miktar;
            string evraksno;

            public DateTime Tarih { get { return tarih; } set { tarih = value; } }
            public long UretimDepoID { get { return uretidepoid; } set { uretidepoid = value; } }
            public long HedefDepoID { get { return heddepoid; } set { heddepoid = value; } }
            public int VardiyaNo { get { return vardiya; } set { vardiya = value; } }
            public int UretimNo { get { return uretimno; } set { uretimno = value; } }
            public double Miktar { get { return miktar; } set { miktar = value; } }
            public string EvrakSNo { get { return evraksno; } set { evraksno = value; } }

            public UretimData(DataRow dr)
            {
                tarih = tmpConvert.ToDateTime(dr["Tarih"]);
                uretidepoid = Convert.ToInt64(dr["UretimDepoID"]);
                heddepoid = Convert.ToInt64(dr["HedefDepoID"]);
                vardiya = Convert.ToInt32(dr["VardiyaNo"]);
                uretimno = Convert.ToInt32(dr["UretimNo"]);
                // Miktar is the production's BirimMiktar, the quantity made, which drives each
                // material's Gereken.
                miktar = Convert.ToDouble(dr["BirimMiktar"]);
                evraksno = dr["EvrakSNo"].ToString();
            }
        }

        Recete Recete; //Currently Loading Recete
        StokKarti ReceteStok;
        ReceteDetayList ReceteDetayListesi;
        StokKartiList MalzemeListesi;
        ParametreList Parametreler;
        DataTable MalzemeTablosu;
        /// <summary>
        /// Read from the oven parameters in ReceteInit; when false, Uret skips the material
        /// consumption.
        /// </summary>
        bool PrmIslemHarca;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.SimpleButton cmdUretimDuzelt;

        #region Form Olayları

        /// <summary>
        /// Reads the recipe's lines: their material cards into MalzemeListesi and one row a material
        /// into MalzemeTablosu (its quantity per batch; Gereken is filled for each production), and
        /// whether production takes its materials out of stock (PrmIslemHarca).
        /// </summary>
        void ReceteInit()
        {
            Parametreler = new ParametreList("firin");
            PrmIslemHarca = Parametreler.PrmGetir(Parametreler.prmIslemHarca);

            MalzemeTablosu = new DataTable();
            MalzemeTablosu.Columns.Add("StokID", typeof(long));
            MalzemeTablosu.Columns.Add("Miktar", typeof(double));
            MalzemeTablosu.Columns.Add("Gereken", typeof(double));

            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                ReceteDetayListesi = new ReceteDetayList(scn, Recete.SiraNo);
                MalzemeListesi = new StokKartiList(scn);
                foreach (ReceteDetay detay in ReceteDetayListesi)
                {
                    // Cards and table rows are added in the same order, so row i of MalzemeTablosu
                    // matches MalzemeListesi[i]. MalzemeTablosu_Gereken relies on this.
                    MalzemeListesi.Add(new StokKarti(scn, detay.StokID));
                    // Gereken starts at 0 until a production sets it.
                    MalzemeTablosu.Rows.Add(detay.StokID, detay.Miktar, 0d);
                }
            }
        }

        /// <summary>
        /// Loads the recipe and its product card, and sets the range to the last five days ending
        /// now.
        /// </summary>
        public void ReceteSec(string recetekod)
        {
            Recete = new Recete();
            Recete.KayitBilgisi_Getir(recetekod);

            ReceteStok = new StokKarti(Recete.StokID);

            // The default range uses the machine clock, not the working day.
            dteTarih0.EditValue = DateTime.Now.AddDays(-5);
            dteTarih1.EditValue = DateTime.Now;
        }

        /// <summary>The recipe's productions from the first day to the end of the last, in order.</summary>
        DataTable UretimTablo(SqlConnection scn, SqlTransaction trn, DateTime tarih0, DateTime tarih1)
        {
            // The upper bound is the day after the last date, so the whole last day is included.
            // For example, the 1st to the 3rd reads Tarih from the 1st at 00:00 up to, but not
            // including, the 4th at 00:00. The ordering fixes the order in which productions are
            // posted.
            return VTS.Tablo(trn, "SELECT Tarih, UretimDepoID, HedefDepoID, VardiyaNo, UretimNo, BirimMiktar, EvrakSNo FROM Uretim WHERE ReceteID = @p0 AND Tarih >= @p1 AND Tarih < @p2 ORDER BY Tarih, VardiyaNo, UretimNo",
                Recete.SiraNo, tarih0.Date, tarih1.Date.AddDays(1));
        }

        /// <summary>Takes back the stock movements the recipe's production wrote over the days (those marked with its code).</summary>
        ResultInfo GeriEntegre(SqlConnection scn, SqlTransaction trn, DateTime tarih0, DateTime tarih1)
        {
            ResultInfo rslt = new ResultInfo(true);
            // Uses the same half-open range as UretimTablo and only the two movement types
            // carrying the recipe's code, which are the ones Hareket writes. A rerun therefore
            // replaces its movements instead of doubling them.
            rslt.NumericResult = VTS.Calistir(trn, "DELETE FROM StokHareket WHERE IslemTip IN (@p0, @p1) AND HareketOzelKod = @p2 AND Tarih >= @p3 AND Tarih < @p4",
                StokIslemTip.Harcanan, StokIslemTip.Uretim, Recete.Kod, tarih0.Date, tarih1.Date.AddDays(1));
            return rslt;
        }

        /// <summary>
        /// What making UretimMiktar of the recipe's card takes of each material (Gereken): its quantity
        /// per batch times the batches (UretimMiktar over the recipe's Uretim), grossed up for its waste
        /// and rounded to its decimals.
        /// </summary>
        void MalzemeTablosu_Gereken(double UretimMiktar)
        {
            for (int i = 0; i < MalzemeTablosu.Rows.Count; i++)
            {
                StokKarti malzeme = MalzemeListesi[i];
                // For example, 2 per batch with UretimMiktar 50 and a recipe Uretim of 10 gives 5
                // batches and 10. A Fire of 0.2 raises that to 10 / 0.8 = 12.5 before rounding. A
                // Fire of 1 or a recipe Uretim of 0 divides by zero, giving infinity or NaN rather
                // than an exception.
                double gereken = (double)MalzemeTablosu.Rows[i]["Miktar"] * UretimMiktar / Recete.Uretim / (1 - malzeme.Fire);
                // Rounded by objSis.Round with the material's DVFonksiyon.
                MalzemeTablosu.Rows[i]["Gereken"] = objSis.Round(gereken, malzeme.DVFonksiyon);
            }
        }

        /// <summary>Takes the production's materials (Gereken) out of its production depot on its day.</summary>
        ResultInfo HarcananKaydet(SqlConnection scn, SqlTransaction trn,  UretimData uretim)
        {
            // One outgoing movement per material, with the quantity Gereken as last set by
            // MalzemeTablosu_Gereken.
            foreach (DataRow dr in MalzemeTablosu.Rows)
                Hareket(trn, (long)dr["StokID"], uretim.UretimDepoID, uretim, 0, (double)dr["Gereken"], StokIslemTip.Harcanan);
            return new ResultInfo(true);
        }

        /// <summary>Brings what the production made into its target depot on its day.</summary>
        ResultInfo UretilenKaydet(SqlConnection scn, SqlTransaction trn,  UretimData uretim)
        {
            // One incoming movement of the recipe's product card for the quantity made.
            Hareket(trn, ReceteStok.StokID, uretim.HedefDepoID, uretim, uretim.Miktar, 0, StokIslemTip.Uretim);
            return new ResultInfo(true);
        }

        /// <summary>Writes a stock movement of the production, marked with the recipe's code and the production's document number (PartiNo).</summary>
        void Hareket(SqlTransaction trn, long stokID, long depoID, UretimData uretim, double giris, double cikis, int islemTip)
        {
            // Tarih is the production's own, so reposted movements keep their original days.
            VTS.Calistir(trn, "INSERT INTO StokHareket (StokID, DepoID, Tarih, IslemTip, Giris, Cikis, HareketOzelKod, PartiNo) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                stokID, depoID, uretim.Tarih, islemTip, giris, cikis, Recete.Kod, uretim.EvrakSNo);
        }
        #endregion

        /// <summary>
        /// Posts each production of the table: its materials out (when production takes them,
        /// PrmIslemHarca) and what it made in; the first failure stops it.
        /// </summary>
        ResultInfo Uret(SqlConnection scn, SqlTransaction trn, DataTable datUretim)
        {
            ResultInfo rslt = new ResultInfo(true);
            foreach (DataRow dr in datUretim.Rows)
            {
                UretimData uretim = new UretimData(dr);
                // Recomputed for each production because every production shares MalzemeTablosu.
                MalzemeTablosu_Gereken(uretim.Miktar);
                // When PrmIslemHarca is false, rslt still holds true, since the loop stops at the
                // first failure.
                if (PrmIslemHarca)
                    rslt = HarcananKaydet(scn, trn, uretim);
                if (rslt.Sonuc)
                    rslt = UretilenKaydet(scn, trn, uretim);
                // A failure stops the loop, and its result goes back to the caller, which rolls
                // back.
                if (rslt.Sonuc == false)
                    break;
            }
            return rslt;
        }
        #region Özel Fonksiyonlar

        public frmUretimDuzelt(string recetekod)
        {
            InitializeComponent();
            ReceteSec(recetekod);
        }

        /// <summary>
        /// Takes back the recipe's production over the chosen days and posts it again with the recipe
        /// as it stands now, in one transaction.
        /// </summary>
        void cmdUretimDuzelt_Click(object sender, EventArgs e)
        {
            // A recipe with SiraNo 0 is reported as not found, and nothing is touched.
            if (Recete.SiraNo == 0)
            {
                System.Windows.Forms.MessageBox.Show("Reçete bulunamadı.", Text);
                return;
            }
            // Runs on each click, so the materials and their quantities are those of the recipe as
            // it stands now.
            ReceteInit();

            ResultInfo rslt;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                using (SqlTransaction trn = scn.BeginTransaction())
                {
                    try
                    {
                        // The productions are read inside the transaction, before the old
                        // movements are deleted.
                        DataTable datUretim = UretimTablo(scn, trn, dteTarih0.DateTime, dteTarih1.DateTime);
                        rslt = GeriEntegre(scn, trn, dteTarih0.DateTime, dteTarih1.DateTime);
                        if (rslt.Sonuc)
                            rslt = Uret(scn, trn, datUretim);
                    }
                    catch (SqlException err)
                    {
                        // Only SqlException is caught, and its result makes the transaction roll
                        // back below. Other exceptions leave the using blocks, and disposing the
                        // uncommitted transaction rolls it back.
                        rslt = new ResultInfo().Hata(err);
                    }

                    if (rslt.Sonuc)
                        trn.Commit();
                    else
                        trn.Rollback();
                }
            }
            // Shows either the success message or the error text of the step that failed.
            System.Windows.Forms.MessageBox.Show(rslt.Sonuc ? "Üretim düzeltildi." : rslt.Str, Text);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.cmdUretimDuzelt = new DevExpress.XtraEditors.SimpleButton();

            this.lblTarih.Location = new System.Drawing.Point(12, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Tarih Aralığı";
            this.dteTarih0.Location = new System.Drawing.Point(100, 12);
            this.dteTarih0.Name = "dteTarih0";
            this.dteTarih0.Size = new System.Drawing.Size(110, 20);
            this.dteTarih1.Location = new System.Drawing.Point(220, 12);
            this.dteTarih1.Name = "dteTarih1";
            this.dteTarih1.Size = new System.Drawing.Size(110, 20);
            this.cmdUretimDuzelt.Location = new System.Drawing.Point(100, 42);
            this.cmdUretimDuzelt.Name = "cmdUretimDuzelt";
            this.cmdUretimDuzelt.Size = new System.Drawing.Size(230, 23);
            this.cmdUretimDuzelt.Text = "Üretimi Düzelt";
            this.cmdUretimDuzelt.Click += new System.EventHandler(this.cmdUretimDuzelt_Click);

            this.ClientSize = new System.Drawing.Size(345, 80);
            this.Name = "frmUretimDuzelt";
            this.Text = "ÜRETİM DÜZELT";
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dteTarih0);
            this.Controls.Add(this.dteTarih1);
            this.Controls.Add(this.cmdUretimDuzelt);
        }
    }
}
