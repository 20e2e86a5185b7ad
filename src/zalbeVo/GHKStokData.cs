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
            m_datKayit = new DataTable();
            m_datKayit.Columns.Add("StokID", typeof(long));
            m_datKayit.Columns.Add("Kaynak", typeof(string));
            m_datKayit.Columns.Add("GC", typeof(string));
            m_datKayit.Columns.Add("Miktar", typeof(double));
        }

        /// <summary>The stock's quantity from the source: its entries less its exits.</summary>
        public double Miktar(long StokID, string Kaynak)
        {
            object toplam = m_datKayit.Compute("SUM(Miktar)", "StokID = " + StokID + " AND Kaynak = '" + Kaynak.Replace("'", "''") + "'");
            return toplam == System.DBNull.Value ? 0 : (double)toplam;
        }

        public void Temizle()
        {
            m_datKayit.Rows.Clear();
        }

        /// <summary>Adds the quantity as an entry (GC "G") or an exit (any other, kept negative).</summary>
        public void KayitEkle(long StokID, string Kaynak, string GC, double Miktar)
        {
            m_datKayit.Rows.Add(StokID, Kaynak, GC, GC == "G" ? Miktar : -Miktar);
        }

        public void KayitEkle(long StokID, string Kaynak, double Miktar)
        {
            KayitEkle(StokID, Kaynak, "G", Miktar);
        }
    }
}
