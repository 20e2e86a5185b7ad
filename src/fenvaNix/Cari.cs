using System;
using System.Data;
using System.Data.SqlClient;
using pumaCari;
using pumaSistem;
using priraTia;
using renneZa;

namespace fenvaNix
{
    public class Cari
    {
        /// <summary>States of a card (CariKartDurum).</summary>
        public enum Durum
        {
            Normal = 0,
            YaratilirkenEczane = 1
        }
    }

    /// <summary>What the e-documents ask of an account card.</summary>
    public static class CariUzanti
    {
        /// <summary>A card without a tax number: the document carries the party's identity.</summary>
        public static bool Ozelcari(this CariKart cari)
        {
            return cari.CariVergiNo.Trim().Length == 0;
        }

        /// <summary>By the card's type (CariTipi): 2 a branch, 3 a region, 4 a store.</summary>
        public static bool Subemi(this CariKart cari) { return cari.CariTipi == 2; }
        public static bool Bolgemi(this CariKart cari) { return cari.CariTipi == 3; }
        public static bool MagazaMali(this CariKart cari) { return cari.CariTipi == 4; }

        public static bool Durum(this CariKart cari, Cari.Durum durum)
        {
            return cari.CariKartDurum == (int)durum;
        }

        /// <summary>The design the account's documents of the kind are printed with: its first file of the kind in the archive.</summary>
        public static Dizayn BelgeDizaynGetir(this CariKart cari, SqlConnection scn, SqlTransaction trn, int tip, Dosya dosya)
        {
            return new Dizayn(null, (int)cari.CariID, tip, (int)dosya);
        }

        /// <summary>The account's newest archived file of the kind (an empty one when none).</summary>
        public static Arsiv ArsivBilgisi(this CariKart cari, SqlConnection scn, SqlTransaction trn, Dosya dosya)
        {
            DataTable dt = VTS.Sorgu(scn, trn, "SELECT * FROM Arsiv WHERE Tablo = 'CARI' AND KartID = @p0 AND VeriTipi = @p1 ORDER BY KayitZamani DESC", cari.CariID, dosya.ToString());
            if (dt.Rows.Count == 0) return new Arsiv();
            return new Arsiv { ArsivID = Convert.ToInt64(dt.Rows[0]["ArsivID"]), VeriTipi = dosya.ToString(), DosyaIsmi = Convert.ToString(dt.Rows[0]["DosyaIsmi"]), Aciklama = Convert.ToString(dt.Rows[0]["Aciklama"]) };
        }
    }

    /// <summary>The stock-account definition of an account for sales or purchases from a date (table StokCariTanim): goods code, four prices and six group indexes.</summary>
    public class StokCariTanim
    {
        public enum SatisMi { Alis = 0, Satis = 1 }

        public string MalKodu = "", Fiyat1 = "", Fiyat2 = "", Fiyat3 = "", Fiyat4 = "";
        public int[] Gurup = new int[6];
    }
}
