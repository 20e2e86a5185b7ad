using pumaStok;

namespace dormeRia
{
    /// <summary>A line of a document as the integration sees it: its stock card and quantities; lines of the same card and unit quantity are equal.</summary>
    public class EntegreAltKalem
    {
        public StokKarti StokKart;
        public double BirimMiktar, Miktar;

        /// <summary>Whether the line is a stock card (not a service or a note).</summary>
        public bool Stokmu
        {
            get { return StokKart != null && StokKart.StokID > 0; }
        }

        public override bool Equals(object obj)
        {
            EntegreAltKalem k = obj as EntegreAltKalem;
            return k != null && k.StokKart?.StokID == StokKart?.StokID && k.BirimMiktar == BirimMiktar;
        }

        public override int GetHashCode()
        {
            return (StokKart == null ? 0 : StokKart.StokID.GetHashCode()) ^ BirimMiktar.GetHashCode();
        }
    }

    public static class EntegreModel
    {
        public class SurucuBilgisi
        {
            public string TCNo = "", Ad = "", SoyAdi = "";
        }

        public class AracBilgisi
        {
            public string AracPlakasi = "", DorsePlakasi = "";
        }
    }

    /// <summary>How many times a line is dispatched, and whether it carries services (campaigns).</summary>
    public class Dispatch
    {
        public int Sayi;
        public bool HizmetVar;

        public Dispatch(int sayi)
        {
            Sayi = sayi;
        }

        public static Dispatch operator ++(Dispatch d)
        {
            return new Dispatch(d.Sayi + 1) { HizmetVar = d.HizmetVar };
        }
    }
}
