using System.Data;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Holds stock quantities kept per stock ID and source.
    /// </summary>
    public class GHKStokData
    {
        private DataTable m_datKayit;

        public GHKStokData()
        {
        }

        public double Miktar(long StokID, string Kaynak)
        {
            return 0;
        }

        public void Temizle()
        {
        }

        public void KayitEkle(long StokID, string Kaynak, string GC, double Miktar)
        {
        }

        public void KayitEkle(long StokID, string Kaynak, double Miktar)
        {
        }
    }
}
