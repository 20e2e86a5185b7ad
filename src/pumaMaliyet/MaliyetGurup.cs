using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaMaliyet
{
    /// <summary>A cost group (table MaliyetGurup): Kod, Isim, whether it is in use and whether it is reported.</summary>
    public class MaliyetGurup
    {
        private readonly SqlConnection m_objBaglanti;

        public string Kod { get; set; } = string.Empty;
        public string Isim { get; set; } = string.Empty;
        public bool Aktif { get; set; } = true;
        public bool Rapor { get; set; } = true;

        public MaliyetGurup(SqlConnection baglanti)
        {
            m_objBaglanti = baglanti;
        }

        internal MaliyetGurup(SqlConnection baglanti, DataRow satir) : this(baglanti)
        {
            Kod = Convert.ToString(satir["Kod"]);
            Isim = Convert.ToString(satir["Isim"]);
            Aktif = Convert.ToBoolean(satir["Aktif"]);
            Rapor = Convert.ToBoolean(satir["Rapor"]);
        }

        /// <summary>Loads the group of the code; false when there is none.</summary>
        public bool Goster(string kod)
        {
            DataTable dt = VTS.Tablo(m_objBaglanti, "SELECT * FROM MaliyetGurup WHERE Kod = @p0", kod);
            if (dt.Rows.Count == 0) return false;
            MaliyetGurup grup = new MaliyetGurup(m_objBaglanti, dt.Rows[0]);
            Kod = grup.Kod;
            Isim = grup.Isim;
            Aktif = grup.Aktif;
            Rapor = grup.Rapor;
            return true;
        }

        /// <summary>Adds the group; an empty or taken code is refused.</summary>
        public void Ekle()
        {
            if (Kod.Trim().Length == 0) throw new ArgumentException(VTM.Lng.Get("MaliyetGurup:KodBos"));
            if (new MaliyetGurup(m_objBaglanti).Goster(Kod.Trim())) throw new ArgumentException(VTM.Lng.Get("MaliyetGurup:KodMevcut"));
            VTS.Calistir(m_objBaglanti, "INSERT INTO MaliyetGurup (Kod, Isim, Aktif, Rapor) VALUES (@p0, @p1, @p2, @p3)", Kod.Trim(), Isim, Aktif, Rapor);
        }

        /// <summary>Writes the group over the one stored under kod.</summary>
        public void Guncelle(string kod)
        {
            VTS.Calistir(m_objBaglanti, "UPDATE MaliyetGurup SET Isim = @p0, Aktif = @p1, Rapor = @p2 WHERE Kod = @p3", Isim, Aktif, Rapor, kod);
        }

        public void Sil(string kod)
        {
            VTS.Calistir(m_objBaglanti, "DELETE FROM MaliyetGurup WHERE Kod = @p0", kod);
        }
    }

    public class MaliyetGurupList : VTListe<MaliyetGurup>
    {
        public MaliyetGurupList(SqlConnection baglanti) : base(baglanti)
        {
        }

        protected override MaliyetGurup Yeni(DataRow satir)
        {
            return new MaliyetGurup(Baglanti, satir);
        }

        /// <summary>The groups read, as a code table (KOD, ISIM) for lookups.</summary>
        public DataTable tblStokData
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("KOD");
                dt.Columns.Add("ISIM");
                foreach (MaliyetGurup gurup in this) dt.Rows.Add(gurup.Kod, gurup.Isim);
                return dt;
            }
        }

        /// <summary>Every group by code.</summary>
        public void Doldur()
        {
            Oku("SELECT * FROM MaliyetGurup ORDER BY Kod");
        }

        /// <summary>One page of the groups in the order of the named column; pages count from 1.</summary>
        public void DoldurSayfali(string siralama, int sayfa, int boyut)
        {
            Oku("SELECT * FROM MaliyetGurup ORDER BY " + siralama + " OFFSET @p0 ROWS FETCH NEXT @p1 ROWS ONLY", (sayfa - 1) * boyut, boyut);
        }
    }
}
