using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaEDevlet
{
    /// <summary>An e-invoice VAT exemption code (table VergiIstisna); Aktif is "E" or "H".</summary>
    public class ED_VergiIstisna
    {
        public int Kod { get; set; }
        public string Isim { get; set; } = string.Empty;
        public string Aktif { get; set; } = "E";

        /// <summary>The code with its description, as the lookups show it.</summary>
        public string Metin
        {
            get { return Kod + " - " + Isim; }
        }
    }

    public class ED_VergiIstisnaList : ED_Liste<ED_VergiIstisna>
    {
        public ED_VergiIstisnaList(SqlConnection baglanti) : base(baglanti, "VergiIstisna", "Kod", "Isim")
        {
        }

        protected internal override object[] Sahalar(ED_VergiIstisna kayit)
        {
            return new object[] { kayit.Kod, kayit.Isim };
        }

        protected override ED_VergiIstisna Yeni(DataRow satir)
        {
            return new ED_VergiIstisna { Kod = Convert.ToInt32(satir["Kod"]), Isim = Convert.ToString(satir["Isim"]), Aktif = Convert.ToString(satir["Aktif"]) };
        }

        /// <summary>The codes whose named column holds the value, by code.</summary>
        public void DoldurVurgulu(string alan, string deger)
        {
            Oku("SELECT * FROM VergiIstisna WHERE " + alan + " = @p0 ORDER BY Kod", deger);
        }
    }

    /// <summary>An exemption code given to a card (table NesneVergiIstisna): the card's table ("CARIKART", "STOKKART") and code.</summary>
    public class ED_NesneVergiIstisna
    {
        private readonly SqlConnection m_objBaglanti;

        public string NesneTablo { get; set; } = string.Empty;
        public string NesneKod { get; set; } = string.Empty;
        public string IstisnaKod { get; set; } = string.Empty;

        public ED_NesneVergiIstisna(SqlConnection baglanti)
        {
            m_objBaglanti = baglanti;
        }

        /// <summary>Takes over the record shown.</summary>
        public ED_NesneVergiIstisna Gosterilen
        {
            set
            {
                NesneTablo = value.NesneTablo;
                NesneKod = value.NesneKod;
                IstisnaKod = value.IstisnaKod;
            }
        }

        public void Ekle()
        {
            VTS.Calistir(m_objBaglanti, "INSERT INTO NesneVergiIstisna (NesneTablo, NesneKod, IstisnaKod) VALUES (@p0, @p1, @p2)", NesneTablo, NesneKod, IstisnaKod);
        }

        public void Sil()
        {
            VTS.Calistir(m_objBaglanti, "DELETE FROM NesneVergiIstisna WHERE NesneTablo = @p0 AND NesneKod = @p1 AND IstisnaKod = @p2", NesneTablo, NesneKod, IstisnaKod);
        }
    }

    public class ED_NesneVergiIstisnaList : VTListe<ED_NesneVergiIstisna>
    {
        public ED_NesneVergiIstisnaList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override ED_NesneVergiIstisna Yeni(DataRow satir)
        {
            return new ED_NesneVergiIstisna(Baglanti) { NesneTablo = Convert.ToString(satir["NesneTablo"]), NesneKod = Convert.ToString(satir["NesneKod"]), IstisnaKod = Convert.ToString(satir["IstisnaKod"]) };
        }

        /// <summary>The exemptions of one card table whose named column holds the value, in the order given.</summary>
        public void DoldurVurgulu(string tablo, string alan, string deger)
        {
            Oku("SELECT * FROM NesneVergiIstisna WHERE NesneTablo = @p0 AND " + alan + " = @p1 ORDER BY IstisnaKod", tablo, deger);
        }

        /// <summary>As DoldurVurgulu, ordered by the exemption code as a number.</summary>
        public void DoldurVurguluTumInt(string tablo, string alan, string deger)
        {
            Oku("SELECT * FROM NesneVergiIstisna WHERE NesneTablo = @p0 AND " + alan + " = @p1 ORDER BY CAST(IstisnaKod AS INT)", tablo, deger);
        }
    }
}
