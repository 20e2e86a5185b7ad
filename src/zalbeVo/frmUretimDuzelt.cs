using System;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaArac;
using pumaMaliyet;
using pumaSistem;
using pumaStok;
using pumaUretim;

namespace zalbeVo
{
    /// <summary>
    /// Screen for correcting recorded production of one recipe over a date range.
    /// </summary>
    public class frmUretimDuzelt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One production record read from a data row; the quantity comes from the "BirimMiktar"
        /// column.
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
                // Convert throws on DBNull, so every ID and number column must be filled in the
                // source row.
                uretidepoid = Convert.ToInt64(dr["UretimDepoID"]);
                heddepoid = Convert.ToInt64(dr["HedefDepoID"]);
                vardiya = Convert.ToInt32(dr["VardiyaNo"]);
                uretimno = Convert.ToInt32(dr["UretimNo"]);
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
        bool PrmIslemHarca;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.SimpleButton cmdUretimDuzelt;

        #region Form Olayları

        void ReceteInit()
        {
        }

        /// <summary>
        /// Loads the recipe by code and its stock card, then sets the range to the last five days
        /// up to now.
        /// </summary>
        public void ReceteSec(string recetekod)
        {
            Recete = new Recete();
            Recete.KayitBilgisi_Getir(recetekod);

            ReceteStok = new StokKarti(Recete.ID);

            // Both ends carry the current time of day, so the start is exactly five days before
            // now, not the start of that day.
            dteTarih0.EditValue = DateTime.Now.AddDays(-5);
            dteTarih1.EditValue = DateTime.Now;
        }

        DataTable UretimTablo(SqlConnection scn, SqlTransaction trn, DateTime tarih0, DateTime tarih1)
        {
            return null;
        }

        ResultInfo GeriEntegre(SqlConnection scn, SqlTransaction trn, DateTime tarih0, DateTime tarih1)
        {
            return null;
        }

        void MalzemeTablosu_Gereken(double UretimMiktar)
        {
        }

        ResultInfo HarcananKaydet(SqlConnection scn, SqlTransaction trn,  UretimData uretim)
        {
            return null;
        }

        ResultInfo UretilenKaydet(SqlConnection scn, SqlTransaction trn,  UretimData uretim)
        {
            return null;
        }
        #endregion

        ResultInfo Uret(SqlConnection scn, SqlTransaction trn, DataTable datUretim)
        {
            return null;
        }
        #region Özel Fonksiyonlar

        /// <summary>
        /// The recipe is chosen in the constructor, after InitializeComponent, because ReceteSec
        /// writes to the date editors.
        /// </summary>
        public frmUretimDuzelt(string recetekod)
        {
            InitializeComponent();
            ReceteSec(recetekod);
        }

        void cmdUretimDuzelt_Click(object sender, EventArgs e)
        {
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

            this.cmdUretimDuzelt.Click += new System.EventHandler(this.cmdUretimDuzelt_Click);

            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dteTarih0);
            this.Controls.Add(this.dteTarih1);
            this.Controls.Add(this.cmdUretimDuzelt);
        }
    }
}
