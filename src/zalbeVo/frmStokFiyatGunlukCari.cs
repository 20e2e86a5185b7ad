using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
#region PumaSistem
using pumaSistem;
#endregion
#region PumaStok
using pumaStok;
#endregion
#region PumaMerkez
using pumaMerkez;
#endregion
#region PumaCari
using pumaCari;
#endregion

namespace zalbeVo
{
    public partial class frmStokFiyatGunlukCari : XtraForm
    {
        /// <summary>
        /// Price form state. prmSevkiyatIskonto and prmBitisKilit are copied from parameters at
        /// init. VeriMobilDepo stays null unless the mobile depot service returned rows.
        /// </summary>
        StokKartiList UrunListesi;
        CariKartList CariListesi;
        DataTable StokFiyatTablosu;
        bool prmSevkiyatIskonto;
        bool prmBitisKilit;
        ServisEntegrasyonList VeriMobilDepo;

        private IContainer components;
        private LabelControl lblCari;
        private LabelControl lblFiyatTarih;
        private DateEdit dteFiyatTarih;
        private SimpleButton cmdKaydet;
        private GridControl gctStokFiyat;
        private GridView grvStokFiyat;
        private GridColumn grcSFStokKod;
        private GridColumn grcSFStokIsim;
        private GridColumn grcSFSatisFiyat;
        private GridColumn grcSFStokBirim;
        private RepositoryItemTextEdit ritSFFiyat;
        private CheckEdit chkBayatStok;
        private SimpleButton cmdTemizle;
        private DevExpress.XtraPrinting.PrintingSystem prsYazdir;
        private SimpleButton cmdYazdir;
        private GridColumn grcSFEskiFiyat1;
        private GridColumn grcSFEskiFiyat2;
        private DateEdit dteFiyatTarih2;
        private GridColumn grcSFKayit;
        private GridColumn grcSFIskontoTutar;
        private LookUpEdit lueCariGetir;
        private GridLookUpEdit lueCari;
        private GridView gridLookUpEdit1View;
        private GridColumn grcCariKod;
        private GridColumn grcCariKisaUnvan;
        private CheckEdit chkTezgahMasa;
        private PanelControl pnlIslem;
        private PanelControl pnlListe;
        private GridColumn grcSFSonAlis;
        private GridColumn grcSFKarYuzde;
        private SimpleButton cmdListele;
        private CheckEdit chkSonAlis;
        private SimpleButton cmdDoldurMobilDepo;
        private ButtonEdit beBarkod;
        private LabelControl lblBarkod;

        /// <summary>
        /// The daily price sheet: a row a stock with its code (BARKOD too, for the barcode box), name,
        /// unit, price of the day with the two before it, last purchase, margin, discount, whether the
        /// row is saved (KAYIT), and the counter, table, package and service prices. It opens on the
        /// working day; the end day follows the price day and is locked to it by prmBitisKilit.
        /// </summary>
        public frmStokFiyatGunlukCari()
        {
            InitializeComponent();

            StokFiyatTablosu = new DataTable();
            foreach (string kolon in new[] { "STOKKOD", "BARKOD", "STOKISIM", "BIRIM" })
                StokFiyatTablosu.Columns.Add(kolon, typeof(string));
            foreach (string kolon in new[] { "SATISFIYAT", "ESKIFIYAT1", "ESKIFIYAT2", "SONALIS", "KARYUZDE", "ISKONTOTUTAR", "TEZGAH", "MASA", "PAKET", "SERVIS" })
                StokFiyatTablosu.Columns.Add(kolon, typeof(double));
            StokFiyatTablosu.Columns.Add("KAYIT", typeof(bool));
            gctStokFiyat.DataSource = StokFiyatTablosu;

            // The accounts to pick from, an empty one first for every account.
            CariKartList cariler = CariKartList.HepsiniGetir(Tanimlar.Mekan, "", "CariKod");
            cariler.Insert(0, new CariKart());
            lueCari.Properties.DataSource = cariler;
            lueCariGetir.Properties.DataSource = cariler;

            frmStokFiyatGunluk_Init();
            grcSFIskontoTutar.Visible = prmSevkiyatIskonto;
            dteFiyatTarih2.Properties.ReadOnly = prmBitisKilit;
            dteFiyatTarih.DateTime = Sistem.Tarih.Date;
        }

