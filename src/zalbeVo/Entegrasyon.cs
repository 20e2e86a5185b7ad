using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data;
using fenvaNix;
using priraTia;
using renneZa;
using pumaCari;
using pumaHavuz;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// The integration layer that posts pooled stock, account, production, transfer,
    /// shipment, order and kiosk transactions. Overloads taking a connection and transaction
    /// receive them from the caller.
    /// </summary>
    public class Entegrasyon
    {
        /// <summary>The source name the posted movements carry (with the pool record's id).</summary>
        private const string Kaynak = "HVZ";

        private static ResultInfo Hata(string mesaj)
        {
            return new ResultInfo(false) { ErrorFound = true, Str = mesaj, Decision = mesaj };
        }

        private static DataTable Tablo(IEnumerable<HavuzTip> tipler, bool gurup)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("kod");
            dt.Columns.Add("isim");
            foreach (HavuzTip t in tipler)
                if (!gurup)
                    dt.Rows.Add((int)t.Kod, t.Isim);
                else if (dt.Select("kod = '" + t.Gurup + "'").Length == 0)
                    dt.Rows.Add(t.Gurup, t.Gurup);
            return dt;
        }

        public static DataTable KodIsimTablo()
        {
            return Tablo(HavuzTip.Liste, false);
        }

        public static DataTable GurupTablo()
        {
            return Tablo(HavuzTip.Liste, true);
        }

        public static DataTable KodTablo(string gurup)
        {
            return Tablo(HavuzTip.Liste.Where(t => t.Gurup == gurup), false);
        }
        
        public static List<string> HavuzIslemSahaListe(string saha, string kosul)
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                return HavuzIslemSahaListe(scn, null, saha, kosul);
        }
        
        /// <summary>The distinct values of a column of the pool records (i.) or their stock lines (s.) that meet the condition.</summary>
        public static List<string> HavuzIslemSahaListe(SqlConnection scn, SqlTransaction trn, string saha, string kosul)
        {
            string sql = "SELECT DISTINCT " + DepoKontrolSahaKod(saha, !saha.StartsWith("s.")) + " FROM HavuzIslem i LEFT JOIN HavuzStok s ON s.islemid = i.islemid" +
                (string.IsNullOrEmpty(kosul) ? "" : " WHERE " + kosul);
            return VTS.Sorgu(scn, trn, sql).Rows.Cast<DataRow>().Where(r => r[0] != DBNull.Value).Select(r => Convert.ToString(r[0])).OrderBy(v => v).ToList();
        }

        public static List<string> KaynakListe(string kosul)
        {
            return HavuzIslemSahaListe("kaynak", kosul);
        }

        /// <summary>The groups of the kinds of the pool records that meet the condition.</summary>
        public static DataTable GurupListe(string kosul)
        {
            List<string> tipler = HavuzIslemSahaListe("tip", kosul);
            return Tablo(HavuzTip.Liste.Where(t => tipler.Contains(((int)t.Kod).ToString())), true);
        }

        /// <summary>The column of the name on the record (islem) or on its stock lines.</summary>
        private static string DepoKontrolSahaKod(string saha, bool islem)
        {
            saha = saha.Replace("i.", "").Replace("s.", "");
            return (islem ? "i." : "s.") + saha;           
        }

        /// <summary>The kinds of the group that the pool records meeting the condition have.</summary>
        public static DataTable KodListe(string gurup, string kosul)
        {
            List<string> tipler = HavuzIslemSahaListe("tip", kosul);
            return Tablo(HavuzTip.Liste.Where(t => t.Gurup == gurup && tipler.Contains(((int)t.Kod).ToString())), false);
        }

        /// <summary>Whether the table has a row meeting the condition; varsayilan when the query fails.</summary>
        public static bool KayitVar(SqlConnection scn, SqlTransaction trn, string tablo, string kosul, bool varsayilan)
        {
            try
            {
                return Convert.ToInt32(VTS.Sorgu(scn, trn, "SELECT COUNT(*) FROM " + tablo + " WHERE " + kosul).Rows[0][0]) > 0;
            }
            catch (Exception)
            {
                return varsayilan;
            }
        }

        public static bool EntegreDurum(HavuzIslem havuz)
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                return EntegreDurum(scn, null, havuz);
        }

        /// <summary>Whether the stored pool record is posted.</summary>
        public static bool EntegreDurum(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return KayitVar(scn, trn, "HavuzIslem", "entegre = 1 AND islemid = " + havuz.IslemID, false);
        }

        public static bool StokKontrol(HavuzIslem havuz)
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                return StokKontrol(scn, null, havuz);
        }

        public static bool StokTipKontrol(HavuzIslem havuz, StokKarti stok)
        {
            return stok != null && stok.StokID > 0 && StokTipKontrol(havuz, (StokTipi)stok.StokTip);
        }

        /// <summary>Whether the pool record's kind takes stock of the kind.</summary>
        public static bool StokTipKontrol(HavuzIslem havuz, StokTipi tip)
        {
            return havuz.HavuzTip.StokTip == StokTipi.Hepsi || havuz.HavuzTip.StokTip == tip;
        }

        /// <summary>Whether every stock line names a card the record's kind takes.</summary>
        public static bool StokKontrol(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return havuz.StokListe.All(hs => StokKontrol(scn, trn, havuz, hs));
        }

        public static bool StokKontrol(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, HavuzStok hs)
        {
            return StokTipKontrol(havuz, StokListe(scn, trn, havuz).FirstOrDefault(k => k.StokID == hs.StokKartiID));
        }        

        private static bool SQLUygula(SqlConnection scn, SqlTransaction trn, List<string> sqlliste)
        {
            foreach (string sql in sqlliste)
                VTS.Yaz(scn, trn, sql);
            return true;
        }

        /// <summary>Removes the pool record with its lines (what it posted stays).</summary>
        public static bool Kaldir(SqlConnection scn, SqlTransaction trn, long islemid)
        {
            return SQLUygula(scn, trn, new[] { "HavuzStok", "HavuzCari", "HavuzIslem" }.Select(t => "DELETE FROM " + t + " WHERE islemid = " + islemid).ToList());
        }

        /// <summary>Ties the stock line to the movement it was posted as.</summary>
        public static bool GuncelleStok(SqlConnection scn, SqlTransaction trn, long islemid, int kalemno, long hareketid)
        {
            return VTS.Yaz(scn, trn, "UPDATE HavuzStok SET hareketid = @p0 WHERE islemid = @p1 AND sira = @p2", hareketid, islemid, kalemno) > 0;
        }

        public static bool GuncelleSHID(SqlConnection scn, SqlTransaction trn, long islemid, long eski, long yeni)
        {
            return VTS.Yaz(scn, trn, "UPDATE HavuzStok SET hareketid = @p0 WHERE islemid = @p1 AND hareketid = @p2", yeni, islemid, eski) > 0;
        }

        public static bool GuncelleCari(SqlConnection scn, SqlTransaction trn, long islemid, int kalemno, long hareketid)
        {
            return VTS.Yaz(scn, trn, "UPDATE HavuzCari SET hareketid = @p0 WHERE islemid = @p1 AND sira = @p2", hareketid, islemid, kalemno) > 0;
        }        

        /// <summary>The stock cards meeting the condition that the record's kind takes.</summary>
        public static StokKartiList StokListeOnBellek(HavuzIslem havuz, string kosul, string siralama)
        {
            StokKartiList liste = StokKartiList.HepsiniGetir(Tanimlar.Mekan, kosul, siralama);
            liste.RemoveAll(k => !StokTipKontrol(havuz, k));
            return liste;           
        }

        public static StokKartiList StokListe(HavuzIslem havuz)
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                return StokListe(scn, null, havuz);
        }

        /// <summary>The cards of the record's stock lines.</summary>
        public static StokKartiList StokListe(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            StokKartiList liste = new StokKartiList(scn);
            liste.Oku(trn, "SELECT * FROM StokKarti WHERE StokID IN (0" + string.Concat(havuz.StokListe.Select(hs => ", " + hs.StokKartiID)) + ")");
            return liste;
        }

        /// <summary>The line's amount: its quantity at its price.</summary>
        public static void KalemHesap(HavuzStok hs)
        {
            hs.Tutar = Math.Round(hs.Miktar1 * hs.Fiyat, 2);
        }

        /// <summary>Deletes the pool record, taking back what it posted first.</summary>
        public static bool HavuzIslemSil(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            if (EntegreDurum(scn, trn, havuz) && !Entegre(scn, trn, havuz, true).Sonuc)
                return false;
            return Kaldir(scn, trn, havuz.IslemID);
        }

        /// <summary>Removes the pool records meeting the condition.</summary>
        public static bool VeriTemizle(SqlConnection scn, SqlTransaction trn, string kosul)
        {
            return HavuzIslemSahaListe(scn, trn, "islemid", kosul).All(id => Kaldir(scn, trn, long.Parse(id)));
        }

        /// <summary>Whether the record's month is open to postings (not in AyKilit).</summary>
        public static bool MaliBellek(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return !KayitVar(scn, trn, "AyKilit", "Yil = " + havuz.Tarih.Year + " AND Ay = " + havuz.Tarih.Month, false);
        }

        /// <summary>The record's document serial: its own, or one made of its id.</summary>
        public static string EvrakSeriNo(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz)
        {
            return havuz.EvrakSeriNo.Trim().Length > 0 ? havuz.EvrakSeriNo.Trim() : Kaynak + havuz.IslemID.ToString("D8");
        }

        /// <summary>
        /// Posts the pool record (or, with iptal, takes its posting back) by its kind on the caller's
        /// transaction, and marks it; a posted record is not posted again, an unposted one not taken back.
        /// </summary>
        public static ResultInfo Entegre(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            try
            {
                if (EntegreDurum(scn, trn, havuz) != iptal)
                    return Hata(iptal ? "Kayıt entegre edilmemiş." : "Kayıt zaten entegre edilmiş.");
                if (!MaliBellek(scn, trn, havuz))
                    return Hata("Kaydın ayı kilitli.");
                if (!iptal && !StokKontrol(scn, trn, havuz))
                    return Hata("Kayıtta bu işleme uymayan stok var.");
                ResultInfo sonuc;
                switch (havuz.Tip)
                {
                    case HavuzTip.Tur.Uretim: sonuc = Uretim(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.Transfer: sonuc = Transfer(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.AracSevk: sonuc = AracSevk(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.IrsaliyeFatura: sonuc = IrsaliyeFatura(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.Siparis: sonuc = Siparis(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.TSEG: sonuc = TSEG(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.KIOSKSatis: sonuc = KIOSKSatis(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.KIOSKSatisBarkodTahsilat: sonuc = KIOSKSatisBarkodTahsilat(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.KIOSKBedelsiz: sonuc = KIOSKBedelsiz(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.KIOSKDepoKontrol: sonuc = KIOSKDepoKontrol(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.KIOSKKasaIslem: sonuc = KIOSKKasaIslem(scn, trn, havuz, iptal); break;
                    case HavuzTip.Tur.Sevkiyat: sonuc = Sevkiyat(scn, trn, havuz, iptal); break;
                    default:
                        sonuc = Hareketler(scn, trn, havuz, iptal, havuz.Tip == HavuzTip.Tur.StokCikis ? pumaStok.StokHareket.StokIslemTipi.Cikis : pumaStok.StokHareket.StokIslemTipi.Giris);
                        break;
                }
                if (sonuc.Sonuc)
                {
                    VTS.Yaz(scn, trn, "UPDATE HavuzIslem SET entegre = @p0, evrakid = @p1 WHERE islemid = @p2", !iptal, iptal ? 0 : havuz.EvrakID, havuz.IslemID);
                    havuz.Entegre = !iptal;
                }
                return sonuc;
            }
            catch (Exception ex)
            {
                return new ResultInfo().Hata(ex);
            }
        }

        /// <summary>
        /// The shared core of the kinds: each stock line posted as a movement of the operation (its
        /// direction by its record type, turned round for a return), each account line (with cari) as an account movement;
        /// with iptal every movement the record posted is deleted and the lines untied.
        /// </summary>
        private static ResultInfo Hareketler(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal, pumaStok.StokHareket.StokIslemTipi islem, bool cari = true)
        {
            if (iptal)
            {
                foreach (HavuzStok hs in havuz.StokListe)
                    StokHareketIptal(scn, trn, hs, false);
                foreach (HavuzCari hc in havuz.CariListe)
                    CariHareketIptal(scn, trn, hc, false);
                pumaStok.StokHareket.Sil(trn, 0, Kaynak, havuz.IslemID);
                pumaCari.CariHareket.Sil(trn, 0, Kaynak, havuz.IslemID);
                return new ResultInfo(true);
            }
            foreach (HavuzStok hs in havuz.StokListe)
                StokHareketGetir(scn, trn, islem, havuz, hs, hs.Iade, Kaynak, havuz.IslemID, true);
            if (cari)
                foreach (HavuzCari hc in havuz.CariListe)
                    CariHareketGetir(scn, trn, (pumaCari.CariHareket.CariIslemTipi)hc.IslemTip, havuz, hc, Kaynak, havuz.IslemID);
            return new ResultInfo(true);
        }

        private static void IrsaliyeFaturaDoldur(IrsaliyeFatura irsfat, HavuzIslem havuz, CariKart cari)
        {
            irsfat.Tip = havuz.EvrakTip > 0 ? (IrsaliyeTip)havuz.EvrakTip : IrsaliyeTip.SatisIrsaliye;
            irsfat.CariID = cari.CariID;
            irsfat.DepoID = havuz.DepoID;
            irsfat.Tarih = havuz.Tarih;
            irsfat.SevkNo = havuz.SevkNo;
            irsfat.Aciklama = havuz.Aciklama;
        }

        private static void CariEvrakDoldur(CariEvrak evrak, HavuzIslem havuz, CariKart cari)
        {
            evrak.CariID = cari.CariID;
            evrak.Tarih = havuz.Tarih;
            evrak.Aciklama = havuz.Aciklama;
        }

        private static CariHareket CariHareket(CariHareket.CariIslemTipi islem, HavuzIslem havuz, HavuzCari hc, string kaynaktip, long kaynakid)
        {
            return new CariHareket { CariID = hc.CariID, Tarih = havuz.Tarih.ToString("dd.MM.yyyy"), Islem = islem, BA = hc.BA, Tutar = hc.Tutar, Aciklama = hc.Aciklama, MakbuzSNo = havuz.EvrakSeriNo, KaynakTip = kaynaktip, KaynakSiraNo = kaynakid };
        }

        /// <summary>Posts the account line and ties it to its movement.</summary>
        private static CariHareket CariHareketGetir(SqlConnection scn, SqlTransaction trn, CariHareket.CariIslemTipi islem, HavuzIslem havuz, HavuzCari hc, string kaynaktip, long kaynakid)
        {
            CariHareket ch = CariHareket(islem, havuz, hc, kaynaktip, kaynakid);
            ch.Kaydet(trn);
            hc.HareketID = ch.HareketID;
            if (hc.Sira > 0) GuncelleCari(scn, trn, havuz.IslemID, hc.Sira, ch.HareketID);
            return ch;
        }

        private static StokHareket StokHareket(StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, string kaynaktip, long kaynakid)
        {
            return StokHareket(islem, havuz, hs, hs.Iade, kaynaktip, kaynakid);
        }

        /// <summary>The line as a movement of its depot (the record's when the line has none): an entry for a line into the depot or made, else an exit; a return the other way.</summary>
        private static StokHareket StokHareket(StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, bool iade, string kaynaktip, long kaynakid)
        {
            iade = (hs.KayitTipi == KayitTipi.DepoyaGirdi || hs.KayitTipi == KayitTipi.Uretilen) != iade;
            return new StokHareket
            {
                StokID = hs.StokKartiID, DepoID = hs.DepoID != 0 ? hs.DepoID : havuz.DepoID, CariID = havuz.CariID, Tarih = havuz.Tarih, Islem = islem,
                Giris = iade ? hs.Miktar1 : 0, Cikis = iade ? 0 : hs.Miktar1, Tutar = hs.Tutar, Bayat = hs.Bayat, Birim = hs.Birim1,
                PartiNo = havuz.EvrakSeriNo, Aciklama = hs.Kriter, KaynakTip = kaynaktip, KaynakID = kaynakid
            };
        }

        private static StokHareket StokHareketGetir(SqlConnection scn, SqlTransaction trn, StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, bool iade, string kaynaktip, long kaynakid)
        {
            return StokHareketGetir(scn, trn, islem, havuz, hs, iade, kaynaktip, kaynakid, false);
        }

        /// <summary>Posts the line's movement; with islemid the line is tied to it.</summary>
        private static StokHareket StokHareketGetir(SqlConnection scn, SqlTransaction trn, StokHareket.StokIslemTipi islem, HavuzIslem havuz, HavuzStok hs, bool iade, string kaynaktip, long kaynakid, bool islemid)
        {
            StokHareket sh = StokHareket(islem, havuz, hs, iade, kaynaktip, kaynakid);
            sh.Kaydet(trn);
            if (islemid)
            {
                hs.HareketID = sh.HareketID;
                GuncelleStok(scn, trn, havuz.IslemID, hs.Sira, sh.HareketID);
            }
            return sh;
        }

        /// <summary>The stock line as a line of the document: its stock's code, name and group, quantities, price and amount.</summary>
        private static EvrakKalem EvrakKalem(string evraksno, int kalemno, HavuzIslem havuz, HavuzStok hs, string evraktip, long kaynakid)
        {
            StokKarti stok = new StokKarti(hs.StokKartiID);
            return new EvrakKalem { EvrakID = kaynakid, StokKod = stok.StokKod, Aciklama = stok.StokIsim, Miktar1 = hs.Miktar1, Birim1 = hs.Birim1, Miktar2 = hs.Miktar2, Birim2 = hs.Birim2, Fiyat = hs.Fiyat, Tutar = hs.Tutar, Gurup = stok.StokGurup };
        }

        private static ResultInfo CariHareketIptal(SqlConnection scn, SqlTransaction trn, HavuzCari hc, bool sil)
        {
            if (hc.HareketID != 0) pumaCari.CariHareket.Sil(trn, hc.HareketID, null, 0);
            if (!sil) GuncelleCari(scn, trn, hc.IslemID, hc.Sira, 0);
            hc.HareketID = 0;
            return new ResultInfo(true);
        }

        private static ResultInfo StokHareketIptalIrsaliye(SqlConnection scn, SqlTransaction trn, long id)
        {
            new IrsaliyeFatura { FisID = id }.Sil(trn);
            return new ResultInfo(true);
        }



        /// <summary>Deletes the line's movement and (unless sil, the line going too) unties it.</summary>
        private static ResultInfo StokHareketIptal(SqlConnection scn, SqlTransaction trn, HavuzStok hs, bool sil)
        {
            if (hs.HareketID != 0) pumaStok.StokHareket.Sil(trn, hs.HareketID, null, 0);
            if (!sil) GuncelleStok(scn, trn, hs.IslemID, hs.Sira, 0);
            hs.HareketID = 0;
            return new ResultInfo(true);
        }



        /// <summary>Takes the line out of the document it was written on.</summary>
        private static ResultInfo EvrakKalemIptal(SqlConnection scn, SqlTransaction trn, HavuzStok hs, bool sil)
        {
            VTS.Calistir(trn, "DELETE FROM EvrakKalem WHERE EvrakID = (SELECT evrakid FROM HavuzIslem WHERE islemid = @p0) AND StokKod = (SELECT StokKod FROM StokKarti WHERE StokID = @p1)", hs.IslemID, hs.StokKartiID);
            return StokHareketIptal(scn, trn, hs, sil);
        }

        /// <summary>The materials a quantity of the recipe takes (stokid, miktar), by its detail lines per unit made.</summary>
        public static DataTable GerekenTablo(SqlConnection scn, SqlTransaction trn, long receteid, double miktar, bool alternatif)
        {
            return VTS.Sorgu(scn, trn, "SELECT d.STOKID AS stokid, d.MIKTAR * @p1 / r.URETIM AS miktar FROM RECETEDETAY d JOIN RECETE r ON r.SIRANO = d.RECETEID WHERE d.RECETEID = @p0 ORDER BY d.ID", receteid, miktar);
        }

        /// <summary>What was made enters the depot; the materials its recipe takes leave it.</summary>
        private static ResultInfo Uretim(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            ResultInfo sonuc = Hareketler(scn, trn, havuz, iptal, pumaStok.StokHareket.StokIslemTipi.Uretim);
            if (iptal) return sonuc;
            foreach (HavuzStok hs in havuz.StokListe)
                foreach (DataRow r in GerekenTablo(scn, trn, havuz.ReceteID, hs.Miktar1, false).Rows)
                    StokHareketGetir(scn, trn, pumaStok.StokHareket.StokIslemTipi.Harcanan, havuz,
                        new HavuzStok { StokKartiID = Convert.ToInt64(r["stokid"]), DepoID = hs.DepoID, Miktar1 = Convert.ToDouble(r["miktar"]) }, false, Kaynak, havuz.IslemID);
            return sonuc;
        }

        /// <summary>Each line leaves the record's depot and enters the other depot.</summary>
        private static ResultInfo Transfer(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            ResultInfo sonuc = Hareketler(scn, trn, havuz, iptal, pumaStok.StokHareket.StokIslemTipi.Transfer);
            if (!iptal)
                foreach (HavuzStok hs in havuz.StokListe)
                    StokHareketGetir(scn, trn, pumaStok.StokHareket.StokIslemTipi.Transfer, havuz,
                        new HavuzStok { KayitTipi = KayitTipi.DepoyaGirdi, StokKartiID = hs.StokKartiID, DepoID = havuz.KarsiDepoID, Miktar1 = hs.Miktar1, Birim1 = hs.Birim1, Bayat = hs.Bayat, Tutar = hs.Tutar }, hs.Iade, Kaynak, havuz.IslemID);
            return sonuc;
        }

        /// <summary>A transfer into the vehicle's depot, written on the vehicle's dispatch (ARACSEVK) too.</summary>
        private static ResultInfo AracSevk(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            ResultInfo sonuc = SevkiyatKayit_Kontrol(scn, trn, havuz.Tarih, havuz.SevkNo, havuz.AracID, 0, 0);
            if (!sonuc.Sonuc) return sonuc;
            if (iptal)
                VTS.Calistir(trn, "DELETE FROM ARACSEVK WHERE TARIH = @p0 AND FISKODU = @p1 AND ARACID = @p2", havuz.Tarih, havuz.SevkNo, havuz.AracID);
            else
                foreach (HavuzStok hs in havuz.StokListe)
                {
                    SevkiyatKayitData sk = SevkiyatKayit(scn, trn, havuz.Tarih, havuz.SevkNo, havuz.AracID, 0, 0, null, new StokKarti(hs.StokKartiID), hs.Iade);
                    string kolon = new[] { "TAZESEVK", "TAZEIADE", "BAYATSEVK", "BAYATIADE" }[sk.Sutun + (hs.Bayat ? 2 : 0)];
                    VTS.Calistir(trn, "UPDATE ARACSEVK SET " + kolon + " = " + kolon + " + @p0 WHERE TARIH = @p1 AND FISKODU = @p2 AND ARACID = @p3 AND SATIRNO = @p4",
                        (int)hs.Miktar1, havuz.Tarih, havuz.SevkNo, havuz.AracID, sk.Satir);
                }
            return Transfer(scn, trn, havuz, iptal);
        }

        /// <summary>The waybill or invoice with a line per stock line; its stock leaves (a purchase's enters) the depot, an invoice debits (a purchase credits) the account.</summary>
        private static ResultInfo IrsaliyeFatura(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            IrsaliyeFatura irsfat = new IrsaliyeFatura();
            IrsaliyeFaturaDoldur(irsfat, havuz, new CariKart(havuz.CariID));
            bool alis = irsfat.Tip == IrsaliyeTip.AlisIrsaliye || irsfat.Tip == IrsaliyeTip.AlisFatura;
            if (iptal)
            {
                StokHareketIptalIrsaliye(scn, trn, havuz.EvrakID);
                havuz.EvrakID = 0;
                return Hareketler(scn, trn, havuz, true, 0);
            }
            irsfat.FisSeri = EvrakSeriNo(scn, trn, havuz);
            EvrakKalemList kalemler = new EvrakKalemList();
            foreach (HavuzStok hs in havuz.StokListe)
                kalemler.Add(EvrakKalem(irsfat.FisSeri, hs.Sira, havuz, hs, irsfat.Tip.ToString(), 0));
            irsfat.Kaydet(trn, kalemler);
            havuz.EvrakID = irsfat.FisID;
            Hareketler(scn, trn, havuz, false, alis ? pumaStok.StokHareket.StokIslemTipi.Giris : pumaStok.StokHareket.StokIslemTipi.Satis, false);
            if (irsfat.Fatura)
                CariHareketGetir(scn, trn, alis ? pumaCari.CariHareket.CariIslemTipi.AlisFatura : pumaCari.CariHareket.CariIslemTipi.SatisFatura, havuz,
                    new HavuzCari { CariID = havuz.CariID, BA = alis ? "A" : "B", Tutar = kalemler.Toplam, Aciklama = irsfat.FisSeri }, Kaynak, havuz.IslemID);
            return new ResultInfo(true);
        }

        /// <summary>A counter sale without a document: stock leaves the depot (a return enters), the account lines are posted.</summary>
        private static ResultInfo TSEG(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return Hareketler(scn, trn, havuz, iptal, pumaStok.StokHareket.StokIslemTipi.Satis);
        }

        /// <summary>An order: its lines written under its serial on the account's order (SIPARIS); no stock moves.</summary>
        private static ResultInfo Siparis(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            string serino = EvrakSeriNo(scn, trn, havuz);
            VTS.Calistir(trn, "DELETE FROM SIPARIS WHERE SIPARISNO = @p0", serino);
            if (iptal) return new ResultInfo(true);
            CariKart cari = new CariKart(havuz.CariID);
            foreach (HavuzStok hs in havuz.StokListe)
            {
                StokKarti stok = new StokKarti(hs.StokKartiID);
                VTS.Calistir(trn, "INSERT INTO SIPARIS (SIPARISNO, CARIKODU, FISTARIH, KALEMSTOKKODU, KALEMMIKTAR, KALEMFIYAT, KALEMBIRIMFIYATKDVDAHIL) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    serino, cari.CariKod, havuz.Tarih, stok.StokKod, hs.Miktar1, hs.Fiyat, Math.Round(hs.Fiyat * (1 + stok.KDVYuzde / 100), 4));
            }
            return new ResultInfo(true);
        }

        /// <summary>A KIOSK sale: as a counter sale, and its lines on the counter-sales report.</summary>
        private static ResultInfo KIOSKSatis(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            ResultInfo sonuc = TSEG(scn, trn, havuz, iptal);
            if (iptal)
                VTS.Calistir(trn, "DELETE FROM RaporHavuzTezgahSatis WHERE Aciklama = @p0", EvrakSeriNo(scn, trn, havuz));
            else if (!RaporTezgahSatis(scn, trn, new HavuzIslemList { havuz }))
                return Hata("Tezgah satış raporu yazılamadı.");
            return sonuc;
        }

        /// <summary>A collection by barcode: only the account lines.</summary>
        private static ResultInfo KIOSKSatisBarkodTahsilat(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            return KIOSKKasaIslem(scn, trn, havuz, iptal);
        }

        /// <summary>Goods given free: the stock leaves, nothing is charged.</summary>
        private static ResultInfo KIOSKBedelsiz(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            foreach (HavuzStok hs in havuz.StokListe)
                hs.Tutar = 0;
            return Hareketler(scn, trn, havuz, iptal, pumaStok.StokHareket.StokIslemTipi.Cikis, false);
        }

        /// <summary>A count of the depot: each line's quantity is what is there; the difference from what the depot holds is entered or taken out.</summary>
        private static ResultInfo KIOSKDepoKontrol(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            if (iptal) return Hareketler(scn, trn, havuz, true, 0);
            foreach (HavuzStok hs in havuz.StokListe)
            {
                StokDepo depo = new StokDepo { DepoID = hs.DepoID != 0 ? hs.DepoID : havuz.DepoID };
                double fark = hs.Miktar1 - depo.Mevcut(scn, trn, hs.StokKartiID);
                if (fark == 0) continue;
                StokHareketGetir(scn, trn, pumaStok.StokHareket.StokIslemTipi.Sayim, havuz,
                    new HavuzStok { KayitTipi = fark > 0 ? KayitTipi.DepoyaGirdi : KayitTipi.DepodanCikti, StokKartiID = hs.StokKartiID, DepoID = depo.DepoID, Miktar1 = Math.Abs(fark), Bayat = hs.Bayat, Birim1 = hs.Birim1 }, false, Kaynak, havuz.IslemID);
            }
            return new ResultInfo(true);
        }

        /// <summary>
        /// What the counter (a depot) sold of the stock on the day (Return1 quantity, Return2 amount)
        /// and the till's balance of the day (Return3, debits less credits).
        /// </summary>
        public static ResultInfo KIOSKTezgahHesap(
            SqlConnection scn, 
            SqlTransaction trn, 
            DateTime tarih, 
            long tezgahid, 
            long stokid, 
            bool bayat, 
            long kasaid)
        {
            DataRow r = VTS.Sorgu(scn, trn, "SELECT COALESCE(SUM(Cikis - Giris), 0), COALESCE(SUM(CASE WHEN Cikis > 0 THEN Tutar ELSE -Tutar END), 0) FROM StokHareket " +
                "WHERE DepoID = @p0 AND StokID = @p1 AND Bayat = @p2 AND IslemTip = @p3 AND Tarih >= @p4 AND Tarih < @p5",
                tezgahid, stokid, bayat, (int)pumaStok.StokHareket.StokIslemTipi.Satis, tarih.Date, tarih.Date.AddDays(1)).Rows[0];
            object kasa = VTS.Sorgu(scn, trn, "SELECT COALESCE(SUM(Borc - Alacak), 0) FROM CariHareket WHERE CariID = @p0 AND Tarih >= @p1 AND Tarih < @p2", kasaid, tarih.Date, tarih.Date.AddDays(1)).Rows[0][0];
            return new ResultInfo(true) { Return1 = Convert.ToDouble(r[0]), Return2 = Convert.ToDouble(r[1]), Return3 = Convert.ToDouble(kasa) };
        }

        /// <summary>The till's movements: the account lines on an account document under the record's serial.</summary>
        private static ResultInfo KIOSKKasaIslem(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            if (iptal)
            {
                if (havuz.EvrakID != 0) CariEvrak.EvrakSil(scn, trn, havuz.EvrakID);
                havuz.EvrakID = 0;
                return Hareketler(scn, trn, havuz, true, 0);
            }
            CariEvrak evrak = new CariEvrak { SeriNo = EvrakSeriNo(scn, trn, havuz) };
            CariEvrakDoldur(evrak, havuz, new CariKart(havuz.CariID));
            EvrakKalemList kalemler = new EvrakKalemList();
            kalemler.AddRange(havuz.CariListe.Select(hc => new EvrakKalem { Aciklama = hc.Aciklama, Miktar1 = 1, Fiyat = hc.Tutar, Tutar = hc.Tutar }));
            string karar = CariEvrak.EvrakKayit(scn, trn, evrak, kalemler);
            if (karar.Length > 0) return Hata(karar);
            havuz.EvrakID = evrak.EvrakID;
            return Hareketler(scn, trn, havuz, false, 0);
        }

        /// <summary>Writes the stock lines of the records as counter-sales report rows (each a new report row, its description the record's serial).</summary>
        public static bool RaporTezgahSatis(SqlConnection scn, SqlTransaction trn, HavuzIslemList liste)
        {
            foreach (HavuzIslem havuz in liste)
            {
                StokDepo depo = new StokDepo(havuz.DepoID);
                foreach (HavuzStok hs in havuz.StokListe)
                {
                    StokKarti stok = new StokKarti(hs.StokKartiID);
                    pumaRapor.RaporHavuzTezgahSatis r = new pumaRapor.RaporHavuzTezgahSatis
                    {
                        Aciklama = EvrakSeriNo(scn, trn, havuz),
                        Kaynak = havuz.Kaynak, MusteriID = havuz.CariID, DepoKod = depo.DepoKodu, DepoIsim = depo.DepoAdi, Tarih = havuz.Tarih, Iade = hs.Iade, Bayat = hs.Bayat,
                        StokKod = stok.StokKod, StokIsim = stok.StokIsim, Miktar1 = hs.Miktar1, Birim1 = hs.Birim1, Miktar2 = hs.Miktar2, Birim2 = hs.Birim2, Fiyat = hs.Fiyat, Tutar = hs.Tutar
                    };
                    if (!r.Save(scn, trn).Sonuc) return false;
                }
            }
            return true;
        }

        /// <summary>A shipment to the account: stock leaves the depot as a sale (a return enters), the account is debited the lines' total.</summary>
        private static ResultInfo Sevkiyat(SqlConnection scn, SqlTransaction trn, HavuzIslem havuz, bool iptal)
        {
            ResultInfo sonuc = Hareketler(scn, trn, havuz, iptal, pumaStok.StokHareket.StokIslemTipi.Satis, false);
            double tutar = havuz.StokListe.Sum(hs => hs.Iade ? -hs.Tutar : hs.Tutar);
            if (!iptal && tutar != 0)
                CariHareketGetir(scn, trn, pumaCari.CariHareket.CariIslemTipi.CariMahsup, havuz,
                    new HavuzCari { CariID = havuz.CariID, BA = tutar > 0 ? "B" : "A", Tutar = Math.Abs(tutar), Aciklama = havuz.Aciklama }, Kaynak, havuz.IslemID);
            return sonuc;
        }

        /// <summary>
        /// Row and column pair for one shipment record.
        /// </summary>
        private class SevkiyatKayitData
        {
            public int Satir { get; set; }
            public int Sutun { get; set; }
        }

        /// <summary>A dispatch needs its vehicle and number.</summary>
        private static ResultInfo SevkiyatKayit_Kontrol(SqlConnection scn, SqlTransaction trn, DateTime Tarih, int SevkNo, long AracID, long SurucuID, long GuzergahID)
        {
            if (AracID == 0) return Hata("Araç seçilmemiş.");
            if (SevkNo <= 0) return Hata("Sevk numarası yok.");
            return new ResultInfo(true);
        }

        private static ResultInfo SevkiyatKayit_Kontrol(SqlConnection scn, SqlTransaction trn, DateTime Tarih, int SevkNo, long AracID, long SurucuID, long GuzergahID, CariKart Cari, StokKarti Stok)
        {
            if (Stok == null || Stok.StokID == 0) return Hata("Stok yok.");
            return SevkiyatKayit_Kontrol(scn, trn, Tarih, SevkNo, AracID, SurucuID, GuzergahID);
        }

        /// <summary>The dispatch row of the stock (a new one after the last when there is none) and the column of a dispatch (0) or return (1).</summary>
        private static SevkiyatKayitData SevkiyatKayit(SqlConnection scn, SqlTransaction trn, DateTime Tarih, int SevkNo, long AracID, long SurucuID, long GuzergahID, CariKart Cari, StokKarti Stok, bool Iade)
        {
            ResultInfo kontrol = SevkiyatKayit_Kontrol(scn, trn, Tarih, SevkNo, AracID, SurucuID, GuzergahID, Cari, Stok);
            if (!kontrol.Sonuc) throw new InvalidOperationException(kontrol.Str);
            const string kosul = " FROM ARACSEVK WHERE TARIH = @p0 AND FISKODU = @p1 AND ARACID = @p2";
            DataTable dt = VTS.Tablo(trn, "SELECT SATIRNO" + kosul + " AND KODU = @p3", Tarih, SevkNo, AracID, Stok.StokKod);
            int satir = dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : Convert.ToInt32(VTS.Tablo(trn, "SELECT COALESCE(MAX(SATIRNO), 0) + 1" + kosul, Tarih, SevkNo, AracID).Rows[0][0]);
            if (dt.Rows.Count == 0)
                VTS.Calistir(trn, "INSERT INTO ARACSEVK (MERKEZ, TARIH, FISKODU, DEPOID, ARACID, SATIRNO, KODU, ISIM) VALUES (@p0, @p1, @p2, 0, @p3, @p4, @p5, @p6)",
                    Kaynak, Tarih, SevkNo, AracID, satir, Stok.StokKod, Stok.StokIsim);
            return new SevkiyatKayitData { Satir = satir, Sutun = Iade ? 1 : 0 };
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
            return Firma.Yok.EnumTablo("", false);
        }

        public static DataTable EnumDurumTablo()
        {
            return Durum.Yok.EnumTablo("", false);
        }

        public static string ToBase64String(string data)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(data ?? string.Empty));
        }
    }
}
