using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>The directions of a CS entry (firin_cs.cs_in_tip).</summary>
    public static class GlobalSabitler
    {
        public const int CS_GELEN = 1;
        public const int CS_GOREN = 2;
    }

    /// <summary>Dates as the CS reports write them.</summary>
    public static class VM
    {
        /// <summary>The date of the text (as the culture writes it, or yyyy-MM-dd).</summary>
        public static DateTime dtarih(string tarih)
        {
            return Convert.ToDateTime(tarih);
        }

        /// <summary>The display format of number no; 7 is the date as the queries write it, the only one asked for.</summary>
        public static string BilgiGoster(int no)
        {
            return no == 7 ? "yyyy-MM-dd" : "";
        }
    }

    public static class NM
    {
        /// <summary>The date of the text written in the format.</summary>
        public static string FormatTarih(string tarih, string bicim)
        {
            return Convert.ToDateTime(tarih).ToString(bicim, CultureInfo.InvariantCulture);
        }
    }

    public static class UC
    {
        /// <summary>Gives the form the icon of the program's main window.</summary>
        public static void FormTemasiAyarla(Form form)
        {
            Form ana = form.MdiParent ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsMdiContainer);
            if (ana != null && ana != form) form.Icon = ana.Icon;
        }
    }

    /// <summary>Grid layouts (the columns' order, visibility and width) kept per user and key, in table GorunumDuzeni.</summary>
    public static class GV
    {
        public static void GorunumDuzeniKaydet(GridView gorunum, string anahtar)
        {
            MemoryStream duzen = new MemoryStream();
            gorunum.SaveLayoutToStream(duzen);
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM GorunumDuzeni WHERE KullaniciKodu = @p0 AND Anahtar = @p1; INSERT INTO GorunumDuzeni (KullaniciKodu, Anahtar, Duzen) VALUES (@p0, @p1, @p2)",
                Yonetim.KullaniciKodu, anahtar, Encoding.UTF8.GetString(duzen.ToArray()));
        }

        /// <summary>Lays the grid out as the user's layout of the key says; nothing without one.</summary>
        public static void GorunumDuzeniYukle(GridView gorunum, string anahtar)
        {
            DataTable dt = DataTable_Yardimcisi.DataTableSorgula("SELECT Duzen FROM GorunumDuzeni WHERE KullaniciKodu = @p0 AND Anahtar = @p1", Yonetim.KullaniciKodu, anahtar);
            if (dt.Rows.Count > 0)
                gorunum.RestoreLayoutFromStream(new MemoryStream(Encoding.UTF8.GetBytes(Convert.ToString(dt.Rows[0][0]))));
        }
    }
}
