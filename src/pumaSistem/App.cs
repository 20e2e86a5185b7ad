using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace pumaSistem.App
{
    /// <summary>The session as the older production screens reach it: its connection and its company's row.</summary>
    public static class App
    {
        /// <summary>A new, closed connection to the company database of the session.</summary>
        public static SqlConnection YeniSQLBaglanti()
        {
            return VTS.Baglanti(Tanimlar.Mekan);
        }

        /// <summary>The session's company row (table Firma), read afresh on each call; null when there is none.</summary>
        public static DataRow DataRow
        {
            get
            {
                DataTable dt = VTS.Tablo(YeniSQLBaglanti(), "SELECT * FROM Firma WHERE FirmaNo = @p0", Ortam.FirmaNo);
                return dt.Rows.Count > 0 ? dt.Rows[0] : null;
            }
        }
    }

    /// <summary>Small number helpers of the older screens.</summary>
    public static class objSis
    {
        /// <summary>The sources of a counter sale (RaporHavuzTezgahSatis.Kaynak): the stale table, a table, an account's bill.</summary>
        public static class TMasaTip
        {
            public const string Bayat = "Bayat";
            public const string Masa = "Masa";
            public const string Hesap = "Hesap";
        }

        /// <summary>Messages of the stock prices.</summary>
        public static class TStokFiyat
        {
            public const string Yok = "Stoğun bu tarihte geçerli fiyatı yok.";
        }

        /// <summary>Whether the number lies from alt to ust, both ends included (numbers may be given as text, e.g. "56001").</summary>
        public static bool IsBetween(object deger, object alt, object ust)
        {
            decimal sayi = Convert.ToDecimal(deger, CultureInfo.InvariantCulture);
            return sayi >= Convert.ToDecimal(alt, CultureInfo.InvariantCulture) && sayi <= Convert.ToDecimal(ust, CultureInfo.InvariantCulture);
        }

        /// <summary>The number rounded to ondalik decimals (whole units by default), halves away from zero.</summary>
        public static double Round(double deger, int ondalik = 0)
        {
            return Math.Round(deger, ondalik, MidpointRounding.AwayFromZero);
        }
    }
}
