using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using pumaCari;
using pumaSistem;
using priraTia;

namespace renneZa
{
    /// <summary>The design a document is written with: none (null), or the card's by its kind and sub-kinds.</summary>
    public class Dizayn
    {
        public readonly int Kart, Tip, AltTip;

        public Dizayn(object kaynak, int tip, int altTip) : this(kaynak, 0, tip, altTip)
        {
        }

        public Dizayn(object kaynak, int kart, int tip, int altTip)
        {
            Kart = kart;
            Tip = tip;
            AltTip = altTip;
        }
    }

    /// <summary>The archive entry of an e-waybill (none: for a called document).</summary>
    public class EIrsaliyeArsiv : Arsiv
    {
        public EIrsaliyeArsiv(object kaynak, int kart, int tip)
        {
            EslesenKart = kart;
            VeriTipi = priraTia.Dosya.EIrsaliye.ToString();
        }
    }

    public static class Uzanti
    {
        public static string ReplaceFirst(this string metin, string eski, string yeni)
        {
            int i = metin.IndexOf(eski, StringComparison.Ordinal);
            return i < 0 ? metin : metin.Substring(0, i) + yeni + metin.Substring(i + eski.Length);
        }

        public static string Times(this string metin, int kez)
        {
            return string.Concat(Enumerable.Repeat(metin, Math.Max(kez, 0)));
        }

        public static List<string> Removed(this IEnumerable<string> liste, string deger)
        {
            return liste.Where(s => s != deger).ToList();
        }

        /// <summary>The value at the first of the indexes that the list has ("" when none).</summary>
        public static string EnumDeger(this List<string> liste, params int[] siralar)
        {
            foreach (int i in siralar)
                if (i >= 0 && i < liste.Count) return liste[i];
            return "";
        }

        public static string EnumDeger(this MagazaSube sube, params int[] siralar)
        {
            return sube.Degerler.EnumDeger(siralar);
        }

        /// <summary>The document's text on an e-document: its explanation and its notes, one a line.</summary>
        public static string EBelgeAciklama(this IrsaliyeFatura irsfat, SqlConnection scn, SqlTransaction trn, bool a, bool b, Dosya tip = Dosya.EIrsaliye, Arsiv ara = null)
        {
            List<string> satirlar = new List<string>();
            if (irsfat.Aciklama.Trim().Length > 0) satirlar.Add(irsfat.Aciklama.Trim());
            foreach (System.Data.DataRow r in VTS.Sorgu(scn, trn, "SELECT Notu FROM EvrakNot WHERE EvrakID = @p0 AND Notu <> '' ORDER BY SiraNo", irsfat.FisID).Rows)
                satirlar.Add(Convert.ToString(r["Notu"]));
            return string.Join("\n", satirlar);
        }
    }
}
