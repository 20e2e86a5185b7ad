using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using pumaSistem;
using pumaCari;
using pumaArac;

namespace zalbeVo
{
    /// <summary>
    /// Login form where the user chooses company, working year, user, password and working date
    /// before entering.
    /// </summary>
    public class frmLogin : DevExpress.XtraEditors.XtraForm
    {
        #region Deðiþkenler
        /// <summary>
        /// State flags and the database-name list are form fields, so the load, selection and login
        /// handlers all see the same values.
        /// </summary>
        private bool blnKilit;
        private FirmaDurum objFirmaDurum;
        /// <summary>
        /// Holds database names collected for the company choice, so later checks can look names up
        /// without querying again.
        /// </summary>
        private List<string> lstDBName;
        #endregion
        #region Fonksiyonlar
        /// <summary>
        /// Receives a database name, so the record it creates applies to that database only.
        /// </summary>
        private bool KayitOlustur(string DBName)
        {            
            return true;
        }
        #endregion
        #region Metodlar
        /// <summary>
        /// InitializeComponent must run before any handler touches a control field.
        /// </summary>
        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns an int rather than a bool, which leaves room for more than two outcomes for the
        /// given name.
        /// </summary>
        private int IsDBExists(string DBName)
        {            
            return 0;
        }

        private bool KullaniciKontrol(string DBName)
        {            
            return true;
        }

        private void FirmaListele()
        {
        }
        #endregion
        #region Olaylar
        private void frmLogin_Load(object sender, EventArgs e)
        {            
        }

        private void cmdGiris_Click(object sender, EventArgs e)
        {            
        }

        private void cbeFirma_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbeFirma_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Standard designer dispose pattern. The container is released only when disposing is true
        /// and only if it was ever created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Stays null unless the designer creates it. Dispose relies on that null check.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl lblFirma;
        private DevExpress.XtraEditors.ComboBoxEdit cbeFirma;
        private DevExpress.XtraEditors.LabelControl lblKullanici;
        private DevExpress.XtraEditors.TextEdit teKullanici;
        private DevExpress.XtraEditors.TextEdit teSifre;
        private DevExpress.XtraEditors.LabelControl lblSifre;
        private DevExpress.XtraEditors.LabelControl lblCalismaYili;
        private DevExpress.XtraEditors.SimpleButton cmdGiris;
        private DevExpress.XtraEditors.DateEdit dteIslemTarihi;
        private DevExpress.XtraEditors.LabelControl lblIslemTarihi;
        private DevExpress.XtraEditors.ComboBoxEdit cbeCalismaYili;
    }
}
