/*
 * Loads and updates mobile device rows by Kod over a connection that each object keeps. The list
 * type builds its items over the same connection through Yeni and reads a page of them in Kod
 * order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaMerkez
{
    /// <summary>A mobile device (table MobilCihaz) with the branch plan command it is given.</summary>
    public class MobilCihaz
    {
        private readonly SqlConnection m_objBaglanti;

        public string Kod { get; set; } = string.Empty;
        public string Isim { get; set; } = string.Empty;
        public string SubePlanKomut { get; set; } = string.Empty;

        public MobilCihaz(SqlConnection baglanti)
        {
            m_objBaglanti = baglanti;
        }

        public bool Goster(string kod)
        {
            // Returns false and leaves the properties unchanged when no row has this code.
            // Otherwise the first row fills all three.
            DataTable dt = VTS.Tablo(m_objBaglanti, "SELECT * FROM MobilCihaz WHERE Kod = @p0", kod);
            if (dt.Rows.Count == 0) return false;
            Kod = Convert.ToString(dt.Rows[0]["Kod"]);
            Isim = Convert.ToString(dt.Rows[0]["Isim"]);
            SubePlanKomut = Convert.ToString(dt.Rows[0]["SubePlanKomut"]);
            return true;
        }

        /// <summary>Writes the branch plan command alone.</summary>
        public void GuncelleSade()
        {
            // Only SubePlanKomut is written, keyed by the Kod held, so a code with no row updates
            // nothing.
            VTS.Calistir(m_objBaglanti, "UPDATE MobilCihaz SET SubePlanKomut = @p0 WHERE Kod = @p1", SubePlanKomut, Kod);
        }
    }

    public class MobilCihazList : VTListe<MobilCihaz>
    {
        public MobilCihazList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override MobilCihaz Yeni(DataRow satir)
        {
            return new MobilCihaz(Baglanti) { Kod = Convert.ToString(satir["Kod"]), Isim = Convert.ToString(satir["Isim"]), SubePlanKomut = Convert.ToString(satir["SubePlanKomut"]) };
        }

        /// <summary>The devices from the row bas (counting from 0), at most adet of them, by code.</summary>
        public void DoldurAraligi(int bas, int adet)
        {
            // OFFSET needs the ORDER BY. Example: bas 20 and adet 10 give the 21st to 30th devices
            // by Kod. SQL Server rejects a negative bas or an adet below 1.
            Oku("SELECT * FROM MobilCihaz ORDER BY Kod OFFSET @p0 ROWS FETCH NEXT @p1 ROWS ONLY", bas, adet);
        }
    }
}
