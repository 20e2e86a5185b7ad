using System;
using System.Data;
using System.Windows.Forms;

namespace pumaSistem
{
    /// <summary>
    /// The trial period of the company: it runs for Gun days from the moment its database was made
    /// (Firma.DenemeBaslangic, which the schema writes when it creates the database), measured by
    /// the computer's clock, not by the working date chosen at login.
    /// </summary>
    public static class DenemeSuresi
    {
        /// <summary>How many days the trial runs.</summary>
        public const int Gun = 30;

        /// <summary>Whether now lies inside the trial period; outside it, or with no start recorded, it says so and gives false.</summary>
        public static bool Denetle()
        {
            DataRow firma = App.App.DataRow;
            if (firma != null && firma["DenemeBaslangic"] != DBNull.Value)
            {
                DateTime baslangic = Convert.ToDateTime(firma["DenemeBaslangic"]);
                DateTime simdi = DateTime.Now;
                if (simdi >= baslangic && simdi < baslangic.AddDays(Gun))
                    return true;
            }
            MessageBox.Show("Deneme süresi dolmuştur; bu işlem yapılamaz.", VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
