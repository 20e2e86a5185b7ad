using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using pumaSistem;

namespace pumaCari
{
    /// <summary>The kinds of account records a lookup lists: every card is a fixed one ("S"); "" stands for all.</summary>
    public static class CariTanimTuru
    {
        public const string SabitCari = "S";
        public const string CariTuru = "";
    }

    /// <summary>The group of the account operations (CariIslemTip.ISLTUR) the movement screen offers.</summary>
    public static class CariIslemTuru
    {
        public const string Tahsilat = "T";
    }

    public enum CariAktarimDurumu { Bekliyor, Aktarildi }
    public enum CariKaynakTurleri { Manuel, ArşFisi, ELEKTRONİK }

    public static class CariOdemeHesapla
    {
        /// <summary>The number written with thousands separators.</summary>
        public static string ParaYaz(int sayi)
        {
            return sayi.ToString("N0");
        }
    }

    /// <summary>
    /// An account movement as the list shows it (table CariHareket): IslemTur is the operation code
    /// (CariIslemTip.KOD), CariIsim the account as "code - name", KarsiOID the counter-movement.
    /// </summary>
    public class CariIslemClm
    {
        public long ID { get; set; }
        public string Tarih { get; set; }
        public int IslemTur { get; set; }
        public string IslemAdi { get; set; }
        public string CariIsim { get; set; }
        public string Kod1 { get; set; }
        public string Kod2 { get; set; }
        public string Kod3 { get; set; }
        public string Kod4 { get; set; }
        public double Tutar { get; set; }
        public string BA { get; set; }
        public string ParaBirimi { get; set; }
        public double Kur { get; set; }
        public string MakbuzSNo { get; set; }
        public string MakbuzTarih { get; set; }
        public string Aciklama { get; set; }
        public long KarsiOID { get; set; }
        public CariAktarimDurumu AktarimDurumu { get; set; }
        public CariKaynakTurleri KaynakTur { get; set; }

        internal const string Sorgu = "SELECT h.*, c.CariKod + ' - ' + c.CariKisaUnvan AS CariIsim, COALESCE(t.ISIM, '') AS IslemAdi FROM CariHareket h JOIN CariKart c ON c.CariID = h.CariID LEFT JOIN CariIslemTip t ON t.KOD = h.IslemTip";

        internal void Oku(DataRow dr)
        {
            ID = Convert.ToInt64(dr["HareketID"]);
            Tarih = Convert.ToDateTime(dr["Tarih"]).ToString("dd.MM.yyyy");
            IslemTur = Convert.ToInt32(dr["IslemTip"]);
            IslemAdi = dr["IslemAdi"].ToString();
            CariIsim = dr["CariIsim"].ToString();
            Kod1 = dr["Kod1"].ToString(); Kod2 = dr["Kod2"].ToString(); Kod3 = dr["Kod3"].ToString(); Kod4 = dr["Kod4"].ToString();
            Tutar = Convert.ToDouble(dr["Tutar"]);
            BA = dr["BA"].ToString();
            ParaBirimi = dr["ParaBirimi"].ToString();
            Kur = Convert.ToDouble(dr["Kur"]);
            MakbuzSNo = dr["MakbuzSNo"].ToString();
            MakbuzTarih = dr["MakbuzTarih"] == DBNull.Value ? "" : Convert.ToDateTime(dr["MakbuzTarih"]).ToString("dd.MM.yyyy");
            Aciklama = dr["Aciklama"].ToString();
            KarsiOID = Convert.ToInt64(dr["KarsiID"]);
            AktarimDurumu = (CariAktarimDurumu)Convert.ToInt32(dr["AktarimDurumu"]);
            KaynakTur = (CariKaynakTurleri)Convert.ToInt32(dr["KaynakTur"]);
        }
    }

    /// <summary>One account movement, read when it is made; Goster reads it again. Cift: it has a counter-movement.</summary>
    public class CariHareketClm : CariIslemClm
    {
        public CariHareketClm(long id)
        {
            ID = id;
            Goster();
        }

        public string ParaAdi { get { return ParaBirimi; } }
        public bool Cift { get { return CariHareketList.CariCiftHareketti(IslemTur) && KarsiOID != 0; } }

