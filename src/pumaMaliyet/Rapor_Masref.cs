using System;
using System.Data;
using pumaSistem;

namespace pumaMaliyet
{
    public enum Rapor_Masref_Tipi { Liste, Ozet }

    /// <summary>How the expense report sums up: by the column Saha of the expense (Merkez, the cost centre, by default).</summary>
    public class RaporMasrefTipi
    {
        public string Saha { get; set; } = "Merkez";
    }

    /// <summary>
    /// The expense report (Rapor_Masref on the screen): the expense movements (MasrafHareket) the
    /// criteria keep, listed or totalled per cost centre. The cost centre and expense ranges are
    /// by name; the special codes are those of the movements' accounts (ok) and of the movements
    /// themselves (hok, kind CH).
    /// </summary>
    public static class Rapor_Masraf
    {
        public static void Rapor_Masref(DataTable sonuc, Rapor_Masref_Tipi tipi, long ok0, long ok1, long hok0, long hok1, long firma, RaporMasrefTipi masrefTipi, RaporKriter kriter)
        {
            RaporSorgu s = new RaporSorgu();
            s.Aralik("h.Tarih", kriter.Tarih0, kriter.Tarih1);
            s.Aralik("m.Merkez", kriter.MasrafMerkezi0, kriter.MasrafMerkezi1);
            s.Aralik("m.Isim", kriter.Masraf0, kriter.Masraf1);
            s.Aralik("c.CariKod", kriter.Cari0, kriter.Cari1);
            s.OzelKod("c.CariOzelKod1", "CK", ok0, ok1);
            s.OzelKod("h.HareketOzelKod", "CH", hok0, hok1);
            s.Firma("h.FirmaNo", firma);
            string kaynak = " FROM MasrafHareket h JOIN Masraf m ON m.Kod = h.MasrafKod LEFT JOIN CariKart c ON c.CariID = h.CariID WHERE 1 = 1" + s.Al();
            if (tipi == Rapor_Masref_Tipi.Liste)
            {
                s.Doldur(sonuc, "SELECT h.Tarih, m.Merkez AS MasrafMerkezi, m.Kod AS MasrafKod, m.Isim AS MasrafIsim, c.CariKod, h.Aciklama, h.Tutar" + kaynak + " ORDER BY h.Tarih, m.Merkez, m.Kod");
                return;
            }
            s.Doldur(sonuc, "SELECT m." + masrefTipi.Saha + ", COUNT(*) AS Adet, SUM(h.Tutar) AS Tutar" + kaynak + " GROUP BY m." + masrefTipi.Saha + " ORDER BY m." + masrefTipi.Saha);
        }
    }
}
