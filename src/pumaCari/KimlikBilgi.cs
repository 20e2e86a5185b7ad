using System;
using System.Collections.Generic;
using System.Data;
using pumaSistem;

namespace pumaCari
{
    /// <summary>
    /// The identity lines of a staff card: the lines every card has (table KimlikBilgiTanim:
    /// ID, Baslik, BilgiTipi "Metin", "Combo" or "ResimDosyasi", Sirali) with the card's values,
    /// which the card keeps in CariOzelKod63 as lines "ID=value".
    /// </summary>
    public static class KimlikBilgi
    {
        /// <summary>Fills the table (ID, Baslik, Bilgi, BilgiTipi, Sirali) with the card's identity lines; card 0 gets them empty.</summary>
        public static void KimlikBilgiTablosu_Hazirla(long cariid, DataTable tablo)
        {
            Dictionary<long, string> degerler = new Dictionary<long, string>();
            DataTable kart = DataTable_Yardimcisi.DataTableSorgula("SELECT CariOzelKod63 FROM CariKart WHERE CariID = " + cariid);
            if (kart.Rows.Count > 0)
                foreach (string satir in Convert.ToString(kart.Rows[0][0]).Split('\n'))
                {
                    int esit = satir.IndexOf('=');
                    if (esit > 0) degerler[Convert.ToInt64(satir.Substring(0, esit))] = Uri.UnescapeDataString(satir.Substring(esit + 1));
                }

            tablo.Rows.Clear();
            foreach (DataRow tanim in DataTable_Yardimcisi.DataTableSorgula("SELECT * FROM KimlikBilgiTanim ORDER BY Sirali").Rows)
            {
                string bilgi;
                degerler.TryGetValue(Convert.ToInt64(tanim["ID"]), out bilgi);
                tablo.Rows.Add(tanim["ID"], tanim["Baslik"], bilgi ?? "", tanim["BilgiTipi"], tanim["Sirali"]);
            }
        }

        /// <summary>The choices of the "Combo" lines.</summary>
        public static object[] NOT_Sinif_Hazirla()
        {
            DataTable dt = DataTable_Yardimcisi.DataTableSorgula("SELECT Secenek FROM KimlikBilgiSecenek ORDER BY Sira");
            object[] secenekler = new object[dt.Rows.Count];
            for (int i = 0; i < secenekler.Length; i++) secenekler[i] = dt.Rows[i][0];
            return secenekler;
        }

        /// <summary>The table's values as the card keeps them (lines "ID=value").</summary>
        public static string YapiTabloOku(DataTable tablo)
        {
            List<string> satirlar = new List<string>();
            foreach (DataRow satir in tablo.Rows)
                if (satir.RowState != DataRowState.Deleted && Convert.ToString(satir["Bilgi"]).Length > 0)
                    satirlar.Add(satir["ID"] + "=" + Uri.EscapeDataString(Convert.ToString(satir["Bilgi"])));
            return string.Join("\n", satirlar);
        }
    }
}
