using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Controls;

namespace pumaSistem
{
    public static class Ayarlar
    {
        /// <summary>Seconds a report query may run (also the report screen's timer).</summary>
        public static int Veritabani_ZamanAsimi { get; set; } = 30;
    }

    /// <summary>
    /// The locations of the running task: Mekan the one the user works in, MekanHavuz the one the
    /// pool code "HVUZ" stands for. Both are the company the login chose.
    /// </summary>
    public static class Gorev
    {
        public static string Mekan
        {
            get { return Ortam.Mekan; }
        }

        public static string MekanHavuz
        {
            get { return Ortam.Mekan; }
        }
    }

    /// <summary>
    /// The criteria of the report screen that a report reads besides its special codes: each
    /// range is open on a side left empty (null, DBNull or "").
    /// </summary>
    public class RaporKriter
    {
        public object Tarih0, Tarih1, VadeTarihi0, VadeTarihi1;
        public object Cari0, Cari1, Stok0, Stok1, StokTip, Depo0, Depo1, Marka0, Marka1;
        public object MasrafMerkezi0, MasrafMerkezi1, Masraf0, Masraf1;
    }

    /// <summary>The fields a summary report may group by; the report screen lists them to tick.</summary>
    public class RaporOzetSaha
    {
        /// <summary>The grouping of a summary that is given no ticked fields.</summary>
        public string Saha { get; set; } = "StokMarka";

        /// <summary>The fields of the report code as items to tick (value: the column, text: its title).</summary>
        public static CheckedListBoxItem[] Sahalar(string raporKodu)
        {
            switch (raporKodu)
            {
                case "CARI":
                case "CARIBOLGE":
                    return new[] { new CheckedListBoxItem("CariTipi", "Cari Tipi"), new CheckedListBoxItem("CariOzelKod1", "Özel Kod"), new CheckedListBoxItem("BolgeAdi", "Bölge") };
                case "CEKSENET":
                    return new[] { new CheckedListBoxItem("CekSenetTip", "Tip"), new CheckedListBoxItem("Durum", "Durum"), new CheckedListBoxItem("CariKod", "Cari") };
                case "BIDESEN":
                    return new[] { new CheckedListBoxItem("CariKod", "Cari"), new CheckedListBoxItem("DesenKodu", "Desen") };
            }
            return new CheckedListBoxItem[0];
        }
    }

    /// <summary>
    /// A report query in the making: its conditions, with every value bound as @p0, @p1, ... The
    /// column names it is given are the reports' own, never typed by the user.
    /// </summary>
    public class RaporSorgu
    {
        readonly List<string> Kosullar = new List<string>();
        readonly List<object> Degerler = new List<object>();

        /// <summary>Binds the value and gives its parameter name.</summary>
        public string Deger(object deger)
        {
            Degerler.Add(deger);
            return "@p" + (Degerler.Count - 1);
        }

        public void Kosul(string kosul)
        {
            Kosullar.Add(kosul);
        }

        public static bool Bos(object deger)
        {
            return deger == null || deger == DBNull.Value || Convert.ToString(deger).Trim().Length == 0;
        }

        /// <summary>The column lies between bas and bit; an empty side is open. A date end takes its whole day.</summary>
        public void Aralik(string saha, object bas, object bit)
        {
            if (!Bos(bas)) Kosul(saha + " >= " + Deger(bas is DateTime ? ((DateTime)bas).Date : bas));
            if (Bos(bit)) return;
            if (bit is DateTime) Kosul(saha + " < " + Deger(((DateTime)bit).Date.AddDays(1)));
            else Kosul(saha + " <= " + Deger(bit));
        }

        /// <summary>
        /// The code column lies between the numbers bas and bit as numbers compare (a longer code
        /// is the greater), without converting the column, which may hold codes that are no numbers.
        /// </summary>
        public void KodAralik(string saha, object bas, object bit)
        {
            if (!Bos(bas))
            {
                string p = Deger(Convert.ToString(bas));
                Kosul("(LEN(" + saha + ") > LEN(" + p + ") OR (LEN(" + saha + ") = LEN(" + p + ") AND " + saha + " >= " + p + "))");
            }
            if (!Bos(bit))
            {
                string p = Deger(Convert.ToString(bit));
                Kosul("(LEN(" + saha + ") < LEN(" + p + ") OR (LEN(" + saha + ") = LEN(" + p + ") AND " + saha + " <= " + p + "))");
            }
        }

