using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using pumaCari;
using pumaMaliyet;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>The lists and the period the retail and cost-allocation screens work with.</summary>
    public static class Puma
    {
        /// <summary>The working period: the working year the login chose (the working date's year without one).</summary>
        public static string Donem
        {
            get { return (Ortam.CalismaYili > 0 ? Ortam.CalismaYili : Sistem.Tarih.Year).ToString(); }
        }

        public static pumaMagaza.MagazaMerkezList MagazaMerkezListesi()
        {
            return new pumaMagaza.MagazaMerkezList();
        }

        /// <summary>Every account card.</summary>
        public static CariKartList CariKodlari()
        {
            return CariKartList.HepsiniGetir(Tanimlar.Mekan, "", "CariKod");
        }

        /// <summary>The branch accounts of the period, each with its head office code (column MERKEZKODU).</summary>
        public static CariKartList PerakendeSubeListesi()
        {
            CariKartList liste = new CariKartList();
            liste.Oku("SELECT c.*, s.MSUBEMERKEZKODU AS MERKEZKODU FROM CariKart c JOIN MAGAZASUBE s ON s.MSUBEKODU = c.CariKod WHERE s.MSUBEDONEM = @p0 AND c.CariKartDurum <> 3 ORDER BY c.CariKisaUnvan", Donem);
            return liste;
        }

        /// <summary>The stock cards (sadeceAktif: not deleted ones).</summary>
        public static object StokKartListe(bool sadeceAktif)
        {
            return StokKartiList.HepsiniGetir(Tanimlar.Mekan, sadeceAktif ? "Silindi = 0" : "", "StokKod");
        }

        /// <summary>The stocks sold from the vehicles (sent by vehicle).</summary>
        public static StokKartiList AracKoduAl()
        {
            return StokKartiList.HepsiniGetir(Tanimlar.Mekan, "Sevkiyat = 1", "StokKod");
        }

        /// <summary>The depots the vehicles load from.</summary>
        public static StokDepoList AracListele()
        {
            return StokDepoList.HepsiniGetir(Tanimlar.Mekan, "", "DepoKodu");
        }

        /// <summary>The latest month with saved cost shares, or the working month when none is saved.</summary>
        public static MaliyetDonem MaliyetDonem
        {
            get
            {
                DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT MASRAFYIL, MASRAFAY FROM MASRAFDAGILIM ORDER BY MASRAFYIL DESC, MASRAFAY DESC");
                return dt.Rows.Count > 0 ? new MaliyetDonem(Convert.ToInt32(dt.Rows[0][0]), Convert.ToInt32(dt.Rows[0][1])) : new MaliyetDonem(Sistem.Tarih.Year, Sistem.Tarih.Month);
            }
        }

        /// <summary>The staff (account cards of type 3).</summary>
        public static CariKartList MaliyetPersonelListesi()
        {
            return CariKartList.HepsiniGetir(Tanimlar.Mekan, "CariTipi = 3", "CariKod");
        }

        /// <summary>The cost centres.</summary>
        public static MasrafList MaliyetDagilimList()
        {
            MasrafList merkezler = MasrafList.HepsiniGetir();
            merkezler.RemoveAll(m => m.MasrafTipi != "Group");
            return merkezler;
        }

        public static MaliyetGurupList MaliyetGurupList()
        {
            MaliyetGurupList liste = new MaliyetGurupList(VTS.Baglanti(Tanimlar.Mekan));
            liste.Doldur();
            return liste;
        }

        /// <summary>The user's rights (new, change, delete) on a menu item; a manager has them all.</summary>
        public static void Yetkiler(string menuKod, out bool yeni, out bool kayit, out bool sil)
        {
            yeni = kayit = sil = Yonetim.AktifKullanici.Yonetici;
            if (yeni) return;
            DataTable dt = VTS.Tablo(VTS.Baglanti(), "SELECT YeniKayit, Degistirme, Silme FROM KullaniciYetki WHERE KullaniciKodu = @p0 AND MenuKod = @p1", Yonetim.KullaniciKodu, menuKod);
            if (dt.Rows.Count == 0) return;
            yeni = Convert.ToBoolean(dt.Rows[0][0]);
            kayit = Convert.ToBoolean(dt.Rows[0][1]);
            sil = Convert.ToBoolean(dt.Rows[0][2]);
        }
    }

    public static class PumaFonk
    {
        /// <summary>The countries a head office may be in (column Ulke).</summary>
        public static DataTable UlkeTablosu()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Ulke");
            foreach (string ulke in new[] { "Türkiye", "Almanya", "Azerbaycan", "Bulgaristan", "Gürcistan", "Hollanda", "Irak", "Yunanistan", "Kıbrıs" }) dt.Rows.Add(ulke);
            return dt;
        }

        public static void Uyari(string mesaj)
        {
            MessageBox.Show(mesaj, VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool Onay(string soru)
        {
            return MessageBox.Show(soru, VTM.ProgramAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    public static class PumaTablo
    {
        /// <summary>Makes the lookup list the table, by the value and display columns.</summary>
        public static void Kolonlar(RepositoryItemLookUpEdit rle, DataTable tablo, string deger, string gorunen)
        {
            rle.ValueMember = deger;
            rle.DisplayMember = gorunen;
            rle.DataSource = tablo;
        }

        /// <summary>Gives the grid column a lookup editor over the table.</summary>
        public static void Kolonlar(GridView grv, GridColumn kolon, DataTable tablo, string deger, string gorunen, int genislik)
        {
            RepositoryItemLookUpEdit rle = new RepositoryItemLookUpEdit();
            Kolonlar(rle, tablo, deger, gorunen);
            grv.GridControl.RepositoryItems.Add(rle);
            kolon.ColumnEdit = rle;
        }
    }

    public static class PumaGrid
    {
        /// <summary>Makes the lookup the column's editor.</summary>
        public static void KolonDefaultEdit(GridView grv, GridColumn kolon, RepositoryItemLookUpEdit rle)
        {
            kolon.ColumnEdit = rle;
        }
    }

    /// <summary>The keys of the retail screens: F4 copies from the chosen account or reloads, Insert copies the focused line.</summary>
    public static class PumaSabitleri
    {
        public const Keys aktar = Keys.F4;
        public const Keys secim = Keys.Insert;
    }

    public static class NesneArac
    {
        /// <summary>Sets the object's property (or field) of the name to the value, converted to its type.</summary>
        public static void SetPropertyValue(object nesne, string saha, object deger)
        {
            System.Reflection.PropertyInfo ozellik = nesne.GetType().GetProperty(saha);
            System.Reflection.FieldInfo alan = ozellik == null ? nesne.GetType().GetField(saha) : null;
            Type tip = ozellik != null ? ozellik.PropertyType : alan.FieldType;
            object yeni = Convert.ChangeType(deger, Nullable.GetUnderlyingType(tip) ?? tip);
            if (ozellik != null) ozellik.SetValue(nesne, yeni);
            else alan.SetValue(nesne, yeni);
        }
    }
}
