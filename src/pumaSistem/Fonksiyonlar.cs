using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace pumaSistem
{
    /// <summary>The table helpers of the older stock screens.</summary>
    public static class Fonksiyonlar
    {
        /// <summary>The table a grid of the screen shows (the table itself: its rows in the grid's order while the grid is not sorted).</summary>
        public static DataTable MyDataAdapter(DataTable tablo, Form form)
        {
            return tablo;
        }

        /// <summary>The columns of the lookup's source table, each with the chosen row's value as its DefaultValue (none chosen: no values).</summary>
        public static DataTable MyDataAdapter(LookUpEdit lue, Form form)
        {
            DataTable kaynak = (DataTable)lue.Properties.DataSource;
            DataTable secim = kaynak.Clone();
            if (lue.ItemIndex >= 0)
                foreach (DataColumn kolon in secim.Columns)
                    kolon.DefaultValue = kaynak.Rows[lue.ItemIndex][kolon.ColumnName];
            return secim;
        }

        /// <summary>How many company databases the server holds (its system databases left out, as on the login).</summary>
        public static int VeritabaniSayisi()
        {
            return Convert.ToInt32(VTS.Tablo(VTS.Baglanti(), "SELECT COUNT(*) FROM sys.databases WHERE name NOT IN ('master', 'model', 'msdb', 'tempdb')").Rows[0][0]);
        }

        /// <summary>The stored text of the named parameter of the list ("" when there is none).</summary>
        public static string PrmGetir(ParametreList liste, string prm)
        {
            return liste.Deger(prm);
        }
    }

    /// <summary>A text built up piece by piece (a query to send).</summary>
    public class StringPlus
    {
        public string Text { get; set; } = string.Empty;
    }

    /// <summary>The group types (STOKGURUP.TIP) the screens list by.</summary>
    public static class FormName
    {
        /// <summary>The type of the top stock groups.</summary>
        public const string frmKDORGTIP = "DON";
        /// <summary>The groups a sub-group may be made under: the top stock groups.</summary>
        public const string frmURATIMM = frmKDORGTIP;
    }

    /// <summary>The captions of the group jobs, under which their messages are shown.</summary>
    public static class Grup
    {
        public const string gGetir = "Grup Getir";
        public const string gSil = "Grup Sil";
    }

    /// <summary>The direction of a job that a right is asked for.</summary>
    public enum ServisIslem { Giden }

    /// <summary>The messages of the older stock screens.</summary>
    public static class MesajForm
    {
        public static void Goster(string mesaj, string baslik)
        {
            MessageBox.Show(mesaj, baslik, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static class frmMesajlar
    {
        public const string bagKaydiYok = "İşlem yapılacak kayıt yok.";
        public const string girGrupAdi = "Grup adını giriniz.";
        public const string girGrupYok = "Önce grupları listeleyiniz.";
        public const string getiriYok = "Getirilecek kayıt yok.";
    }
}
