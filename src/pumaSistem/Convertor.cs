using System;

namespace pumaSistem
{
    /// <summary>Money between lira (a double) and kuruş (a whole number of hundredths).</summary>
    public static class Convertor
    {
        /// <summary>The amount in kuruş, rounded to the kuruş.</summary>
        public static double TLToKurus(double tl)
        {
            return Math.Round(tl * 100, MidpointRounding.AwayFromZero);
        }

        /// <summary>The value as a whole number; hata is empty, or tells why the value is none (0 then).</summary>
        public static long ToInt64(object deger, out string hata)
        {
            try
            {
                hata = string.Empty;
                return Convert.ToInt64(deger);
            }
            catch (Exception ex)
            {
                hata = ex.Message;
                return 0;
            }
        }

        /// <summary>The kuruş as lira with two decimals and the price type after it ("12,50 TL").</summary>
        public static string KurusToTL(long kurus, string fiyatTur)
        {
            return (kurus / 100m).ToString("N2") + " " + fiyatTur;
        }
    }
}
