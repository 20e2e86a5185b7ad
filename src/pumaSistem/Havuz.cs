using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using pumaCari;

namespace pumaSistem
{
    /// <summary>The card pools: account cards shown in grids and the staff cards written back.</summary>
    public static class Havuz
    {
        /// <summary>Shows the cards in the grid.</summary>
        public static void CariHavuzu_XtraGrid_Hazirla(GridControl grid, GridView view, CariKartList liste)
        {
            grid.MainView = view;
            grid.DataSource = liste;
        }

        /// <summary>
        /// Writes a staff card as its state says: inserted (it takes its new CariID), updated, or
        /// kept with the delete mark so that it is no longer listed.
        /// </summary>
        public static void PersonelHavuzu_Guncelle(CariKart personel)
        {
            using (SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
                personel.Yaz(baglanti);
        }

        /// <summary>The number (FirmaNo) of the company named mekan; 0 when there is none.</summary>
        public static long MekanKod_ID(string mekan)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(mekan), "SELECT FirmaNo FROM Firma WHERE FirmaAdi = @p0", mekan);
            return dt.Rows.Count > 0 ? Ortam.SayiDonustur(dt.Rows[0][0]) : 0;
        }

        /// <summary>The members of an enum as a table: KOD its number, ISIM its name (led by the number when kod is set).</summary>
        public static DataTable StrEnumListe(Type tip, bool kod)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("KOD", typeof(int));
            dt.Columns.Add("ISIM", typeof(string));
            foreach (object uye in Enum.GetValues(tip))
                dt.Rows.Add(Convert.ToInt32(uye), kod ? Convert.ToInt32(uye) + " " + uye : uye.ToString());
            return dt;
        }
    }

    /// <summary>The rights of the active user on a page, kept in Tus by SayfaYetkileri.</summary>
    public static class Yetki
    {
        /// <summary>Reads the user's rights on the page (KullaniciYetki, MenuKod = the page's title); a manager has them all.</summary>
        public static void SayfaYetkileri(string sayfa)
        {
            if (Yonetim.AktifKullanici.Yonetici)
            {
                Tus.Sil = true;
                return;
            }
            DataTable dt = VTS.Tablo(VTS.Baglanti(), "SELECT " + zalbeVo.YetkiIslem.Silme + " FROM KullaniciYetki WHERE KullaniciKodu = @p0 AND MenuKod = @p1", Yonetim.KullaniciKodu, sayfa);
            Tus.Sil = dt.Rows.Count > 0 && Convert.ToBoolean(dt.Rows[0][0]);
        }
    }

    /// <summary>Which buttons of the page the user may use.</summary>
    public static class Tus
    {
        public static bool Sil { get; set; }
    }

    public static class Tarih_Saat
    {
        /// <summary>The working date.</summary>
        public static DateTime Bugun
        {
            get { return Sistem.Tarih; }
        }

        /// <summary>The working date with the time of day, as a record's time stamp.</summary>
        public static DateTime Ozet
        {
            get { return Sistem.Zaman; }
        }
    }

    public static class XmlHelper
    {
        /// <summary>Copies every writable property of kaynak onto hedef (the same type).</summary>
        public static void ObjeTan(object hedef, object kaynak)
        {
            foreach (PropertyInfo saha in kaynak.GetType().GetProperties())
                if (saha.CanRead && saha.CanWrite && saha.GetIndexParameters().Length == 0)
                    saha.SetValue(hedef, saha.GetValue(kaynak));
        }
    }

    public static class DataTable_Yardimcisi
    {
        /// <summary>The rows of the query on the company database (its values bound as @p0, @p1, ...).</summary>
        public static DataTable DataTableSorgula(string sql, params object[] degerler)
        {
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), sql, degerler);
        }

        /// <summary>A code table (columns kod, bilgi) of the pairs given.</summary>
        public static DataTable KodTablosu(params string[] kodBilgi)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("kod");
            dt.Columns.Add("bilgi");
            for (int i = 0; i + 1 < kodBilgi.Length; i += 2)
                dt.Rows.Add(kodBilgi[i], kodBilgi[i + 1]);
            return dt;
        }

        /// <summary>
        /// Adds a row of the (column, value) pairs to the table; null empties it instead, rows and
        /// columns, for a result that is built anew.
        /// </summary>
        public static void DataTableKopyala(string[,] degerler, DataTable tablo)
        {
            if (degerler == null)
            {
                tablo.Rows.Clear();
                tablo.Columns.Clear();
                return;
            }
            DataRow satir = tablo.NewRow();
            for (int i = 0; i < degerler.GetLength(0); i++)
                satir[degerler[i, 0]] = degerler[i, 1];
            tablo.Rows.Add(satir);
        }

        /// <summary>Empties the table's rows and makes sure it has the columns named (comma separated).</summary>
        public static void DataTableDoldur(string sahalar, DataTable tablo)
        {
            tablo.Rows.Clear();
            foreach (string saha in sahalar.Split(','))
                if (!tablo.Columns.Contains(saha.Trim())) tablo.Columns.Add(saha.Trim());
        }

        /// <summary>
        /// Writes the table to an Excel file (xlsx, the first row its column names): to dosya, or
        /// where the user picks when it is null (nothing is written when he cancels). ac opens
        /// the file afterwards. Gives the file written, or null.
        /// </summary>
        public static string ExcelKaydet(DataTable tablo, string baslik, bool ac, string dosya)
        {
            if (dosya == null)
            {
                using (System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog())
                {
                    sfd.Filter = "Excel (*.xlsx)|*.xlsx";
                    sfd.FileName = baslik + ".xlsx";
                    if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return null;
                    dosya = sfd.FileName;
                }
            }
            if (System.IO.File.Exists(dosya)) System.IO.File.Delete(dosya);
            MiniExcelLibs.MiniExcel.SaveAs(dosya, tablo);
            if (ac) System.Diagnostics.Process.Start(dosya);
            return dosya;
        }
    }
}