        /// <summary>
        /// Sets the form up: the barcode entry, the account pickers and the parameter flags. The
        /// prices of the mobile depot service are pulled by its button (VeriMobilDepoDoldur).
        /// </summary>
        private void frmStokFiyatGunluk_Init()
        {
            // Barcode entry is enabled only when at least two databases are reported.
            if (Fonksiyonlar.VeritabaniSayisi() < 2)
            {
                beBarkod.Properties.ReadOnly = true;
                beBarkod.Enabled = false;
                lblBarkod.Enabled = false;
            }
            else
            {
                beBarkod.Properties.ReadOnly = false;
                beBarkod.Enabled = true;
                lblBarkod.Enabled = true;
            }

            prmSevkiyatIskonto = false;
            prmBitisKilit = false;
            lueCari.EditValue = "";
            lueCari.Visible = true;
            lueCariGetir.Visible = false;

            ParametreList Parametreler = new ParametreList();

            UrunListesi = new StokKartiList();
            CariListesi = new CariKartList();

            #region prmSevkiyatProgrami
            // Both flags are on only when the parameter text is exactly "1". Any other value,
            // including an empty one, leaves them false.
            if (Fonksiyonlar.PrmGetir(Parametreler, Parametreler.prmSevkiyatProgrami) == "1")
            {
                prmSevkiyatIskonto = true;
            }
            #endregion

            if (Fonksiyonlar.PrmGetir(Parametreler, Parametreler.prmBitisKilit) == "1")
            {
                prmBitisKilit = true;
            }
        }

