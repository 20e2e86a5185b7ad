using System;
using System.Collections.Generic;
using System.Data;
using pumaSistem;

namespace pumaStok
{
    public enum Rapor_StokListesi_Tipi { Liste, Ozet }

    /// <summary>The stock cards looked up by their special codes and references.</summary>
    public static class StokHavuzu
    {
        /// <summary>The special codes of the cards (kind SK, StokOzelKod1), as the items of a combo.</summary>
        public static object[] OzelKodListesi()
        {
            return OzelKodlar.Liste("SK");
        }

        /// <summary>The special codes of the stock movements (kind SH).</summary>
        public static object[] HareketListesi()
        {
            return OzelKodlar.Liste("SH");
        }

        public static long OzelKod_ID(string kod)
        {
            return OzelKodlar.ID("SK", kod);
        }

        public static long Hareket_ID(string kod)
        {
            return OzelKodlar.ID("SH", kod);
        }

        public static List<ReferansTanim> ReferansListesi()
        {
            return ReferansTanim.Liste("STOK");
        }

        public static ReferansTanim ReferansTanim_ByTabloReferans(string ad)
        {
            return ReferansTanim.Bul("STOK", ad);
        }
    }

    /// <summary>
    /// The stock report: each card with what came in and went out, what is left and the amount,
    /// over the movements the criteria keep (dates, depots, movement special codes, companies);
    /// a summary totals them per the summary field (brand).
    /// </summary>
    public static class Rapor_Stok
    {
        public static void Rapor_StokListesi(DataTable sonuc, Rapor_StokListesi_Tipi tipi, long ok0, long ok1, long hok0, long hok1, long firma, RaporOzetSaha ozetSaha, RaporKriter kriter)
        {
            RaporSorgu s = new RaporSorgu();
            s.Aralik("h.Tarih", kriter.Tarih0, kriter.Tarih1);
            s.OzelKod("h.HareketOzelKod", "SH", hok0, hok1);
            s.Firma("h.FirmaNo", firma);
            string hareket = s.Al();
            s.KodAralik("DepoKodu", kriter.Depo0, kriter.Depo1);
            string depo = s.Al();
            if (depo.Length > 0) hareket += " AND h.DepoID IN (SELECT DepoID FROM StokDepo WHERE 1 = 1" + depo + ")";
            s.KodAralik("s.StokKod", kriter.Stok0, kriter.Stok1);
            s.Aralik("s.StokMarka", kriter.Marka0, kriter.Marka1);
            if (Ortam.SayiDonustur(kriter.StokTip) > 0) s.Kosul("s.StokTip = " + s.Deger(Ortam.SayiDonustur(kriter.StokTip)));
            s.OzelKod("s.StokOzelKod1", "SK", ok0, ok1);
            string kart = s.Al();

            string gurup = tipi == Rapor_StokListesi_Tipi.Liste ? "s.StokKod, s.StokIsim, s.StokMarka, s.StokBirim, s.StokTip" : "s." + ozetSaha.Saha;
            s.Doldur(sonuc, "SELECT " + gurup + (tipi == Rapor_StokListesi_Tipi.Ozet ? ", COUNT(DISTINCT s.StokID) AS StokSayisi" : "")
                + ", COALESCE(SUM(h.Giris), 0) AS Giris, COALESCE(SUM(h.Cikis), 0) AS Cikis, COALESCE(SUM(h.Giris), 0) - COALESCE(SUM(h.Cikis), 0) AS Kalan, COALESCE(SUM(h.Tutar), 0) AS Tutar"
                + " FROM StokKarti s LEFT JOIN StokHareket h ON h.StokID = s.StokID" + hareket + " WHERE 1 = 1" + kart
                + " GROUP BY " + gurup + " ORDER BY " + gurup);
        }

        /// <summary>Writes the stock report's result to an Excel file (see DataTable_Yardimcisi.ExcelKaydet).</summary>
        public static string Rapor_StokListesi_Excel(DataTable sonuc, string baslik, bool ac, string dosya)
        {
            return DataTable_Yardimcisi.ExcelKaydet(sonuc, baslik, ac, dosya);
        }
    }

    /// <summary>The fixed code tables (kod, bilgi) of stock cards and their movements.</summary>
    public static class StatikStok_Stok
    {
        public static DataTable StokTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("0", "Tüm Stoklar", "1", "Ticari Mal", "2", "Mamul", "3", "Hammadde");
        }

        public static DataTable StokIslemTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("1", "Giriş", "2", "Çıkış", "3", "Satış", "4", "Transfer", "5", "Üretim Harcanan", "6", "Üretim");
        }
    }

    /// <summary>The depot types (kod, bilgi): type 1 lists the depots whose DepoTOCheck is 1.</summary>
    public static class StatikStok_Depo
    {
        public static DataTable DepoTipTablosu()
        {
            return DataTable_Yardimcisi.KodTablosu("0", "Depo Tipi Seçiniz", "1", "Stok Depoları", "2", "Üretim Depoları", "3", "Merkez Depoları");
        }
    }
}