        public void Goster()
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), Sorgu + " WHERE h.HareketID = @p0", ID);
            if (dt.Rows.Count > 0) Oku(dt.Rows[0]);
        }
    }

    /// <summary>The account movements of a period (Listele), changed or deleted one by one.</summary>
    public class CariHareketList : DiskListe<CariHareket>
    {
        public List<CariIslemClm> Liste = new List<CariIslemClm>();

        /// <summary>Whether the operation moves between two accounts (codes 1 to 3).</summary>
        public static bool CariCiftHareketti(int islemTur)
        {
            return islemTur >= 1 && islemTur <= 3;
        }

        /// <summary>
        /// The movements of the period around the working date: 0 all, -1 this month, -2 last
        /// month, -3 this year, -4 today, -5 this week (from Monday); at most
        /// Degerler.Talimatlar.BBSKAYIT of them when that is set.
        /// </summary>
        public void Listele(int donem, bool bos, bool aktif)
        {
            DateTime gun = Sistem.Tarih.Date, bas = new DateTime(1900, 1, 1), bit = new DateTime(9999, 1, 1);
            switch (donem)
            {
                case -1: bas = new DateTime(gun.Year, gun.Month, 1); bit = bas.AddMonths(1); break;
                case -2: bas = new DateTime(gun.Year, gun.Month, 1).AddMonths(-1); bit = bas.AddMonths(1); break;
                case -3: bas = new DateTime(gun.Year, 1, 1); bit = bas.AddYears(1); break;
                case -4: bas = gun; bit = gun.AddDays(1); break;
                case -5: bas = gun.AddDays(-(((int)gun.DayOfWeek + 6) % 7)); bit = bas.AddDays(7); break;
            }
            Liste.Clear();
            string ust = Degerler.Talimatlar.BBSKAYIT > 0 ? "TOP " + Degerler.Talimatlar.BBSKAYIT + " " : "";
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), CariIslemClm.Sorgu.Replace("SELECT ", "SELECT " + ust) + " WHERE h.Tarih >= @p0 AND h.Tarih < @p1 ORDER BY h.Tarih, h.HareketID", bas, bit).Rows)
            {
                CariIslemClm kayit = new CariIslemClm();
                kayit.Oku(dr);
                Liste.Add(kayit);
            }
        }

        /// <summary>Writes the movement (and its counter-movement, which takes the second codes and the other side) over the stored one.</summary>
        public void Guncelle(long id, string tarih, string islem, string cari, string kod1, string kod2, string kod3, string kod4, string karsiKod1, string karsiKod2, string karsiKod3, string karsiKod4,
                             string tutar, string ba, string paraBirimi, string kur, string makbuzSNo, string makbuzTarih, string aciklama, string karsiCari)
        {
            CariHareketClm eski = new CariHareketClm(id);
            using (System.Data.SqlClient.SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
            {
                baglanti.Open();
                CariIslemList.Yaz(baglanti, id, tarih, islem, cari, tutar, ba, paraBirimi, kur, kod1, kod2, kod3, kod4, makbuzSNo, makbuzTarih, aciklama, eski.KarsiOID, "");
                long karsi = eski.KarsiOID;
                if (karsiCari != "")
                    karsi = CariIslemList.Yaz(baglanti, karsi, tarih, islem, karsiCari, tutar, ba == "B" ? "A" : "B", paraBirimi, kur, karsiKod1, karsiKod2, karsiKod3, karsiKod4, makbuzSNo, makbuzTarih, aciklama, id, "");
                else if (karsi != 0) VTS.Calistir(baglanti, "DELETE FROM CariHareket WHERE HareketID = @p0", karsi);
                VTS.Calistir(baglanti, "UPDATE CariHareket SET KarsiID = @p0 WHERE HareketID = @p1", karsiCari != "" ? karsi : 0, id);
            }
        }

        /// <summary>Deletes the movement with its counter-movement.</summary>
        public void Sil(long id)
        {
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "DELETE FROM CariHareket WHERE HareketID = @p0 OR (KarsiID = @p0 AND @p0 <> 0)", id);
        }
    }

    /// <summary>New account movements.</summary>
    public class CariIslemList
    {
        /// <summary>
        /// Records a movement (date dd.MM.yyyy, operation code, account ID, amount and rate in the
        /// current culture, side B or A); with a counter-account, also its counter-movement on the
        /// other side with the second codes, the two pointing at each other. Gives the new ID.
        /// </summary>
        public long Ekle(string tarih, string islem, string cari, string tutar, string ba, string paraBirimi, string kur, string kod1, string kod2, string kod3, string kod4,
                         string karsiKod1, string karsiKod2, string karsiKod3, string karsiKod4, string makbuzSNo, string makbuzTarih, string aciklama, string karsiCari, string kaynak)
        {
            using (System.Data.SqlClient.SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
            {
                baglanti.Open();
                long id = Yaz(baglanti, 0, tarih, islem, cari, tutar, ba, paraBirimi, kur, kod1, kod2, kod3, kod4, makbuzSNo, makbuzTarih, aciklama, 0, kaynak);
                if (karsiCari == "") return id;
                long karsi = Yaz(baglanti, 0, tarih, islem, karsiCari, tutar, ba == "B" ? "A" : "B", paraBirimi, kur, karsiKod1, karsiKod2, karsiKod3, karsiKod4, makbuzSNo, makbuzTarih, aciklama, id, kaynak);
                VTS.Calistir(baglanti, "UPDATE CariHareket SET KarsiID = @p0 WHERE HareketID = @p1", karsi, id);
                return id;
            }
        }

        /// <summary>Inserts (id 0) or updates one movement row; Borc or Alacak gets the amount at the rate. Gives its ID.</summary>
        internal static long Yaz(System.Data.SqlClient.SqlConnection baglanti, long id, string tarih, string islem, string cari, string tutar, string ba, string paraBirimi, string kur,
                                 string kod1, string kod2, string kod3, string kod4, string makbuzSNo, string makbuzTarih, string aciklama, long karsiID, string kaynak)
        {
            double miktar = double.Parse(tutar, NumberStyles.Any, CultureInfo.CurrentCulture), oran = double.Parse(kur, NumberStyles.Any, CultureInfo.CurrentCulture);
            DateTime gun = DateTime.ParseExact(tarih.Substring(0, 10), "dd.MM.yyyy", CultureInfo.InvariantCulture);
            object makbuzGun = makbuzTarih.Length >= 10 ? (object)DateTime.ParseExact(makbuzTarih.Substring(0, 10), "dd.MM.yyyy", CultureInfo.InvariantCulture) : DBNull.Value;
            object[] degerler = { Ortam.FirmaNo > 0 ? Ortam.FirmaNo : 1, Convert.ToInt64(cari), gun, Convert.ToInt32(islem), aciklama, ba == "B" ? miktar * oran : 0, ba == "B" ? 0 : miktar * oran,
                                  ba, miktar, paraBirimi, oran, karsiID, kod1, kod2, kod3, kod4, makbuzSNo, makbuzGun, (int)CariKaynakTurleri.Manuel, id };
            if (id != 0)
            {
                VTS.Calistir(baglanti, "UPDATE CariHareket SET FirmaNo = @p0, CariID = @p1, Tarih = @p2, IslemTip = @p3, Aciklama = @p4, Borc = @p5, Alacak = @p6, BA = @p7, Tutar = @p8, ParaBirimi = @p9, Kur = @p10, " +
                    "KarsiID = @p11, Kod1 = @p12, Kod2 = @p13, Kod3 = @p14, Kod4 = @p15, MakbuzSNo = @p16, MakbuzTarih = @p17, KaynakTur = @p18 WHERE HareketID = @p19", degerler);
                return id;
            }
            DataTable dt = VTS.Tablo(baglanti, "INSERT INTO CariHareket (FirmaNo, CariID, Tarih, IslemTip, Aciklama, Borc, Alacak, BA, Tutar, ParaBirimi, Kur, KarsiID, Kod1, Kod2, Kod3, Kod4, MakbuzSNo, MakbuzTarih, KaynakTur) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18); SELECT SCOPE_IDENTITY()", degerler);
            return Convert.ToInt64(dt.Rows[0][0]);
        }
    }

    /// <summary>
    /// An account movement as the box designs print it (its account and every column by name, CustomFields)
    /// and as the pool posts it on side BA with the source it was posted from (KaynakTip, KaynakSiraNo).
    /// </summary>
    public class CariHareket : CariIslemClm, IOzelSaha
    {
        /// <summary>The movement's operation (CariIslemTip.KOD).</summary>
        public enum CariIslemTipi { Virman = 1, CariMahsup = 2, NakitTahsilat = 4, BankaTahsilat = 5, NakitOdeme = 6, KasaGelir = 8, SevkiyatMakbuz = 12, SatisFatura = 13, AlisFatura = 14 }

        public long CariID { get; set; }
        public CustomFieldList CustomFields { get; set; }
        public long HareketID, KaynakSiraNo;
        public CariIslemTipi Islem = CariIslemTipi.CariMahsup;
        public string KaynakTip = "";

        /// <summary>Stores the movement as a new one (it takes its id); Borc or Alacak holds the amount by its side.</summary>
        public void Kaydet(System.Data.SqlClient.SqlTransaction trn)
        {
            HareketID = Convert.ToInt64(VTS.Tablo(trn, "INSERT INTO CariHareket (CariID, Tarih, IslemTip, Aciklama, Borc, Alacak, BA, Tutar, MakbuzSNo, KaynakTip, KaynakSiraNo) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10); SELECT SCOPE_IDENTITY()",
                CariID, DateTime.ParseExact(Tarih, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture), (int)Islem, Aciklama ?? "", BA == "B" ? Tutar : 0, BA == "B" ? 0 : Tutar, BA, Tutar, MakbuzSNo ?? "", KaynakTip, KaynakSiraNo).Rows[0][0]);
        }

        /// <summary>Deletes the movement of the id, or (id 0) every movement of the source.</summary>
        public static int Sil(System.Data.SqlClient.SqlTransaction trn, long id, string kaynaktip, long kaynakid)
        {
            return VTS.Calistir(trn, id != 0 ? "DELETE FROM CariHareket WHERE HareketID = @p0" : "DELETE FROM CariHareket WHERE KaynakTip = @p1 AND KaynakSiraNo = @p2", id, kaynaktip, kaynakid);
        }

        /// <summary>The movements of the operation with the receipt serial, their columns at sequence 1_0_0 and their account as ProjeID.</summary>
        public static CariHareketList Makbuz(System.Data.SqlClient.SqlConnection scn, System.Data.SqlClient.SqlTransaction trn, CariIslemTipi islemtip, string serino)
        {
            CariHareketList liste = new CariHareketList();
            foreach (DataRow dr in VTS.Oku(scn, trn, Sorgu.Replace("SELECT h.*", "SELECT h.*, c.CariKod") + " WHERE h.IslemTip = @p0 AND h.MakbuzSNo = @p1 ORDER BY h.HareketID", (int)islemtip, serino).Rows)
            {
                CariHareket hrk = new CariHareket();
                hrk.Oku(dr);
                hrk.CariID = Convert.ToInt64(dr["CariID"]);
                hrk.CustomFields = new CustomFieldList(dr, "1_0_0");
                hrk.CustomFields.Add("ProjeID", hrk.CariID);
                liste.Disks.Add(hrk);
            }
            return liste;
        }
    }

    /// <summary>An account's project: the account under its newest parent account (CariUstCari), the parent being its customer (MUSTERI).</summary>
    public class ProjeKart
    {
        public CustomFieldList CustomFields = new CustomFieldList();
    }

    public static class ProjeCrud
    {
        public static DiskListe<ProjeKart> Read(System.Data.SqlClient.SqlConnection scn, System.Data.SqlClient.SqlTransaction trn, long id)
        {
            ProjeKart proje = new ProjeKart();
            DataTable dt = VTS.Oku(scn, trn, "SELECT TOP 1 u.CariID FROM CariUstCari p JOIN CariKart u ON u.CariKod = p.UstCariKod WHERE p.CariID = @p0 ORDER BY p.Baslangic DESC", id);
            if (dt.Rows.Count > 0) proje.CustomFields.Add("MUSTERI", Convert.ToInt64(dt.Rows[0][0]));
            return new DiskListe<ProjeKart>(proje);
        }
    }
}
