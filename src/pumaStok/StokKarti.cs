using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaStok
{
    /// <summary>A stock card (table StokKarti).</summary>
    public class StokKarti
    {
        public long StokID { get; set; }
        public string StokKod { get; set; } = string.Empty;
        public string StokIsim { get; set; } = string.Empty;
        public string StokBirim { get; set; } = string.Empty;
        public int StokTip { get; set; }
        public string StokMarka { get; set; } = string.Empty;
        public string StokGurup { get; set; } = string.Empty;
        public string StokYerTanimlayiciKodu { get; set; } = string.Empty;
        public string StokOzelKod1 { get; set; } = string.Empty;
        public string StokOzelKod2 { get; set; } = string.Empty;
        public string StokOzelKod3 { get; set; } = string.Empty;
        public string StokOzelKod4 { get; set; } = string.Empty;
        public string StokOzelKod5 { get; set; } = string.Empty;
        public string StokOzelKod6 { get; set; } = string.Empty;
        public string StokOzelKod7 { get; set; } = string.Empty;
        public string StokOzelKod8 { get; set; } = string.Empty;
        public string StokOzelKod9 { get; set; } = string.Empty;
        public string StokOzelKod10 { get; set; } = string.Empty;

        public string KDVSekil { get; set; } = string.Empty;
        public double KDVYuzde { get; set; }
        /// <summary>The cost group (MaliyetGurup.Kod) the card's costs go to.</summary>
        public string MaliyetGurup { get; set; } = string.Empty;
        /// <summary>The margin the card's price is set at (%), and the discount given off it on shipments.</summary>
        public double FiyatKarYuzde { get; set; }
        public double FiyatIskontoTutar { get; set; }
        /// <summary>How many decimals the card's quantities are kept with, and the share of it lost as waste when production takes it (below 1).</summary>
        public int DVFonksiyon { get; set; } = 2;
        public double Fire { get; set; }
        /// <summary>The retail sale price and its type ("" or "TLSNT": shown as a whole number of the KIOSK screen's factor, else a currency in lira and kuruş).</summary>
        public double PsfSatisFiyat { get; set; }
        public string FiyatTur { get; set; } = string.Empty;

        /// <summary>Whether the card is in use (column AKTIF: not deleted).</summary>
        public bool Aktif
        {
            get { return aktif; }
        }
        bool aktif = true;

        /// <summary>What a screen hangs on the card while it works with it.</summary>
        public object BindTag, BindTag2;
        /// <summary>How much of the card the depots hold, where a list reads it (StokStokList).</summary>
        public double StokMiktar;
        /// <summary>What the e-documents write of the card: its picture file (colour_...), whether its price is special, its retail barcode (none kept: empty).</summary>
        public string Dosya;
        public int FiyatOzel;
        public string PerakandeKodu = string.Empty;

        public StokKarti()
        {
        }

        /// <summary>The card with the ID (an empty card when there is none).</summary>
        public StokKarti(long id) : this(VTS.Baglanti(Tanimlar.Mekan), id)
        {
        }

        /// <summary>The same, read on the connection.</summary>
        public StokKarti(SqlConnection scn, long id)
        {
            DataTable dt = VTS.Tablo(scn, "SELECT * FROM StokKarti WHERE StokID = @p0", id);
            if (dt.Rows.Count > 0) Oku(dt.Rows[0]);
        }

        /// <summary>The card with the code (an empty card when there is none); the flags are not read.</summary>
        public StokKarti(string kod, bool bos, bool aktif)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM StokKarti WHERE StokKod = @p0", kod);
            if (dt.Rows.Count > 0) Oku(dt.Rows[0]);
        }

        /// <summary>Takes the card's fields from the row's columns of their names (a NULL keeps the field).</summary>
        internal void Oku(DataRow satir)
        {
            foreach (PropertyInfo saha in typeof(StokKarti).GetProperties())
                if (satir.Table.Columns.Contains(saha.Name) && satir[saha.Name] != DBNull.Value && saha.CanWrite)
                    saha.SetValue(this, Convert.ChangeType(satir[saha.Name], saha.PropertyType));
            if (satir.Table.Columns.Contains("AKTIF")) aktif = Convert.ToBoolean(satir["AKTIF"]);
        }

        /// <summary>The card's daily prices (FiyatKart), oldest day first.</summary>
        public StokFiyatList FiyatListe
        {
            get { return new StokFiyatList(StokKod); }
        }

        /// <summary>What the account (its code; "" the counter) has standing for the card (Id 0 when nothing); the flag is not read.</summary>
        public StokBankaTanim SbtGetir(string cariKod, bool bos)
        {
            return new StokBankaTanim(StokKod, cariKod);
        }

        /// <summary>The card's reference values (a field: it is no column of StokKarti).</summary>
        public List<ReferansDeger> ReferansListesi = new List<ReferansDeger>();

        /// <summary>The card's place in the stock groups (a field: it is no column of StokKarti).</summary>
        public readonly StokKartiGurup Gurup = new StokKartiGurup();

        /// <summary>The right to add and delete stock cards and their groups.</summary>
        public KartYetki Yetki_KartEkleSil
        {
            get { return KartYetki.StokKart; }
        }

        /// <summary>What came into the depot of the stock up to the end of the day (bayat: the stale goods only, else the fresh ones).</summary>
        public double ToplamGiris(DateTime tarih, string depoKod, bool bayat)
        {
            return Toplam("Giris", tarih, depoKod, bayat);
        }

        public double ToplamCikis(DateTime tarih, string depoKod, bool bayat)
        {
            return Toplam("Cikis", tarih, depoKod, bayat);
        }

        /// <summary>What the depot holds of the stock at the end of the day: entries less exits.</summary>
        public double Durum(DateTime tarih, string depoKod, bool bayat, int islem, string kod)
        {
            return ToplamGiris(tarih, depoKod, bayat) - ToplamCikis(tarih, depoKod, bayat);
        }

        double Toplam(string saha, DateTime tarih, string depoKod, bool bayat)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT COALESCE(SUM(h." + saha + "), 0) FROM StokHareket h JOIN StokDepo d ON d.DepoID = h.DepoID WHERE h.StokID = @p0 AND d.DepoKodu = @p1 AND h.Tarih < @p2 AND h.Bayat = @p3",
                StokID, depoKod, tarih.Date.AddDays(1), bayat);
            return Convert.ToDouble(dt.Rows[0][0]);
        }

        /// <summary>Whether a card has the code.</summary>
        public static bool KodVar(string kod)
        {
            return Convert.ToInt32(VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT COUNT(*) FROM StokKarti WHERE StokKod = @p0", kod).Rows[0][0]) > 0;
        }

        /// <summary>Records a new card with its main unit and, when named, a second unit; gives its ID.</summary>
        public static long YeniKart(string kod, string isim, int tip, string birim, string kdvSekil, double kdvYuzde, string birim2, double carpan2, double bolen2, bool degisken2)
        {
            using (SqlConnection baglanti = VTS.Baglanti(Tanimlar.Mekan))
            {
                baglanti.Open();
                long id = Convert.ToInt64(VTS.Tablo(baglanti, "INSERT INTO StokKarti (StokKod, StokIsim, StokTip, StokBirim, KDVSekil, KDVYuzde) VALUES (@p0, @p1, @p2, @p3, @p4, @p5); SELECT SCOPE_IDENTITY()",
                    kod, isim, tip, birim, kdvSekil, kdvYuzde).Rows[0][0]);
                if (!string.IsNullOrEmpty(birim2))
                    VTS.Calistir(baglanti, "INSERT INTO StokBirim (StokID, Sira, Birim, Carpan, Bolen, Degisken) VALUES (@p0, 2, @p1, @p2, @p3, @p4)", id, birim2, carpan2, bolen2, degisken2);
                return id;
            }
        }

        /// <summary>
        /// Gives the cards the new codes of the rows marked "*" (columns Kod, YeniKod, Yazilacak);
        /// a new code another card already has is left out.
        /// </summary>
        public static void TopluKaydet(SqlConnection baglanti, DataTable kayitlar)
        {
            VTS.KodlariDegistir(baglanti, kayitlar, "StokKarti", "StokKod", "");
        }

        /// <summary>The brands the stock cards of the company database mekan carry, once each, in order.</summary>
        public static object[] TumStokMarka(string mekan)
        {
            List<object> markalar = new List<object>();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(mekan), "SELECT DISTINCT StokMarka FROM StokKarti WHERE StokMarka <> '' ORDER BY StokMarka").Rows)
                markalar.Add(dr[0].ToString());
            return markalar.ToArray();
        }
    }

    public class StokKartiList : VTListe<StokKarti>
    {
        public StokKartiList(SqlConnection baglanti) : base(baglanti)
        {
        }

        /// <summary>A list of the company database's cards for the older screens, which read Liste; the password rights not opened for the session close.</summary>
        public StokKartiList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
            Yetki_GozCard.Kapat();
            Yetki_GozRecete.Kapat();
        }

        /// <summary>The password rights to view stock cards and recipes.</summary>
        public SifreYetki Yetki_GozCard { get { return SifreYetki.GozCard; } }
        public SifreYetki Yetki_GozRecete { get { return SifreYetki.GozRecete; } }

        /// <summary>The condition, put ahead of a query's own, that leaves out deleted cards.</summary>
        public string AktifFiltresi
        {
            get { return "AKTIF = 1 AND "; }
        }

        /// <summary>The cards the screen lets the user pick from (the screen fills it).</summary>
        public List<StokKartiTanim> SeciliList;

        /// <summary>The group whose cards were loaded last: their codes, in the order loaded.</summary>
        public StokGurupTanim MevcutGurup
        {
            get { return new StokGurupTanim { StokKodListe = Liste.Select(k => k.StokKod).ToList() }; }
        }

        /// <summary>When set, ClearAndLoad reads nothing unless a viewing right is open.</summary>
        public bool YetkiKontrol { get; set; }

        /// <summary>Fills Liste with the cards of the query.</summary>
        public void ClearAndLoad(string sql)
        {
            ClearAndLoad(sql, null, true);
        }

        public void ClearAndLoad(string sql, object baglanti, bool aktif)
        {
            Liste.Clear();
            if (YetkiKontrol && !Yetki_GozCard.Okunabilir && !Yetki_GozRecete.Okunabilir) return;
            foreach (DataRow dr in VTS.Tablo(Baglanti, sql).Rows)
            {
                StokKartiTanim kart = new StokKartiTanim();
                kart.Oku(dr);
                kart.ID = kart.StokID; kart.Kod = kart.StokKod; kart.Isim = kart.StokIsim;
                Liste.Add(kart);
            }
        }

        /// <summary>Keeps in Liste the card of the code only (all cards for an empty code).</summary>
        public void Filtrele(string kod)
        {
            if (!string.IsNullOrEmpty(kod)) Liste.RemoveAll(k => k.StokKod != kod);
        }

        public List<StokKartiTanim> Liste = new List<StokKartiTanim>();

        /// <summary>
        /// Fills Liste by code with the cards of the type (StokTip; 0 all), leaving out deleted ones
        /// unless silinenler; sevkiyat takes the cards sent by vehicle, else the others (custody stock).
        /// </summary>
        public void Listele(int tip, bool silinenler, bool sevkiyat)
        {
            Liste.Clear();
            foreach (DataRow dr in VTS.Tablo(Baglanti, "SELECT * FROM StokKarti WHERE (StokTip = @p0 OR @p0 = 0) AND (Silindi = 0 OR @p1 = 1) AND Sevkiyat = @p2 ORDER BY StokKod", tip, silinenler, sevkiyat).Rows)
                Liste.Add(new StokKartiTanim
                {
                    ID = Convert.ToInt64(dr["StokID"]), Kod = dr["StokKod"].ToString(), Isim = dr["StokIsim"].ToString(), Gurup = dr["StokGurup"].ToString(), Kriterler = dr["StokKriterler"].ToString(),
                    Sevkiyat = Convert.ToBoolean(dr["Sevkiyat"]), Barkod = dr["Barkod"].ToString(), Degisken = Convert.ToBoolean(dr["Degisken"]), Silindi = Convert.ToBoolean(dr["Silindi"])
                });
        }

        protected override StokKarti Yeni(DataRow satir)
        {
            StokKarti kart = new StokKarti();
            kart.Oku(satir);
            return kart;
        }

        /// <summary>The cards of the company database mekan that the condition selects, in the order of the named column, with their references.</summary>
        public static StokKartiList HepsiniGetir(string mekan, string kosul, string siralama)
        {
            StokKartiList liste = new StokKartiList(VTS.Baglanti(mekan));
            liste.Oku("SELECT * FROM StokKarti" + (kosul.Length > 0 ? " WHERE " + kosul : "") + " ORDER BY " + siralama);
            Dictionary<long, List<ReferansDeger>> referanslar = ReferansDeger.Kartlar("STOK");
            foreach (StokKarti kart in liste)
                if (referanslar.ContainsKey(kart.StokID)) kart.ReferansListesi = referanslar[kart.StokID];
            return liste;
        }

        /// <summary>Every stock card in the order of the named column.</summary>
        public void Doldur(string siralama)
        {
            Oku("SELECT * FROM StokKarti ORDER BY " + siralama);
        }

        /// <summary>Adds the cards of the other list (the same card objects).</summary>
        public void Ekle(StokKartiList liste)
        {
            AddRange(liste);
        }

        /// <summary>Sahas of the special-code query (frmOzelKodSorgu) and the stock card columns they narrow.</summary>
        static readonly Dictionary<string, string> OzelKodSahalari = new Dictionary<string, string>
        {
            { "Kod", "StokKod" }, { "StokKod", "StokKod" }, { "Isim", "StokIsim" }, { "StokIsim", "StokIsim" }, { "UreticiKod", "StokMarka" }, { "Grup", "StokGurup" },
            { "AltKod1", "StokOzelKod1" }, { "AltKod2", "StokOzelKod2" }, { "AltKod3", "StokOzelKod3" }, { "AltKod4", "StokOzelKod4" }, { "AltKod5", "StokOzelKod5" },
            { "AltKod6", "StokOzelKod6" }, { "AltKod7", "StokOzelKod7" }, { "AltKod8", "StokOzelKod8" }, { "AltKod9", "StokOzelKod9" }, { "AltKod10", "StokOzelKod10" }
        };

        /// <summary>The table the special-code query (frmOzelKodSorgu) copies its narrowed rows into.</summary>
        public static DataTable OzelKodTablosu()
        {
            return OzelKodlar.Tablo();
        }

        /// <summary>The conditions the special-code rows put on the columns of the stock card table k (OzelKodlar.Kosul).</summary>
        public static string OzelKodKosulu(DataTable ozelKodlar, string k, List<object> degerler)
        {
            return OzelKodlar.Kosul(ozelKodlar, OzelKodSahalari, k, degerler);
        }

        /// <summary>
        /// Fills the list, on the connection, with the cards that moved in the depot up to the end of
        /// the day (today when none is given); Tablo holds each one's average entry price there (DepoFiyat).
        /// </summary>
        public void DepoFiyatliListele(SqlConnection scn, DateTime? tarih, long depoID)
        {
            CheckBaglanti(scn);
            Oku("SELECT k.*, (SELECT SUM(h.Tutar) / SUM(h.Giris) FROM StokHareket h WHERE h.StokID = k.StokID AND h.DepoID = @p0 AND h.Giris > 0 AND h.Tarih < @p1) AS DepoFiyat FROM StokKarti k " +
                "WHERE k.StokID IN (SELECT StokID FROM StokHareket WHERE DepoID = @p0 AND Tarih < @p1) ORDER BY k.StokKod", depoID, (tarih ?? DateTime.Today).Date.AddDays(1));
        }

        /// <summary>
        /// The list's card whose field (e.g. "StokID") holds the ID; a card the list lacks is read on a
        /// connection of its own, as scn may be in the middle of a transaction.
        /// </summary>
        public StokKarti FindID(SqlConnection scn, string saha, long id)
        {
            PropertyInfo ozellik = typeof(StokKarti).GetProperty(saha);
            return Find(k => Convert.ToInt64(ozellik.GetValue(k)) == id) ?? new StokKarti(id);
        }
    }

    /// <summary>A depot (table StokDepo). DepoTip: 2 production depot, 3 central depot.</summary>
    public class StokDepo
    {
        /// <summary>The counter depot of the code, read on the connection (an empty depot, every counter, when none has it).</summary>
        public static StokDepo SKTezgah(SqlConnection scn, string tezgahKod)
        {
            StokDepoList liste = new StokDepoList(scn);
            liste.Oku("SELECT * FROM StokDepo WHERE DepoKodu = @p0", tezgahKod ?? "");
            return liste.Count > 0 ? liste[0] : new StokDepo();
        }

        public long DepoID { get; set; }
        public string DepoKodu { get; set; } = string.Empty;
        public string DepoAdi { get; set; } = string.Empty;
        public int DepoTip { get; set; }
        /// <summary>1 for a depot the report screen's depot type 1 lists.</summary>
        public int DepoTOCheck { get; set; }
        /// <summary>The depot that takes this depot's stale goods (its stale table); 0 for none.</summary>
        public long BayatMasaStok { get; set; }
        /// <summary>The depot's address, printed on its transfer forms (read by StokDepo(id)).</summary>
        public string DepoAdres = string.Empty;
        /// <summary>How much of a stock the depot holds, where a list reads it (StokStokList).</summary>
        public double StokMiktar;

        public StokDepo()
        {
        }

        /// <summary>The depot with the ID.</summary>
        public StokDepo(long id)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM StokDepo WHERE DepoID = @p0", id);
            DepoID = id;
            if (dt.Rows.Count == 0) return;
            DepoKodu = dt.Rows[0]["DepoKodu"].ToString();
            DepoAdi = dt.Rows[0]["DepoAdi"].ToString();
            DepoTip = Convert.ToInt32(dt.Rows[0]["DepoTip"]);
            BayatMasaStok = Convert.ToInt64(dt.Rows[0]["BayatMasaStok"]);
            DepoAdres = dt.Rows[0]["DepoAdres"].ToString();
        }

        /// <summary>How much of the stock the depot holds (entries less exits), read on the transaction when one is given.</summary>
        public double Mevcut(SqlConnection scn, SqlTransaction trn, long stokID)
        {
            const string sql = "SELECT COALESCE(SUM(Giris - Cikis), 0) FROM StokHareket WHERE StokID = @p0 AND DepoID = @p1";
            return Convert.ToDouble((trn == null ? VTS.Tablo(scn, sql, stokID, DepoID) : VTS.Tablo(trn, sql, stokID, DepoID)).Rows[0][0]);
        }

        /// <summary>Enters the packed quantity of the stock into the depot as an entry of the operation (nothing for no stock or no quantity).</summary>
        public void PaketKaydet(string islem, string birim, DateTime tarih, double miktar, string partiNo, string aciklama, long stokID)
        {
            if (stokID == 0 || miktar <= 0) return;
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "INSERT INTO StokHareket (StokID, DepoID, Tarih, IslemTip, Giris, HareketOzelKod, Birim, PartiNo, Aciklama) VALUES (@p0, @p1, @p2, 1, @p3, @p4, @p5, @p6, @p7)",
                stokID, DepoID, tarih, miktar, islem, birim, partiNo ?? "", aciklama ?? "");
        }
    }

    public class StokDepoList : VTListe<StokDepo>
    {
        public StokDepoList(SqlConnection baglanti) : base(baglanti)
        {
        }

        public StokDepoList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        /// <summary>The depot followed by the depot that takes its stale goods (bayatMasaStok, when not 0).</summary>
        public StokDepoList(long bayatMasaStok, StokDepo depo) : this()
        {
            Add(depo);
            if (bayatMasaStok != 0) Add(new StokDepo(bayatMasaStok));
        }

        /// <summary>The depots, every one read at once when yukle.</summary>
        public StokDepoList(bool yukle) : this()
        {
            if (yukle) Doldur("DepoKodu");
        }

        /// <summary>The depots, as the older screens name the list.</summary>
        public StokDepoList Liste
        {
            get { return this; }
        }

        /// <summary>Lists the depots in the lookup (value DepoID, text DepoAdi).</summary>
        public void DataSourceLueDoldur(DevExpress.XtraEditors.LookUpEdit lue)
        {
            lue.Properties.ValueMember = "DepoID";
            lue.Properties.DisplayMember = "DepoAdi";
            lue.Properties.DataSource = this;
        }

        /// <summary>Every depot by code.</summary>
        public void Listele(bool bos, bool aktif)
        {
            Doldur("DepoKodu");
        }

        /// <summary>The same, giving the list.</summary>
        public StokDepoList Listele()
        {
            Doldur("DepoKodu");
            return this;
        }

        /// <summary>The depots that have a stale table.</summary>
        public StokDepoList GetBayatMasaStok()
        {
            StokDepoList liste = new StokDepoList(Baglanti);
            liste.AddRange(FindAll(d => d.BayatMasaStok != 0));
            return liste;
        }

        /// <summary>The depots in reverse order (a stale table before its depot); firma, the session's company row, names the company whose depots every list of its database holds.</summary>
        public StokDepoList GetReverse(DataRow firma)
        {
            StokDepoList liste = new StokDepoList(Baglanti);
            liste.AddRange(this);
            liste.Reverse();
            return liste;
        }

        /// <summary>The depot with the ID as "code name".</summary>
        public string GetKodAdi(string depoID)
        {
            StokDepo depo = Find(d => d.DepoID.ToString() == depoID);
            return depo == null ? "" : depo.DepoKodu + " " + depo.DepoAdi;
        }

        /// <summary>Records that the dispatch of the depot was deleted, with the reason and the user.</summary>
        public void SevkSil(string sevkNo, string depoID, DateTime tarih, string neden)
        {
            VTS.Calistir(Baglanti, "INSERT INTO SevkSilme (FISKODU, DEPOID, TARIH, NEDEN, KULLANICI) VALUES (@p0, @p1, @p2, @p3, @p4)",
                Convert.ToInt32(sevkNo), Convert.ToInt64(depoID), tarih.Date, neden ?? "", Yonetim.AktifKullanici.KullaniciAdi);
        }

        protected override StokDepo Yeni(DataRow satir)
        {
            return new StokDepo { DepoID = Convert.ToInt64(satir["DepoID"]), DepoKodu = Convert.ToString(satir["DepoKodu"]), DepoAdi = Convert.ToString(satir["DepoAdi"]), DepoTip = Convert.ToInt32(satir["DepoTip"]), DepoTOCheck = Convert.ToInt32(satir["DepoTOCheck"]), BayatMasaStok = Convert.ToInt64(satir["BayatMasaStok"]) };
        }

        /// <summary>Every depot in the order of the named column.</summary>
        public void Doldur(string siralama)
        {
            Oku("SELECT * FROM StokDepo ORDER BY " + siralama);
        }

        /// <summary>The depots of the company database mekan that the condition selects, in the order of the named column.</summary>
        public static StokDepoList HepsiniGetir(string mekan, string kosul, string siralama)
        {
            StokDepoList liste = new StokDepoList(VTS.Baglanti(mekan));
            liste.Oku("SELECT * FROM StokDepo" + (kosul.Length > 0 ? " WHERE " + kosul : "") + " ORDER BY " + siralama);
            return liste;
        }
    }

    /// <summary>Files stock cards under the stock groups (StokKarti.StokGurup).</summary>
    public class StokKartiGurup
    {
        /// <summary>
        /// Files the card under the sub-group when one is given (its Master names the group), else
        /// under the group: a card holds the key of the group it stands in directly.
        /// </summary>
        public void Update(string gurup, string altGurup, long stokID)
        {
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "UPDATE StokKarti SET StokGurup = @p0 WHERE StokID = @p1", string.IsNullOrEmpty(altGurup) ? gurup : altGurup, stokID);
        }

        /// <summary>Takes the card out of its group.</summary>
        public void Sil(long stokID)
        {
            Update("", "", stokID);
        }
    }

    /// <summary>A stock card as the dispatch screen lists it: its group and criteria, whether it is sent by vehicle.</summary>
    public class StokKartiTanim : StokKarti
    {
        public long ID { get; set; }
        public string Kod { get; set; }
        public string Isim { get; set; }
        public new string Gurup { get; set; }
        public string Kriterler { get; set; }
        public bool Sevkiyat { get; set; }
        public string Barkod { get; set; }
        public bool Degisken { get; set; }
        public bool Silindi { get; set; }
    }

    /// <summary>The kind of stock card the lookups list (StokTip 1).</summary>
    public static class StokTanimTuru
    {
        public const string SabitStokTuru = "1";
    }

    public static class StokHesapTuru
    {
        public const string Normal = "N";
    }
}
