using System;
using System.Data.SqlClient;
using pumaCari;
using pumaSistem;

namespace pumaKanban
{
    /// <summary>
    /// The agenda's core (table Ajanda): entries by source and key, written on the caller's
    /// transaction or (scn null) on one of their own; each call gives its decision, empty when done.
    /// </summary>
    public static class AjandaFonk
    {
        /// <summary>Runs the work on the transaction (a new one when trn is null); the error's text when it fails.</summary>
        public static string Islem(SqlTransaction trn, Action<SqlTransaction> is_)
        {
            try
            {
                if (trn != null)
                {
                    is_(trn);
                    return string.Empty;
                }
                using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                {
                    scn.Open();
                    SqlTransaction t = scn.BeginTransaction();
                    is_(t);
                    t.Commit();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static void Sil(SqlTransaction trn, string kaynak, object kod)
        {
            VTS.Calistir(trn, "DELETE FROM Ajanda WHERE Kaynak = @p0 AND KaynakKod = @p1", kaynak, Convert.ToString(kod));
        }

        public static void Ekle(SqlTransaction trn, string kaynak, object kod, long cariid, DateTime tarih, string ba, double tutar, string aciklama)
        {
            VTS.Calistir(trn, "INSERT INTO Ajanda (Kaynak, KaynakKod, CariID, Tarih, BA, Tutar, Aciklama) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                kaynak, Convert.ToString(kod), cariid, tarih, ba, tutar, aciklama ?? string.Empty);
        }

        /// <summary>Empties the agenda.</summary>
        public static string KayitSifirla()
        {
            return Islem(null, trn => VTS.Calistir(trn, "DELETE FROM Ajanda"));
        }
    }

    /// <summary>Plans of debts and credits: the planned movements of a plan code, one entry each on its day.</summary>
    public static class AjandaBAP
    {
        public static string BorcAlacakPlanSil(string kod)
        {
            return BorcAlacakPlanSil(null, null, kod);
        }

        public static string BorcAlacakPlanSil(SqlConnection scn, SqlTransaction trn, string kod)
        {
            return AjandaFonk.Islem(trn, t => AjandaFonk.Sil(t, "BAP", kod));
        }

        public static string BorcAlacakPlanKayit(string kod, CariHareketList liste)
        {
            return BorcAlacakPlanKayit(null, null, kod, liste);
        }

        public static string BorcAlacakPlanKayit(SqlConnection scn, SqlTransaction trn, string kod, CariHareketList liste)
        {
            return AjandaFonk.Islem(trn, t =>
            {
                AjandaFonk.Sil(t, "BAP", kod);
                foreach (CariIslemClm h in liste.Liste)
                    AjandaFonk.Ekle(t, "BAP", kod, 0, Convert.ToDateTime(h.Tarih), h.BA, h.Tutar, h.Aciklama);
            });
        }
    }

    /// <summary>Cheques and bills: the card (table CekSenet) and its entry on its due day.</summary>
    public static class AjandaCSK
    {
        public static string CekSenetSil(long kayitid)
        {
            return CekSenetSil(null, null, kayitid);
        }

        public static string CekSenetSil(SqlConnection scn, SqlTransaction trn, long kayitid)
        {
            return AjandaFonk.Islem(trn, t =>
            {
                AjandaFonk.Sil(t, "CSK", kayitid);
                VTS.Calistir(t, "DELETE FROM CekSenet WHERE CekSenetID = @p0", kayitid);
            });
        }

        /// <summary>Stores the card (a new one takes its id); its entry carries the part parca of the amount (the whole when 0).</summary>
        public static string CekSenetKayit(CekSenetKarti kayit, double parca)
        {
            return CekSenetKayit(null, null, kayit, parca);
        }

        public static string CekSenetKayit(SqlConnection scn, SqlTransaction trn, CekSenetKarti kayit, double parca)
        {
            return AjandaFonk.Islem(trn, t =>
            {
                kayit.Kaydet(t);
                AjandaFonk.Sil(t, "CSK", kayit.CekSenetID);
                AjandaFonk.Ekle(t, "CSK", kayit.CekSenetID, kayit.CariID, kayit.VadeTarihi, "B", parca != 0 ? parca : kayit.Tutar, kayit.SeriNo);
            });
        }
    }

    /// <summary>Invoices: the document with its lines and its entry on its day for the lines' total.</summary>
    public static class AjandaFatura
    {
        public static string FaturaSil(long kayitid)
        {
            return FaturaSil(null, null, kayitid);
        }

        public static string FaturaSil(SqlConnection scn, SqlTransaction trn, long kayitid)
        {
            return AjandaFonk.Islem(trn, t =>
            {
                AjandaFonk.Sil(t, "FAT", kayitid);
                new IrsaliyeFatura { FisID = kayitid }.Sil(t);
            });
        }

        public static string FaturaKayit(IrsaliyeFatura kayit, EvrakKalemList liste)
        {
            return FaturaKayit(null, null, kayit, liste);
        }

        public static string FaturaKayit(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura kayit, EvrakKalemList liste)
        {
            return AjandaFonk.Islem(trn, t =>
            {
                kayit.Kaydet(t, liste);
                AjandaFonk.Sil(t, "FAT", kayit.FisID);
                AjandaFonk.Ekle(t, "FAT", kayit.FisID, kayit.CariID, kayit.Tarih, kayit.Tip == IrsaliyeTip.AlisFatura ? "A" : "B", liste.Toplam, kayit.FisSeri);
            });
        }
    }
}
