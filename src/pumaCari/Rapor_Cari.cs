using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using pumaSistem;

namespace pumaCari
{
    public enum Rapor_CariListesi_Tipi { Liste, Ozet }
    public enum Rapor_CekSenetListesi_Tipi { Liste, Ozet }
    public enum Rapor_BidesenListesi_Tipi { Liste, Ozet }

    /// <summary>
    /// The account reports of the report screen. Each empties the result table and fills it for
    /// the criteria: a list (one row per account, cheque/note or design) or a summary (totals per
    /// ticked field). The card special codes (ok) and movement special codes (hok) are ID ranges,
    /// 0 leaving a side open; firma is the companies' bit code (0: all).
    /// </summary>
    public static class Rapor_Cari
    {
        /// <summary>The summary fields' columns.</summary>
        static readonly Dictionary<string, string> Sahalar = new Dictionary<string, string>
        {
            { "CariTipi", "c.CariTipi" }, { "CariOzelKod1", "c.CariOzelKod1" }, { "BolgeAdi", "b.BolgeAdi" }, { "CariKod", "c.CariKod" },
            { "CekSenetTip", "k.CekSenetTip" }, { "Durum", "k.Durum" }, { "DesenKodu", "d.DesenKodu" }
        };

        /// <summary>Accounts with their debit, credit and balance over the movements the criteria keep.</summary>
        public static void Rapor_CariListesi(DataTable sonuc, Rapor_CariListesi_Tipi tipi, long ok0, long ok1, long hok0, long hok1, long firma, IEnumerable ozetSahalari, RaporKriter kriter)
        {
            CariBakiye(sonuc, tipi, null, ok0, ok1, hok0, hok1, firma, ozetSahalari, kriter);
        }

        /// <summary>The same for the accounts of the regions from index bolge0 to bolge1 in the region list (-1: open); a summary is by region unless fields are ticked.</summary>
        public static void Rapor_CariBolge(DataTable sonuc, Rapor_CariListesi_Tipi tipi, int bolge0, int bolge1, long ok0, long ok1, long hok0, long hok1, long firma, IEnumerable ozetSahalari, RaporKriter kriter)
        {
            List<object> bolgeler = new List<object>();
            DataTable dt = BolgeTablosu();
            if (bolge0 >= 0 || bolge1 >= 0)
                for (int i = Math.Max(bolge0, 0); i <= (bolge1 < 0 ? dt.Rows.Count - 1 : Math.Min(bolge1, dt.Rows.Count - 1)); i++)
                    bolgeler.Add(dt.Rows[i]["BolgeID"]);
            else bolgeler = null;
            CariBakiye(sonuc, tipi, bolgeler, ok0, ok1, hok0, hok1, firma, ozetSahalari, kriter);
        }

        /// <summary>The regions in their order (BolgeID, BolgeAdi), as the region combos list them.</summary>
        public static DataTable BolgeTablosu()
        {
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT BolgeID, BolgeAdi FROM CariBolge ORDER BY Sira, BolgeID");
        }

