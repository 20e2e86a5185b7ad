/*
 * Writes account documents and cheque cards through VTS. EvrakKayit inserts the document, then
 * each line under the new id, then an agenda entry of kind "EVR". EvrakSil removes those same
 * three in the reverse order. The short overloads pass null for both connection and transaction.
 */
using System;
using System.Data.SqlClient;
using pumaKanban;
using pumaSistem;

namespace pumaCari
{
    /// <summary>An account document (table CariEvrak) with its lines (CariEvrakKalem) and its agenda entry.</summary>
    public class CariEvrak
    {
        /// <summary>
        /// EvrakID stays 0 until EvrakKayit stores the document and copies in the identity that
        /// SCOPE_IDENTITY returns.
        /// </summary>
        public long EvrakID, CariID;
        public string SeriNo = "", Aciklama = "";
        public DateTime Tarih = Sistem.Tarih;
        public double Tutar;

        public static string EvrakSil(long kayitid)
        {
            return EvrakSil(null, null, kayitid);
        }

        public static string EvrakSil(SqlConnection scn, SqlTransaction trn, long kayitid)
        {
            return AjandaFonk.Islem(trn, t =>
            {
                // The agenda entry is found by the same "EVR" kind and id that EvrakKayit gave it.
                // The lines go before their document, so at no step does a line remain whose
                // document is already gone.
                AjandaFonk.Sil(t, "EVR", kayitid);
                VTS.Calistir(t, "DELETE FROM CariEvrakKalem WHERE EvrakID = @p0", kayitid);
                VTS.Calistir(t, "DELETE FROM CariEvrak WHERE EvrakID = @p0", kayitid);
            });
        }

        public static string EvrakKayit(CariEvrak kayit, EvrakKalemList liste)
        {
            return EvrakKayit(null, null, kayit, liste);
        }

        /// <summary>Stores the document as a new one (it takes its id and the lines' total) with its lines and entry.</summary>
        public static string EvrakKayit(SqlConnection scn, SqlTransaction trn, CariEvrak kayit, EvrakKalemList liste)
        {
            return AjandaFonk.Islem(trn, t =>
            {
                // The header amount is taken from liste.Toplam before the insert, so any Tutar the
                // caller set on kayit is overwritten.
                kayit.Tutar = liste.Toplam;
                // SCOPE_IDENTITY comes back as a numeric value in the first cell. Convert.ToInt64
                // turns it into the id that the lines and the agenda entry then use.
                kayit.EvrakID = Convert.ToInt64(VTS.Tablo(t, "INSERT INTO CariEvrak (SeriNo, CariID, Tarih, Tutar, Aciklama) VALUES (@p0, @p1, @p2, @p3, @p4); SELECT SCOPE_IDENTITY()",
                    kayit.SeriNo, kayit.CariID, kayit.Tarih, kayit.Tutar, kayit.Aciklama).Rows[0][0]);
                foreach (EvrakKalem k in liste)
                    VTS.Calistir(t, "INSERT INTO CariEvrakKalem (EvrakID, StokKod, Aciklama, Miktar1, Fiyat, Tutar) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                        kayit.EvrakID, k.StokKod, k.Aciklama, k.Miktar1, k.Fiyat, k.Tutar);
                AjandaFonk.Ekle(t, "EVR", kayit.EvrakID, kayit.CariID, kayit.Tarih, "B", kayit.Tutar, kayit.SeriNo);
            });
        }
    }

    /// <summary>A cheque or bill card (table CekSenet).</summary>
    public class CekSenetKarti
    {
        public long CekSenetID, CariID;
        public int CekSenetTip = 1;
        public string SeriNo = "";
        public DateTime Tarih = Sistem.Tarih, VadeTarihi = Sistem.Tarih;
        public double Tutar;

        /// <summary>Stores the card (a new one takes its id).</summary>
        public void Kaydet(SqlTransaction trn)
        {
            // An id of 0 marks a new card. The insert sets CekSenetID, so a second call on the
            // same object updates that row instead of inserting again.
            if (CekSenetID == 0)
                CekSenetID = Convert.ToInt64(VTS.Tablo(trn, "INSERT INTO CekSenet (CariID, CekSenetTip, SeriNo, Tarih, VadeTarihi, Tutar) VALUES (@p0, @p1, @p2, @p3, @p4, @p5); SELECT SCOPE_IDENTITY()",
                    CariID, CekSenetTip, SeriNo, Tarih, VadeTarihi, Tutar).Rows[0][0]);
            else
                VTS.Calistir(trn, "UPDATE CekSenet SET CariID = @p0, CekSenetTip = @p1, SeriNo = @p2, Tarih = @p3, VadeTarihi = @p4, Tutar = @p5 WHERE CekSenetID = @p6",
                    CariID, CekSenetTip, SeriNo, Tarih, VadeTarihi, Tutar, CekSenetID);
        }
    }
}