        /// <summary>The column holds a special code of the kind (OzelKod.Tablo) whose OzelKodID is between id0 and id1 (0: open).</summary>
        public void OzelKod(string saha, string tablo, long id0, long id1)
        {
            if (id0 == 0 && id1 == 0) return;
            Kosul(saha + " IN (SELECT Kod FROM OzelKod WHERE Tablo = " + Deger(tablo)
                + (id0 > 0 ? " AND OzelKodID >= " + Deger(id0) : "") + (id1 > 0 ? " AND OzelKodID <= " + Deger(id1) : "") + ")");
        }

        /// <summary>The column is the number of a company whose bit (1 for company 1, 2 for 2, 4 for 3...) is set; 0 sets none and keeps all.</summary>
        public void Firma(string saha, long bitKodu)
        {
            if (bitKodu == 0) return;
            List<string> firmalar = new List<string>();
            for (int no = 1; no < 64; no++)
                if ((bitKodu & (1L << (no - 1))) != 0) firmalar.Add(Deger(no));
            Kosul(saha + " IN (" + string.Join(", ", firmalar) + ")");
        }

        /// <summary>The conditions gathered since the last call, each after an AND, for a WHERE or a JOIN's ON.</summary>
        public string Al()
        {
            string kosullar = "";
            foreach (string kosul in Kosullar) kosullar += " AND " + kosul;
            Kosullar.Clear();
            return kosullar;
        }

        /// <summary>The values of the ticked items (or of all, when a list is no CheckedListBoxItem list), as columns; izin lists the ones the report knows.</summary>
        public static List<string> Secilenler(IEnumerable ogeler, params string[] izin)
        {
            List<string> sahalar = new List<string>();
            foreach (object oge in ogeler ?? new object[0])
            {
                CheckedListBoxItem clb = oge as CheckedListBoxItem;
                if (clb != null && clb.CheckState != System.Windows.Forms.CheckState.Checked) continue;
                string saha = Convert.ToString(clb != null ? clb.Value : oge);
                if (Array.IndexOf(izin, saha) >= 0 && !sahalar.Contains(saha)) sahalar.Add(saha);
            }
            return sahalar;
        }

        /// <summary>Empties the result table (rows and columns) and fills it with the query's rows.</summary>
        public void Doldur(DataTable sonuc, string sql)
        {
            DataTable_Yardimcisi.DataTableKopyala(null, sonuc);
            using (SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
            {
                SqlCommand cmd = new SqlCommand(sql, baglanti);
                cmd.CommandTimeout = Ayarlar.Veritabani_ZamanAsimi;
                for (int i = 0; i < Degerler.Count; i++)
                    cmd.Parameters.AddWithValue("@p" + i, Degerler[i] ?? DBNull.Value);
                new SqlDataAdapter(cmd).Fill(sonuc);
            }
        }
    }

    /// <summary>The special codes of a kind (table OzelKod: CK, CH, SK, SH), in the order of their IDs.</summary>
    public static class OzelKodlar
    {
        public static object[] Liste(string tablo)
        {
            List<object> kodlar = new List<object>();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Kod FROM OzelKod WHERE Tablo = @p0 ORDER BY OzelKodID", tablo).Rows)
                kodlar.Add(dr[0].ToString());
            return kodlar.ToArray();
        }

        /// <summary>The ID of the code; 0 for an empty or unknown one.</summary>
        public static long ID(string tablo, string kod)
        {
            if (RaporSorgu.Bos(kod)) return 0;
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT OzelKodID FROM OzelKod WHERE Tablo = @p0 AND Kod = @p1", tablo, kod);
            return dt.Rows.Count > 0 ? Convert.ToInt64(dt.Rows[0][0]) : 0;
        }

