/*
 * Shows one till's cash book for one day and lets the user post to it. The till in lueKasa and the
 * day in dteTarih drive everything. Load runs frmKasaDefteri_Init to fill the lookups and pick a
 * first till. Every change of till or day, every posting and every deletion ends in
 * frmKasaDefteri_Listele, which reads the totals and the day's movements from CariHareket and
 * rebinds the three grids and nine total labels. Postings come from the quick-expense panel, which
 * writes a movement and then tags it with expense data, or from the income-entry dialog opened by
 * four bulk buttons; the report grid can be printed and its layout kept per user under named
 * templates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using pumaArac;
using pumaCari;
using pumaMaliyet;
using pumaPersonel;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// The till and day in the two editors are the form's only query state; RaporTablosu and the
    /// two tables copied from it are rebuilt on each refresh, not updated in place.
    /// </summary>
    public class frmKasaDefteri : DevExpress.XtraEditors.XtraForm
    {
        #region Nesneler
        /// <summary>
        /// Tills bound to lueKasa; TopluGiris also looks the chosen till's card up here, so the
        /// list must hold the till currently selected.
        /// </summary>
        private CariKartList KasaListesi;
        private MasrafList MasrafListesi;
        private MasrafList MasrafMerkezListesi;
        /// <summary>
        /// Used only to delete movements from the expense grid.
        /// </summary>
        private CariHareketList KasaHareketListesi;
        /// <summary>The account type of the tills, and the cash book's expense operation (CariIslemTip).</summary>
        private const int KasaCariTipi = 4;
        private const string MasrafIslemTipi = "9";
        /// <summary>
        /// Prefix of every layout key that cbeTaslak saves or loads; the drop-down strips it again,
        /// so a stored key "KasaDefteri.Gunluk" is listed as "Gunluk".
        /// </summary>
        private const string TaslakAnahtar = "KasaDefteri.";
        #endregion
        #region Calisma Tablolari
        DataTable KasaGelirTablosu;
        DataTable KasaGiderTablosu;
        DataTable RaporTablosu;
        DataTable OdemeTipTablo;
        DataTable CariIslemTipTablo;
        DataTable StokIslemTipTablo;
        DataTable CekSenetIslemTipTablo;
        DataTable PersonelIslemTipTablo;
        #endregion
        #region Metodlar
        private double ToplamTutar_Getir(SqlConnection scn, SqlTransaction trn, string Kosul)
        {
            SqlCommand cmd = new SqlCommand("SELECT COALESCE(SUM(Borc + Alacak), 0) FROM CariHareket WHERE CariID = @CariID AND " + Kosul, scn, trn);
            cmd.Parameters.AddWithValue("@CariID", lueKasa.EditValue);
            cmd.Parameters.AddWithValue("@Gun", dteTarih.DateTime.Date);
            cmd.Parameters.AddWithValue("@Yarin", dteTarih.DateTime.Date.AddDays(1));
            return Convert.ToDouble(cmd.ExecuteScalar());
        }

        /// <summary>The tills (account cards of type Kasa), the expenses and the cost centres; the working day.</summary>
        private void frmKasaDefteri_Init()
        {            
            KasaListesi = new CariKartList();
            KasaListesi.Listele(KasaCariTipi, false, true, CariTanimTuru.CariTuru, "");
            lueKasa.Properties.DataSource = KasaListesi.Tablo;
            MasrafListesi = new MasrafList(VTS.Baglanti(Tanimlar.Mekan));
            MasrafListesi.DoldurTumu("Kod", true);
            lueKMMasraf.Properties.DataSource = MasrafListesi.Tablo;
            MasrafMerkezListesi = MasrafList.HepsiniGetir();
            // Only entries whose MasrafTipi is "Group" serve as cost centres; the expense lookup
            // above is bound to MasrafListesi instead.
            lueKMMasrafMerkez.Properties.DataSource = MasrafMerkezListesi.FindAll(m => m.MasrafTipi == "Group");
            KasaHareketListesi = new CariHareketList();
            // The date is set before a till is chosen, so if its change event refreshes the view,
            // that refresh finds lueKasa empty and returns; choosing the first till below brings
            // the real refresh, and with no tills lueKasa stays empty and nothing is listed.
            dteTarih.DateTime = Sistem.Tarih;
            if (KasaListesi.Count > 0) lueKasa.EditValue = KasaListesi[0].CariID;
        }

        /// <summary>
        /// The till's day: its income (B) and expense (A) movements, the totals before the day, of the
        /// day and at its end, and the report of the day's movements with the running balance.
        /// </summary>
        private void frmKasaDefteri_Listele()
        {
            // Nothing is read until a till is chosen and the date holds a value; until then the
            // grids and labels keep what they last showed.
            if (lueKasa == null || lueKasa.EditValue == null || !(dteTarih.EditValue is DateTime)) return;
            // Slots 0 and 1 are the B and A sums before the day, 2 and 3 the day's B and A sums, 4
            // and 5 those at day end, in the order of the labels below. E.g. 1000, 400, 300 and
            // 150 give 1300 and 550, and balances of 600 at the opening, 150 for the day and 750
            // at the close.
            double[] toplam = new double[6];
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                // The four sums and the report query share one connection, so each command has to
                // carry this transaction; it only reads and is committed at the end.
                SqlTransaction trn = scn.BeginTransaction();
                toplam[0] = ToplamTutar_Getir(scn, trn, "BA = 'B' AND Tarih < @Gun");
                toplam[1] = ToplamTutar_Getir(scn, trn, "BA = 'A' AND Tarih < @Gun");
                toplam[2] = ToplamTutar_Getir(scn, trn, "BA = 'B' AND Tarih >= @Gun AND Tarih < @Yarin");
                toplam[3] = ToplamTutar_Getir(scn, trn, "BA = 'A' AND Tarih >= @Gun AND Tarih < @Yarin");
                // Each row of the day in HareketID order, so the running balance follows posting
                // order; the counter-movement found through KarsiID supplies the other account's
                // code and short name, and joins that find nothing yield empty text. Bakiye starts
                // as the row's own Borc - Alacak and is made cumulative below.
                RaporTablosu = VTS.Tablo(trn, "SELECT h.HareketID, COALESCE(kc.CariKod, '') AS Kaynak, COALESCE(kc.CariKisaUnvan, '') AS CariKisaUnvan, COALESCE(t.ISIM, '') AS Islem, h.BA, " +
                    "h.Borc + h.Alacak AS Tutar, h.Borc AS BorcTutar, h.Alacak AS AlacakTutar, h.Borc - h.Alacak AS Bakiye, h.Aciklama, h.MasrafMerkeziKod, h.MasrafMerkeziKod AS MasrafMerkeziIsim, " +
                    "h.MasrafKod, COALESCE(m.Isim, '') AS MasrafIsim, h.MasrafGun FROM CariHareket h LEFT JOIN CariHareket k ON k.HareketID = h.KarsiID LEFT JOIN CariKart kc ON kc.CariID = k.CariID " +
                    "LEFT JOIN CariIslemTip t ON t.KOD = h.IslemTip LEFT JOIN Masraf m ON m.Kod = h.MasrafKod WHERE h.CariID = @p0 AND h.Tarih >= @p1 AND h.Tarih < @p2 ORDER BY h.HareketID",
                    lueKasa.EditValue, dteTarih.DateTime.Date, dteTarih.DateTime.Date.AddDays(1));
                trn.Commit();
            }
            toplam[4] = toplam[0] + toplam[2];
            toplam[5] = toplam[1] + toplam[3];
            Label[] etiketler = { lblKTGunBasiB, lblKTGunBasiA, lblKTToplamB, lblKTToplamA, lblKTGunSonuB, lblKTGunSonuA };
            for (int i = 0; i < 6; i++) etiketler[i].Text = toplam[i].ToString("n2");
            lblKTGunBasiT.Text = (toplam[0] - toplam[1]).ToString("n2");
            lblKTToplamT.Text = (toplam[2] - toplam[3]).ToString("n2");
            lblKTGunSonuT.Text = (toplam[4] - toplam[5]).ToString("n2");

            // Taken before the balance loop and before the carried-over row is added, so the
            // income and expense grids show each row's own amount and no opening row.
            KasaGelirTablosu = new DataView(RaporTablosu, "BA = 'B'", "", DataViewRowState.CurrentRows).ToTable();
            KasaGiderTablosu = new DataView(RaporTablosu, "BA = 'A'", "", DataViewRowState.CurrentRows).ToTable();
            // The report opens with the day's opening balance, and each row carries the balance on.
            double bakiye = toplam[0] - toplam[1];
            // E.g. with an opening of 600, a row with Borc 200 becomes 800, then a row with Alacak
            // 50 becomes 750; a day without rows leaves only the opening row.
            foreach (DataRow dr in RaporTablosu.Rows)
                dr["Bakiye"] = bakiye += Convert.ToDouble(dr["Bakiye"]);
            DataRow devir = RaporTablosu.NewRow();
            devir["Islem"] = "DEVİR";
            devir["BorcTutar"] = toplam[0];
            devir["AlacakTutar"] = toplam[1];
            devir["Bakiye"] = toplam[0] - toplam[1];
            // Inserted at the top after the loop so its own balance is not summed in again; its
            // other columns stay DBNull, and the grid's Borç and Alacak footer sums include its
            // before-day totals.
            RaporTablosu.Rows.InsertAt(devir, 0);
            gctKasaGelir.DataSource = KasaGelirTablosu;
            gctKasaGider.DataSource = KasaGiderTablosu;
            gctRapor.DataSource = RaporTablosu;
        }
        #endregion
        #region Olaylar
        public frmKasaDefteri()
        {
            InitializeComponent();
        }

        /// <summary>The quick expense: the amount at the rate goes out of the till on the day, under the expense, its cost centre and days.</summary>
        private void cmdKMKaydet_Click(object sender, EventArgs e)
        {            
            // Only the till, an expense and a non-blank amount are required; an empty cost centre
            // goes in as empty text through Convert.ToString.
            if (lueKasa.EditValue == null || lueKMMasraf.EditValue == null || teKMTutar.Text.Trim().Length == 0) return;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                // Writes an A movement in TL on the chosen day, with rate 1 when the rate box is
                // blank; the id it returns is the row the update below tags with the expense data.
                long id = CariIslemList.Yaz(scn, 0, dteTarih.Text, MasrafIslemTipi, lueKasa.EditValue.ToString(), teKMTutar.Text, "A", "TL", teKMKur.Text.Trim().Length > 0 ? teKMKur.Text : "1",
                    "", "", "", "", "", "", teKMAciklama.Text, 0, "");
                // A blank day count is stored as 0; text that is not a whole number makes
                // Convert.ToInt32 throw, after the movement above has been written.
                VTS.Calistir(scn, "UPDATE CariHareket SET MasrafKod = @p0, MasrafMerkeziKod = @p1, MasrafGun = @p2 WHERE HareketID = @p3",
                    lueKMMasraf.EditValue, Convert.ToString(lueKMMasrafMerkez.EditValue), teKMMasrafGun.Text.Trim().Length > 0 ? Convert.ToInt32(teKMMasrafGun.Text) : 0, id);
            }
            // Amount and description are cleared, but expense, cost centre, rate and days stay for
            // the next entry of the same kind.
            teKMTutar.Text = "";
            teKMAciklama.Text = "";
            frmKasaDefteri_Listele();
        }

        /// <summary>Delete takes the focused expense row (and its counter-movement) away, once confirmed.</summary>
        private void grvKasaGider_KeyDown(object sender, KeyEventArgs e)
        {            
            DataRow dr = grvKasaGider.GetFocusedDataRow();
            // Other keys, and a grid with no focused row, return without a prompt; the row comes
            // from KasaGiderTablosu, so its HareketID is the movement itself.
            if (e.KeyCode != Keys.Delete || dr == null) return;
            if (MessageBox.Show("Seçili kayıt silinsin mi?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            KasaHareketListesi.Sil(Convert.ToInt64(dr["HareketID"]));
            frmKasaDefteri_Listele();
        }

        private void lueKasa_EditValueChanged(object sender, EventArgs e)
        {
            frmKasaDefteri_Listele();
        }

        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
            frmKasaDefteri_Listele();
        }

        /// <summary>
        /// Moving the date fires dteTarih_EditValueChanged, which does the refresh.
        /// </summary>
        private void cmdOncekiGun_Click(object sender, EventArgs e)
        {
            dteTarih.DateTime = dteTarih.DateTime.AddDays(-1);
        }

        private void cmdSonrakiGun_Click(object sender, EventArgs e)
        {
            dteTarih.DateTime = dteTarih.DateTime.AddDays(1);
        }

        private void frmKasaDefteri_Load(object sender, EventArgs e)
        {            
            // Init has to run first, since it fills lueKasa's source and sets the date that
            // Listele reads.
            frmKasaDefteri_Init();
            frmKasaDefteri_Listele();
        }

        /// <summary>
        /// Prints the report grid in landscape, with its carried-over row and running balance; the
        /// preview title joins the form caption, the till's shown name and the date text.
        /// </summary>
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            DevExpress.XtraPrinting.PrintableComponentLink lnkRapor = new DevExpress.XtraPrinting.PrintableComponentLink(prsRapor);
            lnkRapor.Component = gctRapor;
            lnkRapor.Landscape = true;
            lnkRapor.CreateDocument();
            prsRapor.PreviewFormEx.Text = this.Text + " " + lueKasa.Text + " " + dteTarih.Text;
            prsRapor.PreviewFormEx.Show();
        }

        /// <summary>The income and expense grids share the middle evenly.</summary>
        private void frmKasaDefteri_Resize(object sender, EventArgs e)
        {
            // E.g. a middle panel 1000 wide with a splitter 6 wide gives the income side 497 and
            // leaves the rest to the expense side; only resizing the form evens them again.
            if (pnlOrta != null) pnlSol.Width = (pnlOrta.ClientSize.Width - spcOrta.Width) / 2;
        }

        private void frmKasaDefteri_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// All four bulk buttons open the same entry dialog; which button was pressed is not passed
        /// on.
        /// </summary>
        private void cmdTopluVirmanBorc_Click(object sender, EventArgs e)
        {
            TopluGiris();
        }

        private void cmdTopluVirmanAlacak_Click(object sender, EventArgs e)
        {
            TopluGiris();
        }

        private void cmdTopluMasraf_Click(object sender, EventArgs e)
        {
            TopluGiris();
        }

        /// <summary>The till's cash count (frmParaSayim), kept under the till's id.</summary>
        private void cmdParaSayim_Click(object sender, EventArgs e)
        {
            if (lueKasa.EditValue == null) return;
            // The dialog is disposed once closed, and the day is not re-read afterwards.
            using (frmParaSayim sayim = new frmParaSayim("Para Sayımı - " + lueKasa.Text, Convert.ToInt64(lueKasa.EditValue), true, true))
                sayim.ShowDialog(this);
        }

        private void cmdTopluGelir_Click(object sender, EventArgs e)
        {
            TopluGiris();
        }

        /// <summary>The lines of one operation entered for the till and day in the income entry, then the day shown again.</summary>
        private void TopluGiris()
        {
            if (lueKasa.EditValue == null) return;
            // The till's card is found in KasaListesi by the id in lueKasa, and the day goes in
            // without its time part; the refresh after the dialog runs whether or not anything was
            // entered.
            using (frmKasaBankaGelir giris = new frmKasaBankaGelir(KasaListesi.Find(k => k.CariID == Convert.ToInt64(lueKasa.EditValue)), dteTarih.DateTime.Date))
                giris.ShowDialog(this);
            frmKasaDefteri_Listele();
        }

        /// <summary>
        /// The report's layout templates, kept per user: the drop-down lists them, "..." lays the report
        /// out as the named one, "+" keeps the report's layout under the name.
        /// </summary>
        private void cbeTaslak_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Combo:
                    // Rebuilt on each drop-down from the current user's keys that start with the
                    // prefix.
                    cbeTaslak.Properties.Items.Clear();
                    foreach (DataRow dr in DataTable_Yardimcisi.DataTableSorgula("SELECT Anahtar FROM GorunumDuzeni WHERE KullaniciKodu = @p0 AND Anahtar LIKE @p1 ORDER BY Anahtar", Yonetim.KullaniciKodu, TaslakAnahtar + "%").Rows)
                        cbeTaslak.Properties.Items.Add(dr[0].ToString().Substring(TaslakAnahtar.Length));
                    break;
                case ButtonPredefines.Plus:
                    // A blank name saves nothing.
                    if (cbeTaslak.Text.Trim().Length > 0) GV.GorunumDuzeniKaydet(grvRapor, TaslakAnahtar + cbeTaslak.Text.Trim());
                    break;
                default:
                    // Reached by the ellipsis button; the trimmed name, even when blank, is looked
                    // up under the prefix.
                    GV.GorunumDuzeniYukle(grvRapor, TaslakAnahtar + cbeTaslak.Text.Trim());
                    break;
            }
        }
        #endregion

        /// <summary>
        /// The components container holds prsRapor, so the printing system is released with the
        /// form.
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

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblKasa = new DevExpress.XtraEditors.LabelControl();
            this.lueKasa = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTarih = new DevExpress.XtraEditors.LabelControl();
            this.dteTarih = new DevExpress.XtraEditors.DateEdit();
            this.cmdOncekiGun = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSonrakiGun = new DevExpress.XtraEditors.SimpleButton();
            this.cmdYazdir = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbeTaslak = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmdTopluVirmanBorc = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTopluVirmanAlacak = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTopluMasraf = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTopluGelir = new DevExpress.XtraEditors.SimpleButton();
            this.cmdParaSayim = new DevExpress.XtraEditors.SimpleButton();
            this.pnlUst = new DevExpress.XtraEditors.PanelControl();
            this.pnlOrta = new DevExpress.XtraEditors.PanelControl();
            this.pnlSol = new DevExpress.XtraEditors.PanelControl();
            this.spcOrta = new DevExpress.XtraEditors.SplitterControl();
            this.pnlSag = new DevExpress.XtraEditors.PanelControl();
            this.gcKasaGelir = new DevExpress.XtraEditors.GroupControl();
            this.gcKasaGider = new DevExpress.XtraEditors.GroupControl();
            this.pnlAlt = new DevExpress.XtraEditors.PanelControl();
            this.gcKasaToplam = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblKTGunBasiB = new DevExpress.XtraEditors.LabelControl();
            this.lblKTGunBasiA = new DevExpress.XtraEditors.LabelControl();
            this.lblKTGunBasiT = new DevExpress.XtraEditors.LabelControl();
            this.lblKTToplamB = new DevExpress.XtraEditors.LabelControl();
            this.lblKTToplamA = new DevExpress.XtraEditors.LabelControl();
            this.lblKTToplamT = new DevExpress.XtraEditors.LabelControl();
            this.lblKTGunSonuB = new DevExpress.XtraEditors.LabelControl();
            this.lblKTGunSonuA = new DevExpress.XtraEditors.LabelControl();
            this.lblKTGunSonuT = new DevExpress.XtraEditors.LabelControl();
            this.gcKasaMasraf = new DevExpress.XtraEditors.GroupControl();
            this.lblKMMasraf = new DevExpress.XtraEditors.LabelControl();
            this.lueKMMasraf = new DevExpress.XtraEditors.LookUpEdit();
            this.lueKMMasrafMerkez = new DevExpress.XtraEditors.LookUpEdit();
            this.lblKMTutar = new DevExpress.XtraEditors.LabelControl();
            this.teKMTutar = new DevExpress.XtraEditors.TextEdit();
            this.lblKMKur = new DevExpress.XtraEditors.LabelControl();
            this.teKMKur = new DevExpress.XtraEditors.TextEdit();
            this.lblKMMasrafGun = new DevExpress.XtraEditors.LabelControl();
            this.teKMMasrafGun = new DevExpress.XtraEditors.TextEdit();
            this.lblKMAciklama = new DevExpress.XtraEditors.LabelControl();
            this.teKMAciklama = new DevExpress.XtraEditors.TextEdit();
            this.cmdKMKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.lblKasaDokum = new DevExpress.XtraEditors.LabelControl();
            this.gctKasaGelir = new DevExpress.XtraGrid.GridControl();
            this.grvKasaGelir = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcGelirKaynak = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGelirCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGelirIslem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGelirTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGelirAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGelirMasrafMerkeziKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGelirMasrafKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGelirMasrafGun = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gctKasaGider = new DevExpress.XtraGrid.GridControl();
            this.grvKasaGider = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcGiderKaynak = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGiderCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGiderIslem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGiderTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGiderAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGiderMasrafMerkeziKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGiderMasrafKod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcGiderMasrafGun = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gctRapor = new DevExpress.XtraGrid.GridControl();
            this.grvRapor = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcRprKaynak = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprCariKisaUnvan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprIslem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprBorcTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprAlacakTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprBakiye = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprMasrafMerkeziIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprMasrafIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcRprMasrafGun = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prsRapor = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.SuspendLayout();
            //
            // pnlUst: the till and day, moving a day, print, the layout template and the bulk entries
            //
            this.lblKasa.Location = new System.Drawing.Point(12, 15);
            this.lblKasa.Name = "lblKasa";
            this.lblKasa.Text = "Kasa";
            this.lueKasa.Location = new System.Drawing.Point(50, 12);
            this.lueKasa.Name = "lueKasa";
            this.lueKasa.Size = new System.Drawing.Size(180, 20);
            this.lueKasa.Properties.DisplayMember = "CariKisaUnvan";
            this.lueKasa.Properties.ValueMember = "CariID";
            this.lueKasa.EditValueChanged += new System.EventHandler(this.lueKasa_EditValueChanged);
            this.lblTarih.Location = new System.Drawing.Point(245, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Tarih";
            this.cmdOncekiGun.Location = new System.Drawing.Point(285, 10);
            this.cmdOncekiGun.Name = "cmdOncekiGun";
            this.cmdOncekiGun.Size = new System.Drawing.Size(30, 23);
            this.cmdOncekiGun.Text = "<";
            this.cmdOncekiGun.Click += new System.EventHandler(this.cmdOncekiGun_Click);
            this.dteTarih.Location = new System.Drawing.Point(320, 12);
            this.dteTarih.Name = "dteTarih";
            this.dteTarih.Size = new System.Drawing.Size(110, 20);
            this.dteTarih.EditValueChanged += new System.EventHandler(this.dteTarih_EditValueChanged);
            this.cmdSonrakiGun.Location = new System.Drawing.Point(435, 10);
            this.cmdSonrakiGun.Name = "cmdSonrakiGun";
            this.cmdSonrakiGun.Size = new System.Drawing.Size(30, 23);
            this.cmdSonrakiGun.Text = ">";
            this.cmdSonrakiGun.Click += new System.EventHandler(this.cmdSonrakiGun_Click);
            this.cmdYazdir.Location = new System.Drawing.Point(480, 10);
            this.cmdYazdir.Name = "cmdYazdir";
            this.cmdYazdir.Size = new System.Drawing.Size(80, 23);
            this.cmdYazdir.Text = "Yazdır";
            this.cmdYazdir.Click += new System.EventHandler(this.cmdYazdir_Click);
            this.labelControl8.Location = new System.Drawing.Point(575, 15);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "Taslak";
            this.cbeTaslak.Location = new System.Drawing.Point(620, 12);
            this.cbeTaslak.Name = "cbeTaslak";
            this.cbeTaslak.Size = new System.Drawing.Size(150, 20);
            this.cbeTaslak.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cbeTaslak.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbeTaslak_ButtonClick);
            this.cmdTopluVirmanBorc.Location = new System.Drawing.Point(12, 40);
            this.cmdTopluVirmanBorc.Name = "cmdTopluVirmanBorc";
            this.cmdTopluVirmanBorc.Size = new System.Drawing.Size(120, 23);
            this.cmdTopluVirmanBorc.Text = "Toplu Virman Borç";
            this.cmdTopluVirmanBorc.Click += new System.EventHandler(this.cmdTopluVirmanBorc_Click);
            this.cmdTopluVirmanAlacak.Location = new System.Drawing.Point(140, 40);
            this.cmdTopluVirmanAlacak.Name = "cmdTopluVirmanAlacak";
            this.cmdTopluVirmanAlacak.Size = new System.Drawing.Size(120, 23);
            this.cmdTopluVirmanAlacak.Text = "Toplu Virman Alacak";
            this.cmdTopluVirmanAlacak.Click += new System.EventHandler(this.cmdTopluVirmanAlacak_Click);
            this.cmdTopluMasraf.Location = new System.Drawing.Point(268, 40);
            this.cmdTopluMasraf.Name = "cmdTopluMasraf";
            this.cmdTopluMasraf.Size = new System.Drawing.Size(120, 23);
            this.cmdTopluMasraf.Text = "Toplu Masraf";
            this.cmdTopluMasraf.Click += new System.EventHandler(this.cmdTopluMasraf_Click);
            this.cmdTopluGelir.Location = new System.Drawing.Point(396, 40);
            this.cmdTopluGelir.Name = "cmdTopluGelir";
            this.cmdTopluGelir.Size = new System.Drawing.Size(120, 23);
            this.cmdTopluGelir.Text = "Toplu Gelir";
            this.cmdTopluGelir.Click += new System.EventHandler(this.cmdTopluGelir_Click);
            this.cmdParaSayim.Location = new System.Drawing.Point(524, 40);
            this.cmdParaSayim.Name = "cmdParaSayim";
            this.cmdParaSayim.Size = new System.Drawing.Size(120, 23);
            this.cmdParaSayim.Text = "Para Sayımı";
            this.cmdParaSayim.Click += new System.EventHandler(this.cmdParaSayim_Click);
            this.pnlUst.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblKasa, this.lueKasa, this.lblTarih, this.cmdOncekiGun, this.dteTarih, this.cmdSonrakiGun, this.cmdYazdir, this.labelControl8, this.cbeTaslak, this.cmdTopluVirmanBorc, this.cmdTopluVirmanAlacak, this.cmdTopluMasraf, this.cmdTopluGelir, this.cmdParaSayim});
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(1000, 72);
            //
            // gctKasaGelir
            //
            this.grcGelirKaynak.Caption = "Kaynak";
            this.grcGelirKaynak.FieldName = "Kaynak";
            this.grcGelirKaynak.Name = "grcGelirKaynak";
            this.grcGelirKaynak.VisibleIndex = 0;
            this.grcGelirCariKisaUnvan.Caption = "Cari";
            this.grcGelirCariKisaUnvan.FieldName = "CariKisaUnvan";
            this.grcGelirCariKisaUnvan.Name = "grcGelirCariKisaUnvan";
            this.grcGelirCariKisaUnvan.VisibleIndex = 1;
            this.grcGelirIslem.Caption = "İşlem";
            this.grcGelirIslem.FieldName = "Islem";
            this.grcGelirIslem.Name = "grcGelirIslem";
            this.grcGelirIslem.VisibleIndex = 2;
            this.grcGelirTutar.Caption = "Tutar";
            this.grcGelirTutar.DisplayFormat.FormatString = "n2";
            this.grcGelirTutar.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.grcGelirTutar.FieldName = "Tutar";
            this.grcGelirTutar.Name = "grcGelirTutar";
            this.grcGelirTutar.VisibleIndex = 3;
            this.grcGelirAciklama.Caption = "Açıklama";
            this.grcGelirAciklama.FieldName = "Aciklama";
            this.grcGelirAciklama.Name = "grcGelirAciklama";
            this.grcGelirAciklama.VisibleIndex = 4;
            this.grcGelirMasrafMerkeziKod.Caption = "Masraf Merkezi";
            this.grcGelirMasrafMerkeziKod.FieldName = "MasrafMerkeziKod";
            this.grcGelirMasrafMerkeziKod.Name = "grcGelirMasrafMerkeziKod";
            this.grcGelirMasrafMerkeziKod.VisibleIndex = 5;
            this.grcGelirMasrafKod.Caption = "Masraf";
            this.grcGelirMasrafKod.FieldName = "MasrafKod";
            this.grcGelirMasrafKod.Name = "grcGelirMasrafKod";
            this.grcGelirMasrafKod.VisibleIndex = 6;
            this.grcGelirMasrafGun.Caption = "Gün";
            this.grcGelirMasrafGun.FieldName = "MasrafGun";
            this.grcGelirMasrafGun.Name = "grcGelirMasrafGun";
            this.grcGelirMasrafGun.VisibleIndex = 7;
            this.grvKasaGelir.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grcGelirKaynak, this.grcGelirCariKisaUnvan, this.grcGelirIslem, this.grcGelirTutar, this.grcGelirAciklama, this.grcGelirMasrafMerkeziKod, this.grcGelirMasrafKod, this.grcGelirMasrafGun});
            this.grvKasaGelir.GridControl = this.gctKasaGelir;
            this.grvKasaGelir.Name = "grvKasaGelir";
            this.grvKasaGelir.OptionsBehavior.Editable = false;
            this.grvKasaGelir.OptionsView.ShowFooter = true;
            this.grvKasaGelir.OptionsView.ShowGroupPanel = false;
            this.gctKasaGelir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctKasaGelir.MainView = this.grvKasaGelir;
            this.gctKasaGelir.Name = "gctKasaGelir";
            this.gctKasaGelir.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvKasaGelir });
            //
            // gctKasaGider
            //
            this.grcGiderKaynak.Caption = "Kaynak";
            this.grcGiderKaynak.FieldName = "Kaynak";
            this.grcGiderKaynak.Name = "grcGiderKaynak";
            this.grcGiderKaynak.VisibleIndex = 0;
            this.grcGiderCariKisaUnvan.Caption = "Cari";
            this.grcGiderCariKisaUnvan.FieldName = "CariKisaUnvan";
            this.grcGiderCariKisaUnvan.Name = "grcGiderCariKisaUnvan";
            this.grcGiderCariKisaUnvan.VisibleIndex = 1;
            this.grcGiderIslem.Caption = "İşlem";
            this.grcGiderIslem.FieldName = "Islem";
            this.grcGiderIslem.Name = "grcGiderIslem";
            this.grcGiderIslem.VisibleIndex = 2;
            this.grcGiderTutar.Caption = "Tutar";
            this.grcGiderTutar.DisplayFormat.FormatString = "n2";
            this.grcGiderTutar.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.grcGiderTutar.FieldName = "Tutar";
            this.grcGiderTutar.Name = "grcGiderTutar";
            this.grcGiderTutar.VisibleIndex = 3;
            this.grcGiderAciklama.Caption = "Açıklama";
            this.grcGiderAciklama.FieldName = "Aciklama";
            this.grcGiderAciklama.Name = "grcGiderAciklama";
            this.grcGiderAciklama.VisibleIndex = 4;
            this.grcGiderMasrafMerkeziKod.Caption = "Masraf Merkezi";
            this.grcGiderMasrafMerkeziKod.FieldName = "MasrafMerkeziKod";
            this.grcGiderMasrafMerkeziKod.Name = "grcGiderMasrafMerkeziKod";
            this.grcGiderMasrafMerkeziKod.VisibleIndex = 5;
            this.grcGiderMasrafKod.Caption = "Masraf";
            this.grcGiderMasrafKod.FieldName = "MasrafKod";
            this.grcGiderMasrafKod.Name = "grcGiderMasrafKod";
            this.grcGiderMasrafKod.VisibleIndex = 6;
            this.grcGiderMasrafGun.Caption = "Gün";
            this.grcGiderMasrafGun.FieldName = "MasrafGun";
            this.grcGiderMasrafGun.Name = "grcGiderMasrafGun";
            this.grcGiderMasrafGun.VisibleIndex = 7;
            this.grvKasaGider.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grcGiderKaynak, this.grcGiderCariKisaUnvan, this.grcGiderIslem, this.grcGiderTutar, this.grcGiderAciklama, this.grcGiderMasrafMerkeziKod, this.grcGiderMasrafKod, this.grcGiderMasrafGun});
            this.grvKasaGider.GridControl = this.gctKasaGider;
            this.grvKasaGider.Name = "grvKasaGider";
            this.grvKasaGider.OptionsBehavior.Editable = false;
            this.grvKasaGider.OptionsView.ShowFooter = true;
            this.grvKasaGider.OptionsView.ShowGroupPanel = false;
            this.gctKasaGider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctKasaGider.MainView = this.grvKasaGider;
            this.gctKasaGider.Name = "gctKasaGider";
            this.gctKasaGider.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvKasaGider });
            this.grvKasaGider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvKasaGider_KeyDown);
            //
            // gctRapor
            //
            this.grcRprKaynak.Caption = "Kaynak";
            this.grcRprKaynak.FieldName = "Kaynak";
            this.grcRprKaynak.Name = "grcRprKaynak";
            this.grcRprKaynak.VisibleIndex = 0;
            this.grcRprCariKisaUnvan.Caption = "Cari";
            this.grcRprCariKisaUnvan.FieldName = "CariKisaUnvan";
            this.grcRprCariKisaUnvan.Name = "grcRprCariKisaUnvan";
            this.grcRprCariKisaUnvan.VisibleIndex = 1;
            this.grcRprIslem.Caption = "İşlem";
            this.grcRprIslem.FieldName = "Islem";
            this.grcRprIslem.Name = "grcRprIslem";
            this.grcRprIslem.VisibleIndex = 2;
            this.grcRprBorcTutar.Caption = "Borç";
            this.grcRprBorcTutar.DisplayFormat.FormatString = "n2";
            this.grcRprBorcTutar.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.grcRprBorcTutar.FieldName = "BorcTutar";
            this.grcRprBorcTutar.Name = "grcRprBorcTutar";
            this.grcRprBorcTutar.VisibleIndex = 3;
            this.grcRprAlacakTutar.Caption = "Alacak";
            this.grcRprAlacakTutar.DisplayFormat.FormatString = "n2";
            this.grcRprAlacakTutar.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.grcRprAlacakTutar.FieldName = "AlacakTutar";
            this.grcRprAlacakTutar.Name = "grcRprAlacakTutar";
            this.grcRprAlacakTutar.VisibleIndex = 4;
            this.grcRprBakiye.Caption = "Bakiye";
            this.grcRprBakiye.DisplayFormat.FormatString = "n2";
            this.grcRprBakiye.FieldName = "Bakiye";
            this.grcRprBakiye.Name = "grcRprBakiye";
            this.grcRprBakiye.VisibleIndex = 5;
            this.grcRprAciklama.Caption = "Açıklama";
            this.grcRprAciklama.FieldName = "Aciklama";
            this.grcRprAciklama.Name = "grcRprAciklama";
            this.grcRprAciklama.VisibleIndex = 6;
            this.grcRprMasrafMerkeziIsim.Caption = "Masraf Merkezi";
            this.grcRprMasrafMerkeziIsim.FieldName = "MasrafMerkeziIsim";
            this.grcRprMasrafMerkeziIsim.Name = "grcRprMasrafMerkeziIsim";
            this.grcRprMasrafMerkeziIsim.VisibleIndex = 7;
            this.grcRprMasrafIsim.Caption = "Masraf";
            this.grcRprMasrafIsim.FieldName = "MasrafIsim";
            this.grcRprMasrafIsim.Name = "grcRprMasrafIsim";
            this.grcRprMasrafIsim.VisibleIndex = 8;
            this.grcRprMasrafGun.Caption = "Gün";
            this.grcRprMasrafGun.FieldName = "MasrafGun";
            this.grcRprMasrafGun.Name = "grcRprMasrafGun";
            this.grcRprMasrafGun.VisibleIndex = 9;
            this.grvRapor.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grcRprKaynak, this.grcRprCariKisaUnvan, this.grcRprIslem, this.grcRprBorcTutar, this.grcRprAlacakTutar, this.grcRprBakiye, this.grcRprAciklama, this.grcRprMasrafMerkeziIsim, this.grcRprMasrafIsim, this.grcRprMasrafGun});
            this.grvRapor.GridControl = this.gctRapor;
            this.grvRapor.Name = "grvRapor";
            this.grvRapor.OptionsBehavior.Editable = false;
            this.grvRapor.OptionsView.ShowFooter = true;
            this.grvRapor.OptionsView.ShowGroupPanel = false;
            this.gctRapor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctRapor.MainView = this.grvRapor;
            this.gctRapor.Name = "gctRapor";
            this.gctRapor.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvRapor });
            //
            // pnlOrta: income on the left, expenses on the right
            //
            this.gcKasaGelir.Controls.Add(this.gctKasaGelir);
            this.gcKasaGelir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKasaGelir.Name = "gcKasaGelir";
            this.gcKasaGelir.Text = "Kasa Gelir";
            this.gcKasaGider.Controls.Add(this.gctKasaGider);
            this.gcKasaGider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKasaGider.Name = "gcKasaGider";
            this.gcKasaGider.Text = "Kasa Gider (Del: sil)";
            this.pnlSol.Controls.Add(this.gcKasaGelir);
            this.pnlSol.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSol.Name = "pnlSol";
            this.pnlSol.Size = new System.Drawing.Size(500, 300);
            this.spcOrta.Dock = System.Windows.Forms.DockStyle.Left;
            this.spcOrta.Name = "spcOrta";
            this.pnlSag.Controls.Add(this.gcKasaGider);
            this.pnlSag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSag.Name = "pnlSag";
            this.pnlOrta.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlSag, this.spcOrta, this.pnlSol});
            this.pnlOrta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOrta.Name = "pnlOrta";
            //
            // gcKasaToplam: opening, turnover and closing (debit, credit, balance)
            //
            this.labelControl4.Location = new System.Drawing.Point(90, 26);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Borç";
            this.labelControl5.Location = new System.Drawing.Point(185, 26);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Alacak";
            this.labelControl6.Location = new System.Drawing.Point(280, 26);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Bakiye";
            this.labelControl1.Location = new System.Drawing.Point(8, 48);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Gün Başı";
            this.lblKTGunBasiB.Location = new System.Drawing.Point(90, 48);
            this.lblKTGunBasiB.Name = "lblKTGunBasiB";
            this.lblKTGunBasiB.Text = "0,00";
            this.lblKTGunBasiB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTGunBasiB.Size = new System.Drawing.Size(85, 16);
            this.lblKTGunBasiB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKTGunBasiA.Location = new System.Drawing.Point(185, 48);
            this.lblKTGunBasiA.Name = "lblKTGunBasiA";
            this.lblKTGunBasiA.Text = "0,00";
            this.lblKTGunBasiA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTGunBasiA.Size = new System.Drawing.Size(85, 16);
            this.lblKTGunBasiA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKTGunBasiT.Location = new System.Drawing.Point(280, 48);
            this.lblKTGunBasiT.Name = "lblKTGunBasiT";
            this.lblKTGunBasiT.Text = "0,00";
            this.lblKTGunBasiT.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTGunBasiT.Size = new System.Drawing.Size(85, 16);
            this.lblKTGunBasiT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelControl2.Location = new System.Drawing.Point(8, 72);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Toplam";
            this.lblKTToplamB.Location = new System.Drawing.Point(90, 72);
            this.lblKTToplamB.Name = "lblKTToplamB";
            this.lblKTToplamB.Text = "0,00";
            this.lblKTToplamB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTToplamB.Size = new System.Drawing.Size(85, 16);
            this.lblKTToplamB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKTToplamA.Location = new System.Drawing.Point(185, 72);
            this.lblKTToplamA.Name = "lblKTToplamA";
            this.lblKTToplamA.Text = "0,00";
            this.lblKTToplamA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTToplamA.Size = new System.Drawing.Size(85, 16);
            this.lblKTToplamA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKTToplamT.Location = new System.Drawing.Point(280, 72);
            this.lblKTToplamT.Name = "lblKTToplamT";
            this.lblKTToplamT.Text = "0,00";
            this.lblKTToplamT.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTToplamT.Size = new System.Drawing.Size(85, 16);
            this.lblKTToplamT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelControl3.Location = new System.Drawing.Point(8, 96);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Gün Sonu";
            this.lblKTGunSonuB.Location = new System.Drawing.Point(90, 96);
            this.lblKTGunSonuB.Name = "lblKTGunSonuB";
            this.lblKTGunSonuB.Text = "0,00";
            this.lblKTGunSonuB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTGunSonuB.Size = new System.Drawing.Size(85, 16);
            this.lblKTGunSonuB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKTGunSonuA.Location = new System.Drawing.Point(185, 96);
            this.lblKTGunSonuA.Name = "lblKTGunSonuA";
            this.lblKTGunSonuA.Text = "0,00";
            this.lblKTGunSonuA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTGunSonuA.Size = new System.Drawing.Size(85, 16);
            this.lblKTGunSonuA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblKTGunSonuT.Location = new System.Drawing.Point(280, 96);
            this.lblKTGunSonuT.Name = "lblKTGunSonuT";
            this.lblKTGunSonuT.Text = "0,00";
            this.lblKTGunSonuT.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblKTGunSonuT.Size = new System.Drawing.Size(85, 16);
            this.lblKTGunSonuT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.gcKasaToplam.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControl4, this.labelControl5, this.labelControl6, this.labelControl1, this.labelControl2, this.labelControl3, this.lblKTGunBasiB, this.lblKTGunBasiA, this.lblKTGunBasiT, this.lblKTToplamB, this.lblKTToplamA, this.lblKTToplamT, this.lblKTGunSonuB, this.lblKTGunSonuA, this.lblKTGunSonuT});
            this.gcKasaToplam.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcKasaToplam.Name = "gcKasaToplam";
            this.gcKasaToplam.Size = new System.Drawing.Size(380, 200);
            this.gcKasaToplam.Text = "Kasa Toplam";
            //
            // gcKasaMasraf: the quick expense
            //
            this.lblKMMasraf.Location = new System.Drawing.Point(8, 30);
            this.lblKMMasraf.Name = "lblKMMasraf";
            this.lblKMMasraf.Text = "Masraf";
            this.lueKMMasraf.Location = new System.Drawing.Point(90, 27);
            this.lueKMMasraf.Name = "lueKMMasraf";
            this.lueKMMasraf.Size = new System.Drawing.Size(200, 20);
            this.lueKMMasraf.Properties.DisplayMember = "Isim";
            this.lueKMMasraf.Properties.ValueMember = "Kod";
            this.lueKMMasrafMerkez.Location = new System.Drawing.Point(90, 52);
            this.lueKMMasrafMerkez.Name = "lueKMMasrafMerkez";
            this.lueKMMasrafMerkez.Size = new System.Drawing.Size(200, 20);
            this.lueKMMasrafMerkez.Properties.DisplayMember = "Isim";
            this.lueKMMasrafMerkez.Properties.ValueMember = "Kod";
            this.lblKMTutar.Location = new System.Drawing.Point(8, 80);
            this.lblKMTutar.Name = "lblKMTutar";
            this.lblKMTutar.Text = "Tutar / Kur";
            this.teKMTutar.Location = new System.Drawing.Point(90, 77);
            this.teKMTutar.Name = "teKMTutar";
            this.teKMTutar.Size = new System.Drawing.Size(120, 20);
            this.lblKMKur.Location = new System.Drawing.Point(215, 80);
            this.lblKMKur.Name = "lblKMKur";
            this.lblKMKur.Text = "x";
            this.teKMKur.Location = new System.Drawing.Point(230, 77);
            this.teKMKur.Name = "teKMKur";
            this.teKMKur.Size = new System.Drawing.Size(60, 20);
            this.teKMKur.Text = "1";
            this.lblKMMasrafGun.Location = new System.Drawing.Point(8, 105);
            this.lblKMMasrafGun.Name = "lblKMMasrafGun";
            this.lblKMMasrafGun.Text = "Gün";
            this.teKMMasrafGun.Location = new System.Drawing.Point(90, 102);
            this.teKMMasrafGun.Name = "teKMMasrafGun";
            this.teKMMasrafGun.Size = new System.Drawing.Size(60, 20);
            this.teKMMasrafGun.Text = "1";
            this.lblKMAciklama.Location = new System.Drawing.Point(8, 130);
            this.lblKMAciklama.Name = "lblKMAciklama";
            this.lblKMAciklama.Text = "Açıklama";
            this.teKMAciklama.Location = new System.Drawing.Point(90, 127);
            this.teKMAciklama.Name = "teKMAciklama";
            this.teKMAciklama.Size = new System.Drawing.Size(200, 20);
            this.cmdKMKaydet.Location = new System.Drawing.Point(90, 155);
            this.cmdKMKaydet.Name = "cmdKMKaydet";
            this.cmdKMKaydet.Size = new System.Drawing.Size(100, 23);
            this.cmdKMKaydet.Text = "Kaydet";
            this.cmdKMKaydet.Click += new System.EventHandler(this.cmdKMKaydet_Click);
            this.gcKasaMasraf.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblKMMasraf, this.lueKMMasraf, this.lueKMMasrafMerkez, this.lblKMTutar, this.teKMTutar, this.lblKMKur, this.teKMKur, this.lblKMMasrafGun, this.teKMMasrafGun, this.lblKMAciklama, this.teKMAciklama, this.cmdKMKaydet});
            this.gcKasaMasraf.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcKasaMasraf.Name = "gcKasaMasraf";
            this.gcKasaMasraf.Size = new System.Drawing.Size(300, 200);
            this.gcKasaMasraf.Text = "Kasa Masraf";
            //
            // pnlAlt: the totals, the quick expense and the day's report (what is printed)
            //
            this.lblKasaDokum.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblKasaDokum.Name = "lblKasaDokum";
            this.lblKasaDokum.Text = "Kasa Döküm";
            this.pnlAlt.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gctRapor, this.lblKasaDokum, this.gcKasaMasraf, this.gcKasaToplam});
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(1000, 200);
            //
            // frmKasaDefteri
            //
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.pnlOrta);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlUst);
            this.Name = "frmKasaDefteri";
            this.Text = "KASA DEFTERİ";
            this.Load += new System.EventHandler(this.frmKasaDefteri_Load);
            this.Resize += new System.EventHandler(this.frmKasaDefteri_Resize);
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl lblKasa;
        /// <summary>
        /// Its ValueMember is CariID, so EditValue is the till's account id that every query
        /// filters on.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueKasa;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        /// <summary>
        /// Only its date part is used; the time is dropped wherever the day is read.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteTarih;
        private DevExpress.XtraEditors.GroupControl gcKasaGelir;
        private DevExpress.XtraEditors.GroupControl gcKasaGider;
        private DevExpress.XtraGrid.GridControl gctKasaGelir;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKasaGelir;
        private DevExpress.XtraGrid.GridControl gctKasaGider;
        /// <summary>
        /// The only grid that deletes: the Delete key removes the focused row's movement.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView grvKasaGider;
        private DevExpress.XtraEditors.SimpleButton cmdSonrakiGun;
        private DevExpress.XtraEditors.SimpleButton cmdOncekiGun;
        private DevExpress.XtraEditors.GroupControl gcKasaToplam;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblKTGunBasiB;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblKTGunSonuT;
        private DevExpress.XtraEditors.LabelControl lblKTGunSonuA;
        private DevExpress.XtraEditors.LabelControl lblKTGunSonuB;
        private DevExpress.XtraEditors.LabelControl lblKTToplamT;
        private DevExpress.XtraEditors.LabelControl lblKTToplamA;
        private DevExpress.XtraEditors.LabelControl lblKTToplamB;
        private DevExpress.XtraEditors.LabelControl lblKTGunBasiT;
        private DevExpress.XtraEditors.LabelControl lblKTGunBasiA;
        private DevExpress.XtraEditors.GroupControl gcKasaMasraf;
        private DevExpress.XtraEditors.LabelControl lblKMMasraf;
        private DevExpress.XtraEditors.TextEdit teKMTutar;
        private DevExpress.XtraEditors.LabelControl lblKMTutar;
        private DevExpress.XtraEditors.LookUpEdit lueKMMasraf;
        private DevExpress.XtraEditors.TextEdit teKMAciklama;
        private DevExpress.XtraEditors.LabelControl lblKMAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirKaynak;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirIslem;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirAciklama;
        private DevExpress.XtraEditors.SimpleButton cmdKMKaydet;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderKaynak;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderIslem;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirCariKisaUnvan;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderCariKisaUnvan;
        private DevExpress.XtraEditors.LookUpEdit lueKMMasrafMerkez;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderMasrafMerkeziKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderMasrafKod;
        /// <summary>
        /// The grid that cmdYazdir prints, bound to RaporTablosu with the running balance.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprKaynak;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprCariKisaUnvan;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprIslem;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprBorcTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprMasrafMerkeziIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprMasrafIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirMasrafMerkeziKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirMasrafKod;
        /// <summary>
        /// Starts at 1; when left blank, the expense is still written with rate 1.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit teKMKur;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprAlacakTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprBakiye;
        private DevExpress.XtraEditors.LabelControl lblKasaDokum;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit teKMMasrafGun;
        private DevExpress.XtraEditors.LabelControl lblKMMasrafGun;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirMasrafGun;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderMasrafGun;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprMasrafGun;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.PanelControl pnlOrta;
        private DevExpress.XtraEditors.PanelControl pnlSag;
        private DevExpress.XtraEditors.SplitterControl spcOrta;
        private DevExpress.XtraEditors.PanelControl pnlSol;
        private DevExpress.XtraEditors.SimpleButton cmdTopluVirmanAlacak;
        private DevExpress.XtraEditors.SimpleButton cmdTopluVirmanBorc;
        private DevExpress.XtraEditors.LabelControl lblKMKur;
        /// <summary>
        /// Its text is the template name; its Combo, ellipsis and plus buttons list, load and save
        /// templates.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbeTaslak;
        private DevExpress.XtraEditors.SimpleButton cmdTopluMasraf;
        private DevExpress.XtraEditors.SimpleButton cmdTopluGelir;
        private DevExpress.XtraEditors.SimpleButton cmdParaSayim;
    }
}
