using System.Windows.Forms;



namespace zalbeVo
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {

        #region "Değişkenler"
        private pumaSistem.RaporTanimList Raporlar;
        /// <summary>
        /// Starts at zero when the form is created.
        /// </summary>
        int PencereSayi = 0;
        /// <summary>
        /// Held as a yyyy-MM-dd string, not a DateTime.
        /// </summary>
        private string PUMASKT = "2023-01-01";
        #endregion
    }
}