        /// <summary>
        /// Pulls the prices from the mobile depot service and writes them into FiyatKart, for the
        /// working day, with a transfer record per stock in ServisEntegrasyon.
        /// </summary>
        private void VeriMobilDepoDoldur()
        {
            ParametreList Parametreler = new ParametreList();

            #region VeriMobilYonet
            #region VeriMobilCgi
            // The service address is the stored IP parameter with the page path appended.
            VeriMobilCgi Cgi = new VeriMobilCgi(Fonksiyonlar.PrmGetir(Parametreler,Parametreler.prmVeriMobilIP) + @"/SelectSqlDbo.aspx");

            StringPlus strPlus = new StringPlus();
            strPlus.Text = "Select * from VeriMobil";

            // A failed call shows an update error and skips the whole import. When the call
            // succeeds but returns no rows, the "nothing returned" message is shown instead.
            if (false == Cgi.CgiDeger("SQL="+strPlus.Text))
            {
                MesajForm.Goster("Güncelleme sırasında hata oluştu", "Fiyat Kaydet");
            }
            else
            {
                if (Cgi.datRender != null && Cgi.datRender.Rows.Count>0)
                {
                    //Servis Entegrasyon Veri Transfer Genel Nesnesi
                    VeriMobilDepo = new ServisEntegrasyonList("Select * from ServisEntegrasyon Where Baglan='0'");
                    //VeriTransfer olusturma
                    ServisEntegrasyon VT = new ServisEntegrasyon(Convert.ToInt32(Convert.ToDouble(VeriMobilDepo.VeriTransferId()) + 1) + "");
                    String SonId = "";
                    foreach (DataRow dr in Cgi.datRender.Rows)
                    {                        
                        StokKarti stok = new StokKarti(dr["StokKodu"].ToString(), false, false);
                        // A stock is processed only when it differs from the stock of the previous
                        // row. Duplicate rows for the same stock that sit next to each other are
                        // written once, using the first row's price and customer. The same stock
                        // appearing again later, not next to the previous one, is processed again.
                        if (SonId != stok.StokKod) {
                            //Servis entegrasyon olusturma
                            ServisEntegrasyon SE = new ServisEntegrasyon(VeriMobilDepo.GrupKodPlus());
                            SE.VeriTransferKod = VT.VeriTransferKod;

                            SE.TarihSaat = DateTime.Now;
                            SE.StokKod = dr["StokKodu"].ToString();
                            SE.Baglan = false;
                            SE.Kaydet();
                            #region Stokkarti İlgilileri Veri Çekme
                            CariKart carikart = new CariKart(dr["CariKodu"].ToString(),false, false);
                            // Customer prices are keyed by the customer code with "A" appended.
                            // The same key is used when a new card is created, so lookups and
                            // inserts match.
                            FiyatKart fiyat = new FiyatKart(dr["StokKodu"].ToString(), carikart.CariKod+"A",true,false);

                            // An existing price card has only Fiyat1 updated. A missing one is
                            // created with both timestamps set to now. A "Fiyat" value that cannot
                            // be parsed throws and stops the loop; rows already processed stay
                            // saved.
                            if (fiyat.Id > 0)
                            {
                                fiyat.Fiyat1 = Convert.ToDouble(dr["Fiyat"].ToString());
                                fiyat.Guncelle(fiyat.Id,false, false);
                            }
                            else
                            {
                                FiyatKart fiyatyeni = new FiyatKart();
                                fiyatyeni.CariKod = carikart.CariKod + "A";
                                fiyatyeni.StokKod = dr["StokKodu"].ToString();
                                fiyatyeni.Fiyat1 = Convert.ToDouble(dr["Fiyat"].ToString());
                                fiyatyeni.OlusturmaTarihi = DateTime.Now;
                                fiyatyeni.DegistirmeTarihi = DateTime.Now;
                                fiyatyeni.Kaydet();
                            }
                            SonId = stok.StokKod;


                            
                            #endregion                            
                        }
                    }
                }
                else
                    MesajForm.Goster(frmMesajlar.getiriYok, "Veri Transfer Merkezi");
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Returns the latest purchase per stock: rows with a positive entry, numbered by date
        /// descending per stock, keeping RN = 1; its price is the amount over the quantity. Stocks
        /// that already have a FiyatKart row in the named database are left out. The connection is opened and closed here, so the caller
        /// must pass one that is closed.
        /// </summary>
        private DataTable StokAlisHareketTablo(SqlConnection scn)
        {
            String cmd = "";
            SqlCommand cmdsql;
            DataSet cmdtemp = new DataSet();
            
            DataTable Sonuc;

            #region Query
            cmd = "SELECT STOKKODU,TARIH,ALISFIYATI,ALISMIKTARI";
            cmd = cmd + " FROM  (SELECT sk.StokKod AS STOKKODU,smh.Tarih AS TARIH,smh.Tutar / smh.Giris as ALISFIYATI,smh.Giris as ALISMIKTARI";
            cmd = cmd + ",ROW_NUMBER() OVER(PARTITION BY sk.StokKod ORDER BY smh.Tarih DESC) AS RN";
            cmd = cmd + " FROM dbo.StokHareket smh";
            cmd = cmd + " INNER JOIN dbo.StokKarti sk ON smh.StokID = sk.StokID";
            cmd = cmd + " WHERE smh.Giris>0 AND sk.StokKod NOT IN (SELECT StokKod FROM Operator2016.dbo.FiyatKart)";
            cmd = cmd + "     ) AS TBL1";
            cmd = cmd + " WHERE RN = 1";
            #endregion

            cmdsql = new SqlCommand(cmd, scn);
            scn.Open();

            Sonuc = new System.Data.DataTable();
            new SqlDataAdapter(cmdsql).Fill(cmdtemp);
            Sonuc = cmdtemp.Tables[0];

            scn.Close();
            return Sonuc;
        }

        /// <summary>
        /// Returns the last purchase price with tax added, rounded to two decimals. For example,
        /// 10.456 at 18 gives round(1233.808)/100 = 12.34. It returns 0 when the stock has no row.
        /// </summary>
        private double FiyatSonAlis(
            DataTable tablo, StokKarti stok)
        {
            double sonuc = 0;

            foreach (DataRow dr in tablo.Rows)
            {
                if (stok.StokKod == dr["STOKKODU"].ToString())
                {
                    sonuc = (Math.Round(Convert.ToDouble(dr["ALISFIYATI"]) * (100 + stok.KDVYuzde)) / 100);

                    break;
                }
            }

            return sonuc;
        }

        /// <summary>
        /// The margin is computed on the sale price: with purchase 8 and sale 10 it is
        /// (10-8)/10*100 = 20. It is skipped when the sale price is 0 or negative, which also
        /// avoids dividing by zero, and then KARYUZDE keeps its old value.
        /// </summary>
        private void KarYuzdeHesap(DataRow dr)
        {
            double SonAlis = Convert.ToDouble(dr["SONALIS"]);
            double SatisFiyat = Convert.ToDouble(dr["SATISFIYAT"]);
            double kar = 0, karyuzde = 0;

            if (StokFiyatTablosu == null || SatisFiyat <= 0)
                return;

            if (SatisFiyat > 0)
                kar = SatisFiyat - SonAlis;

            karyuzde = (kar / SatisFiyat) * 100;
            dr["KARYUZDE"] = karyuzde;
        }

        /// <summary>
        /// Zeroes the price columns but keeps the rows and stock identity, so the grid layout
        /// survives a reset.
        /// </summary>
        private void StokFiyatTablosuTemizle()
        {
            if (StokFiyatTablosu == null)
                return;

            foreach (DataRow dr in StokFiyatTablosu.Rows)
            {
                dr["SONALIS"] = 0;
                dr["SATISFIYAT"] = 0;
                dr["ESKIFIYAT1"] = 0;
                dr["ESKIFIYAT2"] = 0;
                dr["KAYIT"] = 0;
                dr["ISKONTOTUTAR"] = 0;
                dr["KARYUZDE"] = 0;
            }
        }

        /// <summary>
        /// Rebuilds the price rows for the chosen date. StokFiyatTablosu must already have its
        /// columns, including TEZGAH, MASA, PAKET and SERVIS, or the later assignments throw.
        /// </summary>
        private void StokFiyatTablosuDoldur()
        {
            StokFiyatTablosu.Rows.Clear();
            DataRow dr;
            UrunListesi = new StokKartiList();
            UrunListesi.ClearAndLoad("Select * From StokKarti");
            DateTime Tarih = dteFiyatTarih.DateTime;

            foreach (StokKarti stok in UrunListesi.Liste)
            {
                dr = StokFiyatTablosu.NewRow();

                #region Aktif Stoklar
                dr["STOKKOD"] = stok.StokKod;
                dr["BARKOD"] = stok.StokKod;
                dr["STOKISIM"] = stok.StokIsim;
                dr["BIRIM"] = stok.StokBirim;
                dr["KARYUZDE"] = stok.FiyatKarYuzde;

                if (prmSevkiyatIskonto)
                    dr["ISKONTOTUTAR"] = stok.FiyatIskontoTutar;

                dr["KAYIT"] = 1;
                dr["SONALIS"] = 0;
                dr["ESKIFIYAT1"] = 0;
                dr["ESKIFIYAT2"] = 0;
                dr["SATISFIYAT"] = 0;

                string KarYuzde;

                // All price entries are walked oldest day first and each one that qualifies
                // overwrites the one before, so the row ends up holding the newest qualifying entry.
                foreach (StokFiyat f in stok.FiyatListe.Liste)
                {
                    // An entry with no customer applies to everyone and is limited only by date. A
                    // customer entry must also match the selected customer.
                    if (f.CariSiraNo.Length == 0)
                    {
                        if (f.Tarih > Tarih)
                            continue;
                    }
                    else
                    {
                        if (f.Tarih > dteFiyatTarih.DateTime)
                            continue;

                        if (lueCari.EditValue != null)
                        {
                            // When the filter finds no customer, Cari keeps the empty code. Then
                            // only entries whose customer code is also empty pass, and a
                            // customer entry never has an empty one here.
                            CariKart Cari = new CariKart("", false, false);
                            CariListesi.Filtrele((string)(lueCari.EditValue));
                            
                            if (CariListesi.Liste.Count > 0)
                                Cari = CariListesi.Liste[0];

                            if (f.CariSiraNo != Cari.CariKod)
                                continue;
                        }
                    }

                    // Here the margin is the markup over the old price. For example, new 11 over
                    // old 10 gives 10.00. It is 0 when there is no old price.
                    if (f.Eski1Fiyat > 0)
                        KarYuzde = Math.Round(((f.Fiyat1 / f.Eski1Fiyat) - 1) * 100, 2).ToString();
                    else
                        KarYuzde = "";

                    if (KarYuzde.Length == 0)
                        KarYuzde = "0";

                    dr["KARYUZDE"] = Convert.ToDouble(KarYuzde);
                    dr["SATISFIYAT"] = Math.Round(f.Fiyat1, 2);
                    dr["ESKIFIYAT1"] = Math.Round(f.Eski1Fiyat, 2);
                    dr["ESKIFIYAT2"] = Math.Round(f.Eski2Fiyat, 2);
                }
                #endregion

                // Counter and table prices are merged in only when the checkbox is ticked.
                if (chkTezgahMasa.Checked)
                    FiyatKart.FiyatKartiTezgahGetir(ref dr, lueCari.EditValue);

                if (lueCari.EditValue != null && lueCari.EditValue.ToString().Length != 0)
                {
                    #region Tipler Yazılsın - Fiyat Seçilsin
                    // A customer-specific definition overrides the row. Each channel price above
                    // zero is multiplied by the pack count. Only when all four channel prices are
                    // zero or less do its base and old prices replace the ones set above.
                    StokBankaTanim tip = stok.SbtGetir(lueCari.EditValue.ToString(), false);

                    if (tip.Id > 0)
                    {
                        double tezgah = tip.Fiyat4;
                        double masa = tip.Fiyat5;
                        double paket = tip.Fiyat6;
                        double servis = tip.Fiyat7;

                        if (tezgah > 0)
                            dr["TEZGAH"] = tezgah * tip.PluAdet;

                        if (masa > 0)
                            dr["MASA"] = masa * tip.PluAdet;

                        if (paket > 0)
                            dr["PAKET"] = paket * tip.PluAdet;

                        if (servis > 0)
                            dr["SERVIS"] = servis * tip.PluAdet;

                        if (tezgah <= 0 && masa <= 0 && paket <= 0 && servis <= 0)
                        {
                            if (tip.Fiyat1 > 0)
                                dr["SATISFIYAT"] = Math.Round(tip.Fiyat1, 2);

                            if (tip.Eski1Fiyat > 0)
                                dr["ESKIFIYAT1"] = Math.Round(tip.Eski1Fiyat, 2);

                            if (tip.Eski2Fiyat > 0)
                                dr["ESKIFIYAT2"] = Math.Round(tip.Eski2Fiyat, 2);
                        }
                    }
                    #endregion
                }

                StokFiyatTablosu.Rows.Add(dr);
            }

            gctStokFiyat.DataSource = StokFiyatTablosu;
        }

        /// <summary>
        /// Like StokFiyatTablosuDoldur, but it takes one price per stock from StokFiyat_Bul. It
        /// also clears and hides the customer picker, so the customer override block below never
        /// runs here.
        /// </summary>
        private void StokFiyatTablosuGetir()
        {
            StokFiyatTablosu.Rows.Clear();
            DataRow dr;
            UrunListesi = new StokKartiList();
            UrunListesi.ClearAndLoad("Select * From StokKarti");
            DateTime Tarih = dteFiyatTarih.DateTime;

            lueCari.EditValue = "";
            lueCari.Visible = false;
            lueCariGetir.Visible = true;

            foreach (StokKarti stok in UrunListesi.Liste)
            {
                dr = StokFiyatTablosu.NewRow();

                #region Aktif Stoklar
                dr["STOKKOD"] = stok.StokKod;
                dr["BARKOD"] = stok.StokKod;
                dr["STOKISIM"] = stok.StokIsim;
                dr["BIRIM"] = stok.StokBirim;

                StokFiyat fiyat = StokFiyat_Bul(stok.StokKod, Tarih);
                double KarYuzde, eskifiyat;

                // When there is no old price, the current price is used as the base, which makes
                // the margin 0.
                if (fiyat.Eski1Fiyat > 0)
                    eskifiyat = fiyat.Eski1Fiyat;
                else
                    eskifiyat = fiyat.Fiyat1;

                if (eskifiyat > 0)
                {
                    KarYuzde = Math.Round(((fiyat.Fiyat1 / eskifiyat) - 1) * 100, 2);
                }
                else
                {
                    KarYuzde = 0;
                }

                dr["KARYUZDE"] = KarYuzde;
                dr["KAYIT"] = 1;
                dr["SONALIS"] = 0;
                dr["ESKIFIYAT1"] = eskifiyat;
                dr["ESKIFIYAT2"] = 0;
                dr["SATISFIYAT"] = fiyat.Fiyat1;
                #endregion

                if (chkTezgahMasa.Checked)
                    FiyatKart.FiyatKartiTezgahGetir(ref dr, lueCari.EditValue);

                if (lueCari.EditValue != null && lueCari.EditValue.ToString().Length != 0)
                {
                    #region Tipler Yazılsın - Fiyat Seçilsin
                    StokBankaTanim tip = stok.SbtGetir(lueCari.EditValue.ToString(),false);

                    if (tip.Id > 0)
                    {
                        double tezgah = tip.Fiyat4;
                        double masa = tip.Fiyat5;
                        double paket = tip.Fiyat6;
                        double servis = tip.Fiyat7;

                        if (tezgah > 0)
                            dr["TEZGAH"] = tezgah * tip.PluAdet;

                        if (masa > 0)
                            dr["MASA"] = masa * tip.PluAdet;

                        if (paket > 0)
                            dr["PAKET"] = paket * tip.PluAdet;

                        if (servis > 0)
                            dr["SERVIS"] = servis * tip.PluAdet;

                        if (tezgah <= 0 && masa <= 0 && paket <= 0 && servis <= 0)
                        {
                            if (tip.Fiyat1 > 0)
                                dr["SATISFIYAT"] = Math.Round(tip.Fiyat1, 2);

                            if (tip.Eski1Fiyat > 0)
                                dr["ESKIFIYAT1"] = Math.Round(tip.Eski1Fiyat, 2);

                            if (tip.Eski2Fiyat > 0)
                                dr["ESKIFIYAT2"] = Math.Round(tip.Eski2Fiyat, 2);
                        }
                    }
                    #endregion
                }

                StokFiyatTablosu.Rows.Add(dr);                
            }

            gctStokFiyat.DataSource = StokFiyatTablosu;
        }

        /// <summary>
        /// Compares barcodes exactly and stops at the first match. The row handle is taken from the
        /// table index, so it points to the right row only while the grid is not sorted or
        /// filtered.
        /// </summary>
        private void StokBul(string barkod)
        {
            foreach (DataRow dr in StokFiyatTablosu.Rows)
            {
                if (dr["BARKOD"] == null || dr["BARKOD"] == DBNull.Value)
                    continue;

                if (dr["BARKOD"].ToString().Equals(barkod))
                {
                    grvStokFiyat.SelectRow(grvStokFiyat.GetRowHandle(dr.Table.Rows.IndexOf(dr)));
                    grvStokFiyat.FocusedRowHandle = grvStokFiyat.GetRowHandle(dr.Table.Rows.IndexOf(dr));
                    grvStokFiyat.FocusedColumn = grvStokFiyat.Columns["SATISFIYAT"];
                    break;
                }
            }
        }

        /// <summary>The stock's price for every account on the day: its newest entry with no account up to the day (an empty price when none).</summary>
        private StokFiyat StokFiyat_Bul(string stokKod, DateTime tarih)
        {
            StokFiyat sonuc = new StokFiyat();
            foreach (StokFiyat f in new StokFiyatList(stokKod).Liste)
                if (f.CariSiraNo.Length == 0 && f.Tarih <= tarih)
                    sonuc = f;
            return sonuc;
        }

        /// <summary>
        /// Lists the day's prices of the chosen account, or with none chosen one price a stock for
        /// every account; with chkSonAlis, each stock's last purchase price (tax added) and the margin
        /// of its price over it. The listed prices are what a save compares with.
        /// </summary>
        private void cmdListele_Click(object sender, EventArgs e)
        {
            if (lueCari.EditValue == null || lueCari.EditValue.ToString().Length == 0)
                StokFiyatTablosuGetir();
            else
                StokFiyatTablosuDoldur();

            if (chkSonAlis.Checked)
            {
                DataTable alislar = StokAlisHareketTablo(VTS.Baglanti(Tanimlar.Mekan));
                for (int i = 0; i < StokFiyatTablosu.Rows.Count; i++)
                {
                    StokFiyatTablosu.Rows[i]["SONALIS"] = FiyatSonAlis(alislar, UrunListesi.Liste[i]);
                    KarYuzdeHesap(StokFiyatTablosu.Rows[i]);
                }
            }
            StokFiyatTablosu.AcceptChanges();
        }

        /// <summary>
        /// Saves the ticked rows whose price changed since the list, for the chosen account (none:
        /// every account), on each day from the price day to the end day: the listed price and the
        /// old price listed with it become the two prices before the new one.
        /// </summary>
        private void cmdKaydet_Click(object sender, EventArgs e)
        {
            grvStokFiyat.CloseEditor();
            string cariKod = Convert.ToString(lueCari.EditValue);
            if (cariKod.Length > 0)
                cariKod += "A";
            DateTime ilk = dteFiyatTarih.DateTime.Date;
            DateTime son = dteFiyatTarih2.DateTime.Date < ilk ? ilk : dteFiyatTarih2.DateTime.Date;

            foreach (DataRow dr in StokFiyatTablosu.Rows)
            {
                double eski = Convert.ToDouble(dr["SATISFIYAT", DataRowVersion.Original]);
                if (!Convert.ToBoolean(dr["KAYIT"]) || Convert.ToDouble(dr["SATISFIYAT"]) == eski)
                    continue;

                for (DateTime gun = ilk; gun <= son; gun = gun.AddDays(1))
                    new FiyatKart { StokKod = dr["STOKKOD"].ToString(), CariKod = cariKod, Tarih = gun, Fiyat1 = Convert.ToDouble(dr["SATISFIYAT"]), Eski1Fiyat = eski, Eski2Fiyat = Convert.ToDouble(dr["ESKIFIYAT1", DataRowVersion.Original]) }.Kaydet();
            }
            StokFiyatTablosu.AcceptChanges();
        }

        private void cmdTemizle_Click(object sender, EventArgs e)
        {
            StokFiyatTablosuTemizle();
        }

        /// <summary>Shows the print preview of the sheet as the grid shows it.</summary>
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
            PrintableComponentLink lnkFiyat = new PrintableComponentLink(prsYazdir);
            lnkFiyat.Component = gctStokFiyat;
            lnkFiyat.CreateDocument();
            prsYazdir.PreviewFormEx.Text = this.Text;
            prsYazdir.PreviewFormEx.Show();
        }

        /// <summary>Pulls the mobile depot's prices, then lists the sheet again when it is shown.</summary>
        private void cmdDoldurMobilDepo_Click(object sender, EventArgs e)
        {
            VeriMobilDepoDoldur();
            if (StokFiyatTablosu.Rows.Count > 0)
                cmdListele_Click(sender, e);
        }

        /// <summary>Enter in the barcode box, or its button, goes to the price of the stock with the code.</summary>
        private void beBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                StokBul(beBarkod.Text.Trim());
        }

