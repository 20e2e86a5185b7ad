/*
 * Reads one day's mobile-depot ServisEntegrasyon rows and turns them into count and price lists.
 * SayimListe and FiyatListe query by kind through Liste. SayimBilgiListe and FiyatBilgiListe parse
 * the rows' VA1 to VA3 text, skip incomplete rows and keep the last value per key. KayitSil
 * deletes rows once handled.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using pumaSistem;
using pumaSistem.App;
using pumaStok;
using System.Runtime.CompilerServices;
using pumaMerkez;
using Newtonsoft.Json;

namespace zalbeVo
{
    public class MobilDepo
    {
        /// <summary>
        /// One counted stock; SayimGuncelle keeps a single entry per StokID.
        /// </summary>
        public class SayimBilgi
        {
            public long StokID;
            public double Miktar;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SayimBilgi(long stokid, double miktar)
            {
                this.StokID  = stokid;
                this.Miktar  = miktar;
            }

            /// <summary>
            /// The later quantity replaces the earlier one rather than being added: stock 5 counted
            /// 3 and then 7 ends as one entry of 7.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void SayimGuncelle(List<SayimBilgi> liste, long stokid, double miktar)
            {
                SayimBilgi sb = (from o in liste where o.StokID == stokid select o).FirstOrDefault();
                if (sb == null)
                {
                    sb = new SayimBilgi(stokid, miktar);
                    liste.Add(sb);
                }
                else
                {
                    sb.Miktar = miktar;
                }
            }
        }

        /// <summary>
        /// A null list is ignored and the result is a success either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ResultInfo KayitSil(ServisEntegrasyonList kayitlar)
        {
            if (kayitlar != null)
                kayitlar.Delete();
            return new ResultInfo(true);
        }

        /// <summary>
        /// Count rows are always read with Masa false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ServisEntegrasyonList SayimListe(DateTime tarih, long depoid, bool bayat)
        {
            return Liste("SAYIM", tarih, depoid, false, bayat);
        }

        /// <summary>The mobile depot's rows of the kind, day, depot or account and flags, in the order they came.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ServisEntegrasyonList Liste(string tip, DateTime tarih, long kaynakid, bool masa, bool bayat)
        {
            // The window runs from tarih's midnight up to, but not including, the next midnight,
            // so tarih's time part does not matter. GrupKod order decides which entry the parsers
            // keep last.
            return new ServisEntegrasyonList("SELECT * FROM ServisEntegrasyon WHERE Tip = @p0 AND TarihSaat >= @p1 AND TarihSaat < @p2 AND KaynakID = @p3 AND Masa = @p4 AND Bayat = @p5 ORDER BY GrupKod",
                tip, tarih.Date, tarih.Date.AddDays(1), kaynakid, masa, bayat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SayimBilgi> SayimBilgiListe(ServisEntegrasyonList sayimlar)
        {
            List<SayimBilgi> objResult = new List<SayimBilgi>();

            string stokid;
            string miktar;

            // Entries with an empty stock id or quantity are skipped. Quantities are read as the
            // prices are, so a decimal count like "2.5" or "2,5" is kept with its fraction.
            foreach (ServisEntegrasyon kayit in sayimlar.RowEnumerate)
            {
                stokid = kayit[ServisEntegrasyon.C_VA1];
                miktar = kayit[ServisEntegrasyon.C_VA2];

                if (stokid == string.Empty || miktar == string.Empty)
                    continue;

                // VA1 goes through Convert.ToInt32, so a stock id must fit in int; a larger value
                // throws OverflowException and non-numeric text throws FormatException.
                SayimBilgi.SayimGuncelle(objResult, (long)Convert.ToInt32(kayit[ServisEntegrasyon.C_VA1]), (double)Convert.ToDecimal(miktar.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture));
            }

            return objResult;
        }

        /// <summary>
        /// One price, keyed by stock and unit together, so one stock in two units gives two
        /// entries.
        /// </summary>
        public class FiyatBilgi
        {
            public long StokID;
            public string Birim;
            public double Fiyat;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FiyatBilgi(long stokid, string birim, double fiyat)
            {
                this.StokID = stokid;
                this.Birim = birim;
                this.Fiyat = fiyat;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void FiyatGuncelle(List<FiyatBilgi> liste, long stokid, string birim, double fiyat)
            {
                FiyatBilgi fb = (from o in liste where o.StokID == stokid && o.Birim == birim select o).FirstOrDefault();
                if (fb == null)
                {
                    fb = new FiyatBilgi(stokid, birim, fiyat);
                    liste.Add(fb);
                }
                else
                {
                    fb.Fiyat = fiyat;
                }
            }
        }

        /// <summary>
        /// Unlike counts, price rows are keyed by the depot's account id, and the caller chooses
        /// Masa.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ServisEntegrasyonList FiyatListe(DateTime tarih, long depocariid, bool masa, bool bayat)
        {
            return Liste("FIYAT", tarih, depocariid, masa, bayat);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<FiyatBilgi> FiyatBilgiListe(ServisEntegrasyonList Fiyatlar)
        {
            List<FiyatBilgi> objResult = new List<FiyatBilgi>();

            string stokid;
            string birim;
            string fiyat;

            foreach (ServisEntegrasyon kayit in Fiyatlar.RowEnumerate)
            {
                stokid = kayit[ServisEntegrasyon.C_VA1];
                birim = kayit[ServisEntegrasyon.C_VA2];
                fiyat = kayit[ServisEntegrasyon.C_VA3];

                // A row missing its id, unit or price is skipped. A repeated stock and unit keeps
                // the last price read.
                if (stokid == string.Empty || birim == string.Empty || fiyat == string.Empty)
                    continue;

                // The price goes through decimal before double, so text like "12.50" or "12,50" is
                // kept with its fraction, whatever the current culture.
                FiyatBilgi.FiyatGuncelle(objResult, Convert.ToInt32(stokid), birim, (double)Convert.ToDecimal(fiyat.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture));
            }

            return objResult;
        }
    }
}
