using System;
using System.Data;

namespace pumaHavuz
{
    /// <summary>Enum helpers of the pools.</summary>
    public static class EnumUzanti
    {
        /// <summary>
        /// The members of the value's enum as a table: kod the prefix followed by the stored number
        /// (e.g. HAVA110), bilgi the member's name, led by its kod when Kod is set.
        /// </summary>
        public static DataTable EnumTablo(this Enum deger, string onek, bool Kod)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("kod");
            dt.Columns.Add("bilgi");
            foreach (Enum uye in Enum.GetValues(deger.GetType()))
            {
                string kod = onek + Convert.ToInt32(uye);
                dt.Rows.Add(kod, Kod ? kod + " " + uye : uye.ToString());
            }
            return dt;
        }
    }
}
