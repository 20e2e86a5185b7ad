/*
 * Issues and deletes shipment receipts for dealer accounts. For issuing, the dealers on the chosen
 * route and code range each get a summed debit over the date range. Each one with a positive sum
 * gets a credit movement carrying a consecutive serial. All inserts happen in one transaction, and
 * the receipts are printed only after the commit. For deleting, receipt movements in a date range
 * whose serial shares a prefix and falls in a number range are removed. After construction, after
 * the prefix box loses focus, and after each issue or delete, Makbuz_SeriNo recomputes the
 * suggested start number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using pumaStok;
using pumaCari;
using pumaPersonel;
using pumaArac;
using DevExpress.XtraGrid.Columns;
using pumaSistem;

namespace zalbeVo
{
    public class frmSevkiyatMakbuz : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Loaded once in the constructor; only names of receipt-type designs reach the design
        /// combo.
        /// </summary>
        EvrakDizaynList DizaynListesi;
        AracGuzergahList GuzergahListesi;
        /// <summary>
        /// Rebuilt by BayiListele whenever the route changes; both ends of the dealer code range
        /// bind to it.
        /// </summary>
        CariKartList BayiListesi;
        /// <summary>
        /// A fresh PrinterSettings reports the system default printer, which is preselected in the
        /// printer combo.
        /// </summary>
        string VarsayilanYazici;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblMKTarih;
        private DevExpress.XtraEditors.DateEdit dteMKTarih1;
        private DevExpress.XtraEditors.DateEdit dteMKTarih0;
        private DevExpress.XtraEditors.LabelControl lblMKGuzergah;
        private DevExpress.XtraEditors.GroupControl gcMakbuzKes;
        private DevExpress.XtraEditors.LookUpEdit lueMKGuzergah;
        private DevExpress.XtraEditors.LabelControl lblMKSevkNo;
        private DevExpress.XtraEditors.LabelControl lblMKSevkNoAciklama;
        private DevExpress.XtraEditors.SpinEdit speSevkiyatNo;
        private DevExpress.XtraEditors.LabelControl lblMKCari;
        private DevExpress.XtraEditors.LookUpEdit lueMKBayi1;
        private DevExpress.XtraEditors.LookUpEdit lueMKBayi0;
        private DevExpress.XtraEditors.TextEdit teMKBaslangicSeri;
        private DevExpress.XtraEditors.LabelControl lblMKBaslangicSNo;
        private DevExpress.XtraEditors.TextEdit teMKBaslangicNo;
        private DevExpress.XtraEditors.LabelControl lblMKDizayn;
        private DevExpress.XtraEditors.ComboBoxEdit cbeMKDizayn;
        private DevExpress.XtraEditors.SimpleButton cmdMakbuzKes;
        private DevExpress.XtraEditors.GroupControl gcMakbuzSil;
        private DevExpress.XtraEditors.DateEdit dteMSTarih1;
        private DevExpress.XtraEditors.DateEdit dteMSTarih0;
        private DevExpress.XtraEditors.LabelControl lblMSTarih;
        private DevExpress.XtraEditors.LabelControl lblMSSeriNo;
        private DevExpress.XtraEditors.TextEdit teMSSeriNo0;
        private DevExpress.XtraEditors.TextEdit teMSSeriNo1;
        private DevExpress.XtraEditors.SimpleButton cmdMakbuzSil;
        private DevExpress.XtraEditors.ComboBoxEdit cbeMKYazici;
        private DevExpress.XtraEditors.LabelControl lblMKYazici;

        /// <summary>The shipment-receipt operation (CariIslemTip).</summary>
        const pumaCari.CariHareket.CariIslemTipi Islem = pumaCari.CariHareket.CariIslemTipi.SevkiyatMakbuz;

        /// <summary>Puts the next free number of the start serial's prefix (one after the highest issued) in the start number.</summary>
        public void Makbuz_SeriNo()
        {
            // Starting at 0 means a prefix with no issued serials yields a start number of 1.
            long enbuyuk = 0;
            // All receipt serials are read regardless of date, so numbering runs per prefix across
            // every date.
            foreach (System.Data.DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT MakbuzSNo FROM CariHareket WHERE IslemTip = @p0", (int)Islem).Rows)
            {
                string onek;
                long no;
                // Example: prefix "MK" with serials "MK12", "MK7" and "AB30" gives 12, so the
                // start becomes 13; other prefixes and serials without trailing digits are
                // ignored.
                if (SeriNo(dr[0].ToString(), out onek, out no) && onek == teMKBaslangicSeri.Text.Trim()) enbuyuk = Math.Max(enbuyuk, no);
            }
            teMKBaslangicNo.Text = (enbuyuk + 1).ToString();
        }

        /// <summary>Splits a serial into its prefix and its trailing number (false when it has none).</summary>
        static bool SeriNo(string seri, out string onek, out long no)
        {
            // Walks back over trailing digits: "MK0045" leaves i = 2, giving prefix "MK" and
            // number 45; "ABC" has no digits, so TryParse fails and false is returned.
            int i = seri.Length;
            while (i > 0 && char.IsDigit(seri[i - 1])) i--;
            onek = seri.Substring(0, i);
            return long.TryParse(seri.Substring(i), out no);
        }

        public frmSevkiyatMakbuz()
        {
            InitializeComponent();
            // All four date boxes start on the day of the system date.
            dteMKTarih0.DateTime = dteMKTarih1.DateTime = dteMSTarih0.DateTime = dteMSTarih1.DateTime = Sistem.Tarih.Date;
            DizaynListesi = new EvrakDizaynList();
            foreach (System.Data.DataRow dr in DizaynListesi.Liste.Select("EvrakTip = " + (int)pumaYazdir.EvrakTip.Makbuz)) cbeMKDizayn.Properties.Items.Add(dr["Isim"].ToString());
            // With no receipt designs the combo stays blank, and issuing then refuses to run.
            if (cbeMKDizayn.Properties.Items.Count > 0) cbeMKDizayn.SelectedIndex = 0;
            VarsayilanYazici = new System.Drawing.Printing.PrinterSettings().PrinterName;
            foreach (string yazici in System.Drawing.Printing.PrinterSettings.InstalledPrinters) cbeMKYazici.Properties.Items.Add(yazici);
            cbeMKYazici.Text = VarsayilanYazici;
            GuzergahListesi = new AracGuzergahList();
            GuzergahListesi.Listele(0, false);
            // The lookup shows route names but holds the ID, which BayiListele and the issue query
            // read.
            lueMKGuzergah.Properties.ValueMember = "ID";
            lueMKGuzergah.Properties.DisplayMember = "Isim";
            lueMKGuzergah.Properties.DataSource = GuzergahListesi.Liste;
            // Runs after the route lookup is bound and before the numbering, which reads the
            // still-empty prefix box; an empty prefix matches digit-only serials.
            BayiListele();
            Makbuz_SeriNo();
        }

        /// <summary>The dealers (trading accounts) of the chosen route, or every one without a route.</summary>
        void BayiListele()
        {
            BayiListesi = new CariKartList();
            // A null route becomes 0, and the "@p1 = 0" branch then lets every account through.
            BayiListesi.Listele(1, false, true, "", "@p1 = 0 OR CariID IN (SELECT CariID FROM CariGuzergah WHERE GuzergahID = @p1)", Convert.ToInt64(lueMKGuzergah.EditValue ?? 0L));
            foreach (LookUpEdit lue in new LookUpEdit[] { lueMKBayi0, lueMKBayi1 })
            {
                lue.Properties.ValueMember = "CariKod";
                lue.Properties.DisplayMember = "CariKod";
                lue.Properties.DataSource = BayiListesi;
                // Clearing both ends means a route change always resets the dealer code range to
                // open.
                lue.EditValue = null;
            }
        }

        /// <summary>
        /// Gives each dealer of the route and code range whose debits of the days come to more than
        /// nothing a receipt for them (a credit movement of the shipment-receipt operation) with the
        /// next serial from the start one, in the route's order, and prints them with the design on the printer.
        /// </summary>
        private void cmdMakbuzKes_Click(object sender, EventArgs e)
        {
            long no;
            if (cbeMKDizayn.Text == "" || !long.TryParse(teMKBaslangicNo.Text, out no))
            {
                MessageBox.Show("Dizayn ve başlangıç numarası giriniz.", Text);
                return;
            }
            string onek = teMKBaslangicSeri.Text.Trim();
            System.Collections.Generic.List<string> seriler = new System.Collections.Generic.List<string>();
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // Sums each account's debits from non-receipt movements from the start day up to
                // the day after the end day, so the whole end day counts. No route (0) or an empty
                // code bound leaves that filter open; codes compare as strings, and rows sort by
                // route order, then code.
                foreach (System.Data.DataRow dr in VTS.Tablo(trn, "SELECT c.CariID, (SELECT COALESCE(SUM(h.Borc), 0) FROM CariHareket h WHERE h.CariID = c.CariID AND h.IslemTip <> @p0 AND h.Tarih >= @p1 AND h.Tarih < @p2) AS Tutar " +
                    "FROM CariKart c LEFT JOIN CariGuzergah g ON g.CariID = c.CariID AND g.GuzergahID = @p3 WHERE c.CariTipi = 1 AND c.CariKartDurum <> 3 AND (@p3 = 0 OR g.GuzergahID IS NOT NULL) " +
                    "AND (@p4 = '' OR c.CariKod >= @p4) AND (@p5 = '' OR c.CariKod <= @p5) ORDER BY g.Sira, c.CariKod",
                    (int)Islem, dteMKTarih0.DateTime.Date, dteMKTarih1.DateTime.Date.AddDays(1), Convert.ToInt64(lueMKGuzergah.EditValue ?? 0L), Convert.ToString(lueMKBayi0.EditValue ?? ""), Convert.ToString(lueMKBayi1.EditValue ?? "")).Rows)
                {
                    double tutar = Convert.ToDouble(dr["Tutar"]);
                    // Accounts with a zero or negative sum are skipped and use up no serial.
                    if (tutar <= 0) continue;
                    // Example: prefix "MK", start 13, third receipt gives "MK15"; leading zeros of
                    // an earlier "MK0012" style are not kept.
                    string seri = onek + (no + seriler.Count);
                    // The credit is dated on the end day with the same receipt date, records the
                    // summed amount as both Alacak and Tutar, and writes the shipment number into
                    // the description and Kod1.
                    VTS.Calistir(trn, "INSERT INTO CariHareket (CariID, Tarih, IslemTip, Aciklama, Alacak, BA, Tutar, Kod1, MakbuzSNo, MakbuzTarih) VALUES (@p0, @p1, @p2, @p3, @p4, 'A', @p4, @p5, @p6, @p1)",
                        dr["CariID"], dteMKTarih1.DateTime.Date, (int)Islem, "Sevkiyat " + speSevkiyatNo.Value, tutar, speSevkiyatNo.Value.ToString(), seri);
                    seriler.Add(seri);
                }
                // Committed before printing, so a printing failure leaves the inserted receipts in
                // place.
                trn.Commit();
                // Sets the printer on pumaYazdir.Cikti before any receipt prints.
                pumaYazdir.Cikti.Yazici = cbeMKYazici.Text;
                foreach (string seri in seriler)
                    new pumaYazdir.Makbuz(scn, null, cbeMKDizayn.Text, Islem, seri, true).Yazdir(this, false);
            }
            // Refreshes the start number so the next run continues after the serials just issued.
            Makbuz_SeriNo();
            MessageBox.Show(seriler.Count + " makbuz kesildi.", Text);
        }

        /// <summary>Deletes the shipment receipts of the days whose serial has the prefix of the range's and a number within it.</summary>
        private void cmdMakbuzSil_Click(object sender, EventArgs e)
        {
            string onek0, onek1;
            long no0, no1;
            // Both ends must parse and share one prefix, for example "MK10" to "MK20"; "MK10" to
            // "AB20" is rejected.
            if (!SeriNo(teMSSeriNo0.Text.Trim(), out onek0, out no0) || !SeriNo(teMSSeriNo1.Text.Trim(), out onek1, out no1) || onek0 != onek1)
            {
                MessageBox.Show("Seri numaralarını aynı ön ekle giriniz.", Text);
                return;
            }
            int silinen = 0;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // Filters on MakbuzTarih rather than Tarih, with the end day included.
                foreach (System.Data.DataRow dr in VTS.Tablo(trn, "SELECT HareketID, MakbuzSNo FROM CariHareket WHERE IslemTip = @p0 AND MakbuzTarih >= @p1 AND MakbuzTarih < @p2",
                    (int)Islem, dteMSTarih0.DateTime.Date, dteMSTarih1.DateTime.Date.AddDays(1)).Rows)
                {
                    string onek;
                    long no;
                    // The range check runs in code because the number sits inside the string, so
                    // "MK9" falls between "MK5" and "MK10" numerically. A range whose start
                    // exceeds its end deletes nothing.
                    if (SeriNo(dr["MakbuzSNo"].ToString(), out onek, out no) && onek == onek0 && no >= no0 && no <= no1)
                        silinen += VTS.Calistir(trn, "DELETE FROM CariHareket WHERE HareketID = @p0", dr["HareketID"]);
                }
                trn.Commit();
            }
            // Recomputes the start number, so deleted top numbers can be issued again.
            Makbuz_SeriNo();
            MessageBox.Show(silinen + " makbuz silindi.", Text);
        }

        private void lueMKGuzergah_EditValueChanged(object sender, EventArgs e)
        {
            // Reloads the dealers for the new route, which also clears the code range.
            BayiListele();
        }

        /// <summary>Delete takes the route off (every dealer).</summary>
        private void lueMKGuzergah_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting the value to null changes it, so the change handler then lists every dealer.
            if (e.KeyCode == Keys.Delete) lueMKGuzergah.EditValue = null;
        }

        private void teMKSeriNo_Leave(object sender, EventArgs e)
        {
            // Only the prefix box triggers this, and any start number typed earlier is overwritten
            // for the new prefix.
            Makbuz_SeriNo();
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
        /// Creates the controls, wires the five event handlers, and lays out the issue group above
        /// the delete group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcMakbuzKes = new DevExpress.XtraEditors.GroupControl();
            this.lblMKTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteMKTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteMKTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.lblMKGuzergah = new DevExpress.XtraEditors.LabelControl();
            this.lueMKGuzergah = new DevExpress.XtraEditors.LookUpEdit();
            this.lblMKSevkNo = new DevExpress.XtraEditors.LabelControl();
            this.speSevkiyatNo = new DevExpress.XtraEditors.SpinEdit();
            this.lblMKSevkNoAciklama = new DevExpress.XtraEditors.LabelControl();
            this.lblMKCari = new DevExpress.XtraEditors.LabelControl();
            this.lueMKBayi0 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueMKBayi1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lblMKBaslangicSNo = new DevExpress.XtraEditors.LabelControl();
            this.teMKBaslangicSeri = new DevExpress.XtraEditors.TextEdit();
            this.teMKBaslangicNo = new DevExpress.XtraEditors.TextEdit();
            this.lblMKDizayn = new DevExpress.XtraEditors.LabelControl();
            this.cbeMKDizayn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMKYazici = new DevExpress.XtraEditors.LabelControl();
            this.cbeMKYazici = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdMakbuzKes = new DevExpress.XtraEditors.SimpleButton();
            this.gcMakbuzSil = new DevExpress.XtraEditors.GroupControl();
            this.lblMSTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteMSTarih0 = new DevExpress.XtraEditors.DateEdit();
            this.dteMSTarih1 = new DevExpress.XtraEditors.DateEdit();
            this.lblMSSeriNo = new DevExpress.XtraEditors.LabelControl();
            this.teMSSeriNo0 = new DevExpress.XtraEditors.TextEdit();
            this.teMSSeriNo1 = new DevExpress.XtraEditors.TextEdit();
            this.cmdMakbuzSil = new DevExpress.XtraEditors.SimpleButton();

            this.lueMKGuzergah.EditValueChanged += new System.EventHandler(this.lueMKGuzergah_EditValueChanged);
            this.lueMKGuzergah.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lueMKGuzergah_KeyDown);
            this.teMKBaslangicSeri.Leave += new System.EventHandler(this.teMKSeriNo_Leave);
            this.cmdMakbuzKes.Click += new System.EventHandler(this.cmdMakbuzKes_Click);
            this.cmdMakbuzSil.Click += new System.EventHandler(this.cmdMakbuzSil_Click);
            this.lblMKTarih.Location = new System.Drawing.Point(12, 33);
            this.lblMKTarih.Text = "Tarih";
            this.dteMKTarih0.Location = new System.Drawing.Point(130, 30);
            this.dteMKTarih0.Size = new System.Drawing.Size(100, 20);
            this.dteMKTarih1.Location = new System.Drawing.Point(240, 30);
            this.dteMKTarih1.Size = new System.Drawing.Size(100, 20);
            this.lblMKGuzergah.Location = new System.Drawing.Point(12, 61);
            this.lblMKGuzergah.Text = "Güzergah";
            this.lueMKGuzergah.Location = new System.Drawing.Point(130, 58);
            this.lueMKGuzergah.Size = new System.Drawing.Size(210, 20);
            this.lblMKSevkNo.Location = new System.Drawing.Point(12, 89);
            this.lblMKSevkNo.Text = "Sevkiyat No";
            this.speSevkiyatNo.Location = new System.Drawing.Point(130, 86);
            this.speSevkiyatNo.Size = new System.Drawing.Size(100, 20);
            this.speSevkiyatNo.Properties.IsFloatValue = false;
            this.lblMKSevkNoAciklama.Location = new System.Drawing.Point(240, 89);
            this.lblMKSevkNoAciklama.Text = "(açıklamaya yazılır)";
            this.lblMKCari.Location = new System.Drawing.Point(12, 117);
            this.lblMKCari.Text = "Bayi";
            this.lueMKBayi0.Location = new System.Drawing.Point(130, 114);
            this.lueMKBayi0.Size = new System.Drawing.Size(100, 20);
            this.lueMKBayi1.Location = new System.Drawing.Point(240, 114);
            this.lueMKBayi1.Size = new System.Drawing.Size(100, 20);
            this.lblMKBaslangicSNo.Location = new System.Drawing.Point(12, 145);
            this.lblMKBaslangicSNo.Text = "Başlangıç Seri / No";
            this.teMKBaslangicSeri.Location = new System.Drawing.Point(130, 142);
            this.teMKBaslangicSeri.Size = new System.Drawing.Size(100, 20);
            this.teMKBaslangicNo.Location = new System.Drawing.Point(240, 142);
            this.teMKBaslangicNo.Size = new System.Drawing.Size(100, 20);
            this.lblMKDizayn.Location = new System.Drawing.Point(12, 173);
            this.lblMKDizayn.Text = "Dizayn";
            this.cbeMKDizayn.Location = new System.Drawing.Point(130, 170);
            this.cbeMKDizayn.Size = new System.Drawing.Size(210, 20);
            this.lblMKYazici.Location = new System.Drawing.Point(12, 201);
            this.lblMKYazici.Text = "Yazıcı";
            this.cbeMKYazici.Location = new System.Drawing.Point(130, 198);
            this.cbeMKYazici.Size = new System.Drawing.Size(210, 20);
            this.cmdMakbuzKes.Location = new System.Drawing.Point(240, 228);
            this.cmdMakbuzKes.Size = new System.Drawing.Size(100, 25);
            this.cmdMakbuzKes.Text = "Makbuz Kes";
            this.lblMSTarih.Location = new System.Drawing.Point(12, 33);
            this.lblMSTarih.Text = "Tarih";
            this.dteMSTarih0.Location = new System.Drawing.Point(130, 30);
            this.dteMSTarih0.Size = new System.Drawing.Size(100, 20);
            this.dteMSTarih1.Location = new System.Drawing.Point(240, 30);
            this.dteMSTarih1.Size = new System.Drawing.Size(100, 20);
            this.lblMSSeriNo.Location = new System.Drawing.Point(12, 61);
            this.lblMSSeriNo.Text = "Seri No";
            this.teMSSeriNo0.Location = new System.Drawing.Point(130, 58);
            this.teMSSeriNo0.Size = new System.Drawing.Size(100, 20);
            this.teMSSeriNo1.Location = new System.Drawing.Point(240, 58);
            this.teMSSeriNo1.Size = new System.Drawing.Size(100, 20);
            this.cmdMakbuzSil.Location = new System.Drawing.Point(240, 88);
            this.cmdMakbuzSil.Size = new System.Drawing.Size(100, 25);
            this.cmdMakbuzSil.Text = "Makbuz Sil";
            this.gcMakbuzKes.Location = new System.Drawing.Point(12, 12);
            this.gcMakbuzKes.Size = new System.Drawing.Size(355, 265);
            this.gcMakbuzKes.Text = "Makbuz Kes";
            this.gcMakbuzSil.Location = new System.Drawing.Point(12, 287);
            this.gcMakbuzSil.Size = new System.Drawing.Size(355, 125);
            this.gcMakbuzSil.Text = "Makbuz Sil";
            this.ClientSize = new System.Drawing.Size(379, 421);
            this.Text = "Sevkiyat Makbuz";

            this.gcMakbuzKes.Controls.Add(this.lblMKTarih);
            this.gcMakbuzKes.Controls.Add(this.dteMKTarih0);
            this.gcMakbuzKes.Controls.Add(this.dteMKTarih1);
            this.gcMakbuzKes.Controls.Add(this.lblMKGuzergah);
            this.gcMakbuzKes.Controls.Add(this.lueMKGuzergah);
            this.gcMakbuzKes.Controls.Add(this.lblMKSevkNo);
            this.gcMakbuzKes.Controls.Add(this.speSevkiyatNo);
            this.gcMakbuzKes.Controls.Add(this.lblMKSevkNoAciklama);
            this.gcMakbuzKes.Controls.Add(this.lblMKCari);
            this.gcMakbuzKes.Controls.Add(this.lueMKBayi0);
            this.gcMakbuzKes.Controls.Add(this.lueMKBayi1);
            this.gcMakbuzKes.Controls.Add(this.lblMKBaslangicSNo);
            this.gcMakbuzKes.Controls.Add(this.teMKBaslangicSeri);
            this.gcMakbuzKes.Controls.Add(this.teMKBaslangicNo);
            this.gcMakbuzKes.Controls.Add(this.lblMKDizayn);
            this.gcMakbuzKes.Controls.Add(this.cbeMKDizayn);
            this.gcMakbuzKes.Controls.Add(this.lblMKYazici);
            this.gcMakbuzKes.Controls.Add(this.cbeMKYazici);
            this.gcMakbuzKes.Controls.Add(this.cmdMakbuzKes);
            this.gcMakbuzSil.Controls.Add(this.lblMSTarih);
            this.gcMakbuzSil.Controls.Add(this.dteMSTarih0);
            this.gcMakbuzSil.Controls.Add(this.dteMSTarih1);
            this.gcMakbuzSil.Controls.Add(this.lblMSSeriNo);
            this.gcMakbuzSil.Controls.Add(this.teMSSeriNo0);
            this.gcMakbuzSil.Controls.Add(this.teMSSeriNo1);
            this.gcMakbuzSil.Controls.Add(this.cmdMakbuzSil);
            this.Controls.Add(this.gcMakbuzKes);
            this.Controls.Add(this.gcMakbuzSil);
        }
    }
}
