/*
 * A form that merges one account or stock card into another. Every reference to the source card,
 * by ID or by code, is pointed at the target, and the source's own rows and then the card itself
 * are deleted. All of this runs in one transaction, committed only when every step succeeded. The
 * combo picks the kind and KartTipSecim loads the cards of that kind. HedefTabloDoldur offers
 * every card but the chosen source as a target, and cmdAktar_Click asks for confirmation, runs
 * CariAktar or StokAktar, and reloads the lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using pumaCari;
using pumaSistem;
namespace zalbeVo
{
    public class frmKartKonsolidasyon : XtraForm
    {
        /// <summary>
        /// The cards of the chosen kind as KOD and ISIM. HedefTablo is a copy without the chosen
        /// source, so source and target cannot be the same card.
        /// </summary>
        DataTable KaynakTablo;
        DataTable HedefTablo;
        /// <summary>
        /// The columns that name an account (or a stock) by its ID ("table.column"), those that name
        /// it by its code, and the tables whose rows are the card's own (keyed by it), which go with it.
        /// </summary>
        static readonly string[] CariIDSahalar = { "CariHareket.CariID", "CekSenet.CariID", "Desen.CariID", "MasrafHareket.CariID", "CariStokKod.CariID", "CariFaturaGurup.CariID",
            "ARACSEVK.ARACID", "CariUstCari.CariID", "CariLog.CariID", "CariGuzergah.CariID", "SevkiyatFiyat.CariID", "IskontoTanim.CariID" };
        static readonly string[] CariKodSahalar = { "SIPARIS.CARIKODU", "FATURA.CARIKODU", "MAGAZAMERKEZ.MerkezCariKodu", "StokBankaTanim.CariKod", "CariUstCari.UstCariKod", "CariUstCari.FaturaUstCariKod" };
        static readonly string[] CariKendiTablolar = { "CariOzelBilgi", "CariKonum", "HPersonelCari", "pumaCariSonDurum", "pumaAracCariSonDurum", "pumaPersonelCariSonDurum" };
        static readonly string[] StokIDSahalar = { "StokHareket.StokID", "StokBarkod.StokID", "StokKriterFiyat.StokID", "CariStokKod.StokID", "CariFaturaGurup.StokID", "StokPaketIcerik.StokID",
            "StokPaketIcerik.IcerikStokID", "RECETE.STOKID", "RECETEDETAY.STOKID", "StokLog.StokID", "SevkiyatFiyat.StokID", "IskontoTanim.StokID" };
        static readonly string[] StokKodSahalar = { "FiyatKart.StokKod", "StokBankaTanim.StokKod", "ServisEntegrasyon.StokKod", "SIPARIS.KALEMSTOKKODU", "FATURA.KALEMSTOKKODU", "RaporHavuzTezgahSatis.StokKod" };
        static readonly string[] StokKendiTablolar = { "StokBirim", "StokParametre", "pumaStokSonDurum" };
        private IContainer components;
        private LabelControl lblKartTip;
        private ComboBoxEdit cbeKartTip;
        private LookUpEdit lueKaynak;
        private LabelControl lblYon;
        private LookUpEdit lueHedef;
        private SimpleButton cmdAktar;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void KartTipSecim()
        {
            // Index 0 means accounts. Accounts with CariKartDurum 3 and stocks marked Silindi are
            // left out.
            KaynakTablo = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), cbeKartTip.SelectedIndex == 0
                ? "SELECT CariKod AS KOD, CariKod + ' ' + CariKisaUnvan AS ISIM FROM CariKart WHERE CariKartDurum <> 3 ORDER BY CariKod"
                : "SELECT StokKod AS KOD, StokKod + ' ' + StokIsim AS ISIM FROM StokKarti WHERE Silindi = 0 ORDER BY StokKod");
            // The source is cleared so that a code of the other kind is not kept as the selection.
            lueKaynak.EditValue = null;
            lueKaynak.Properties.DataSource = KaynakTablo;
            HedefTabloDoldur();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HedefTabloDoldur()
        {
            HedefTablo = KaynakTablo.Copy();
            // Quotes in the code are doubled for the Select filter. With no source chosen, the
            // filter removes only rows with an empty code.
            foreach (DataRow dr in HedefTablo.Select("KOD = '" + Convert.ToString(lueKaynak.EditValue).Replace("'", "''") + "'"))
                HedefTablo.Rows.Remove(dr);
            // The target is cleared as well, since it may be the card just removed from the list.
            lueHedef.EditValue = null;
            lueHedef.Properties.DataSource = HedefTablo;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CariAktar(SqlConnection scn,SqlTransaction trn,string kaynakkod, string hedefkod)
        {
            // Stops at the first failure so that the caller rolls back. The second call only
            // renames code columns, because tablo is null.
            if (!KartAktar(trn, "CariKart", "CariID", "CariKod", "CARI", kaynakkod, hedefkod, CariIDSahalar, CariKodSahalar, CariKendiTablolar)) return false;
            // An account's own prices name it by its code followed by "A".
            return KartAktar(trn, null, null, null, null, kaynakkod + "A", hedefkod + "A", new string[0], new[] { "FiyatKart.CariKod" }, new string[0]);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool StokAktar(SqlConnection scn,SqlTransaction trn,string kaynakkod, string hedefkod)
        {
            // Stock cards have no second price step like accounts.
            return KartAktar(trn, "StokKarti", "StokID", "StokKod", "STOK", kaynakkod, hedefkod, StokIDSahalar, StokKodSahalar, StokKendiTablolar);
        }

        /// <summary>
        /// Points every column that names the source card (by ID or by code) at the target card, takes
        /// the card's files and references along, drops the source's own rows and then the source card
        /// itself (tablo null: only the code columns); false when a statement fails.
        /// </summary>
        bool KartAktar(SqlTransaction trn, string tablo, string idSaha, string kodSaha, string arsivTablo, string kaynakkod, string hedefkod, string[] idSahalar, string[] kodSahalar, string[] kendiTablolar)
        {
            try
            {
                // Code columns go first, and run in the tablo-null case too. Each table.column
                // entry is split at the dot: SIPARIS.CARIKODU updates SIPARIS, setting CARIKODU
                // from the source code to the target code.
                foreach (string saha in kodSahalar)
                    VTS.Calistir(trn, "UPDATE " + saha.Split('.')[0] + " SET " + saha.Split('.')[1] + " = @p0 WHERE " + saha.Split('.')[1] + " = @p1", hedefkod, kaynakkod);
                if (tablo == null) return true;
                // Both IDs are read inside the transaction by code, so each code must exist in the
                // card table for Rows[0] to be there.
                object kaynak = VTS.Tablo(trn, "SELECT " + idSaha + " FROM " + tablo + " WHERE " + kodSaha + " = @p0", kaynakkod).Rows[0][0];
                object hedef = VTS.Tablo(trn, "SELECT " + idSaha + " FROM " + tablo + " WHERE " + kodSaha + " = @p0", hedefkod).Rows[0][0];
                foreach (string saha in idSahalar)
                    VTS.Calistir(trn, "UPDATE " + saha.Split('.')[0] + " SET " + saha.Split('.')[1] + " = @p0 WHERE " + saha.Split('.')[1] + " = @p1", hedef, kaynak);
                // Files kept in Arsiv under the source card move to the target. arsivTablo (CARI
                // or STOK) tells the card kinds apart there.
                VTS.Calistir(trn, "UPDATE Arsiv SET KartID = @p0 WHERE Tablo = @p2 AND KartID = @p1", hedef, kaynak, arsivTablo);
                // Source reference values for a TabloReferans the target already has are dropped
                // first. The rest are then moved, so the target ends with one value per reference,
                // its own where both had one.
                VTS.Calistir(trn, "DELETE FROM ReferansDeger WHERE Tablo = @p2 AND KartID = @p1 AND TabloReferans IN (SELECT TabloReferans FROM ReferansDeger WHERE Tablo = @p2 AND KartID = @p0)", hedef, kaynak, arsivTablo);
                VTS.Calistir(trn, "UPDATE ReferansDeger SET KartID = @p0 WHERE Tablo = @p2 AND KartID = @p1", hedef, kaynak, arsivTablo);
                // Own tables are keyed by a column with the card's ID name, so the source's rows
                // there are deleted, not moved.
                foreach (string kendi in kendiTablolar)
                    VTS.Calistir(trn, "DELETE FROM " + kendi + " WHERE " + idSaha + " = @p0", kaynak);
                // The card itself goes last, after every reference to it has been moved.
                VTS.Calistir(trn, "DELETE FROM " + tablo + " WHERE " + idSaha + " = @p0", kaynak);
                return true;
            }
            catch (SqlException err)
            {
                // Only a SqlException is caught here; it is reported through VTM.Bildir and false
                // is returned so the caller rolls back.
                VTM.Bildir(err);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmKartKonsolidasyon()
        {
            InitializeComponent();
            cbeKartTip.Properties.Items.AddRange(new object[] { "Cari Kart", "Stok Kart" });
            // Setting the index fires the change handler, which loads the first card list.
            cbeKartTip.SelectedIndex = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cbeKartTip_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            KartTipSecim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueKaynak_EditValueChanged(object sender, System.EventArgs e)
        {
            HedefTabloDoldur();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdAktar_Click(object sender, System.EventArgs e)
        {
            string kaynak = Convert.ToString(lueKaynak.EditValue), hedef = Convert.ToString(lueHedef.EditValue);
            if (kaynak.Length == 0 || hedef.Length == 0)
            {
                MessageBox.Show("Kaynak ve hedef kartı seçiniz.", VTM.ProgramAdi);
                return;
            }
            // Nothing is written unless the user confirms the merge and the deletion of the
            // source.
            if (!Ortam.VeriSilMi(kaynak + " kartının bütün kayıtları " + hedef + " kartına aktarılıp " + kaynak + " silinsin mi?")) return;
            bool sonuc;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // The whole merge runs on one transaction, committed only when the chosen merge
                // returns true.
                sonuc = cbeKartTip.SelectedIndex == 0 ? CariAktar(scn, trn, kaynak, hedef) : StokAktar(scn, trn, kaynak, hedef);
                if (sonuc) trn.Commit(); else trn.Rollback();
            }
            if (sonuc) MessageBox.Show(kaynak + " kartı " + hedef + " kartına aktarıldı.", VTM.ProgramAdi);
            // The lists are reloaded whether the merge succeeded or not; after a merge the source
            // no longer appears.
            KartTipSecim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblKartTip = new DevExpress.XtraEditors.LabelControl();
            this.cbeKartTip = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lueKaynak = new DevExpress.XtraEditors.LookUpEdit();
            this.lblYon = new DevExpress.XtraEditors.LabelControl();
            this.lueHedef = new DevExpress.XtraEditors.LookUpEdit();
            this.cmdAktar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            this.lblKartTip.Location = new System.Drawing.Point(12, 15);
            this.lblKartTip.Name = "lblKartTip";
            this.lblKartTip.TabIndex = 0;
            this.lblKartTip.Text = "Kart Tipi";

            this.cbeKartTip.Location = new System.Drawing.Point(80, 12);
            this.cbeKartTip.Name = "cbeKartTip";
            this.cbeKartTip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeKartTip.Size = new System.Drawing.Size(150, 20);
            this.cbeKartTip.TabIndex = 1;
            this.cbeKartTip.SelectedIndexChanged += new System.EventHandler(this.cbeKartTip_SelectedIndexChanged);

            this.lueKaynak.Location = new System.Drawing.Point(12, 44);
            this.lueKaynak.Name = "lueKaynak";
            this.lueKaynak.Properties.ValueMember = "KOD";
            this.lueKaynak.Properties.DisplayMember = "ISIM";
            this.lueKaynak.Properties.NullText = "";
            this.lueKaynak.Size = new System.Drawing.Size(220, 20);
            this.lueKaynak.TabIndex = 2;
            this.lueKaynak.EditValueChanged += new System.EventHandler(this.lueKaynak_EditValueChanged);

            this.lblYon.Location = new System.Drawing.Point(240, 47);
            this.lblYon.Name = "lblYon";
            this.lblYon.TabIndex = 3;
            this.lblYon.Text = "→";

            this.lueHedef.Location = new System.Drawing.Point(262, 44);
            this.lueHedef.Name = "lueHedef";
            this.lueHedef.Properties.ValueMember = "KOD";
            this.lueHedef.Properties.DisplayMember = "ISIM";
            this.lueHedef.Properties.NullText = "";
            this.lueHedef.Size = new System.Drawing.Size(220, 20);
            this.lueHedef.TabIndex = 4;

            this.cmdAktar.Location = new System.Drawing.Point(382, 76);
            this.cmdAktar.Name = "cmdAktar";
            this.cmdAktar.Size = new System.Drawing.Size(100, 24);
            this.cmdAktar.TabIndex = 5;
            this.cmdAktar.Text = "Aktar";
            this.cmdAktar.Click += new System.EventHandler(this.cmdAktar_Click);

            this.ClientSize = new System.Drawing.Size(496, 112);
            this.Controls.Add(this.lblKartTip);
            this.Controls.Add(this.cbeKartTip);
            this.Controls.Add(this.lueKaynak);
            this.Controls.Add(this.lblYon);
            this.Controls.Add(this.lueHedef);
            this.Controls.Add(this.cmdAktar);
            this.Name = "frmKartKonsolidasyon";
            this.Text = "Kart Konsolidasyon";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
