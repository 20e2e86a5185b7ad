using System;
using System.Data;
using System.Linq;
using zalbeVo;

namespace pumaSistem.App
{
    /// <summary>
    /// A cash count (table ParaSayim): per denomination (zalbeVo.Para, Kod in minor units) the pieces
    /// counted. Tip "BN" counts the banknotes, "MD" the coins, "BM" both. The count table is the one
    /// the screen edits, so the totals follow its edits.
    /// </summary>
    public class ParaSayim
    {
        /// <summary>The denominations in circulation, in minor units.</summary>
        static readonly int[] Kodlar = { 1, 5, 10, 25, 50, 100, 500, 1000, 2000, 5000, 10000, 20000 };

        public long ID { get; private set; }
        public string Tip { get; private set; }
        readonly DataTable m_datSayim = new DataTable("ParaSayim");

        /// <summary>The count of the id (a new one for 0) over the denominations of the kind.</summary>
        public ParaSayim(long id, string tip)
        {
            ID = id;
            Tip = tip;
            m_datSayim.Columns.Add("Kod", typeof(int));
            m_datSayim.Columns.Add("Para", typeof(string));
            m_datSayim.Columns.Add("Deger", typeof(double));
            m_datSayim.Columns.Add("Sayim", typeof(int));
            m_datSayim.Columns.Add("Tutar", typeof(double), "Deger * ISNULL(Sayim, 0)");
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT Kod, Adet FROM ParaSayim WHERE ID = @p0", id);
            foreach (int kod in Kodlar.Reverse())
            {
                Para para = new Para(kod);
                if ((tip == "BN" && !para.Banknot()) || (tip == "MD" && !para.Madeni())) continue;
                DataRow kayit = dt.Select("Kod = " + kod).FirstOrDefault();
                m_datSayim.Rows.Add(kod, para.Yazi("TL", "Kr"), para.Deger(), kayit == null ? 0 : Convert.ToInt32(kayit["Adet"]));
            }
            m_datSayim.Columns["Kod"].ColumnMapping = MappingType.Hidden;
            m_datSayim.Columns["Deger"].ColumnMapping = MappingType.Hidden;
        }

        public DataTable SayimDataTable()
        {
            return m_datSayim;
        }

        public double Deger_Banknot()
        {
            return Toplam(true);
        }

        public double Deger_Madeni()
        {
            return Toplam(false);
        }

        double Toplam(bool banknot)
        {
            return m_datSayim.Rows.Cast<DataRow>().Where(r => new Para((int)r["Kod"]).Banknot() == banknot).Sum(r => (double)r["Tutar"]);
        }

        /// <summary>Keeps the count of each listed denomination (a new count takes the next free id) in place of the stored one.</summary>
        public void Kaydet()
        {
            using (System.Data.SqlClient.SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
            {
                baglanti.Open();
                if (ID == 0) ID = Convert.ToInt64(VTS.Tablo(baglanti, "SELECT COALESCE(MAX(ID), 0) + 1 FROM ParaSayim").Rows[0][0]);
                foreach (DataRow satir in m_datSayim.Rows)
                {
                    VTS.Calistir(baglanti, "DELETE FROM ParaSayim WHERE ID = @p0 AND Kod = @p1", ID, satir["Kod"]);
                    if (satir["Sayim"] != DBNull.Value && (int)satir["Sayim"] != 0)
                        VTS.Calistir(baglanti, "INSERT INTO ParaSayim (ID, Kod, Adet) VALUES (@p0, @p1, @p2)", ID, satir["Kod"], satir["Sayim"]);
                }
            }
        }
    }
}
