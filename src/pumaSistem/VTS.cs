using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace pumaSistem
{
    /// <summary>
    /// Data access of the definition screens: a connection to the company database and plain
    /// queries whose values are bound as @p0, @p1, ...
    /// </summary>
    public static class VTS
    {
        /// <summary>A new, closed connection of the program's connection setting.</summary>
        public static SqlConnection Baglanti()
        {
            return Sistem.SqlConnection();
        }

        /// <summary>A new, closed connection to the company database mekan (the login's one when empty).</summary>
        public static SqlConnection Baglanti(string mekan)
        {
            SqlConnectionStringBuilder scb = new SqlConnectionStringBuilder(Sistem.HedefDBConnStr);
            if (!string.IsNullOrEmpty(mekan)) scb.InitialCatalog = mekan;
            return new SqlConnection(scb.ConnectionString);
        }

        private static SqlCommand Komut(SqlConnection baglanti, string sql, object[] degerler)
        {
            SqlCommand cmd = new SqlCommand(sql, baglanti);
            for (int i = 0; i < degerler.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, degerler[i] ?? DBNull.Value);
            return cmd;
        }

        public static DataTable Tablo(SqlConnection baglanti, string sql, params object[] degerler)
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter(Komut(baglanti, sql, degerler)).Fill(dt);
            return dt;
        }

        /// <summary>The same on the caller's transaction (its connection open).</summary>
        public static DataTable Tablo(SqlTransaction trn, string sql, params object[] degerler)
        {
            SqlCommand cmd = Komut(trn.Connection, sql, degerler);
            cmd.Transaction = trn;
            DataTable dt = new DataTable();
            new SqlDataAdapter(cmd).Fill(dt);
            return dt;
        }

        public static int Calistir(SqlTransaction trn, string sql, params object[] degerler)
        {
            SqlCommand cmd = Komut(trn.Connection, sql, degerler);
            cmd.Transaction = trn;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Recodes the records of the table (its code column) by the rows marked "*" in Yazilacak:
        /// Kod becomes YeniKod, unless YeniKod is empty or already in use; kosul narrows the
        /// records (a condition on @p2).
        /// </summary>
        public static void KodlariDegistir(SqlConnection baglanti, DataTable kayitlar, string tablo, string kodSaha, string kosul, object kosulDeger = null)
        {
            foreach (DataRow satir in kayitlar.Rows)
            {
                string yeni = Convert.ToString(satir["YeniKod"]).Trim();
                if (Convert.ToString(satir["Yazilacak"]) != "*" || yeni.Length == 0) continue;
                Calistir(baglanti, "UPDATE " + tablo + " SET " + kodSaha + " = @p0 WHERE " + kodSaha + " = @p1" + kosul +
                    " AND NOT EXISTS (SELECT 1 FROM " + tablo + " WHERE " + kodSaha + " = @p0)", yeni, Convert.ToString(satir["Kod"]), kosulDeger);
            }
        }

        /// <summary>A query on the connection, on the caller's transaction when there is one.</summary>
        public static DataTable Sorgu(SqlConnection scn, SqlTransaction trn, string sql, params object[] degerler)
        {
            return trn == null ? Tablo(scn, sql, degerler) : Tablo(trn, sql, degerler);
        }

        /// <summary>A statement on the connection, on the caller's transaction when there is one.</summary>
        public static int Yaz(SqlConnection scn, SqlTransaction trn, string sql, params object[] degerler)
        {
            return trn == null ? Calistir(scn, sql, degerler) : Calistir(trn, sql, degerler);
        }

        /// <summary>Runs a statement and gives the rows it touched.</summary>
        public static int Calistir(SqlConnection baglanti, string sql, params object[] degerler)
        {
            bool acik = baglanti.State == ConnectionState.Open;
            if (!acik) baglanti.Open();
            try
            {
                return Komut(baglanti, sql, degerler).ExecuteNonQuery();
            }
            finally
            {
                if (!acik) baglanti.Close();
            }
        }
    }

    /// <summary>
    /// A list of records filled by a query on the connection it was made with; each row becomes
    /// one record through Yeni.
    /// </summary>
    public abstract class VTListe<T> : List<T>
    {
        protected SqlConnection Baglanti;

        protected VTListe(SqlConnection baglanti)
        {
            Baglanti = baglanti;
        }

        /// <summary>Points the list at another connection.</summary>
        public void CheckBaglanti(SqlConnection baglanti)
        {
            Baglanti = baglanti;
        }

        protected abstract T Yeni(DataRow satir);

        /// <summary>The rows the list was last read from.</summary>
        public DataTable Tablo { get; private set; }

        protected internal void Oku(string sql, params object[] degerler)
        {
            Oku(null, sql, degerler);
        }

        /// <summary>The same on the caller's transaction (none: on the list's connection).</summary>
        protected internal void Oku(SqlTransaction trn, string sql, params object[] degerler)
        {
            Clear();
            Tablo = VTS.Sorgu(Baglanti, trn, sql, degerler);
            foreach (DataRow satir in Tablo.Rows)
                Add(Yeni(satir));
        }
    }
}
