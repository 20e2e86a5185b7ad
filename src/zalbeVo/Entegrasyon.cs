using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Data;
using fenvaNix;
using galviLio;
using priraTia;
using renneZa;

namespace zalbeVo
{
    /// <summary>
    /// Outline of the integration layer that posts pooled stock, account, production, transfer,
    /// shipment, order and kiosk transactions. Overloads taking a connection and transaction
    /// receive them from the caller.
    /// </summary>
    public class Entegrasyon
    {
        public static DataTable KodIsimTablo()
        {
            return null;
        }

        public static DataTable GurupTablo()
        {
            return null;
        }

        public static DataTable KodTablo(string gurup)
        {
            return null;
        }
        
        public static List<string> HavuzIslemSahaListe(string saha, string kosul)
        {
            return null;
        }
        
        public static List<string> HavuzIslemSahaListe(SqlConnection scn, SqlTransaction trn, string saha, string kosul)
        {
            return null;
        }

        public static List<string> KaynakListe(string kosul)
        {
            return null;
        }

        public static DataTable GurupListe(string kosul)
        {
            return null;
        }

        private static string DepoKontrolSahaKod(string saha, bool islem)
        {
            return null;           
        }

        public static DataTable KodListe(string gurup, string kosul)
        {
            return null;
        }

        public static bool KayitVar(SqlConnection scn, SqlTransaction trn, string tablo, string kosul, bool varsayilan)
        {
            return true;
        }

        public static bool EntegreDurum(HavuzIslem havuz)
        {
            return true;
        }

        public static bool EntegreDurum(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return true;
        }

        public static bool StokKontrol(HavuzIslem havuz)
        {
            return true;
        }

        public static bool StokTipKontrol(HavuzIslem havuz, StokKarti stok)
        {
            return true;
        }

        public static bool StokTipKontrol(HavuzIslem havuz, StokTipi tip)
        {
            return true;
        }

        public static bool StokKontrol(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return true;
        }

        public static bool StokKontrol(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, HavuzStok hs)
        {
            return true;
        }        

        private static bool SQLUygula(SqlConnection scn, SqlTransaction trn, List<string> sqlliste)
        {
            return true;
        }

        public static bool Kaldir(SqlConnection scn, SqlTransaction trn, long islemid)
        {
            return true;
        }

        public static bool GuncelleStok(SqlConnection scn, SqlTransaction trn, long islemid, int kalemno, long hareketid)
        {
            return true;
        }

        public static bool GuncelleSHID(SqlConnection scn, SqlTransaction trn, long islemid, long eski, long yeni)
        {
            return true;
        }

        public static bool GuncelleCari(SqlConnection scn, SqlTransaction trn, long islemid, int kalemno, long hareketid)
        {
            return true;
        }        

        public static StokKartiList StokListeOnBellek(HavuzIslem havuz, string kosul, string siralama)
        {
            return null;           
        }

        public static StokKartiList StokListe(HavuzIslem havuz)
        {
            return null;
        }

        public static StokKartiList StokListe(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return null;
        }

        public static void KalemHesap(HavuzStok hs)
        {
        }

        public static bool HavuzIslemSil(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return true;
        }

        public static bool VeriTemizle(SqlConnection scn, SqlTransaction trn, string kosul)
        {
            return true;
        }

        public static bool MaliBellek(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return true;
        }

        public static string EvrakSeriNo(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return null;
        }