        private void beBarkod_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            StokBul(beBarkod.Text.Trim());
        }

        /// <summary>The end day follows the price day; a sheet shown is listed again for it.</summary>
        private void dteFiyatTarih_EditValueChanged(object sender, EventArgs e)
        {
            dteFiyatTarih2.DateTime = dteFiyatTarih.DateTime;
            if (StokFiyatTablosu.Rows.Count > 0)
                cmdListele_Click(sender, e);
        }

        /// <summary>An account chosen lists its prices.</summary>
        private void lueCari_EditValueChanged(object sender, EventArgs e)
        {
            if (lueCari.EditValue != null && lueCari.EditValue.ToString().Length > 0)
                cmdListele_Click(sender, e);
        }

        /// <summary>An account chosen while every account's prices are shown brings the account picker back with it.</summary>
        private void lueCariGetir_EditValueChanged(object sender, EventArgs e)
        {
            if (lueCariGetir.EditValue == null)
                return;

            lueCari.Visible = true;
            lueCariGetir.Visible = false;
            lueCari.EditValue = lueCariGetir.EditValue;
            lueCariGetir.EditValue = null;
        }

        /// <summary>A price typed ticks the row for saving and, with the last purchases shown, gives its margin.</summary>
        private void grvStokFiyat_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != "SATISFIYAT")
                return;

            DataRow dr = grvStokFiyat.GetDataRow(e.RowHandle);
            dr["KAYIT"] = true;
            if (chkSonAlis.Checked)
                KarYuzdeHesap(dr);
        }
	}
}