        static void CariBakiye(DataTable sonuc, Rapor_CariListesi_Tipi tipi, List<object> bolgeler, long ok0, long ok1, long hok0, long hok1, long firma, IEnumerable ozetSahalari, RaporKriter kriter)
        {
            RaporSorgu s = new RaporSorgu();
            s.Aralik("h.Tarih", kriter.Tarih0, kriter.Tarih1);
            s.Aralik("h.VadeTarihi", kriter.VadeTarihi0, kriter.VadeTarihi1);
            s.OzelKod("h.HareketOzelKod", "CH", hok0, hok1);
            s.Firma("h.FirmaNo", firma);
            string hareket = s.Al();
            s.Aralik("c.CariKod", kriter.Cari0, kriter.Cari1);
            s.OzelKod("c.CariOzelKod1", "CK", ok0, ok1);
            if (bolgeler != null)
            {
                List<string> idler = bolgeler.ConvertAll(id => s.Deger(id));
                s.Kosul(idler.Count == 0 ? "1 = 0" : "c.CariBolge IN (" + string.Join(", ", idler) + ")");
            }
            string kart = s.Al();

            List<string> gurup = tipi == Rapor_CariListesi_Tipi.Liste
                ? new List<string> { "CariKod", "CariIsim", "CariTipi", "CariOzelKod1", "BolgeAdi" }
                : RaporSorgu.Secilenler(ozetSahalari, "CariTipi", "CariOzelKod1", "BolgeAdi");
            if (tipi == Rapor_CariListesi_Tipi.Ozet && gurup.Count == 0 && bolgeler != null) gurup.Add("BolgeAdi");
            List<string> sutunlar = gurup.ConvertAll(g => g == "CariIsim" ? "c.CariKisaUnvan AS CariIsim" : Sahalar[g] + " AS " + g);
            List<string> gurupSql = gurup.ConvertAll(g => g == "CariIsim" ? "c.CariKisaUnvan" : Sahalar[g]);
            if (tipi == Rapor_CariListesi_Tipi.Ozet) sutunlar.Add("COUNT(DISTINCT c.CariID) AS CariSayisi");
            sutunlar.Add("COALESCE(SUM(h.Borc), 0) AS Borc");
            sutunlar.Add("COALESCE(SUM(h.Alacak), 0) AS Alacak");
            sutunlar.Add("COALESCE(SUM(h.Borc), 0) - COALESCE(SUM(h.Alacak), 0) AS Bakiye");

            s.Doldur(sonuc, "SELECT " + string.Join(", ", sutunlar)
                + " FROM CariKart c LEFT JOIN CariBolge b ON b.BolgeID = c.CariBolge LEFT JOIN CariHareket h ON h.CariID = c.CariID" + hareket
                + " WHERE c.CariKartDurum <> " + CariKart.ENTITY_KAYIT_DURUM_DELETE + kart
                + (gurup.Count > 0 ? " GROUP BY " + string.Join(", ", gurupSql) + " ORDER BY " + string.Join(", ", gurupSql) : ""));
        }

        /// <summary>Cheques and notes (table CekSenet) of the accounts; a summary counts and totals them per tick (by type and status when none is ticked).</summary>
        public static void Rapor_CekSenetListesi(DataTable sonuc, Rapor_CekSenetListesi_Tipi tipi, long ok0, long ok1, long hok0, long hok1, long firma, IEnumerable ozetSahalari, RaporKriter kriter)
        {
            RaporSorgu s = Hareketler("k", ok0, ok1, hok0, hok1, firma, kriter);
            s.Aralik("k.VadeTarihi", kriter.VadeTarihi0, kriter.VadeTarihi1);
            if (tipi == Rapor_CekSenetListesi_Tipi.Liste)
            {
                s.Doldur(sonuc, "SELECT c.CariKod, c.CariKisaUnvan AS CariIsim, k.SeriNo, k.CekSenetTip, k.Durum, k.Tarih, k.VadeTarihi, k.Tutar"
                    + " FROM CekSenet k JOIN CariKart c ON c.CariID = k.CariID WHERE 1 = 1" + s.Al() + " ORDER BY k.VadeTarihi, k.SeriNo");
                return;
            }
            Ozet(s, sonuc, "CekSenet k", RaporSorgu.Secilenler(ozetSahalari, "CekSenetTip", "Durum", "CariKod"), new[] { "CekSenetTip", "Durum" }, "SUM(k.Tutar) AS Tutar");
        }

