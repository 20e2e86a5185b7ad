/*
 * Creates a new account by copying a chosen one. cmdCariTuret_Click opens one transaction and runs
 * the copy steps in a fixed order: the card first, then the ticked parent, invoice parent, routes,
 * prices, discounts and account stock codes, and finally the opening balance. Each step returns a
 * ResultInfo and runs only while the earlier steps succeeded; the first failure rolls everything
 * back and shows its message. After a commit, the account list is reread and the inputs are
 * cleared.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using pumaArac;
using pumaCari;
using pumaMerkez;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    public class frmCariTuret : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Accounts to derive from; lueCari picks one of them by CariKod.
        /// </summary>
        private CariKartList CariListe;

        private IContainer components;
        private LookUpEdit lueCari;
        private LabelControl lblCari;
        private LabelControl lblCariKod;
        private TextEdit teCariKod;
        private LabelControl lblCariKisaUnvan;
        private TextEdit teCariKisaUnvan;
        private CheckEdit chkStokFiyat;
        private CheckEdit chkSevkiyatFiyat;
        private CheckEdit chkGuzergah;
        private CheckEdit chkUstCari;
        private CheckEdit chkIskontoTanim;
        private GroupControl gcDevir;
        private DateEdit dteDevirTarih;
        private LabelControl lblDevirTarih;
        private TextEdit teDevirAlacak;
        private LabelControl lblDevirAlacak;
        private TextEdit teDevirBorc;
        private LabelControl lblDevirBorc;
        private SimpleButton cmdCariTuret;
        private CheckEdit chkResmiBilgiler;
        private SimpleButton cmdKapat;
        private DateEdit dteUstCari;
        private DateEdit dteUstCariFatura;
        private CheckEdit chkUstCariFatura;
        private CheckEdit chkCariStokKodlar;

        /// <summary>The official details, copied only when chkResmiBilgiler is ticked.</summary>
        private static readonly string[] ResmiBilgiler = { "CariResmiUnvan", "CariVergiNo", "CariVergiDairesi" };

        private void CariListele()
        {
            CariListe = new CariKartList();
            CariListe.Doldur("CariKod");
            lueCari.Properties.DataSource = CariListe;
        }

        /// <summary>
        /// Clears the new code, the title and both opening amounts; the dates and the ticks stay
        /// for the next derivation.
        /// </summary>
        private void Temizle()
        {
            teCariKod.EditValue = "";
            teCariKisaUnvan.EditValue = "";
            teDevirBorc.EditValue = 0;
            teDevirAlacak.EditValue = 0;
        }

        /// <summary>
        /// Picks the source account by its code, because lueCari's value member is CariKod.
        /// </summary>
        public void CariSec(string kod)
        {
            lueCari.EditValue = kod;
        }

        /// <summary>Runs a copy step's statement on the transaction; the result carries its error.</summary>
        private static ResultInfo Calistir(SqlTransaction trn, string sql, params object[] degerler)
        {
            ResultInfo ri = new ResultInfo();
            try
            {
                VTS.Calistir(trn, sql, degerler);
            }
            catch (SqlException err)
            {
                ri.Hata(err);
            }
            return ri;
        }

        /// <summary>
        /// Copies each CariKart.Sahalar property from mevcut to yeni, except the fields in kendi
        /// and, unless chkResmiBilgiler is ticked, the official details. It then records the
        /// current user as the opener and writes yeni in the transaction; the later steps use
        /// yeni.CariID after this write.
        /// </summary>
        private ResultInfo KartAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            ResultInfo ri = new ResultInfo();
            // Identity, the new code and title typed in, state and audit fields keep yeni's own
            // values.
            string[] kendi = { "CariID", "CariKod", "CariKisaUnvan", "CariKartDurum", "CariKayitTarihi", "CariIslemTarihi", "CariSilinmeTarihi", "CariKaydiAcanKullanici", "CariSilenKullanici" };
            foreach (PropertyInfo saha in CariKart.Sahalar)
                if (!kendi.Contains(saha.Name) && (chkResmiBilgiler.Checked || !ResmiBilgiler.Contains(saha.Name)))
                    saha.SetValue(yeni, saha.GetValue(mevcut));
            yeni.CariKaydiAcanKullanici = Yonetim.AktifKullanici.KullaniciAdi;
            try
            {
                yeni.Yaz(trn);
            }
            catch (SqlException err)
            {
                ri.Hata(err);
            }
            return ri;
        }

        /// <summary>
        /// Takes mevcut's most recent non-empty parent code (or invoice parent code when fatura is
        /// true) by start day, and stores it for yeni from the given day. With no such code there
        /// is nothing to copy, and the result is a success.
        /// </summary>
        private ResultInfo UstCariAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni, DateTime tarih, bool fatura)
        {
            string saha = fatura ? "FaturaUstCariKod" : "UstCariKod";
            DataTable dt = VTS.Tablo(trn, "SELECT " + saha + " FROM CariUstCari WHERE CariID = @p0 AND " + saha + " <> '' ORDER BY Baslangic DESC", mevcut.CariID);
            if (dt.Rows.Count == 0) return new ResultInfo();
            // A row for that day is inserted, or updated when it already exists. For example, when
            // both parent kinds use the same day, the second call fills the other column of the
            // row that the first call inserted.
            if (VTS.Tablo(trn, "SELECT 1 FROM CariUstCari WHERE CariID = @p0 AND Baslangic = @p1", yeni.CariID, tarih.Date).Rows.Count == 0)
                return Calistir(trn, "INSERT INTO CariUstCari (CariID, Baslangic, " + saha + ") VALUES (@p0, @p1, @p2)", yeni.CariID, tarih.Date, dt.Rows[0][0]);
            return Calistir(trn, "UPDATE CariUstCari SET " + saha + " = @p2 WHERE CariID = @p0 AND Baslangic = @p1", yeni.CariID, tarih.Date, dt.Rows[0][0]);
        }

        private ResultInfo GuzergahAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            // Copies every route membership together with its order number.
            return Calistir(trn, "INSERT INTO CariGuzergah (CariID, GuzergahID, Sira) SELECT @p1, GuzergahID, Sira FROM CariGuzergah WHERE CariID = @p0", mevcut.CariID, yeni.CariID);
        }

        private ResultInfo StokFiyatAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni, bool sevkiyat)
        {
            // sevkiyat selects the shipment price table, which is keyed by CariID. Otherwise
            // mevcut's daily price rows are copied under yeni's code, so C001A rows are written as
            // C002A rows, with both stamps set to now.
            if (sevkiyat)
                return Calistir(trn, "INSERT INTO SevkiyatFiyat (CariID, StokID, Fiyat) SELECT @p1, StokID, Fiyat FROM SevkiyatFiyat WHERE CariID = @p0", mevcut.CariID, yeni.CariID);
            // The daily prices name an account by its code followed by "A".
            return Calistir(trn, "INSERT INTO FiyatKart (StokKod, CariKod, Tarih, Fiyat1, Eski1Fiyat, Eski2Fiyat, OlusturmaTarihi, DegistirmeTarihi) SELECT StokKod, @p1, Tarih, Fiyat1, Eski1Fiyat, Eski2Fiyat, @p2, @p2 FROM FiyatKart WHERE CariKod = @p0",
                mevcut.CariKod + "A", yeni.CariKod + "A", DateTime.Now);
        }

        private ResultInfo IskontoTanimAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            // Copies each per-stock discount.
            return Calistir(trn, "INSERT INTO IskontoTanim (CariID, StokID, Iskonto) SELECT @p1, StokID, Iskonto FROM IskontoTanim WHERE CariID = @p0", mevcut.CariID, yeni.CariID);
        }

        private ResultInfo CariStokKodlarAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            // Copies the account's own stock codes and names, with their groups.
            return Calistir(trn, "INSERT INTO CariStokKod (StokID, CariID, StokKod, StokIsim, StokGurupKod, StokGurupIsim) SELECT StokID, @p1, StokKod, StokIsim, StokGurupKod, StokGurupIsim FROM CariStokKod WHERE CariID = @p0",
                mevcut.CariID, yeni.CariID);
        }

        /// <summary>
        /// Writes up to two opening movements on the day: a debit for borc and a credit for alacak,
        /// each only when its amount is above 0. For example, borc 100 with alacak 0 gives one B
        /// row, and writing nothing still counts as a success. The credit is skipped when the debit
        /// failed.
        /// </summary>
        private ResultInfo CariDevir(SqlConnection scn, SqlTransaction trn, CariKart yeni, DateTime tarih, double borc, double alacak)
        {
            ResultInfo ri = new ResultInfo();
            foreach (string ba in new[] { "B", "A" })
            {
                double tutar = ba == "B" ? borc : alacak;
                if (tutar > 0 && ri.Sonuc) ri = Calistir(trn, CariKart.DevirSql, yeni.CariID, tarih.Date, ba, tutar, ba == "B" ? tutar : 0, ba == "B" ? 0 : tutar, "Devir");
            }
            return ri;
        }


        public frmCariTuret()
        {
            InitializeComponent();
            CariListele();
            // All three dates start at Sistem.Tarih.
            dteDevirTarih.DateTime = dteUstCari.DateTime = dteUstCariFatura.DateTime = Sistem.Tarih;
            Temizle();
        }
        
        private void cmdKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// Records the new account from the chosen one with the ticked groups and the opening balance,
        /// all in one transaction: when a step fails nothing is kept.
        /// </summary>
        private void cmdCariTuret_Click(object sender, EventArgs e)
        {
            CariKart mevcut = CariListe.CariAl(Convert.ToString(lueCari.EditValue));
            CariKart yeni = new CariKart { CariKod = Convert.ToString(teCariKod.EditValue).Trim(), CariKisaUnvan = Convert.ToString(teCariKisaUnvan.EditValue).Trim() };
            // A missing source account, a blank code or a code already in use stops the method
            // before any write.
            if (mevcut == null || yeni.CariKod.Length == 0 || CariKart.KodVar(yeni.CariKod))
            {
                MessageBox.Show("Türetilecek cariyi ve kullanılmayan bir cari kodu giriniz.", VTM.ProgramAdi);
                return;
            }
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // Each step runs only while ri.Sonuc is true, so ri ends up holding the first
                // failure.
                ResultInfo ri = KartAktar(scn, trn, mevcut, yeni);
                if (ri.Sonuc && chkUstCari.Checked) ri = UstCariAktar(scn, trn, mevcut, yeni, dteUstCari.DateTime, false);
                if (ri.Sonuc && chkUstCariFatura.Checked) ri = UstCariAktar(scn, trn, mevcut, yeni, dteUstCariFatura.DateTime, true);
                if (ri.Sonuc && chkGuzergah.Checked) ri = GuzergahAktar(scn, trn, mevcut, yeni);
                if (ri.Sonuc && chkStokFiyat.Checked) ri = StokFiyatAktar(scn, trn, mevcut, yeni, false);
                if (ri.Sonuc && chkSevkiyatFiyat.Checked) ri = StokFiyatAktar(scn, trn, mevcut, yeni, true);
                if (ri.Sonuc && chkIskontoTanim.Checked) ri = IskontoTanimAktar(scn, trn, mevcut, yeni);
                if (ri.Sonuc && chkCariStokKodlar.Checked) ri = CariStokKodlarAktar(scn, trn, mevcut, yeni);
                if (ri.Sonuc) ri = CariDevir(scn, trn, yeni, dteDevirTarih.DateTime, Ortam.VeriOku_Input(teDevirBorc), Ortam.VeriOku_Input(teDevirAlacak));
                // On a failure the whole derivation is rolled back, including the card already
                // written.
                if (!ri.Sonuc)
                {
                    trn.Rollback();
                    MessageBox.Show("Cari türetilemedi: " + ri.ErrorDescription, VTM.ProgramAdi);
                    return;
                }
                trn.Commit();
            }
            MessageBox.Show(yeni.CariKod + " carisi türetildi.", VTM.ProgramAdi);
            // The list is reread so the new account can be picked as a source.
            CariListele();
            Temizle();
        }
        
        private void teCariKod_Leave(object sender, EventArgs e)
        {
            // Clears a code already in use as soon as the field is left; the derive button checks
            // the code again.
            if (CariKart.KodVar(Convert.ToString(teCariKod.EditValue).Trim()))
            {
                MessageBox.Show("Bu cari kodu kullanılıyor.", VTM.ProgramAdi);
                teCariKod.EditValue = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCari = new DevExpress.XtraEditors.LabelControl();
            this.lueCari = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCariKod = new DevExpress.XtraEditors.LabelControl();
            this.teCariKod = new DevExpress.XtraEditors.TextEdit();
            this.lblCariKisaUnvan = new DevExpress.XtraEditors.LabelControl();
            this.teCariKisaUnvan = new DevExpress.XtraEditors.TextEdit();
            this.chkResmiBilgiler = new DevExpress.XtraEditors.CheckEdit();
            this.chkUstCari = new DevExpress.XtraEditors.CheckEdit();
            this.dteUstCari = new DevExpress.XtraEditors.DateEdit();
            this.chkUstCariFatura = new DevExpress.XtraEditors.CheckEdit();
            this.dteUstCariFatura = new DevExpress.XtraEditors.DateEdit();
            this.chkGuzergah = new DevExpress.XtraEditors.CheckEdit();
            this.chkStokFiyat = new DevExpress.XtraEditors.CheckEdit();
            this.chkSevkiyatFiyat = new DevExpress.XtraEditors.CheckEdit();
            this.chkIskontoTanim = new DevExpress.XtraEditors.CheckEdit();
            this.chkCariStokKodlar = new DevExpress.XtraEditors.CheckEdit();
            this.gcDevir = new DevExpress.XtraEditors.GroupControl();
            this.lblDevirTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteDevirTarih = new DevExpress.XtraEditors.DateEdit();
            this.lblDevirBorc = new DevExpress.XtraEditors.LabelControl();
            this.teDevirBorc = new DevExpress.XtraEditors.TextEdit();
            this.lblDevirAlacak = new DevExpress.XtraEditors.LabelControl();
            this.teDevirAlacak = new DevExpress.XtraEditors.TextEdit();
            this.cmdCariTuret = new DevExpress.XtraEditors.SimpleButton();
            this.cmdKapat = new DevExpress.XtraEditors.SimpleButton();
            this.gcDevir.SuspendLayout();
            this.SuspendLayout();

            this.lblCari.Location = new System.Drawing.Point(12, 15);
            this.lblCari.Name = "lblCari";
            this.lblCari.Text = "Cari";
            this.lueCari.Location = new System.Drawing.Point(120, 12);
            this.lueCari.Name = "lueCari";
            this.lueCari.Size = new System.Drawing.Size(260, 20);
            this.lueCari.Properties.ValueMember = "CariKod";
            this.lueCari.Properties.DisplayMember = "CariKisaUnvan";
            this.lueCari.Properties.NullText = "";
            this.lblCariKod.Location = new System.Drawing.Point(12, 43);
            this.lblCariKod.Name = "lblCariKod";
            this.lblCariKod.Text = "Yeni Cari Kodu";
            this.teCariKod.Location = new System.Drawing.Point(120, 40);
            this.teCariKod.Name = "teCariKod";
            this.teCariKod.Size = new System.Drawing.Size(140, 20);
            this.teCariKod.Properties.MaxLength = 15;
            this.teCariKod.Leave += new System.EventHandler(this.teCariKod_Leave);
            this.lblCariKisaUnvan.Location = new System.Drawing.Point(12, 71);
            this.lblCariKisaUnvan.Name = "lblCariKisaUnvan";
            this.lblCariKisaUnvan.Text = "Kısa Ünvan";
            this.teCariKisaUnvan.Location = new System.Drawing.Point(120, 68);
            this.teCariKisaUnvan.Name = "teCariKisaUnvan";
            this.teCariKisaUnvan.Size = new System.Drawing.Size(260, 20);
            this.teCariKisaUnvan.Properties.MaxLength = 50;
            this.chkResmiBilgiler.Location = new System.Drawing.Point(12, 100);
            this.chkResmiBilgiler.Name = "chkResmiBilgiler";
            this.chkResmiBilgiler.Size = new System.Drawing.Size(200, 20);
            this.chkResmiBilgiler.Text = "Resmi Bilgiler";
            this.chkUstCari.Location = new System.Drawing.Point(12, 126);
            this.chkUstCari.Name = "chkUstCari";
            this.chkUstCari.Size = new System.Drawing.Size(200, 20);
            this.chkUstCari.Text = "Üst Cari";
            this.dteUstCari.Location = new System.Drawing.Point(220, 126);
            this.dteUstCari.Name = "dteUstCari";
            this.dteUstCari.Size = new System.Drawing.Size(120, 20);
            this.chkUstCariFatura.Location = new System.Drawing.Point(12, 152);
            this.chkUstCariFatura.Name = "chkUstCariFatura";
            this.chkUstCariFatura.Size = new System.Drawing.Size(200, 20);
            this.chkUstCariFatura.Text = "Fatura Üst Cari";
            this.dteUstCariFatura.Location = new System.Drawing.Point(220, 152);
            this.dteUstCariFatura.Name = "dteUstCariFatura";
            this.dteUstCariFatura.Size = new System.Drawing.Size(120, 20);
            this.chkGuzergah.Location = new System.Drawing.Point(12, 178);
            this.chkGuzergah.Name = "chkGuzergah";
            this.chkGuzergah.Size = new System.Drawing.Size(200, 20);
            this.chkGuzergah.Text = "Güzergahlar";
            this.chkStokFiyat.Location = new System.Drawing.Point(12, 204);
            this.chkStokFiyat.Name = "chkStokFiyat";
            this.chkStokFiyat.Size = new System.Drawing.Size(200, 20);
            this.chkStokFiyat.Text = "Stok Fiyatları";
            this.chkSevkiyatFiyat.Location = new System.Drawing.Point(12, 230);
            this.chkSevkiyatFiyat.Name = "chkSevkiyatFiyat";
            this.chkSevkiyatFiyat.Size = new System.Drawing.Size(200, 20);
            this.chkSevkiyatFiyat.Text = "Sevkiyat Fiyatları";
            this.chkIskontoTanim.Location = new System.Drawing.Point(12, 256);
            this.chkIskontoTanim.Name = "chkIskontoTanim";
            this.chkIskontoTanim.Size = new System.Drawing.Size(200, 20);
            this.chkIskontoTanim.Text = "İskonto Tanımları";
            this.chkCariStokKodlar.Location = new System.Drawing.Point(12, 282);
            this.chkCariStokKodlar.Name = "chkCariStokKodlar";
            this.chkCariStokKodlar.Size = new System.Drawing.Size(200, 20);
            this.chkCariStokKodlar.Text = "Cari Stok Kodları";

            this.gcDevir.Location = new System.Drawing.Point(12, 312);
            this.gcDevir.Name = "gcDevir";
            this.gcDevir.Size = new System.Drawing.Size(368, 20);
            this.gcDevir.Text = "Devir";
            this.gcDevir.Size = new System.Drawing.Size(368, 110);
            this.lblDevirTarih.Location = new System.Drawing.Point(10, 30);
            this.lblDevirTarih.Name = "lblDevirTarih";
            this.lblDevirTarih.Text = "Tarih";
            this.dteDevirTarih.Location = new System.Drawing.Point(100, 27);
            this.dteDevirTarih.Name = "dteDevirTarih";
            this.dteDevirTarih.Size = new System.Drawing.Size(120, 20);
            this.lblDevirBorc.Location = new System.Drawing.Point(10, 56);
            this.lblDevirBorc.Name = "lblDevirBorc";
            this.lblDevirBorc.Text = "Borç";
            this.teDevirBorc.Location = new System.Drawing.Point(100, 53);
            this.teDevirBorc.Name = "teDevirBorc";
            this.teDevirBorc.Size = new System.Drawing.Size(120, 20);
            this.lblDevirAlacak.Location = new System.Drawing.Point(10, 82);
            this.lblDevirAlacak.Name = "lblDevirAlacak";
            this.lblDevirAlacak.Text = "Alacak";
            this.teDevirAlacak.Location = new System.Drawing.Point(100, 79);
            this.teDevirAlacak.Name = "teDevirAlacak";
            this.teDevirAlacak.Size = new System.Drawing.Size(120, 20);
            this.teDevirBorc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDevirBorc.Properties.Mask.EditMask = "n2";
            this.teDevirAlacak.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.teDevirAlacak.Properties.Mask.EditMask = "n2";
            this.gcDevir.Controls.Add(this.lblDevirTarih);
            this.gcDevir.Controls.Add(this.dteDevirTarih);
            this.gcDevir.Controls.Add(this.lblDevirBorc);
            this.gcDevir.Controls.Add(this.teDevirBorc);
            this.gcDevir.Controls.Add(this.lblDevirAlacak);
            this.gcDevir.Controls.Add(this.teDevirAlacak);
            this.cmdCariTuret.Location = new System.Drawing.Point(174, 432);
            this.cmdCariTuret.Name = "cmdCariTuret";
            this.cmdCariTuret.Size = new System.Drawing.Size(100, 24);
            this.cmdCariTuret.Text = "Türet";
            this.cmdCariTuret.Click += new System.EventHandler(this.cmdCariTuret_Click);
            this.cmdKapat.Location = new System.Drawing.Point(280, 432);
            this.cmdKapat.Name = "cmdKapat";
            this.cmdKapat.Size = new System.Drawing.Size(100, 24);
            this.cmdKapat.Text = "Kapat";
            this.cmdKapat.Click += new System.EventHandler(this.cmdKapat_Click);

            this.ClientSize = new System.Drawing.Size(392, 468);
            this.Controls.Add(this.lblCari);
            this.Controls.Add(this.lueCari);
            this.Controls.Add(this.lblCariKod);
            this.Controls.Add(this.teCariKod);
            this.Controls.Add(this.lblCariKisaUnvan);
            this.Controls.Add(this.teCariKisaUnvan);
            this.Controls.Add(this.chkResmiBilgiler);
            this.Controls.Add(this.chkUstCari);
            this.Controls.Add(this.dteUstCari);
            this.Controls.Add(this.chkUstCariFatura);
            this.Controls.Add(this.dteUstCariFatura);
            this.Controls.Add(this.chkGuzergah);
            this.Controls.Add(this.chkStokFiyat);
            this.Controls.Add(this.chkSevkiyatFiyat);
            this.Controls.Add(this.chkIskontoTanim);
            this.Controls.Add(this.chkCariStokKodlar);
            this.Controls.Add(this.gcDevir);
            this.Controls.Add(this.cmdCariTuret);
            this.Controls.Add(this.cmdKapat);
            this.Name = "frmCariTuret";
            this.Text = "Cari Türet";
            this.gcDevir.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
