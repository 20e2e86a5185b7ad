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
        /// <summary>The rows of the query on the company database.</summary>
        public static DataTable DataTableSorgula(string sql)
        {
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), sql);
        }
    }
}