        /// <summary>Designs finished for the accounts (table Desen, Tarih the finishing day); a summary counts them and totals their quantity per tick (per account when none is ticked).</summary>
        public static void Rapor_BidesenListesi(DataTable sonuc, Rapor_BidesenListesi_Tipi tipi, long ok0, long ok1, long hok0, long hok1, long firma, IEnumerable ozetSahalari, RaporKriter kriter)
        {
            RaporSorgu s = Hareketler("d", ok0, ok1, hok0, hok1, firma, kriter);
            if (tipi == Rapor_BidesenListesi_Tipi.Liste)
            {
                s.Doldur(sonuc, "SELECT c.CariKod, c.CariKisaUnvan AS CariIsim, d.DesenKodu, d.DesenAdi, d.Tarih AS BitisTarihi, d.Miktar"
                    + " FROM Desen d JOIN CariKart c ON c.CariID = d.CariID WHERE 1 = 1" + s.Al() + " ORDER BY d.Tarih, d.DesenKodu");
                return;
            }
            Ozet(s, sonuc, "Desen d", RaporSorgu.Secilenler(ozetSahalari, "CariKod", "DesenKodu"), new[] { "CariKod" }, "SUM(d.Miktar) AS Miktar");
        }

        /// <summary>The criteria shared by the movement reports, on the table aliased t joined to its account c.</summary>
        static RaporSorgu Hareketler(string t, long ok0, long ok1, long hok0, long hok1, long firma, RaporKriter kriter)
        {
            RaporSorgu s = new RaporSorgu();
            s.Aralik(t + ".Tarih", kriter.Tarih0, kriter.Tarih1);
            s.Aralik("c.CariKod", kriter.Cari0, kriter.Cari1);
            s.OzelKod("c.CariOzelKod1", "CK", ok0, ok1);
            s.OzelKod(t + ".HareketOzelKod", "CH", hok0, hok1);
            s.Firma(t + ".FirmaNo", firma);
            return s;
        }

        static void Ozet(RaporSorgu s, DataTable sonuc, string tablo, List<string> gurup, string[] varsayilan, string toplam)
        {
            if (gurup.Count == 0) gurup.AddRange(varsayilan);
            List<string> sahalar = gurup.ConvertAll(g => Sahalar[g]);
            s.Doldur(sonuc, "SELECT " + string.Join(", ", gurup.ConvertAll(g => Sahalar[g] + " AS " + g)) + ", COUNT(*) AS Adet, " + toplam
                + " FROM " + tablo + " JOIN CariKart c ON c.CariID = " + tablo.Split(' ')[1] + ".CariID WHERE 1 = 1" + s.Al()
                + " GROUP BY " + string.Join(", ", sahalar) + " ORDER BY " + string.Join(", ", sahalar));
        }

        /// <summary>Writes the account report's result to an Excel file (see DataTable_Yardimcisi.ExcelKaydet).</summary>
        public static string Rapor_CariListesi_Excel(DataTable sonuc, string baslik, bool ac, string dosya)
        {
            return DataTable_Yardimcisi.ExcelKaydet(sonuc, baslik, ac, dosya);
        }
    }

    /// <summary>The fixed code tables (kod, bilgi) of accounts and their movements.</summary>
    public static class StatikStok_Cari
    {
        /// <summary>
        /// The account types of the type filter: from index 1 a type stands for the special-code
        /// slot one after its index (Alıcı: CariOzelKod2, Satıcı: CariOzelKod3) holding its digit.
        /// </summary>
        public static DataTable CariTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("0", "Tüm Cariler", "A1", "Alıcılar", "S1", "Satıcılar");
        }

        public static DataTable CariIslemTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("1", "Fatura", "2", "Tahsilat", "3", "Ödeme", "4", "Virman");
        }

        public static DataTable PersonelIslemTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("1", "Maaş", "2", "Avans", "3", "Prim");
        }

        public static DataTable CekSenetTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("1", "Müşteri Çeki", "2", "Müşteri Senedi", "3", "Firma Çeki", "4", "Firma Senedi");
        }

        public static DataTable CekSenetDurumTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("1", "Portföyde", "2", "Tahsilde", "3", "Tahsil Edildi", "4", "Ciro Edildi", "5", "Karşılıksız");
        }

        public static DataTable CekSenetIslemTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("1", "Giriş", "2", "Çıkış", "3", "Tahsil", "4", "Ciro");
        }

        public static DataTable OdemeTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("1", "Nakit", "2", "Kredi Kartı", "3", "Çek", "4", "Senet", "5", "Havale");
        }
    }
}
