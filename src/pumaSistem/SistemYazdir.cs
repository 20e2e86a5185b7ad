using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using pumaYazdir;

namespace pumaSistem
{
    /// <summary>
    /// The company's schema and book settings the print designs read their tables with (appSettings
    /// "Sirket" and "Muhasebe" of the program's config file).
    /// </summary>
    public static class Program
    {
        /// <summary>The prefix of the printers' tables: database and/or schema, e.g. dbo or DEMO.dbo.</summary>
        public static string Sirket
        {
            get { return ConfigurationManager.AppSettings["Sirket"] ?? "dbo"; }
        }

        /// <summary>True when the books are kept in the accounting (not the fiscal) currency.</summary>
        public static bool Muhasebe
        {
            get { return ConfigurationManager.AppSettings["Muhasebe"] == "true"; }
        }
    }

    /// <summary>Queries of the printers on the caller's connection and transaction.</summary>
    public static class SistemSorgu
    {
        public static DataTable Tablo(SqlConnection scn, SqlTransaction trn, string sql)
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter(new SqlCommand(sql, scn, trn)).Fill(dt);
            return dt;
        }

        /// <summary>The first row; null when there is none.</summary>
        public static DataRow Satir(SqlConnection scn, SqlTransaction trn, string sql)
        {
            DataTable dt = Tablo(scn, trn, sql);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>The first value of the first row (sql a query or an expression); null when there is none.</summary>
        public static object Deger(SqlConnection scn, SqlTransaction trn, string sql)
        {
            DataRow dr = Satir(scn, trn, sql.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) ? sql : "SELECT " + sql);
            return dr == null ? null : dr[0];
        }
    }

    /// <summary>The book currencies' codes.</summary>
    public static class D
    {
        public static class _00
        {
            public const string MUHASEBE_DOVIZ_BIRIM = "TL";
            public const string MALI_DOVIZ_BIRIM = "TL";
        }
    }

    /// <summary>A currency of the Doviz table; ParaBirim is its number (Sira, the local currency 0).</summary>
    public class Doviz
    {
        public int ParaBirim { get; private set; }

        public Doviz(SqlConnection scn, SqlTransaction trn, string kod)
        {
            SqlCommand cmd = new SqlCommand("SELECT Sira FROM Doviz WHERE Kod = @p0", scn, trn);
            cmd.Parameters.AddWithValue("@p0", (kod ?? "").Trim());
            ParaBirim = Convert.ToInt32(cmd.ExecuteScalar() ?? 0);
        }
    }

    public static class SistemBilgi
    {
        /// <summary>The number of the local currency.</summary>
        public static int ParaBirim
        {
            get { return 0; }
        }

        /// <summary>The name of an account operation type (CariIslemTip) by its code; the code itself when unknown.</summary>
        public static string EvrakTipBilgi(string kaynaktip)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT ISIM FROM CariIslemTip WHERE KOD = @p0", kaynaktip);
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][0]) : kaynaktip;
        }
    }

    public static class SistemForm
    {
        /// <summary>The text flags that place a text in its box as the alignments say.</summary>
        public static TextFormatFlags DrawTextFlags(HizaYatay yatay, HizaDikey dikey = HizaDikey.Ust)
        {
            TextFormatFlags f = yatay == HizaYatay.Sag ? TextFormatFlags.Right : yatay == HizaYatay.Orta ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            return f | (dikey == HizaDikey.Alt ? TextFormatFlags.Bottom : dikey == HizaDikey.Orta ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top);
        }

        /// <summary>
        /// On a printer's page (Display unit: a hundredth of an inch, at a printer's resolution)
        /// sets the page unit to points and gives the factor from hundredths: there Mono places
        /// texts and images in points whatever the page unit is. Elsewhere 1, nothing changed.
        /// </summary>
        private static float Noktaya(Graphics g)
        {
            float k = g.PageUnit == GraphicsUnit.Display && g.DpiX > 100 ? 0.72f : 1f;
            if (k != 1f) g.PageUnit = GraphicsUnit.Point;
            return k;
        }

        /// <summary>Draws the image in its box (see Noktaya).</summary>
        public static void DrawImage(Graphics g, Image resim, Rectangle kutu)
        {
            GraphicsState durum = g.Save();
            float k = Noktaya(g);
            g.DrawImage(resim, new RectangleF(kutu.X * k, kutu.Y * k, kutu.Width * k, kutu.Height * k));
            g.Restore(durum);
        }

        /// <summary>
        /// Writes the text in its box as the flags place it, unclipped (on Mono the clip of one
        /// text on a printer's page stays on and hides the texts after it; see Noktaya too).
        /// </summary>
        public static void DrawText(Graphics g, string metin, Font font, Rectangle kutu, TextFormatFlags f)
        {
            GraphicsState durum = g.Save();
            float k = Noktaya(g);
            StringFormat sf = new StringFormat(StringFormatFlags.NoClip);
            sf.Alignment = (f & TextFormatFlags.Right) != 0 ? StringAlignment.Far : (f & TextFormatFlags.HorizontalCenter) != 0 ? StringAlignment.Center : StringAlignment.Near;
            sf.LineAlignment = (f & TextFormatFlags.Bottom) != 0 ? StringAlignment.Far : (f & TextFormatFlags.VerticalCenter) != 0 ? StringAlignment.Center : StringAlignment.Near;
            if ((f & TextFormatFlags.WordBreak) == 0) sf.FormatFlags |= StringFormatFlags.NoWrap;
            g.DrawString(metin, font, Brushes.Black, new RectangleF(kutu.X * k, kutu.Y * k, kutu.Width * k, kutu.Height * k), sf);
            g.Restore(durum);
        }
    }

    /// <summary>The helpers of the print designs: their data format (JSON, XOR with the key's MD5, GZip, Base64Url), the logo and amounts in words.</summary>
    public static class SistemMetot
    {
        /// <summary>The key of the design data (appSettings "DizaynAnahtar").</summary>
        public static string KeyPass
        {
            get { return ConfigurationManager.AppSettings["DizaynAnahtar"] ?? "zalbeVo"; }
        }

        public static byte[] MD5Encrypt(string metin)
        {
            using (MD5 md5 = MD5.Create()) return md5.ComputeHash(Encoding.UTF8.GetBytes(metin));
        }

        public static byte[] XORCrypt(byte[] veri, byte[] anahtar)
        {
            byte[] sonuc = new byte[veri.Length];
            for (int i = 0; i < veri.Length; i++) sonuc[i] = (byte)(veri[i] ^ anahtar[i % anahtar.Length]);
            return sonuc;
        }

        public static byte[] GZipCompress(byte[] veri, CompressionMode mod)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, mod)) gz.Write(veri, 0, veri.Length);
                return ms.ToArray();
            }
        }

        public static byte[] GZipDecompress(byte[] veri)
        {
            using (GZipStream gz = new GZipStream(new MemoryStream(veri), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                gz.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static string Base64UrlEncode(byte[] veri)
        {
            return Convert.ToBase64String(veri).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public static byte[] Base64UrlDecode(object veri)
        {
            string s = Convert.ToString(veri).Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }

        public static Image Base64StringToImage(string veri)
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(veri)));
        }

        private static readonly string[] Birler = { "", "BİR", "İKİ", "ÜÇ", "DÖRT", "BEŞ", "ALTI", "YEDİ", "SEKİZ", "DOKUZ" };
        private static readonly string[] Onlar = { "", "ON", "YİRMİ", "OTUZ", "KIRK", "ELLİ", "ALTMIŞ", "YETMİŞ", "SEKSEN", "DOKSAN" };
        private static readonly string[] Binler = { "", "BİN", "MİLYON", "MİLYAR", "TRİLYON" };

        /// <summary>Words of a whole number: 1250 gives BİNİKİYÜZELLİ (one thousand and one hundred without BİR).</summary>
        private static string Yazi(long sayi)
        {
            if (sayi == 0) return "SIFIR";
            string sonuc = "";
            for (int b = 0; sayi > 0; b++, sayi /= 1000)
            {
                int uc = (int)(sayi % 1000);
                if (uc == 0) continue;
                string s = (uc / 100 > 1 ? Birler[uc / 100] : "") + (uc / 100 > 0 ? "YÜZ" : "") + Onlar[uc / 10 % 10] + Birler[uc % 10];
                sonuc = (b == 1 && uc == 1 ? "" : s) + Binler[b] + sonuc;
            }
            return sonuc;
        }

        /// <summary>An amount in words with its lira and kuruş: 1250,30 gives BİNİKİYÜZELLİ TL OTUZ KURUŞ; a negative one starts with EKSİ.</summary>
        public static string ParaToWords(decimal tutar)
        {
            decimal mutlak = Math.Round(Math.Abs(tutar), 2);
            long lira = (long)Math.Truncate(mutlak), kurus = (long)((mutlak - lira) * 100);
            return (tutar < 0 ? "EKSİ " : "") + Yazi(lira) + " TL" + (kurus > 0 ? " " + Yazi(kurus) + " KURUŞ" : "");
        }
    }
}

namespace pumaSistem
{
    public static class EnumEtiket
    {
        /// <summary>The member's name, the label a code is stored and shown by.</summary>
        public static string LabelEnumValue(this Enum deger)
        {
            return deger.ToString();
        }
    }

    public static class SistemMenuYetki
    {
        /// <summary>The values (e.g. design codes) the menu items of a kind run with, by menu item (MenuExec).</summary>
        public static System.Collections.Generic.Dictionary<string, string> MenuExecs(string tip)
        {
            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT MenuKod, Deger FROM MenuExec WHERE Tip = @p0", tip).Rows)
                d[Convert.ToString(dr["MenuKod"])] = Convert.ToString(dr["Deger"]);
            return d;
        }
    }
}
