/*
 * Logs the user into one company database on the server that Sistem.HedefDBConnStr points to, then
 * points the program at that database. Load lists the server's non-system databases into cbeFirma;
 * choosing or typing one runs IsDBExists, whose result in objFirmaDurum also feeds the
 * working-year list. Giriş checks the database again and offers to create it when it is not ready.
 * It then checks the user against the Kullanici table and only after that writes the connection
 * string, date, company, year and place into the shared settings and closes with OK. objFirmaDurum
 * is replaced on every check, so whatever reads it sees the last company checked.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using pumaSistem;
using pumaArac;

namespace zalbeVo
{
    public class frmLogin : DevExpress.XtraEditors.XtraForm
    {
        #region Deðiþkenler
        /// <summary>
        /// True only while FirmaListele refills cbeFirma, so the items it clears and adds do not
        /// list years halfway through.
        /// </summary>
        private bool blnKilit;
        private FirmaDurum objFirmaDurum;
        /// <summary>
        /// The same names in the same order as cbeFirma's items, so an index in one is valid in the
        /// other.
        /// </summary>
        private List<string> lstDBName;

        /// <summary>The chosen company's place in the company list, kept as Baglanti.ListeId.</summary>
        public int ListeId
        {
            // Gives -1 when the last checked name is not in the list; valid only after IsDBExists
            // has set objFirmaDurum.
            get { return lstDBName.IndexOf(objFirmaDurum.DBName); }
        }
        #endregion
        #region Fonksiyonlar
        /// <summary>
        /// Creates the database through master and gives true only if IsDBExists then reports it
        /// Hazir, which needs a Kullanici table in it; a server error is shown and gives false.
        /// </summary>
        private bool KayitOlustur(string DBName)
        {
            try
            {
                using (SqlConnection scn = new SqlConnection(BaglantiCumlesi("master")))
                {
                    scn.Open();
                    // The name is bracket-quoted with each ] doubled, so a name a]b becomes
                    // [a]]b].
                    new SqlCommand("CREATE DATABASE [" + DBName.Replace("]", "]]") + "]", scn).ExecuteNonQuery();
                }
                return IsDBExists(DBName) == FirmaDurum.Hazir;
            }
            catch (SqlException err)
            {
                MessageBox.Show(err.Message, "Firma oluşturulamadı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>The connection setting pointed at another database of the same server.</summary>
        private static string BaglantiCumlesi(string DBName)
        {
            // Only the catalog changes; server and credentials come from the current setting,
            // which cmdGiris later replaces with the company's own.
            SqlConnectionStringBuilder scb = new SqlConnectionStringBuilder(Sistem.HedefDBConnStr);
            scb.InitialCatalog = DBName;
            return scb.ConnectionString;
        }
        #endregion
        #region Metodlar
        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns and stores one of three states: Yok when sys.databases has no such name, Bos
        /// when the database exists without a Kullanici table, and Hazir otherwise. Hazir comes
        /// after reading the company number and name from the first Firma row and every working
        /// year, newest first. A new FirmaDurum is made on each call, so a Firma table without rows
        /// leaves number and name unset.
        /// </summary>
        private int IsDBExists(string DBName)
        {
            objFirmaDurum = new FirmaDurum();
            objFirmaDurum.DBName = DBName;
            using (SqlConnection scn = new SqlConnection(BaglantiCumlesi("master")))
            {
                scn.Open();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name", scn);
                cmd.Parameters.AddWithValue("@name", DBName);
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    return objFirmaDurum.Durum = FirmaDurum.Yok;
            }
            using (SqlConnection scn = new SqlConnection(BaglantiCumlesi(DBName)))
            {
                scn.Open();
                // OBJECT_ID gives NULL for a table that does not exist, which arrives as DBNull.
                if (new SqlCommand("SELECT OBJECT_ID('Kullanici')", scn).ExecuteScalar() == DBNull.Value)
                    return objFirmaDurum.Durum = FirmaDurum.Bos;

                SqlDataReader dr = new SqlCommand("SELECT FirmaNo, FirmaAdi FROM Firma", scn).ExecuteReader();
                if (dr.Read())
                {
                    objFirmaDurum.FirmaNo = Convert.ToInt32(dr["FirmaNo"]);
                    objFirmaDurum.FirmaAdi = Convert.ToString(dr["FirmaAdi"]);
                }
                dr.Close();
                dr = new SqlCommand("SELECT Yil FROM CalismaYili ORDER BY Yil DESC", scn).ExecuteReader();
                while (dr.Read()) objFirmaDurum.Yillar.Add(Convert.ToInt32(dr["Yil"]));
                dr.Close();
            }
            return objFirmaDurum.Durum = FirmaDurum.Hazir;
        }

        /// <summary>Checks user and password against the company's Kullanici table and keeps the user found.</summary>
        private bool KullaniciKontrol(string DBName)
        {
            // The user name is trimmed, the password taken as typed, and only active users match;
            // on a match the first row becomes Yonetim.AktifKullanici, otherwise that setting is
            // left as it was.
            using (SqlConnection scn = new SqlConnection(BaglantiCumlesi(DBName)))
            {
                scn.Open();
                SqlCommand cmd = new SqlCommand("SELECT KullaniciKodu, KullaniciAdi, Yonetici FROM Kullanici WHERE KullaniciAdi = @KullaniciAdi AND Sifre = @Sifre AND Aktif = 1", scn);
                cmd.Parameters.AddWithValue("@KullaniciAdi", teKullanici.Text.Trim());
                cmd.Parameters.AddWithValue("@Sifre", teSifre.Text);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read()) return false;
                    Kullanici kullanici = new Kullanici();
                    kullanici.KullaniciKodu = Convert.ToInt32(dr["KullaniciKodu"]);
                    kullanici.KullaniciAdi = Convert.ToString(dr["KullaniciAdi"]);
                    kullanici.Yonetici = Convert.ToBoolean(dr["Yonetici"]);
                    Yonetim.AktifKullanici = kullanici;
                    return true;
                }
            }
        }

        /// <summary>Lists the company databases of the server; the lock keeps the company choice from reacting meanwhile.</summary>
        private void FirmaListele()
        {
            blnKilit = true;
            lstDBName = new List<string>();
            cbeFirma.Properties.Items.Clear();
            using (SqlConnection scn = new SqlConnection(BaglantiCumlesi("master")))
            {
                scn.Open();
                SqlDataReader dr = new SqlCommand("SELECT name FROM sys.databases ORDER BY name", scn).ExecuteReader();
                while (dr.Read())
                {
                    string ad = Convert.ToString(dr["name"]);
                    // System databases are skipped whatever their case.
                    if (Array.IndexOf(new[] { "master", "model", "msdb", "tempdb" }, ad.ToLowerInvariant()) >= 0) continue;
                    lstDBName.Add(ad);
                    cbeFirma.Properties.Items.Add(ad);
                }
                dr.Close();
            }
            blnKilit = false;
        }

        /// <summary>Fills the working years of the company chosen or typed in cbeFirma.</summary>
        private void CalismaYiliListele()
        {
            cbeCalismaYili.Properties.Items.Clear();
            if (cbeFirma.Text.Trim().Length == 0) return;
            // Run for its side effect of replacing objFirmaDurum with the typed company's state; a
            // database that does not exist or has no tables gives no years.
            IsDBExists(cbeFirma.Text.Trim());
            foreach (int yil in objFirmaDurum.Yillar) cbeCalismaYili.Properties.Items.Add(yil);
            // Years are newest first: the operation date's year is chosen when listed, else
            // IndexOf gives -1 and Max lifts it to 0, the newest; with no years the date's year is
            // typed in instead.
            if (objFirmaDurum.Yillar.Count > 0)
                cbeCalismaYili.SelectedIndex = Math.Max(0, objFirmaDurum.Yillar.IndexOf(dteIslemTarihi.DateTime.Year));
            else
                cbeCalismaYili.Text = dteIslemTarihi.DateTime.Year.ToString();
        }
        #endregion
        #region Olaylar
        private void frmLogin_Load(object sender, EventArgs e)
        {
            dteIslemTarihi.DateTime = DateTime.Today;
            // FirmaListele has to finish and release the lock before the selection below, so that
            // selecting lists the company's years; IndexOf gives -1 when the setting's database is
            // not in the list, and then nothing is selected.
            FirmaListele();
            // The database of the connection setting is the company offered first.
            cbeFirma.SelectedIndex = lstDBName.IndexOf(new SqlConnectionStringBuilder(Sistem.HedefDBConnStr).InitialCatalog);
        }

        private void cmdGiris_Click(object sender, EventArgs e)
        {
            string firma = cbeFirma.Text.Trim();
            int yil;
            // The year must parse as a whole number; the password may be empty.
            if (firma.Length == 0 || teKullanici.Text.Trim().Length == 0 || !int.TryParse(cbeCalismaYili.Text, out yil))
            {
                MessageBox.Show("Firma, çalışma yılı ve kullanıcı adı boş bırakılamaz.", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Any state but Hazir, including a database that exists without Kullanici, offers
                // creation.
                if (IsDBExists(firma) != FirmaDurum.Hazir)
                {
                    if (MessageBox.Show(firma + " firması bulunamadı. Yeni firma oluşturulsun mu?", "Giriş", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    if (!KayitOlustur(firma)) return;
                    // Re-lists so the new database appears, then puts the typed name back.
                    FirmaListele();
                    cbeFirma.Text = firma;
                }

                if (!KullaniciKontrol(firma))
                {
                    MessageBox.Show("Kullanıcı adı veya şifre hatalı.", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    teSifre.Text = string.Empty;
                    teSifre.Focus();
                    return;
                }
            }
            catch (SqlException err)
            {
                MessageBox.Show(err.Message, "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only after the user check; from here on BaglantiCumlesi starts from the
            // company's own connection, and FirmaNo comes from the IsDBExists call made for this
            // company.
            Sistem.HedefDBConnStr = BaglantiCumlesi(firma);
            Sistem.Tarih = dteIslemTarihi.DateTime.Date;
            Ortam.FirmaNo = objFirmaDurum.FirmaNo;
            Ortam.Mekan = firma;
            Ortam.CalismaYili = yil;
            Tanimlar.Mekan = firma;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cbeFirma_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (blnKilit) return;
            CalismaYiliListele();
        }

        /// <summary>Enter after typing a company name lists its years and moves on.</summary>
        private void cbeFirma_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            CalismaYiliListele();
            // Moves the focus on as Tab would and marks the key handled.
            SelectNextControl(cbeFirma, true, true, true, true);
            e.Handled = true;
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

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFirma = new DevExpress.XtraEditors.LabelControl();
            this.cbeFirma = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCalismaYili = new DevExpress.XtraEditors.LabelControl();
            this.cbeCalismaYili = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblKullanici = new DevExpress.XtraEditors.LabelControl();
            this.teKullanici = new DevExpress.XtraEditors.TextEdit();
            this.lblSifre = new DevExpress.XtraEditors.LabelControl();
            this.teSifre = new DevExpress.XtraEditors.TextEdit();
            this.lblIslemTarihi = new DevExpress.XtraEditors.LabelControl();
            this.dteIslemTarihi = new DevExpress.XtraEditors.DateEdit();
            this.cmdGiris = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblFirma
            // 
            this.lblFirma.Location = new System.Drawing.Point(16, 19);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Text = "Firma";
            // 
            // cbeFirma
            // 
            this.cbeFirma.Location = new System.Drawing.Point(120, 16);
            this.cbeFirma.Name = "cbeFirma";
            this.cbeFirma.Size = new System.Drawing.Size(200, 20);
            this.cbeFirma.TabIndex = 0;
            this.cbeFirma.SelectedIndexChanged += new System.EventHandler(this.cbeFirma_SelectedIndexChanged);
            this.cbeFirma.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbeFirma_KeyDown);
            // 
            // lblCalismaYili
            // 
            this.lblCalismaYili.Location = new System.Drawing.Point(16, 49);
            this.lblCalismaYili.Name = "lblCalismaYili";
            this.lblCalismaYili.Text = "Çalışma Yılı";
            // 
            // cbeCalismaYili
            // 
            this.cbeCalismaYili.Location = new System.Drawing.Point(120, 46);
            this.cbeCalismaYili.Name = "cbeCalismaYili";
            this.cbeCalismaYili.Size = new System.Drawing.Size(200, 20);
            this.cbeCalismaYili.TabIndex = 1;
            // 
            // lblKullanici
            // 
            this.lblKullanici.Location = new System.Drawing.Point(16, 79);
            this.lblKullanici.Name = "lblKullanici";
            this.lblKullanici.Text = "Kullanıcı";
            // 
            // teKullanici
            // 
            this.teKullanici.Location = new System.Drawing.Point(120, 76);
            this.teKullanici.Name = "teKullanici";
            this.teKullanici.Size = new System.Drawing.Size(200, 20);
            this.teKullanici.TabIndex = 2;
            // 
            // lblSifre
            // 
            this.lblSifre.Location = new System.Drawing.Point(16, 109);
            this.lblSifre.Name = "lblSifre";
            this.lblSifre.Text = "Şifre";
            // 
            // teSifre
            // 
            this.teSifre.Location = new System.Drawing.Point(120, 106);
            this.teSifre.Name = "teSifre";
            this.teSifre.Properties.PasswordChar = '*';
            this.teSifre.Size = new System.Drawing.Size(200, 20);
            this.teSifre.TabIndex = 3;
            // 
            // lblIslemTarihi
            // 
            this.lblIslemTarihi.Location = new System.Drawing.Point(16, 139);
            this.lblIslemTarihi.Name = "lblIslemTarihi";
            this.lblIslemTarihi.Text = "İşlem Tarihi";
            // 
            // dteIslemTarihi
            // 
            this.dteIslemTarihi.Location = new System.Drawing.Point(120, 136);
            this.dteIslemTarihi.Name = "dteIslemTarihi";
            this.dteIslemTarihi.Size = new System.Drawing.Size(200, 20);
            this.dteIslemTarihi.TabIndex = 4;
            // 
            // cmdGiris
            // 
            this.cmdGiris.Location = new System.Drawing.Point(220, 172);
            this.cmdGiris.Name = "cmdGiris";
            this.cmdGiris.Size = new System.Drawing.Size(100, 28);
            this.cmdGiris.TabIndex = 5;
            this.cmdGiris.Text = "Giriş";
            this.cmdGiris.Click += new System.EventHandler(this.cmdGiris_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.cmdGiris;
            this.ClientSize = new System.Drawing.Size(340, 216);
            this.Controls.Add(this.lblFirma);
            this.Controls.Add(this.cbeFirma);
            this.Controls.Add(this.lblCalismaYili);
            this.Controls.Add(this.cbeCalismaYili);
            this.Controls.Add(this.lblKullanici);
            this.Controls.Add(this.teKullanici);
            this.Controls.Add(this.lblSifre);
            this.Controls.Add(this.teSifre);
            this.Controls.Add(this.lblIslemTarihi);
            this.Controls.Add(this.dteIslemTarihi);
            this.Controls.Add(this.cmdGiris);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Giriş";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl lblFirma;
        /// <summary>
        /// Picked from the list or typed; the trimmed text is the database name used throughout.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeFirma;
        private DevExpress.XtraEditors.LabelControl lblKullanici;
        private DevExpress.XtraEditors.TextEdit teKullanici;
        private DevExpress.XtraEditors.TextEdit teSifre;
        private DevExpress.XtraEditors.LabelControl lblSifre;
        private DevExpress.XtraEditors.LabelControl lblCalismaYili;
        private DevExpress.XtraEditors.SimpleButton cmdGiris;
        private DevExpress.XtraEditors.DateEdit dteIslemTarihi;
        private DevExpress.XtraEditors.LabelControl lblIslemTarihi;
        /// <summary>
        /// Free text, parsed as a whole-number year at login.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeCalismaYili;
    }
}