        /// <summary>The table the special-code query (frmOzelKodSorgu) copies its narrowed rows into.</summary>
        public static DataTable Tablo()
        {
            DataTable dt = new DataTable();
            foreach (string kolon in new[] { "Saha", "KosulBaslangic", "KosulBitis", "KayitTipKod" })
                dt.Columns.Add(kolon, typeof(string));
            return dt;
        }

        /// <summary>
        /// The conditions (" AND ..." each) that the special-code rows (Saha, KosulBaslangic,
        /// KosulBitis; "*" an open end) put on the columns (sahalar: Saha to column) of the table k;
        /// their values are added to degerler and named by their place there (@p0, @p1, ...).
        /// </summary>
        public static string Kosul(DataTable ozelKodlar, Dictionary<string, string> sahalar, string k, List<object> degerler)
        {
            string kosul = "";
            if (!ozelKodlar.Columns.Contains("Saha")) return kosul;
            foreach (DataRow satir in ozelKodlar.Rows)
            {
                string saha;
                if (!sahalar.TryGetValue(Convert.ToString(satir["Saha"]), out saha)) continue;
                string[] uclar = { ">=", Convert.ToString(satir["KosulBaslangic"]), "<=", Convert.ToString(satir["KosulBitis"]) };
                for (int i = 0; i < 4; i += 2)
                {
                    if (uclar[i + 1] == "*" || uclar[i + 1].Length == 0) continue;
                    kosul += " AND " + k + "." + saha + " " + uclar[i] + " @p" + degerler.Count;
                    degerler.Add(uclar[i + 1]);
                }
            }
            return kosul;
        }
    }

    /// <summary>
    /// A reference a card may carry besides its fixed fields (table ReferansTanim; Tablo "CARI" or
    /// "STOK"): its values are IDs kept in ReferansDeger, shown in a column TabloReferans + "ID".
    /// </summary>
    public class ReferansTanim
    {
        public string TabloReferans { get; set; } = string.Empty;
        public string TabloReferansBilgi { get; set; } = string.Empty;
        public int Sira { get; set; }

        public string TabloReferansAdi
        {
            get { return TabloReferans; }
        }

        /// <summary>The references of the cards of the table, in their order.</summary>
        public static List<ReferansTanim> Liste(string tablo)
        {
            List<ReferansTanim> liste = new List<ReferansTanim>();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM ReferansTanim WHERE Tablo = @p0 ORDER BY Sira", tablo).Rows)
                liste.Add(new ReferansTanim { TabloReferans = dr["TabloReferans"].ToString(), TabloReferansBilgi = dr["TabloReferansBilgi"].ToString(), Sira = Convert.ToInt32(dr["Sira"]) });
            return liste;
        }

        /// <summary>The reference of the table named by its name or by its column (name + "ID"); null when there is none.</summary>
        public static ReferansTanim Bul(string tablo, string ad)
        {
            return Liste(tablo).Find(r => r.TabloReferans == ad || r.TabloReferans + "ID" == ad);
        }
    }

    /// <summary>The value of a reference on one card (table ReferansDeger).</summary>
    public class ReferansDeger
    {
        public string TabloReferansAdi { get; set; } = string.Empty;
        public long Deger { get; set; }

        public string GetStringValue
        {
            get { return Deger.ToString(); }
        }

        /// <summary>The reference values of the table's cards, by card ID.</summary>
        public static Dictionary<long, List<ReferansDeger>> Kartlar(string tablo)
        {
            Dictionary<long, List<ReferansDeger>> kartlar = new Dictionary<long, List<ReferansDeger>>();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM ReferansDeger WHERE Tablo = @p0", tablo).Rows)
            {
                long kart = Convert.ToInt64(dr["KartID"]);
                if (!kartlar.ContainsKey(kart)) kartlar[kart] = new List<ReferansDeger>();
                kartlar[kart].Add(new ReferansDeger { TabloReferansAdi = dr["TabloReferans"].ToString(), Deger = Convert.ToInt64(dr["Deger"]) });
            }
            return kartlar;
        }
    }
}
