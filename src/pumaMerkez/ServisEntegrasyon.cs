using System;
using System.Data;
using pumaSistem;

namespace pumaMerkez
{
    /// <summary>
    /// A record of a mobile price transfer (table ServisEntegrasyon): the stock (its code) that the
    /// transfer VeriTransferKod brought, under the record's own code GrupKod; Baglan once the record
    /// is tied to the program's data.
    /// </summary>
    public class ServisEntegrasyon
    {
        public string GrupKod { get; set; }
        public string VeriTransferKod { get; set; }
        public DateTime TarihSaat { get; set; } = DateTime.Now;
        public string StokKod { get; set; } = string.Empty;
        public bool Baglan { get; set; }

        /// <summary>The mobile depot's values of the row (VA1..VA3), read by column name.</summary>
        public const string C_VA1 = "VA1", C_VA2 = "VA2", C_VA3 = "VA3";
        internal System.Data.DataRow m_drKayit;

        public string this[string saha]
        {
            get { return m_drKayit == null ? string.Empty : Convert.ToString(m_drKayit[saha]); }
        }

        /// <summary>A new record under the code; it stands for the transfer of the same code until VeriTransferKod is set.</summary>
        public ServisEntegrasyon(string kod)
        {
            GrupKod = VeriTransferKod = kod;
        }

        public void Kaydet()
        {
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "INSERT INTO ServisEntegrasyon (GrupKod, VeriTransferKod, TarihSaat, StokKod, Baglan) VALUES (@p0, @p1, @p2, @p3, @p4)",
                Convert.ToInt32(GrupKod), Convert.ToInt32(VeriTransferKod), TarihSaat, StokKod, Baglan);
        }
    }

    /// <summary>The mobile transfer records the query reads, and the codes the next records take.</summary>
    public class ServisEntegrasyonList : VTListe<ServisEntegrasyon>
    {
        private long m_lngGrupKod;

        public ServisEntegrasyonList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        public ServisEntegrasyonList(string sql, params object[] degerler) : base(VTS.Baglanti(Tanimlar.Mekan))
        {
            Oku(sql, degerler);
        }

        public System.Collections.Generic.IEnumerable<ServisEntegrasyon> RowEnumerate
        {
            get { return this; }
        }

        /// <summary>Deletes the listed records and empties the list.</summary>
        public void Delete()
        {
            foreach (ServisEntegrasyon kayit in this)
                VTS.Calistir(Baglanti, "DELETE FROM ServisEntegrasyon WHERE GrupKod = @p0", Convert.ToInt32(kayit.GrupKod));
            Clear();
        }

        /// <summary>The last transfer recorded ("0" when none).</summary>
        public string VeriTransferId()
        {
            return Son("VeriTransferKod").ToString();
        }

        /// <summary>The code of a new record: one past the last recorded, and at each call one past the one it gave before.</summary>
        public string GrupKodPlus()
        {
            if (m_lngGrupKod == 0) m_lngGrupKod = Son("GrupKod");
            return (++m_lngGrupKod).ToString();
        }

        private long Son(string saha)
        {
            return Convert.ToInt64(VTS.Tablo(Baglanti, "SELECT COALESCE(MAX(" + saha + "), 0) FROM ServisEntegrasyon").Rows[0][0]);
        }

        protected override ServisEntegrasyon Yeni(DataRow satir)
        {
            return new ServisEntegrasyon(Convert.ToString(satir["GrupKod"]))
            {
                VeriTransferKod = Convert.ToString(satir["VeriTransferKod"]), TarihSaat = Convert.ToDateTime(satir["TarihSaat"]),
                StokKod = Convert.ToString(satir["StokKod"]), Baglan = Convert.ToBoolean(satir["Baglan"]), m_drKayit = satir
            };
        }
    }
}
