using System;
using System.Collections.Generic;
using System.Data;

namespace pumaSistem
{
    /// <summary>
    /// A report of the main window's report menu (table RaporTanim): RID is the report code the
    /// report screen opens with, RaporMenu ("RL" list, "RE" statement, "RD" other) and RaporKodu
    /// name its button (bbiRL001 for RL and 1).
    /// </summary>
    public class RaporTanim
    {
        public long ID { get; set; }
        public string RID { get; set; } = string.Empty;
        public long RaporKodu { get; set; }
        public string RaporAdi { get; set; } = string.Empty;
        public string RaporMenu { get; set; } = string.Empty;

        /// <summary>The name of the report's menu button.</summary>
        public string Tus
        {
            get { return "bbi" + RaporMenu + RaporKodu.ToString("000"); }
        }
    }

    /// <summary>The report definitions behind the main window's report buttons (frmMain.Raporlar).</summary>
    public class RaporTanimList : List<RaporTanim>
    {
        /// <summary>Every report definition of the company database.</summary>
        public static RaporTanimList HepsiniGetir()
        {
            RaporTanimList liste = new RaporTanimList();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM RaporTanim ORDER BY RaporMenu, RaporKodu").Rows)
                liste.Add(new RaporTanim { ID = Ortam.SayiDonustur(dr["ID"]), RID = dr["RID"].ToString(), RaporKodu = Ortam.SayiDonustur(dr["RaporKodu"]), RaporAdi = dr["RaporAdi"].ToString(), RaporMenu = dr["RaporMenu"].ToString() });
            return liste;
        }

        /// <summary>The report of the button, or null.</summary>
        public RaporTanim TusRaporu(string tus)
        {
            return Find(r => r.Tus == tus);
        }
    }
}
