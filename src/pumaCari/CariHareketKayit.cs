using System;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaCari
{
    /// <summary>An account movement (table CariHareket) on side BA, with the source it was posted from (KaynakTip, KaynakSiraNo).</summary>
    public class CariHareket
    {
        /// <summary>The movement's operation (CariIslemTip.KOD).</summary>
        public enum CariIslemTipi { Virman = 1, CariMahsup = 2, NakitTahsilat = 4, BankaTahsilat = 5, NakitOdeme = 6, KasaGelir = 8, SatisFatura = 12, AlisFatura = 13 }

        public long HareketID, CariID, KaynakSiraNo;
        public DateTime Tarih;
        public CariIslemTipi Islem = CariIslemTipi.CariMahsup;
        public string BA = "B", Aciklama = "", MakbuzSNo = "", KaynakTip = "";
        public double Tutar;

        /// <summary>Stores the movement as a new one (it takes its id); Borc or Alacak holds the amount by its side.</summary>
        public void Kaydet(SqlTransaction trn)
        {
            HareketID = Convert.ToInt64(VTS.Tablo(trn, "INSERT INTO CariHareket (CariID, Tarih, IslemTip, Aciklama, Borc, Alacak, BA, Tutar, MakbuzSNo, KaynakTip, KaynakSiraNo) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10); SELECT SCOPE_IDENTITY()",
                CariID, Tarih, (int)Islem, Aciklama, BA == "B" ? Tutar : 0, BA == "B" ? 0 : Tutar, BA, Tutar, MakbuzSNo, KaynakTip, KaynakSiraNo).Rows[0][0]);
        }

        /// <summary>Deletes the movement of the id, or (id 0) every movement of the source.</summary>
        public static int Sil(SqlTransaction trn, long id, string kaynaktip, long kaynakid)
        {
            return VTS.Calistir(trn, id != 0 ? "DELETE FROM CariHareket WHERE HareketID = @p0" : "DELETE FROM CariHareket WHERE KaynakTip = @p1 AND KaynakSiraNo = @p2", id, kaynaktip, kaynakid);
        }
    }
}
