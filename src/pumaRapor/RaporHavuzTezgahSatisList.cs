/*
 * Holds RaporHavuzTezgahSatis rows in a List. Load finds the keys matching a condition and then
 * loads each row again through the keyed constructor, one extra query per row on the same
 * connection and transaction. IndexOf and the two-key indexer search the loaded rows by HavuzID
 * and KalemNo.
 */
using System;
using System.Collections.Generic;
using pumaSistem;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.CompilerServices;

namespace pumaRapor
{
    public class RaporHavuzTezgahSatisList : List<RaporHavuzTezgahSatis>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
            Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultInfo Load(SqlConnection scn, SqlTransaction trn, string SqlWhere, string SqlOrder)
        {
            SqlCommand cmd;
            DataTable dt;
            ResultInfo ri;

            if (SqlWhere == null || SqlWhere.Length == 0)
                SqlWhere = "1 = 1";

            // SqlOrder is appended right after the condition, so it must start with a space, as in
            // " ORDER BY KalemNo", or be empty.
            cmd = new SqlCommand("SELECT * FROM RaporHavuzTezgahSatis WHERE " + SqlWhere + SqlOrder, scn, trn);
            dt = Sistem.SqlDataTable(cmd, out ri);

            if (!ri.Sonuc)
                return ri;

            // The list is cleared only after a successful query, so a failed load keeps the old
            // rows.
            Clear();

            foreach (DataRow row in dt.Rows)
                Add(new RaporHavuzTezgahSatis(scn, trn, Convert.ToInt64(row["HavuzID"]), Convert.ToInt32(row["KalemNo"])));

            return ri;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(long HavuzID, int KalemNo)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].HavuzID == HavuzID && this[i].KalemNo == KalemNo)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Returns null rather than throwing when no row has the key; the first match wins.
        /// </summary>
        public virtual RaporHavuzTezgahSatis this[long HavuzID, int KalemNo]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int i = IndexOf(HavuzID, KalemNo);

                if (i == -1)
                    return null;

                return this[i];
            }
        }
    }
}