        public static ResultInfo Entegre(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static void IrsaliyeFaturaDoldur(IrsaliyeFatura irsfat, HavuzIslem havuz, CariKart cari)
        {
        }

        private static void CariEvrakDoldur(CariEvrak evrak, HavuzIslem havuz, CariKart cari)
        {
        }

        private static CariHareket CariHareket(CariHareket.CariIslemTipi islem, HavuzIslem havuz, HavuzCari hc, string kaynaktip, long kaynakid)
        {
            return null;
        }

        private static CariHareket CariHareketGetir(SqlConnection scn, SqlTransaction trn, CariHareket.CariIslemTipi islem, HavuzIslem havuz, HavuzCari hc, string kaynaktip, long kaynakid)
        {
            return null;
        }

        private static StokHareket StokHareket(StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, string kaynaktip, long kaynakid)
        {
            return null;
        }

        private static StokHareket StokHareket(StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, bool iade, string kaynaktip, long kaynakid)
        {
            return null;
        }

        private static StokHareket StokHareketGetir(SqlConnection scn, SqlTransaction trn, StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, bool iade, string kaynaktip, long kaynakid)
        {
            return null;
        }

        private static StokHareket StokHareketGetir(SqlConnection scn, SqlTransaction trn, StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, bool iade, string kaynaktip, long kaynakid, bool islemid)
        {
            return null;
        }

        private static EvrakKalem EvrakKalem(string evraksno, int kalemno, HavuzIslem havuz, HavuzStok hs, string evraktip, long kaynakid)
        {
            return null;
        }

        private static ResultInfo CariHareketIptal(SqlConnection scn, SqlTransaction trn, HavuzCari hc, bool sil)
        {
            return null;
        }

        private static ResultInfo StokHareketIptalIrsaliye(SqlConnection scn, SqlTransaction trn, long id)
        {
            return null;
        }



        private static ResultInfo StokHareketIptal(SqlConnection scn, SqlTransaction trn, HavuzStok hs, bool sil)
        {
            return null;
        }



        private static ResultInfo EvrakKalemIptal(SqlConnection scn, SqlTransaction trn, HavuzStok hs, bool sil)
        {
            return null;
        }

        public static DataTable GerekenTablo(SqlConnection scn, SqlTransaction trn, long receteid, double miktar, bool alternatif)
        {
            return null;
        }

        private static ResultInfo Uretim(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo Transfer(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo AracSevk(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo IrsaliyeFatura(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo TSEG(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo Siparis(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo KIOSKSatis(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo KIOSKSatisBarkodTahsilat(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo KIOSKBedelsiz(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        private static ResultInfo KIOSKDepoKontrol(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        public static ResultInfo KIOSKTezgahHesap(
            SqlConnection scn, 
            SqlTransaction trn, 
            DateTime tarih, 
            long tezgahid, 
            long stokid, 
            bool bayat, 
            long kasaid)
        {
            return null;
        }

        private static ResultInfo KIOSKKasaIslem(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        public static bool RaporTezgahSatis(SqlConnection scn, SqlTransaction trn, HavuzIslemList liste)
        {
            return true;
        }

        private static ResultInfo Sevkiyat(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return null;
        }

        /// <summary>
        /// Row and column pair for one shipment record.
        /// </summary>
        private class SevkiyatKayitData
        {
            public int Satir { get; set; }
            public int Sutun { get; set; }
        }

        private static ResultInfo SevkiyatKayit_Kontrol(SqlConnection scn, SqlTransaction trn, DateTime Tarih, int SevkNo, long AracID, long SurucuID, long GuzergahID)
        {
            return null;
        }

        private static ResultInfo SevkiyatKayit_Kontrol(SqlConnection scn, SqlTransaction trn, DateTime Tarih, int SevkNo, long AracID, long SurucuID, long GuzergahID, CariKart Cari, StokKarti Stok)
        {
            return null;
        }

        private static SevkiyatKayitData SevkiyatKayit(SqlConnection scn, SqlTransaction trn, DateTime Tarih, int SevkNo, long AracID, long SurucuID, long GuzergahID, CariKart Cari, StokKarti Stok, bool Iade)
        {
            return null;
        }

    }

    public class Entegrator
    {
        /// <summary>
        /// Integration status of a document: 0 means none, 1 means at the integrator, and the
        /// negative value marks an error.
        /// </summary>
        public enum Durum
        {
            Yok = 0,
            Hata = -1,
            Entegratorde = 1
        }

        /// <summary>
        /// Integrator firm: -1 means undefined, which is kept apart from 0, meaning explicitly
        /// none.
        /// </summary>
        public enum Firma
        {
            Tanimsiz = -1,
            Yok = 0,
            Izibiz = 1
        }
        public static DataTable EnumFirmaTablo()
        {
            return null;
        }

        public static DataTable EnumDurumTablo()
        {
            return null;
        }

        public static string ToBase64String(string data)
        {
            return null;
        }
    }
}
