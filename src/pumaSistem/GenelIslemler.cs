using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace pumaSistem
{
    /// <summary>
    /// The shared work of the dispatch and account movement screens: lookups filled from a source
    /// named by a key, grid setup and printing, the dispatch number, month locks and the rows of
    /// the open dispatch.
    /// </summary>
    public static class GenelIslemler
    {
        public enum GenelListeTipi { ClmnSec, EkranSec }

        /// <summary>The SQL of each lookup source: every source has ID, KOD and ISIM, some more columns to filter on.</summary>
        static readonly Dictionary<string, string> Kaynaklar = new Dictionary<string, string>
        {
            { "DOVIZ", "SELECT Sira AS ID, Kod AS KOD, Isim AS ISIM FROM Doviz ORDER BY Sira" },
            { "CARI", "SELECT CariID AS ID, CariKod AS KOD, CariKisaUnvan AS ISIM, CariKod + ' - ' + CariKisaUnvan AS CARIKODLAMAADI, 'S' AS TURU, CariTipi FROM CariKart WHERE CariKartDurum <> 3 ORDER BY CariKod" },
            { "CARIHAREKET", "SELECT KOD AS ID, KOD, ISIM, ISLTUR FROM CariIslemTip ORDER BY KOD" },
            { "STOKTANIM", "SELECT StokID AS ID, StokKod AS KOD, StokIsim AS ISIM, StokTip AS TURU, 'N' AS HESAPTURU FROM StokKarti WHERE Silindi = 0 ORDER BY StokKod" },
            { "ZIMMETSTOKLARI", "SELECT StokID AS ID, StokKod AS KOD, StokIsim AS ISIM, StokTip AS TURU, 'N' AS HESAPTURU FROM StokKarti WHERE Silindi = 0 ORDER BY StokKod" },
            { "ARACGUZERGAH", "SELECT ID, CAST(ID AS NVARCHAR(20)) AS KOD, ISIM, KM FROM AracGuzergah ORDER BY ISIM" },
            { "DEPO", "SELECT DepoID AS ID, DepoKodu AS KOD, DepoAdi AS ISIM FROM StokDepo ORDER BY DepoKodu" },
            { "ARAC", "SELECT CariID AS ID, CariKod AS KOD, CariKisaUnvan AS ISIM FROM CariKart WHERE CariTipi = 2 AND CariKartDurum <> 3 ORDER BY CariKod" },
            { "KIOSK", "SELECT ID, KOD, ISIM FROM KIOSK ORDER BY KOD" }
        };

        /// <summary>The rows of the source, narrowed to the rows whose columns hold the values and that meet the filter (DataView syntax).</summary>
        public static DataTable Kaynak(string anahtar, string[] sahalar, string[] degerler, string filtre)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), Kaynaklar[anahtar]);
            List<string> kosullar = new List<string>();
            for (int i = 0; sahalar != null && i < sahalar.Length; i++)
                kosullar.Add(sahalar[i] + " = '" + (degerler[i] ?? "").Replace("'", "''") + "'");
            if (!string.IsNullOrEmpty(filtre)) kosullar.Add(filtre);
            if (kosullar.Count == 0) return dt;
            dt.DefaultView.RowFilter = string.Join(" AND ", kosullar);
            return dt.DefaultView.ToTable();
        }

        /// <summary>Fills the lookup from the source; the value is the column deger (ID when empty), the text the column gorunen.</summary>
        public static void LookUpGenelListele_Guncelle(LookUpEdit lue, string anahtar, string[] sahalar, string[] degerler, string filtre, bool bos, string gorunen, string deger)
        {
            object secili = lue.EditValue;
            lue.Tag = anahtar;
            lue.Properties.ValueMember = string.IsNullOrEmpty(deger) ? "ID" : deger;
            lue.Properties.DisplayMember = gorunen;
            lue.Properties.DataSource = Kaynak(anahtar, sahalar, degerler, filtre);
            lue.EditValue = secili;
        }

        public static void LookUpTamamListele_Guncelle(LookUpEdit lue, string anahtar, string[] sahalar, string[] degerler, string filtre, bool bos, string gorunen, string deger, int genislik, int yukseklik, GenelListeTipi tip)
        {
            LookUpGenelListele_Guncelle(lue, anahtar, sahalar, degerler, filtre, bos, gorunen, deger);
        }

        public static void DepoListele_Guncelle(LookUpEdit lue, GenelListeTipi tip)
        {
            LookUpGenelListele_Guncelle(lue, "DEPO", null, null, "", false, "ISIM", "ID");
        }

        public static void AracListele_Guncelle(LookUpEdit lue, GenelListeTipi tip)
        {
            LookUpGenelListele_Guncelle(lue, "ARAC", null, null, "", false, "ISIM", "ID");
        }

        /// <summary>Fills the lookup with the items of the list (ID, Isim); with no list, with the KIOSKs.</summary>
        public static void LookUpIDKodIsimDoldur(LookUpEdit lue, IList liste, bool bos, bool id, bool kod, bool isim)
        {
            if (liste == null)
            {
                LookUpGenelListele_Guncelle(lue, "KIOSK", null, null, "", bos, "ISIM", "ID");
                return;
            }
            lue.Properties.ValueMember = "ID";
            lue.Properties.DisplayMember = "Isim";
            lue.Properties.DataSource = liste;
        }

        /// <summary>A press of a lookup's button lists its source again, so that cards added meanwhile can be chosen.</summary>
        public static void LookUpButonClick(DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e, LookUpEdit lue, int kayitTuru, string anahtar, int sira = 0)
        {
            LookUpGenelListele_Guncelle(lue, Kaynaklar.ContainsKey(anahtar) ? anahtar : Convert.ToString(lue.Tag), null, null, "", false, lue.Properties.DisplayMember, lue.Properties.ValueMember);
        }

        public static void LookUpGenelButonClick(DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e, LookUpEdit lue, int kayitTuru, string anahtar, bool bos, string gorunen, string deger)
        {
            DataTable eski = lue.Properties.DataSource as DataTable;
            LookUpGenelListele_Guncelle(lue, anahtar, null, null, eski != null ? eski.DefaultView.RowFilter : "", bos, gorunen, deger);
        }

        /// <summary>The code (KOD) of the source row named isim; "" when there is none.</summary>
        public static string LookUpGetKodIsim_IsimKod(string anahtar, string isim, string filtre)
        {
            DataRow[] satirlar = Kaynak(anahtar, null, null, filtre).Select("ISIM = '" + (isim ?? "").Replace("'", "''") + "'");
            return satirlar.Length > 0 ? Convert.ToString(satirlar[0]["KOD"]) : "";
        }

        /// <summary>The index of the code in the account special-code list (OzelKod kind CK), as the code combos list them; -1 when it is not there.</summary>
        public static int CariOzelKodIndexBul(string kod)
        {
            return Array.IndexOf(OzelKodlar.Liste("CK"), kod ?? "");
        }

        /// <summary>Sizes a screen to the main window and centres it.</summary>
        public static void FormSekliDuzenle(Form form)
        {
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>Prepares a date editor; bugun puts the working date in an empty one.</summary>
        public static void TarihEdit_Hazirla(DateEdit dte, bool bugun, bool saat, bool bos)
        {
            if (bugun && !(dte.EditValue is DateTime)) dte.EditValue = Sistem.Tarih;
        }

        /// <summary>A listing grid: read-only rows.</summary>
        public static void GridControlGenelAyarla(GridView grv)
        {
            grv.OptionsBehavior.Editable = false;
        }

        /// <summary>The print preview of the grid, titled with the title and the subtitle.</summary>
        public static void GridControlGenelYazdir(GridControl grid, string taslak, string baslik, string altBaslik)
        {
            DevExpress.XtraPrinting.PrintingSystem prs = new DevExpress.XtraPrinting.PrintingSystem();
            DevExpress.XtraPrinting.PrintableComponentLink lnk = new DevExpress.XtraPrinting.PrintableComponentLink(prs);
            lnk.Component = grid;
            lnk.CreateDocument();
            prs.PreviewFormEx.Text = baslik + (string.IsNullOrEmpty(altBaslik) ? "" : " - " + altBaslik);
            prs.PreviewFormEx.Show();
        }

        /// <summary>A menu of the grid's columns under the editor: a tick shows or hides a column.</summary>
        public static void GridViewColumnPopup(ComboBoxEdit cbe, GridControl grid, string taslak, string anahtar, int kayitTuru, object buton)
        {
            GridView grv = (GridView)grid.MainView;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (DevExpress.XtraGrid.Columns.GridColumn kolon in grv.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn k = kolon;
                ToolStripMenuItem oge = new ToolStripMenuItem(k.Caption) { Checked = k.Visible, CheckOnClick = true };
                oge.CheckedChanged += delegate { k.Visible = oge.Checked; };
                menu.Items.Add(oge);
            }
            menu.Show(cbe, 0, cbe.Height);
        }

        /// <summary>0 when the dispatch number is free on the day, else the next free one (the highest in use plus one).</summary>
        public static int AracSevkNoUret(DateTime tarih, int sevkNo)
        {
            if (Convert.ToInt32(VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT COUNT(*) FROM ARACSEVK WHERE TARIH = @p0 AND FISKODU = @p1", tarih.Date, sevkNo).Rows[0][0]) == 0) return 0;
            return Convert.ToInt32(VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT MAX(FISKODU) FROM ARACSEVK WHERE TARIH = @p0", tarih.Date).Rows[0][0]) + 1;
        }

        /// <summary>Whether the company database answers.</summary>
        public static bool AnaVeriTabaniAyarlarıKontrol()
        {
            try
            {
                using (SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan)) baglanti.Open();
                return true;
            }
            catch (SqlException hata)
            {
                MessageBox.Show(hata.Message, VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>"" when the month of the date is open, else why nothing of it may be deleted.</summary>
        public static string AyKilidiKontroluSil(DateTime tarih)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT COUNT(*) FROM AyKilit WHERE Yil = @p0 AND Ay = @p1", tarih.Year, tarih.Month);
            return Convert.ToInt32(dt.Rows[0][0]) > 0 ? tarih.ToString("MM.yyyy") + " ayı kilitli." : "";
        }

        /// <summary>The rows of the open dispatch screen's stock table whose column holds the value.</summary>
        public static DataRow[] SevkSatir(string saha, long deger)
        {
            foreach (Form form in Application.OpenForms)
            {
                Control[] grid = form.Controls.Find("gctSevk", true);
                if (grid.Length > 0 && ((GridControl)grid[0]).DataSource is DataTable)
                    return ((DataTable)((GridControl)grid[0]).DataSource).Select(saha + " = " + deger);
            }
            return new DataRow[0];
        }

        /// <summary>The stock card row (source STOKTANIM) whose column holds the value, or null.</summary>
        public static DataRow StokKodSatir(string saha, string deger)
        {
            DataRow[] satirlar = Kaynak("STOKTANIM", new[] { saha }, new[] { deger }, "").Select();
            return satirlar.Length > 0 ? satirlar[0] : null;
        }
    }

    /// <summary>The values of the working session that the screens read.</summary>
    public static class Degerler
    {
        public static string MerkezAdi { get { return Ortam.Mekan; } }
        public static string TABLOAZARMERKEZ { get { return Ortam.Mekan; } }
        public static string AnaVeriTabanı { get { return Ortam.Mekan; } }
        /// <summary>The archive database: the company database itself.</summary>
        public static string ArVerTabanı { get { return Ortam.Mekan; } }
        public static string KMOlcu = "KM";
        public static string ARACAdi = "Araç";
        public static string ArHesTabloAdi = "Araç Sevk";
        public static string YPBirimAdi = "TL";
        public static string SaSaAyGunFormat = "yyyyMMdd";
        public static string CariCalisma = "";
        /// <summary>Whether dispatch quantities are proposed from the production costs.</summary>
        public static bool ShUygulama = false;
        /// <summary>The currencies with their rates, listed when first needed.</summary>
        public static DovizList Doviz
        {
            get
            {
                if (doviz == null)
                {
                    doviz = new DovizList();
                    doviz.Listele(0, true, true);
                }
                return doviz;
            }
        }
        static DovizList doviz;

        /// <summary>The working date as the date editors show it.</summary>
        public static string BGunTarih { get { return Sistem.Tarih.ToString("dd.MM.yyyy"); } }

        /// <summary>The text cut to at most uzunluk characters; "" for null.</summary>
        public static string NullDegerAlYazi(string metin, int uzunluk)
        {
            metin = metin ?? "";
            return metin.Length > uzunluk ? metin.Substring(0, uzunluk) : metin;
        }

        public static class Talimatlar
        {
            /// <summary>At most this many movements are listed (0: all).</summary>
            public static int BBSKAYIT = 0;
            public static int BBSOLMASIN = 0;
            public static bool AyKilidiKontrol;
            public static bool CombobasAktif;
            public static bool CombobasUygulandi;
        }

        public static class Yetki
        {
            /// <summary>A manager may delete; another user when his rights on the last page opened allow it.</summary>
            public static bool Silme { get { return Yonetim.AktifKullanici.Yonetici || Tus.Sil; } }
        }
    }

    /// <summary>The kinds of records a lookup button stands for, and the fixed texts the screens compare with.</summary>
    public static class Talimatlar
    {
        public const int KayitTuru = 0, Cari = 1, Depo = 2, Arac = 3, ZimmetStoklari = 4;
        public const string TAHVERKOD = "MNL";
        public static bool ToplamDegerleriGoster = false;
        public static bool CariClassicGoster = false;
        public static string AdBilgiAracisiniz = "Araç";
        public static Dictionary<string, string> BilgiBasliklari = new Dictionary<string, string> { { "MASRAF", "Masraf" } };
        /// <summary>The variable-code ID of a dispatch row by its SEVKIYAT value.</summary>
        public static Dictionary<string, string> StokKartiDegiskenEskiKodID = new Dictionary<string, string> { { "True", "1" }, { "False", "0" } };
    }

    public static class CalismaBoyut
    {
        /// <summary>The listing period of an account client: the current month.</summary>
        public const int CariIstemci = 1;
    }

    /// <summary>A currency with its rate.</summary>
    public class DovizKurClm
    {
        public string Kod { get; set; }
        public string Isim { get; set; }
        public double Kur { get; set; }
    }

    /// <summary>The currencies (table Doviz, the local one first) with their rates (DovizKur).</summary>
    public class DovizList
    {
        public List<DovizKurClm> Liste = new List<DovizKurClm>();

        /// <summary>Every currency with its latest rate.</summary>
        public void Listele(int id, bool bos, bool aktif)
        {
            Oku(new DateTime(9999, 1, 1), null);
        }

        /// <summary>The local currency and the one named paraAdi with its rate on the date (dd.MM.yyyy); only the local one when it has no rate by then.</summary>
        public void Listele(int id, bool bos, bool aktif, string tarih, string paraAdi)
        {
            Oku(DateTime.ParseExact(tarih, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture).AddDays(1), paraAdi);
        }

        /// <summary>The currencies (paraAdi: the local one and that one) with their last rate before the time sinir.</summary>
        void Oku(DateTime sinir, string paraAdi)
        {
            Liste.Clear();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan),
                "SELECT d.Kod, d.Isim, d.Sira, (SELECT k.Kur FROM DovizKur k WHERE k.Kod = d.Kod AND k.Tarih = (SELECT MAX(Tarih) FROM DovizKur WHERE Kod = d.Kod AND Tarih < @p0)) AS Kur FROM Doviz d WHERE @p1 IS NULL OR d.Isim = @p1 OR d.Sira = 0 ORDER BY d.Sira",
                sinir, (object)paraAdi).Rows)
            {
                bool yerel = Convert.ToInt32(dr["Sira"]) == 0;
                if (paraAdi != null && dr["Kur"] == DBNull.Value && !yerel) continue;
                Liste.Add(new DovizKurClm { Kod = dr["Kod"].ToString(), Isim = dr["Isim"].ToString(), Kur = yerel ? 1 : (dr["Kur"] == DBNull.Value ? 0 : Convert.ToDouble(dr["Kur"])) });
            }
        }
    }

    public static class Islemler
    {
        /// <summary>One row per currency, in the currency lookup's order, with its rate ("YENİ KUR").</summary>
        public static DataTable DovizKurTablosu;

        /// <summary>Builds DovizKurTablosu: the rate of a currency Degerler.Doviz last listed, else its latest rate.</summary>
        public static void DovizKurListesiHazirla()
        {
            DovizList tumu = new DovizList();
            tumu.Listele(0, false, true);
            DovizKurTablosu = new DataTable();
            DovizKurTablosu.Columns.Add("KOD");
            DovizKurTablosu.Columns.Add("ISIM");
            DovizKurTablosu.Columns.Add("YENİ KUR", typeof(double));
            foreach (DovizKurClm doviz in tumu.Liste)
            {
                DovizKurClm son = Degerler.Doviz.Liste.FirstOrDefault(d => d.Kod == doviz.Kod);
                DovizKurTablosu.Rows.Add(doviz.Kod, doviz.Isim, son != null ? son.Kur : doviz.Kur);
            }
        }
    }

    /// <summary>A message to the user: ShowDialog tells, EvetHayir asks.</summary>
    public class dlgMesaj
    {
        public string Mesaj { get; set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            return MessageBox.Show(Mesaj, VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult EvetHayir()
        {
            return MessageBox.Show(Mesaj, VTM.ProgramAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }

    /// <summary>The question asked before a file is deleted.</summary>
    public class dlgDosyaS : XtraForm
    {
        public readonly TextEdit teNeden = new TextEdit { Left = 10, Top = 30, Width = 360 };
        public readonly SimpleButton cmdTamam = new SimpleButton { Text = "Tamam", Left = 290, Top = 60, Width = 80 };

        public dlgDosyaS()
        {
            Text = "Silme Nedeni";
            ClientSize = new System.Drawing.Size(380, 95);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new LabelControl { Text = "Silme nedenini yazınız:", Left = 10, Top = 10, AutoSize = true });
            Controls.Add(teNeden);
            Controls.Add(cmdTamam);
            cmdTamam.DialogResult = DialogResult.OK;
            AcceptButton = cmdTamam;
        }

        /// <summary>The reason the user gives for a delete; "" when he gives none.</summary>
        public static string SilmeNedeni()
        {
            using (dlgDosyaS dlg = new dlgDosyaS())
                return dlg.ShowDialog() == DialogResult.OK ? dlg.teNeden.Text.Trim() : "";
        }
    }

    /// <summary>A KIOSK (table KIOSK); Degisken: its entries may still be changed.</summary>
    public class KIOSKTanim
    {
        public long ID { get; set; }
        public string Kod { get; set; }
        public string Isim { get; set; }
        public bool Degisken { get; set; }
    }

    public class KIOSKTanimList
    {
        public List<KIOSKTanim> Liste = new List<KIOSKTanim>();

        /// <summary>The KIOSK with the ID, or all of them for 0.</summary>
        public void Listele(int id, bool bos)
        {
            Liste.Clear();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM KIOSK WHERE ID = @p0 OR @p0 = 0 ORDER BY KOD", id).Rows)
                Liste.Add(new KIOSKTanim { ID = Convert.ToInt64(dr["ID"]), Kod = dr["KOD"].ToString(), Isim = dr["ISIM"].ToString(), Degisken = Convert.ToBoolean(dr["Degisken"]) });
        }
    }

    /// <summary>
    /// The named parameters of the screens, kept in the parameter table (Parametre, edited on the
    /// parameters screen) under their titles; a module narrows them to its rows.
    /// </summary>
    public class ParametreList
    {
        /// <summary>The parameter names the screens use, with the title they are stored under.</summary>
        static readonly Dictionary<string, string> Basliklar = new Dictionary<string, string>
        {
            { "prmPartiliUretim", "Partili Üretim" },
            { "prmStokKartiAltGrupAktifPasif", "Stok Alt Grupları" },
            { "prmGozCard", "Stok Kartı Şifresi" },
            { "prmGozRecete", "Reçete Şifresi" },
            { "prmSifreTut", "Şifre Hatırlansın" },
            { "prmSevkiyatProgrami", "Sevkiyat Programı" },
            { "prmBitisKilit", "Fiyat Bitiş Tarihi Kilitli" },
            { "prmVeriMobilIP", "Veri Mobil Adresi" },
            { "prmIslemHarca", "Üretimde Malzeme Harcanır" }
        };
        readonly string modul;

        public ParametreList() : this((string)null)
        {
        }

        public ParametreList(string modul)
        {
            this.modul = modul;
        }

        /// <summary>The parameters of single stock cards (table StokParametre: StokID, TIP, Veri), read on the connection; DefaultView filters them.</summary>
        public ParametreList(SqlConnection scn) : this((string)null)
        {
            DefaultView = VTS.Tablo(scn, "SELECT * FROM StokParametre").DefaultView;
        }

        public DataView DefaultView { get; private set; }

        public string prmStokKartiAltGrupAktifPasif { get { return "prmStokKartiAltGrupAktifPasif"; } }
        public string prmSevkiyatProgrami { get { return "prmSevkiyatProgrami"; } }
        public string prmBitisKilit { get { return "prmBitisKilit"; } }
        /// <summary>The address of the mobile data server (its pages are under it).</summary>
        public string prmVeriMobilIP { get { return "prmVeriMobilIP"; } }
        /// <summary>Whether production takes its materials out of the production depot.</summary>
        public string prmIslemHarca { get { return "prmIslemHarca"; } }

        /// <summary>The stored value of the parameter ("" when there is none).</summary>
        public string Deger(string prm)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Veri FROM Parametre WHERE Baslik = @p0 AND (ModulBaslik = @p1 OR @p1 IS NULL)", Basliklar.ContainsKey(prm) ? Basliklar[prm] : prm, (object)modul);
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]) : "";
        }

        /// <summary>Whether a yes/no parameter is on (1, True, E).</summary>
        public bool ItemValueBoolean(string prm)
        {
            string deger = Deger(prm).Trim();
            return deger == "1" || deger == "E" || deger.Equals("True", StringComparison.OrdinalIgnoreCase);
        }

        public bool PrmGetir(string prm)
        {
            return ItemValueBoolean(prm);
        }

        public bool ParametreDegerGetir(string prm)
        {
            return ItemValueBoolean(prm);
        }

        /// <summary>The passwords that open the stock cards and the recipes, and whether an opening lasts the session.</summary>
        public string GozCard { get { return Deger("prmGozCard"); } }
        public string GozRecete { get { return Deger("prmGozRecete"); } }
        public bool SifreTut { get { return ItemValueBoolean("prmSifreTut"); } }

        public SifreYetki Yetki_GozCard { get { return SifreYetki.GozCard; } }
        public SifreYetki Yetki_GozRecete { get { return SifreYetki.GozRecete; } }
    }

    /// <summary>
    /// A right opened by a password (viewing stock cards, viewing recipes), shared by the screens
    /// that check it. Ilet asks for the password.
    /// </summary>
    public class SifreYetki
    {
        public static readonly SifreYetki GozCard = new SifreYetki(), GozRecete = new SifreYetki();

        public bool SagYetkisi, Okunabilir, Izinli;
        /// <summary>Whether the opening lasts the session (else the next list that checks it closes it).</summary>
        public bool Tut;

        /// <summary>
        /// Asks for the password: the right one opens the right and gives true; a wrong one says so
        /// and gives true (ask again); giving up gives false.
        /// </summary>
        public bool Ilet(string sifre, bool tut)
        {
            using (dlgSifre dlg = new dlgSifre())
            {
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                if (dlg.teSifre.Text != (sifre ?? ""))
                {
                    MessageBox.Show("Şifre yanlış.", VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }
            SagYetkisi = Okunabilir = Izinli = true;
            Tut = tut;
            return true;
        }

        /// <summary>Closes the right again unless it was opened for the session.</summary>
        public void Kapat()
        {
            if (!Tut) SagYetkisi = Okunabilir = Izinli = false;
        }
    }

    /// <summary>
    /// The right to add and delete the cards of a menu item: a manager has it, another user when
    /// his rights on the menu item (KullaniciYetki) allow both new records and deletes.
    /// </summary>
    public class KartYetki
    {
        /// <summary>The stock cards and their groups (menu item Stok Kart).</summary>
        public static readonly KartYetki StokKart = new KartYetki("bbiStokKart");

        public readonly string MenuKod;

        public KartYetki(string menuKod)
        {
            MenuKod = menuKod;
        }

        /// <summary>Whether the user may do the job named by aciklama; a refusal is said so.</summary>
        public bool Ilet(ServisIslem islem, System.Text.StringBuilder aciklama)
        {
            bool yeni, kayit, sil;
            zalbeVo.Puma.Yetkiler(MenuKod, out yeni, out kayit, out sil);
            if (yeni && sil) return true;
            MessageBox.Show(aciklama + ": bu işlem için yetkiniz yok.", VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }

    /// <summary>The password prompt of SifreYetki.Ilet.</summary>
    public class dlgSifre : XtraForm
    {
        public readonly TextEdit teSifre = new TextEdit { Left = 10, Top = 30, Width = 260 };
        public readonly SimpleButton cmdTamam = new SimpleButton { Text = "Tamam", Left = 190, Top = 60, Width = 80, DialogResult = DialogResult.OK };

        public dlgSifre()
        {
            Text = "Şifre";
            ClientSize = new System.Drawing.Size(280, 95);
            StartPosition = FormStartPosition.CenterScreen;
            teSifre.Properties.PasswordChar = '*';
            Controls.Add(new LabelControl { Text = "Şifreyi yazınız:", Left = 10, Top = 10, AutoSize = true });
            Controls.Add(teSifre);
            Controls.Add(cmdTamam);
            AcceptButton = cmdTamam;
        }
    }

    /// <summary>The yes/no question of the older screens.</summary>
    public static class pumaTamamIslemler
    {
        public static bool Soru(string soru)
        {
            return MessageBox.Show(soru, VTM.ProgramAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    /// <summary>Conversions that take an empty value (null, DBNull, "") as the type's zero.</summary>
    public static class tmpConvert
    {
        public static DateTime ToDateTime(object deger)
        {
            return RaporSorgu.Bos(deger) ? DateTime.MinValue : Convert.ToDateTime(deger);
        }

        public static double ToDouble(object deger)
        {
            return RaporSorgu.Bos(deger) ? 0 : Convert.ToDouble(deger);
        }
    }
}

namespace pumaUygulama
{
    public static class ClsDBIslemleri
    {
        /// <summary>Runs the stored procedure of the company database with the text as its @SQL.</summary>
        public static void SQLCalistir(string prosedur, string metin, string veriTabani)
        {
            using (SqlConnection baglanti = pumaSistem.VTS.Baglanti(string.IsNullOrEmpty(veriTabani) ? pumaSistem.Tanimlar.Mekan : veriTabani))
            {
                SqlCommand cmd = new SqlCommand(prosedur, baglanti) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@SQL", metin ?? "");
                baglanti.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
