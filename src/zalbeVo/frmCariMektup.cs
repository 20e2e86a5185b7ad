/*
 * Prints letters on a chosen EkstreMektup design for a chosen set of accounts. The constructor
 * loads the account types, the routes, the special codes and the design names. Setting the type to
 * 1 raises lueCariTip_EditValueChanged, which fills both code range pickers with that type's
 * accounts. cmdOlustur_Click turns the type, code range, route and special code choices into a
 * condition with numbered parameters, lists the matching accounts and hands them, with both dates,
 * to CariMektup for preview or printing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using pumaArac;
using pumaCari;
using pumaSistem;
using pumaUretim;

namespace zalbeVo
{
    public class frmCariMektup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Accounts of the chosen type; the source for both code range pickers.
        /// </summary>
        private CariKartList CariListe;
        private AracGuzergahList Guzergahlar;
        private DataTable CariTipTablo;
        /// <summary>
        /// The special code choices that frmOzelKodSorgu is given; they are applied when the
        /// letters are built.
        /// </summary>
        private DataTable OzelKodTablosu;

        private IContainer components;
        private LabelControl lblCari;
        private SimpleButton cmdOzelKod;
        private LookUpEdit lueCariTip;
        private LookUpEdit lueCariKod0;
        private LookUpEdit lueCariKod1;
        private ComboBoxEdit cbeMektup;
        private DateEdit dteMektup;
        private LabelControl lblTarih;
        private DateEdit dteDuzenleme;
        private LabelControl lblDizayn;
        private PanelControl pnlMektup;
        private SimpleButton cmdOlustur;
        /// <summary>The route whose accounts get letters (none: every route).</summary>
        private LookUpEdit lueGuzergah;
        /// <summary>Shows the letters in a preview instead of sending them to the printer.</summary>
        private CheckEdit chkOnizleme;

        /// <summary>
        /// The type is set first, because its change handler empties both codes. The range is then
        /// set to this single account, from its code to its code.
        /// </summary>
        public void CariSec(CariKart cari)
        {
            lueCariTip.EditValue = cari.CariTipi;
            lueCariKod0.EditValue = cari.CariKod;
            lueCariKod1.EditValue = cari.CariKod;
        }

        private void MektupTaslakDoldur()
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                cbeMektup.Properties.Items.Clear();
                cbeMektup.Properties.Items.AddRange(pumaYazdir.Dizayn.KodListe(scn, null, pumaYazdir.EvrakTip.EkstreMektup).ToArray());
            }
            // The first design is chosen only when none is shown yet, so a refresh keeps the
            // user's choice.
            if (cbeMektup.Text == "" && cbeMektup.Properties.Items.Count > 0) cbeMektup.Text = Convert.ToString(cbeMektup.Properties.Items[0]);
        }

        public frmCariMektup()
        {
            InitializeComponent();
            CariTipTablo = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT CariTip, CariTipAdi FROM CariTip ORDER BY CariTip");
            lueCariTip.Properties.DataSource = CariTipTablo;
            Guzergahlar = new AracGuzergahList();
            Guzergahlar.Listele(0, false);
            lueGuzergah.Properties.DataSource = Guzergahlar.Liste;
            OzelKodTablosu = OzelKodlar.Tablo();
            dteMektup.DateTime = Sistem.Tarih;
            dteDuzenleme.DateTime = Sistem.Tarih;
            MektupTaslakDoldur();
            // Setting the type raises lueCariTip_EditValueChanged, which fills the code pickers.
            lueCariTip.EditValue = 1;
        }

        /// <summary>
        /// Prints a letter to each account of the type, code range, route and special codes, with
        /// its balance at the letter date, on the chosen design.
        /// </summary>
        private void cmdOlustur_Click(object sender, EventArgs e)
        {
            // Index 0 holds the type, which is passed separately, so the names in kosul count from
            // @p1. Each condition takes @p plus the list's count before adding its value; with
            // both codes and a route, the condition uses @p1, @p2 and @p3.
            List<object> degerler = new List<object> { Convert.ToInt32(lueCariTip.EditValue ?? 0) };
            string kosul = "1 = 1";
            if (Convert.ToString(lueCariKod0.EditValue) != "")
            {
                kosul += " AND CariKod >= @p" + degerler.Count;
                degerler.Add(lueCariKod0.EditValue);
            }
            if (Convert.ToString(lueCariKod1.EditValue) != "")
            {
                kosul += " AND CariKod <= @p" + degerler.Count;
                degerler.Add(lueCariKod1.EditValue);
            }
            if (lueGuzergah.EditValue != null)
            {
                kosul += " AND CariID IN (SELECT CariID FROM CariGuzergah WHERE GuzergahID = @p" + degerler.Count + ")";
                degerler.Add(lueGuzergah.EditValue);
            }
            // The special code conditions are appended, using the same list of values.
            kosul += CariKartList.OzelKodKosulu(OzelKodTablosu, "CariKart", degerler);
            CariKartList liste = new CariKartList();
            liste.Listele((int)degerler[0], false, true, "", kosul, degerler.GetRange(1, degerler.Count - 1).ToArray());
            // When no account matches, or no design is chosen, the method stops before printing.
            if (liste.Count == 0 || cbeMektup.Text == "")
            {
                MessageBox.Show(liste.Count == 0 ? "Seçilen cari yok." : "Mektup dizaynı seçiniz.", "Cari Mektup");
                return;
            }
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                // chkOnizleme chooses between preview and printer; the connection stays open while
                // the letters are built.
                new pumaYazdir.CariMektup(scn, null, cbeMektup.Text, liste, dteMektup.DateTime, dteDuzenleme.DateTime).Yazdir(this, chkOnizleme.Checked);
            }
        }
        
        private void cbeMektup_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            MektupTaslakDoldur();
        }
        
        private void lueCariTip_EditValueChanged(object sender, EventArgs e)
        {
            // A new type relists its accounts and empties both codes, so the range is not left on
            // another type's codes.
            CariListe = new CariKartList();
            CariListe.Listele(Convert.ToInt32(lueCariTip.EditValue ?? 0), false, true, "", "");
            lueCariKod0.Properties.DataSource = CariListe;
            lueCariKod1.Properties.DataSource = CariListe;
            lueCariKod0.EditValue = null;
            lueCariKod1.EditValue = null;
        }
        
        /// <summary>The account special codes narrow the accounts of the next letters.</summary>
        private void cmdOzelKod_Click(object sender, EventArgs e)
        {
            using (frmOzelKodSorgu sorgu = new frmOzelKodSorgu(OzelKodTablosu, true, false, false, false))
                sorgu.ShowDialog(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMektup = new PanelControl();
            this.lblCari = new LabelControl();
            this.lueCariTip = new LookUpEdit();
            this.lueCariKod0 = new LookUpEdit();
            this.lueCariKod1 = new LookUpEdit();
            this.cmdOzelKod = new SimpleButton();
            this.lueGuzergah = new LookUpEdit();
            this.lblDizayn = new LabelControl();
            this.cbeMektup = new ComboBoxEdit();
            this.lblTarih = new LabelControl();
            this.dteMektup = new DateEdit();
            this.dteDuzenleme = new DateEdit();
            this.chkOnizleme = new CheckEdit();
            this.cmdOlustur = new SimpleButton();
            this.SuspendLayout();
            //
            // the accounts: type, code range, special codes and route
            //
            this.lblCari.Location = new System.Drawing.Point(12, 15);
            this.lblCari.Name = "lblCari";
            this.lblCari.Text = "Cari";
            this.lueCariTip.Location = new System.Drawing.Point(110, 12);
            this.lueCariTip.Name = "lueCariTip";
            this.lueCariTip.Properties.DisplayMember = "CariTipAdi";
            this.lueCariTip.Properties.ValueMember = "CariTip";
            this.lueCariTip.Size = new System.Drawing.Size(130, 20);
            this.lueCariTip.EditValueChanged += new System.EventHandler(this.lueCariTip_EditValueChanged);
            this.lueCariKod0.Location = new System.Drawing.Point(250, 12);
            this.lueCariKod0.Name = "lueCariKod0";
            this.lueCariKod0.Properties.DisplayMember = "CariKod";
            this.lueCariKod0.Properties.ValueMember = "CariKod";
            this.lueCariKod0.Size = new System.Drawing.Size(120, 20);
            this.lueCariKod1.Location = new System.Drawing.Point(380, 12);
            this.lueCariKod1.Name = "lueCariKod1";
            this.lueCariKod1.Properties.DisplayMember = "CariKod";
            this.lueCariKod1.Properties.ValueMember = "CariKod";
            this.lueCariKod1.Size = new System.Drawing.Size(120, 20);
            this.cmdOzelKod.Location = new System.Drawing.Point(510, 10);
            this.cmdOzelKod.Name = "cmdOzelKod";
            this.cmdOzelKod.Size = new System.Drawing.Size(90, 23);
            this.cmdOzelKod.Text = "Özel Kod";
            this.cmdOzelKod.Click += new System.EventHandler(this.cmdOzelKod_Click);
            this.lueGuzergah.Location = new System.Drawing.Point(110, 40);
            this.lueGuzergah.Name = "lueGuzergah";
            this.lueGuzergah.Properties.DisplayMember = "Isim";
            this.lueGuzergah.Properties.NullText = "Tüm Güzergahlar";
            this.lueGuzergah.Properties.ValueMember = "ID";
            this.lueGuzergah.Size = new System.Drawing.Size(260, 20);
            //
            // the design, the letter and issue dates, preview and build
            //
            this.lblDizayn.Location = new System.Drawing.Point(12, 71);
            this.lblDizayn.Name = "lblDizayn";
            this.lblDizayn.Text = "Dizayn";
            this.cbeMektup.Location = new System.Drawing.Point(110, 68);
            this.cbeMektup.Name = "cbeMektup";
            this.cbeMektup.Size = new System.Drawing.Size(260, 20);
            this.cbeMektup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbeMektup_ButtonClick);
            this.lblTarih.Location = new System.Drawing.Point(12, 99);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Mektup / Düzenleme";
            this.dteMektup.Location = new System.Drawing.Point(130, 96);
            this.dteMektup.Name = "dteMektup";
            this.dteMektup.Size = new System.Drawing.Size(115, 20);
            this.dteDuzenleme.Location = new System.Drawing.Point(255, 96);
            this.dteDuzenleme.Name = "dteDuzenleme";
            this.dteDuzenleme.Size = new System.Drawing.Size(115, 20);
            this.chkOnizleme.Location = new System.Drawing.Point(380, 96);
            this.chkOnizleme.Name = "chkOnizleme";
            this.chkOnizleme.Properties.Caption = "Önizleme";
            this.chkOnizleme.Size = new System.Drawing.Size(110, 20);
            this.cmdOlustur.Location = new System.Drawing.Point(510, 94);
            this.cmdOlustur.Name = "cmdOlustur";
            this.cmdOlustur.Size = new System.Drawing.Size(90, 23);
            this.cmdOlustur.Text = "Oluştur";
            this.cmdOlustur.Click += new System.EventHandler(this.cmdOlustur_Click);
            this.pnlMektup.Controls.AddRange(new Control[] { this.lblCari, this.lueCariTip, this.lueCariKod0, this.lueCariKod1, this.cmdOzelKod, this.lueGuzergah,
                this.lblDizayn, this.cbeMektup, this.lblTarih, this.dteMektup, this.dteDuzenleme, this.chkOnizleme, this.cmdOlustur });
            this.pnlMektup.Dock = DockStyle.Fill;
            this.pnlMektup.Name = "pnlMektup";
            //
            // frmCariMektup
            //
            this.ClientSize = new System.Drawing.Size(615, 130);
            this.Controls.Add(this.pnlMektup);
            this.Name = "frmCariMektup";
            this.Text = "Cari Mektup";
            this.ResumeLayout(false);
        }
    }
}
