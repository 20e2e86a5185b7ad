using System;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaStok
{
    /// <summary>A stock movement (table StokHareket), with the source it was posted from (KaynakTip, KaynakID).</summary>
    public class StokHareket
    {
        /// <summary>The movement's operation (StokHareket.IslemTip).</summary>
        public enum StokIslemTipi { Giris = 1, Cikis = 2, Satis = 3, Transfer = 4, Harcanan = 5, Uretim = 6, Sayim = 7 }

        public long HareketID, StokID, DepoID, CariID, KaynakID;
        public DateTime Tarih;
        public StokIslemTipi Islem = StokIslemTipi.Giris;
        public double Giris, Cikis, Tutar;
        public bool Bayat;
        public string Birim = "", PartiNo = "", Aciklama = "", KaynakTip = "";

        /// <summary>Stores the movement as a new one (it takes its id).</summary>
        public void Kaydet(SqlTransaction trn)
        {
            HareketID = Convert.ToInt64(VTS.Tablo(trn, "INSERT INTO StokHareket (StokID, DepoID, CariID, Tarih, IslemTip, Giris, Cikis, Tutar, Bayat, Birim, PartiNo, Aciklama, KaynakTip, KaynakID) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13); SELECT SCOPE_IDENTITY()",
                StokID, DepoID, CariID, Tarih, (int)Islem, Giris, Cikis, Tutar, Bayat, Birim, PartiNo, Aciklama, KaynakTip, KaynakID).Rows[0][0]);
        }

        /// <summary>Deletes the movement of the id, or (id 0) every movement of the source.</summary>
        public static int Sil(SqlTransaction trn, long id, string kaynaktip, long kaynakid)
        {
            return VTS.Calistir(trn, id != 0 ? "DELETE FROM StokHareket WHERE HareketID = @p0" : "DELETE FROM StokHareket WHERE KaynakTip = @p1 AND KaynakID = @p2", id, kaynaktip, kaynakid);
        }
    }
}
