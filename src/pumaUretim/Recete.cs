using System;
using System.Data;
using pumaSistem;

namespace pumaUretim
{
    /// <summary>A recipe (table RECETE): its number, its name and the stock group it is filed under.</summary>
    public class Recete
    {
        public long SiraNo { get; set; }
        public string Isim { get; set; } = string.Empty;
        public string Grup { get; set; } = string.Empty;
    }

    public class ReceteList : VTListe<Recete>
    {
        public ReceteList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        protected override Recete Yeni(DataRow satir)
        {
            return new Recete { SiraNo = Convert.ToInt64(satir["SIRANO"]), Isim = satir["ISIM"].ToString(), Grup = satir["GRUP"].ToString() };
        }

        /// <summary>The recipes in use, by name.</summary>
        public void Doldur()
        {
            Oku("SELECT * FROM RECETE WHERE AKTIF = 1 ORDER BY ISIM");
        }
    }
}
