/*
 * Edits up to ten one-line notes attached to a document, stored in EvrakNot under a key of module,
 * object type and document id. The constructor picks the module and type from the serial number,
 * sets the id, then loads the stored notes into ten boxes. Saving replaces all stored notes under
 * that key with the non-empty boxes, in one transaction.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using pumaCari;
using pumaSistem;
using pumaMerkez;
using pumaMerkez.Helpers;

namespace zalbeVo
{
    public class frmEvrakNotlar : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key of the notes. The same three values select rows in Yukle and delete and insert them
        /// in Kaydet.
        /// </summary>
        private long lngEvrakID;
        private string strModul;
        private string strNesneTip;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit teNot01;
        private DevExpress.XtraEditors.TextEdit teNot02;
        private DevExpress.XtraEditors.TextEdit teNot03;
        private DevExpress.XtraEditors.TextEdit teNot04;
        private DevExpress.XtraEditors.TextEdit teNot05;
        private DevExpress.XtraEditors.TextEdit teNot06;
        private DevExpress.XtraEditors.TextEdit teNot07;
        private DevExpress.XtraEditors.TextEdit teNot08;
        private DevExpress.XtraEditors.TextEdit teNot09;
        private DevExpress.XtraEditors.TextEdit teNot10;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdKapat;

        /// <summary>
        /// Box order is note-number order: index i holds SiraNo i + 1. InitializeComponent calls
        /// this only after creating the ten boxes, so the array has no null entries there.
        /// </summary>
        private TextEdit[] Notlar()
        {
            return new TextEdit[] { teNot01, teNot02, teNot03, teNot04, teNot05, teNot06, teNot07, teNot08, teNot09, teNot10 };
        }
        /// <summary>Shows the document's notes (table EvrakNot, by module, type and document; SiraNo 1-10).</summary>
        private void Yukle()
        {
            TextEdit[] notlar = Notlar();
            // A stored SiraNo must lie between 1 and 10 to have a box. A box with no stored row
            // keeps its empty text.
            foreach (System.Data.DataRow satir in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT SiraNo, Notu FROM EvrakNot WHERE Modul = @p0 AND NesneTip = @p1 AND EvrakID = @p2",
                strModul, strNesneTip, lngEvrakID).Rows)
                notlar[System.Convert.ToInt32(satir["SiraNo"]) - 1].Text = satir["Notu"].ToString();
        }
        /// <summary>Writes the typed notes over the document's stored ones (an empty line is not kept).</summary>
        private bool Kaydet()
        {
            TextEdit[] notlar = Notlar();
            using (System.Data.SqlClient.SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                System.Data.SqlClient.SqlTransaction trn = scn.BeginTransaction();
                // Every stored note under the key is deleted first, so a box cleared since loading
                // loses its row instead of keeping the old text.
                VTS.Calistir(trn, "DELETE FROM EvrakNot WHERE Modul = @p0 AND NesneTip = @p1 AND EvrakID = @p2", strModul, strNesneTip, lngEvrakID);
                // Each non-empty box is stored trimmed under its own position. For example, boxes
                // 1 and 3 filled give SiraNo 1 and 3, with no row for 2.
                for (int i = 0; i < notlar.Length; i++)
                    if (notlar[i].Text.Trim().Length > 0)
                        VTS.Calistir(trn, "INSERT INTO EvrakNot (Modul, NesneTip, EvrakID, SiraNo, Notu) VALUES (@p0, @p1, @p2, @p3, @p4)", strModul, strNesneTip, lngEvrakID, i + 1, notlar[i].Text.Trim());
                trn.Commit();
            }
            // True is returned once the commit succeeds. A database exception propagates to
            // cmdKaydet_Click, and the form does not close.
            return true;
        }

        public frmEvrakNotlar(bool fatura, long id, string serino)
        {
            InitializeComponent();

            // Ordinary waybill/invoice documents use the same value for both module and type. The
            // two service serials switch to their own module and to the purchase waybill or
            // purchase invoice type.
            strModul = DB_MODUL_TIPI.CARI_IRSALIYEFATURA.Tipi;
            strNesneTip = DB_MODUL_TIPI.CARI_IRSALIYEFATURA.Tipi;
            if (serino == DB_CONST.SERVIS_EIRSALIYEALIS_SERNO)
            {
                strModul = DB_MODUL_TIPI.SERVIS_EIRSALIYEALIS.Tipi;
                strNesneTip = DB_OZELIRSALIYE_TIPI.ALIS_IRSALIYE.Tipi;
            }
            else if (serino == DB_CONST.SERVIS_EFATURAALIS_SERNO)
            {
                strModul = DB_MODUL_TIPI.SERVIS_EFATURAALIS.Tipi;
                strNesneTip = DB_OZELFATURA_TIPI.ALIS_FATURA.Tipi;
            }

            // The id must be set before Yukle, which selects by it.
            lngEvrakID = id;
            Yukle();
        }
        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            if (Kaydet()) Close();
        }
        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The ten boxes are named teNot01 to teNot10 and stacked 26 pixels apart, with the buttons
        /// below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
            this.teNot01 = new DevExpress.XtraEditors.TextEdit();
            this.teNot02 = new DevExpress.XtraEditors.TextEdit();
            this.teNot03 = new DevExpress.XtraEditors.TextEdit();
            this.teNot04 = new DevExpress.XtraEditors.TextEdit();
            this.teNot05 = new DevExpress.XtraEditors.TextEdit();
            this.teNot06 = new DevExpress.XtraEditors.TextEdit();
            this.teNot07 = new DevExpress.XtraEditors.TextEdit();
            this.teNot08 = new DevExpress.XtraEditors.TextEdit();
            this.teNot09 = new DevExpress.XtraEditors.TextEdit();
            this.teNot10 = new DevExpress.XtraEditors.TextEdit();
            TextEdit[] notlar = Notlar();
            for (int i = 0; i < notlar.Length; i++)
            {
                notlar[i].Name = "teNot" + (i + 1).ToString("00");
                notlar[i].Location = new System.Drawing.Point(12, 12 + i * 26);
                notlar[i].Size = new System.Drawing.Size(460, 20);
                this.Controls.Add(notlar[i]);
            }
            this.cmdKaydet.Location = new System.Drawing.Point(316, 280);
            this.cmdKaydet.Text = "Kaydet";
            this.cmdKaydet.Click += new System.EventHandler(this.cmdKaydet_Click);
            this.cmdKapat.Location = new System.Drawing.Point(397, 280);
            this.cmdKapat.Text = "Kapat";
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);
            this.Controls.Add(this.cmdKaydet);
            this.Controls.Add(this.cmdKapat);
            this.ClientSize = new System.Drawing.Size(484, 315);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Evrak Notları";
        }
    }
}
