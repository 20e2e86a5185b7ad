using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace pumaSistem
{
    /// <summary>Shorthands of the older data layer on rows and connections.</summary>
    public static class Uzanti
    {
        /// <summary>
        /// The table that holds the cards an id column names: a document's carrier vehicle (plate) and
        /// person are the carrier columns of its waybill/invoice row, as cards (db/18_irsaliye.sql).
        /// </summary>
        static readonly Dictionary<string, string> Tablolar = new Dictionary<string, string>
        {
            { "PLK_TSSB_ID", "IrsaliyeTasiyici" },
            { "GCK_CAR_ID", "IrsaliyeTasiyici" }
        };

        /// <summary>The value of the row's column as T; T's default for no row, no such column or NULL.</summary>
        public static T Value<T>(this DataRow satir, string saha)
        {
            if (satir == null || !satir.Table.Columns.Contains(saha) || satir[saha] == DBNull.Value) return default(T);
            return (T)Convert.ChangeType(satir[saha], typeof(T));
        }

        /// <summary>The table that holds the records of the id column.</summary>
        public static string GetTable(this SqlConnection scn, string anahtar)
        {
            return Tablolar[anahtar];
        }
    }
}
