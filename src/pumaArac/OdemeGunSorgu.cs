using System;
using System.Data;
using pumaSistem;

namespace pumaArac
{
    /// <summary>A named value handed to a query check: CARIID, STOKID, OdemeGunKod, ...</summary>
    public class SorguKod
    {
        public string Ad { get; private set; }
        public object Deger { get; private set; }

        public SorguKod(string ad, object deger)
        {
            Ad = ad;
            Deger = deger;
        }
    }

    /// <summary>
    /// Checks the rows of the special-code query: a row counts ("*") when it narrows its field to
    /// a range and, when a payment day is asked for, that day is one of the payment days known.
    /// </summary>
    public class OdemeGunSorgu
    {
        private readonly DataTable m_datOdemeGun;

        public int NormalCezaIsleteci { get; private set; }

        /// <summary>
        /// aracKaynak: the vehicle accounts; odemeGun: the payment days (Kod, Gun); the last
        /// value is the penalty operator of a normal query.
        /// </summary>
        public OdemeGunSorgu(object aracKaynak, DataTable odemeGun, int baslangic, int bitis, int yuzde, int normalCezaIsleteci)
        {
            m_datOdemeGun = odemeGun;
            NormalCezaIsleteci = normalCezaIsleteci;
        }

        public void OdemeKontrol(DataRow satir, out string sonuc, params SorguKod[] kodlar)
        {
            sonuc = string.Empty;
            foreach (SorguKod kod in kodlar)
                if (kod.Ad == "OdemeGunKod" && m_datOdemeGun.Select("Kod = '" + Convert.ToString(kod.Deger).Replace("'", "''") + "'").Length == 0)
                    return;
            if (Convert.ToString(satir["KosulBaslangic"]) != "*" || Convert.ToString(satir["KosulBitis"]) != "*")
                sonuc = "*";
        }
    }

    /// <summary>Card ids by record type ("C", "CH": accounts; "S", "SH": stock) and code.</summary>
    public static class VTArac
    {
        public static int CariKartID(string kayitTip, string kod)
        {
            return Bul("SELECT CariID FROM CariKart WHERE CariKod = @p0", kod);
        }

        public static int KartID(string kayitTip, string kod)
        {
            return TabloBagKod(kayitTip) ? CariKartID(kayitTip, kod) : Bul("SELECT StokID FROM StokKarti WHERE StokKod = @p0", kod);
        }

        /// <summary>Whether the record type is bound to the account table.</summary>
        public static bool TabloBagKod(string kayitTip)
        {
            return kayitTip == "C" || kayitTip == "CH";
        }

        private static int Bul(string sql, string kod)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(), sql, kod);
            return dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0][0]);
        }
    }

    public static class Arac
    {
        /// <summary>A copy of the array with the item added at its end.</summary>
        public static T[] aDiziGenislet<T>(T[] dizi, T eleman)
        {
            T[] yeni = new T[dizi.Length + 1];
            dizi.CopyTo(yeni, 0);
            yeni[dizi.Length] = eleman;
            return yeni;
        }
    }
}

namespace pumaArac
{
    /// <summary>A vehicle route (table AracGuzergah) with its length.</summary>
    public class AracGuzergah
    {
        public long ID { get; set; }
        public string Isim { get; set; }
        public decimal Kilometre { get; set; }
    }

    /// <summary>The vehicle routes.</summary>
    public class AracGuzergahList
    {
        public System.Collections.Generic.List<AracGuzergah> Liste = new System.Collections.Generic.List<AracGuzergah>();

        /// <summary>The route with the ID, or all of them for 0.</summary>
        public void Listele(long id, bool bos)
        {
            Liste.Clear();
            foreach (System.Data.DataRow dr in pumaSistem.VTS.Tablo(pumaSistem.VTS.Baglanti(pumaSistem.Tanimlar.Mekan), "SELECT * FROM AracGuzergah WHERE ID = @p0 OR @p0 = 0 ORDER BY ISIM", id).Rows)
                Liste.Add(new AracGuzergah { ID = System.Convert.ToInt64(dr["ID"]), Isim = dr["ISIM"].ToString(), Kilometre = System.Convert.ToDecimal(dr["KM"]) });
        }
    }
}
