using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using pumaSistem;

namespace pumaMagaza
{
    /// <summary>A retail head office (table MAGAZAMERKEZ, one column per property) with its account.</summary>
    public class MagazaMerkez
    {
        public string MerkezKodu { get; set; } = string.Empty;
        public string MerkezCariKodu { get; set; } = string.Empty;
        public string MerkezKisaUnvan { get; set; } = string.Empty;
        public string MerkezPostaKodu { get; set; } = string.Empty;
        public string MerkezUlke { get; set; } = string.Empty;
        public string MerkezIl { get; set; } = string.Empty;
        public string MerkezIlce { get; set; } = string.Empty;
        public string MerkezFaks { get; set; } = string.Empty;
        public string MerkezTelefon { get; set; } = string.Empty;
        public string MerkezGSM { get; set; } = string.Empty;
        public string MerkezEPosta { get; set; } = string.Empty;
        public string MerkezAdres { get; set; } = string.Empty;
    }

    /// <summary>
    /// The head offices, read when made and after every change. A grid bound to the list shows
    /// its table, so that the grid's rows are data rows.
    /// </summary>
    public class MagazaMerkezList : List<MagazaMerkez>, IListSource
    {
        static readonly PropertyInfo[] Sahalar = typeof(MagazaMerkez).GetProperties();
        DataTable tablo;

        public MagazaMerkezList()
        {
            Oku();
        }

        void Oku()
        {
            Clear();
            tablo = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM MAGAZAMERKEZ ORDER BY MerkezKodu");
            foreach (DataRow satir in tablo.Rows)
            {
                MagazaMerkez merkez = new MagazaMerkez();
                foreach (PropertyInfo saha in Sahalar) saha.SetValue(merkez, Convert.ToString(satir[saha.Name]));
                Add(merkez);
            }
        }

        public bool ContainsListCollection { get { return false; } }

        public IList GetList()
        {
            return tablo.DefaultView;
        }

        /// <summary>The head offices as a code table (KOD, ISIM) for lookups.</summary>
        public DataTable tblStokData
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("KOD");
                dt.Columns.Add("ISIM");
                foreach (MagazaMerkez merkez in this) dt.Rows.Add(merkez.MerkezKodu, merkez.MerkezKisaUnvan);
                return dt;
            }
        }

        /// <summary>1 when no branch of any period belongs to the head office, so that it may be deleted; 0 while branches are linked to it.</summary>
        public int Malumat(string kod)
        {
            return Convert.ToInt32(VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT COUNT(*) FROM MAGAZASUBE WHERE MSUBEMERKEZKODU = @p0", kod).Rows[0][0]) == 0 ? 1 : 0;
        }

        public void MerkezSil(string kod)
        {
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM MAGAZAMERKEZ WHERE MerkezKodu = @p0", kod);
            Oku();
        }

        /// <summary>
        /// Writes the head office (new or over the stored one) and enters its account as a branch
        /// of it in the period, unless the account is already a branch then.
        /// </summary>
        public void MerkezKaydet(string kod, string cariKodu, string kisaUnvan, string postaKodu, string ulke, string il, string ilce, string faks, string telefon, string gsm, string ePosta, string adres)
        {
            using (SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
            {
                baglanti.Open();
                object[] degerler = { kod, cariKodu, kisaUnvan, postaKodu, ulke, il, ilce, faks, telefon, gsm, ePosta, adres };
                VTS.Calistir(baglanti, "DELETE FROM MAGAZAMERKEZ WHERE MerkezKodu = @p0", kod);
                VTS.Calistir(baglanti, "INSERT INTO MAGAZAMERKEZ (MerkezKodu, MerkezCariKodu, MerkezKisaUnvan, MerkezPostaKodu, MerkezUlke, MerkezIl, MerkezIlce, MerkezFaks, MerkezTelefon, MerkezGSM, MerkezEPosta, MerkezAdres) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)", degerler);
                VTS.Calistir(baglanti, "IF NOT EXISTS (SELECT 1 FROM MAGAZASUBE WHERE MSUBEDONEM = @p0 AND MSUBEKODU = @p1) INSERT INTO MAGAZASUBE (MSUBEDONEM, MSUBEMERKEZKODU, MSUBEKODU, MBOLGEID) VALUES (@p0, @p2, @p1, 0)",
                    zalbeVo.Puma.Donem, cariKodu, kod);
            }
            Oku();
        }
    }
}
