using System;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace pumaSistem
{
    /// <summary>
    /// The program's working state: the connection to the company database, the working date and
    /// the lock that refuses saves while another user holds it.
    /// </summary>
    public static class Sistem
    {
        private static string m_strHedefDBConnStr;

        /// <summary>
        /// The one connection setting (connectionStrings "HedefDB" in the program's config file).
        /// The login points it at the chosen company database.
        /// </summary>
        public static string HedefDBConnStr
        {
            get
            {
                if (m_strHedefDBConnStr == null)
                {
                    ConnectionStringSettings ayar = ConfigurationManager.ConnectionStrings["HedefDB"];
                    m_strHedefDBConnStr = ayar == null ? string.Empty : ayar.ConnectionString;
                }
                return m_strHedefDBConnStr;
            }
            set { m_strHedefDBConnStr = value; }
        }

        /// <summary>
        /// Fills the table with the pool's lines (EvrakKalem) of the document keyed "Tip|ID", in the
        /// order of the key field, names it after the serial and shows it in the view's grid.
        /// </summary>
        public static void HavuzDoldur(DevExpress.XtraGrid.Views.Base.BaseView view, DataTable tablo, string anahtarSaha, string anahtar, string seriNo)
        {
            string[] parca = anahtar.Split('|');
            tablo.Clear();
            tablo.Merge(VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT k.* FROM EvrakKalem k INNER JOIN IrsaliyeFatura f ON f.FAS_ID = k.EvrakID WHERE f.Tip = @p0 AND f.FAS_ID = @p1 ORDER BY k." + anahtarSaha,
                (int)Enum.Parse(typeof(pumaCari.IrsaliyeTip), parca[0]), Convert.ToInt64(parca[1])));
            tablo.AcceptChanges();
            tablo.TableName = seriNo;
            view.GridControl.DataSource = tablo;
        }

        /// <summary>The working date; today until the login sets it.</summary>
        public static DateTime Tarih { get; set; } = DateTime.Today;

        /// <summary>A named object of the program, read when asked for ("stokdepo.liste": the depots); null for an unknown name.</summary>
        public static object NesneBilgisi(string ad, string liste, string anahtar)
        {
            switch (ad)
            {
                case "stokdepo.liste":
                    return pumaStok.StokDepoList.HepsiniGetir(Tanimlar.Mekan, "", "DepoKodu");
            }
            return null;
        }

        /// <summary>Opens the program's screen of the name in the main window; a screen the program does not have is reported.</summary>
        public static void FormGoster(string modul, string formAdi)
        {
            Type tip = typeof(Sistem).Assembly.GetType("zalbeVo." + formAdi);
            if (tip == null || tip.GetConstructor(Type.EmptyTypes) == null)
            {
                System.Windows.Forms.MessageBox.Show(modul + " ekranı (" + formAdi + ") bu programda yok.", VTM.ProgramAdi);
                return;
            }
            System.Windows.Forms.Form ekran = (System.Windows.Forms.Form)Activator.CreateInstance(tip);
            ekran.MdiParent = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.IsMdiContainer);
            ekran.Show();
        }

        /// <summary>Whether the program works without its database, on the central one; never here, where the one connection setting is the central database.</summary>
        public static bool OfflineMode
        {
            get { return false; }
        }

        /// <summary>The working date with the current time of day.</summary>
        public static DateTime Zaman
        {
            get { return Tarih.Date + DateTime.Now.TimeOfDay; }
        }

        /// <summary>Set while another user is carrying out the operation; saves are refused then.</summary>
        public static bool Istake { get; set; }

        /// <summary>A new, closed connection to the company database.</summary>
        public static SqlConnection SqlConnection()
        {
            return new SqlConnection(HedefDBConnStr);
        }

        /// <summary>Runs the command and gives its first result set; ri.Sonuc is false with the message on an error.</summary>
        public static DataTable SqlDataTable(SqlCommand cmd, out ResultInfo ri)
        {
            DataTable dt = new DataTable();
            ri = new ResultInfo();
            try
            {
                new SqlDataAdapter(cmd).Fill(dt);
            }
            catch (SqlException err)
            {
                ri.Hata(err);
            }
            return dt;
        }
    }
}
