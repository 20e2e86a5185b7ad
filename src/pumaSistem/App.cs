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

        /// <summary>
        /// The program's preferences kept per object (table AppPref): a record's last value under the
        /// key, the object and the record's other values (its kind first).
        /// </summary>
        public static class AppPref
        {
            /// <summary>Keeps the record's last value, replacing the one kept under the same key, object and other values.</summary>
            public static void Set(SqlTransaction trn, string anahtar, long id, object[] kayit)
            {
                string kisim = string.Join("|", Array.ConvertAll(kayit, k => Convert.ToString(k, CultureInfo.InvariantCulture)), 0, kayit.Length - 1);
                VTS.Calistir(trn, "DELETE FROM AppPref WHERE Anahtar = @p0 AND NesneID = @p1 AND Kisim = @p2", anahtar, id, kisim);
                VTS.Calistir(trn, "INSERT INTO AppPref (Anahtar, NesneID, Kisim, Deger) VALUES (@p0, @p1, @p2, @p3)", anahtar, id, kisim, Convert.ToString(kayit[kayit.Length - 1], CultureInfo.InvariantCulture));
            }

            /// <summary>Which of the kinds is kept under the key for the object (Value "" for none).</summary>
            public static System.Collections.Generic.KeyValuePair<string, object> Get(SqlConnection scn, string anahtar, long id, object[] turler)
            {
                foreach (DataRow satir in VTS.Tablo(scn, "SELECT Kisim FROM AppPref WHERE Anahtar = @p0 AND NesneID = @p1", anahtar, id).Rows)
                {
                    string tur = Convert.ToString(satir[0]).Split('|')[0];
                    if (Array.Exists(turler, t => t.ToString() == tur)) return new System.Collections.Generic.KeyValuePair<string, object>(anahtar, tur);
                }
                return new System.Collections.Generic.KeyValuePair<string, object>(anahtar, string.Empty);
            }

            /// <summary>The value kept under the key for the object; null when none is kept.</summary>
            public static string Deger(SqlConnection scn, string anahtar, long id)
            {
                DataTable dt = VTS.Tablo(scn, "SELECT Deger FROM AppPref WHERE Anahtar = @p0 AND NesneID = @p1", anahtar, id);
                return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]) : null;
            }
        }

        /// <summary>The number rounded to ondalik decimals (whole units by default), halves away from zero.</summary>
        public static double Round(double deger, int ondalik = 0)
        {
            return Math.Round(deger, ondalik, MidpointRounding.AwayFromZero);
        }
    }
}
