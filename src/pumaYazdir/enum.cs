/*
 * Enumerations for document kinds, page sizes and alignment, each member given an explicit value.
 */
namespace pumaYazdir
{
    public enum EvrakTip { Yok = 0, CariEvrak = 110, Makbuz = 120, Tahsilat = 121, Tediye = 122, PersonelDekont = 130, CariMektup = 140, CariHareket = 150, EkstreMektup = 141, StokTransfer = 210, StokHareket = 220 }
    public enum SayfaTip { A4 = 040, A5 = 050, A5_Yatay = 051 }
    /// <summary>
    /// Yukari, Ortaya and Asagi are aliases with equal values.
    /// </summary>
    public enum HizaDikey { Ust = -1, Orta = 0, Alt = 1, Yukari = Ust, Ortaya = Orta, Asagi = Alt }
    public enum HizaYatay { Sol = -1, Orta = 0, Sag = 1, Sola = Sol, Ortaya = Orta }
}
