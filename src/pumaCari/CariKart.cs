using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using pumaSistem;

namespace pumaCari
{
    /// <summary>
    /// An account card (table CariKart, one column per property). CariTipi: 2 vehicle, 3 staff,
    /// others trading accounts. Staff keep their own fields in the numbered CariOzelKod slots.
    /// A card marked ENTITY_KAYIT_DURUM_DELETE stays in the table but is no longer listed.
    /// </summary>
    public class CariKart
    {
        public const int ENTITY_KAYIT_DURUM_INSERT = 1;
        public const int ENTITY_KAYIT_DURUM_UPDATE = 2;
        public const int ENTITY_KAYIT_DURUM_DELETE = 3;

        public long CariID { get; set; }
        public string CariKod { get; set; } = string.Empty;
        public string CariKisaUnvan { get; set; } = string.Empty;
        public int CariTipi { get; set; } = 1;
        public string CariAdres { get; set; } = string.Empty;
        public string CariTelefon { get; set; } = string.Empty;
        public string CariFax { get; set; } = string.Empty;
        public string CariEPosta { get; set; } = string.Empty;
        public string CariVergiNo { get; set; } = string.Empty;
        public string CariVergiDairesi { get; set; } = string.Empty;
        public string CariResmiUnvan { get; set; } = string.Empty;
        public string CariYetkili { get; set; } = string.Empty;
        public string CariGSM { get; set; } = string.Empty;
        public string CariAdrPostaKodu { get; set; } = string.Empty;
        public string CariAdrIl { get; set; } = string.Empty;
        public string CariAdrIlce { get; set; } = string.Empty;
        public string CariAdrUlke { get; set; } = string.Empty;
        /// <summary>The account's group ("PERAKENDE" for the retail accounts a head office may use).</summary>
        public string CariGurupKodu { get; set; } = string.Empty;
        public string CariOzelKod1 { get; set; } = string.Empty;
        public int CariOzelKod2 { get; set; }
        public double CariOzelKod3 { get; set; }
        public double CariOzelKod4 { get; set; }
        public string CariOzelKod5 { get; set; } = string.Empty;
        public string CariOzelKod6 { get; set; } = string.Empty;
        public string CariOzelKod7 { get; set; } = string.Empty;
        public int CariOzelKod8 { get; set; }
        public string CariOzelKod9 { get; set; } = string.Empty;
        public string CariOzelKod10 { get; set; }
        public string CariOzelKod11 { get; set; } = string.Empty;
        public string CariOzelKod12 { get; set; } = string.Empty;
        public string CariOzelKod13 { get; set; } = string.Empty;
        public string CariOzelKod14 { get; set; } = string.Empty;
        public string CariOzelKod15 { get; set; } = string.Empty;
        public double CariOzelKod16 { get; set; }
        public string CariOzelKod32 { get; set; } = string.Empty;
        public double CariOzelKod33 { get; set; }
        public int CariOzelKod34 { get; set; }
        public string CariOzelKod35 { get; set; } = string.Empty;
        public string CariOzelKod63 { get; set; } = string.Empty;
        /// <summary>The account's ledger type, printed on its receipts.</summary>
        public string CariDefterTip { get; set; } = string.Empty;
        /// <summary>The account's region (CariBolge.BolgeID).</summary>
        public int CariBolge { get; set; }
        public int CariKaraListeBit { get; set; }
        public int CariKartDurum { get; set; }
        public int CariKontrolKart { get; set; }
        public DateTime CariKayitTarihi { get; set; } = DateTime.Now;
        public DateTime CariIslemTarihi { get; set; } = DateTime.Now;
        public DateTime? CariSilinmeTarihi { get; set; }
        public string CariKaydiAcanKullanici { get; set; } = string.Empty;
        public string CariSilenKullanici { get; set; } = string.Empty;

        /// <summary>The card's reference values (a field: it is no column of CariKart).</summary>
        public System.Collections.Generic.List<ReferansDeger> ReferansListesi = new System.Collections.Generic.List<ReferansDeger>();

        /// <summary>Gives the cards the new codes of the rows marked "*" (columns Kod, YeniKod, Yazilacak); a code in use is left out.</summary>
        public static void TopluKaydet(SqlConnection baglanti, DataTable kayitlar)
        {
            VTS.KodlariDegistir(baglanti, kayitlar, "CariKart", "CariKod", "");
        }

        /// <summary>Whether a card (a deleted one too) has the code.</summary>
        public static bool KodVar(string kod)
        {
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT CariID FROM CariKart WHERE CariKod = @p0", kod).Rows.Count > 0;
        }

        /// <summary>An opening balance entry (CariHareket, HareketOzelKod DEVIR): account @p0, day, side (B/A), amount, debit, credit, description.</summary>
        public const string DevirSql = "INSERT INTO CariHareket (CariID, Tarih, BA, Tutar, Borc, Alacak, Aciklama, HareketOzelKod) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 'DEVIR')";

        /// <summary>The properties, each a column of CariKart.</summary>
        internal static readonly PropertyInfo[] Sahalar = typeof(CariKart).GetProperties();

        public CariKart()
        {
        }

        /// <summary>The card with the code (an empty card when there is none); the flags are not read.</summary>
        public CariKart(string kod, bool bos, bool aktif)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM CariKart WHERE CariKod = @p0", kod);
            if (dt.Rows.Count > 0) Doldur(dt.Rows[0]);
        }

        /// <summary>The card with the ID (an empty card when there is none).</summary>
        public CariKart(long id)
        {
            Load(VTS.Baglanti(Tanimlar.Mekan), id, "CariKart");
        }

        /// <summary>The first and last name parts of the short title (a person's name and surname), set by Load.</summary>
        public string Isim = string.Empty, Soyisim = string.Empty;

        /// <summary>The account's contact for its bookkeeping (none kept: empty).</summary>
        public string OnMuhasebeYetkili = string.Empty;

        /// <summary>Reads the card with the ID from the table of cards (one with the columns of CariKart).</summary>
        public void Load(SqlConnection scn, long id, string tablo)
        {
            DataTable dt = VTS.Tablo(scn, "SELECT * FROM " + tablo + " WHERE CariID = @p0", id);
            if (dt.Rows.Count > 0) Doldur(dt.Rows[0]);
            string ad = CariKisaUnvan.Trim();
            int bosluk = ad.LastIndexOf(' ');
            Isim = bosluk < 0 ? ad : ad.Substring(0, bosluk).Trim();
            Soyisim = bosluk < 0 ? string.Empty : ad.Substring(bosluk + 1);
        }

        /// <summary>The account a counter (depot) sells on: the one with the depot's code, read on the connection (an empty card, whose prices are those for every account, when there is none).</summary>
        public static CariKart TezgahCari(SqlConnection scn, pumaStok.StokDepo depo)
        {
            DataTable dt = VTS.Tablo(scn, "SELECT * FROM CariKart WHERE CariKod = @p0", depo.DepoKodu);
            return dt.Rows.Count > 0 ? Oku(dt.Rows[0]) : new CariKart();
        }

        /// <summary>The card of a table row; a column that is NULL keeps the property's default.</summary>
        internal static CariKart Oku(DataRow satir)
        {
            CariKart kart = new CariKart();
            kart.Doldur(satir);
            return kart;
        }

        private void Doldur(DataRow satir)
        {
            foreach (PropertyInfo saha in Sahalar)
            {
                if (!satir.Table.Columns.Contains(saha.Name) || satir[saha.Name] == DBNull.Value) continue;
                Type tip = Nullable.GetUnderlyingType(saha.PropertyType) ?? saha.PropertyType;
                saha.SetValue(this, Convert.ChangeType(satir[saha.Name], tip));
            }
        }

        /// <summary>Inserts the card (and takes its new CariID) or writes it over the stored one.</summary>
        internal void Yaz(SqlConnection baglanti)
        {
            Yaz((sql, degerler) => VTS.Tablo(baglanti, sql, degerler));
        }

        /// <summary>The same on the caller's transaction.</summary>
        internal void Yaz(SqlTransaction trn)
        {
            Yaz((sql, degerler) => VTS.Tablo(trn, sql, degerler));
        }

        private void Yaz(Func<string, object[], DataTable> calistir)
        {
            System.Collections.Generic.List<string> sutunlar = new System.Collections.Generic.List<string>(), yerler = new System.Collections.Generic.List<string>(), atamalar = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<object> degerler = new System.Collections.Generic.List<object>();
            foreach (PropertyInfo saha in Sahalar)
            {
                if (saha.Name == "CariID") continue;
                sutunlar.Add(saha.Name);
                yerler.Add("@p" + degerler.Count);
                atamalar.Add(saha.Name + " = @p" + degerler.Count);
                degerler.Add(saha.GetValue(this));
            }
            if (CariID > 0)
            {
                degerler.Add(CariID);
                calistir("UPDATE CariKart SET " + string.Join(", ", atamalar) + " WHERE CariID = @p" + (degerler.Count - 1), degerler.ToArray());
                return;
            }
            DataTable dt = calistir("INSERT INTO CariKart (" + string.Join(", ", sutunlar) + ") VALUES (" + string.Join(", ", yerler) + "); SELECT SCOPE_IDENTITY()", degerler.ToArray());
            CariID = Convert.ToInt64(dt.Rows[0][0]);
        }
    }

    public class CariKartList : VTListe<CariKart>
    {
        public CariKartList(SqlConnection baglanti) : base(baglanti)
        {
        }

        /// <summary>A list of the company database's cards.</summary>
        public CariKartList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        /// <summary>The cards, as the older screens name the list.</summary>
        public CariKartList Liste
        {
            get { return this; }
        }

        /// <summary>Reads the cards with the code only.</summary>
        public void Filtrele(string kod)
        {
            Oku("SELECT * FROM CariKart WHERE CariKod = @p0", kod);
        }

        /// <summary>The card with the code, or null.</summary>
        public CariKart CariAl(string kod)
        {
            return Find(k => k.CariKod == kod);
        }

        /// <summary>The rows the list was read from whose column holds the value, for a lookup.</summary>
        public DataTable Where(string saha, object deger)
        {
            DataView dv = new DataView(Tablo);
            dv.RowFilter = saha + " = '" + Convert.ToString(deger).Replace("'", "''") + "'";
            return dv.ToTable();
        }

        /// <summary>
        /// The cards of the type (CariTipi; 0 all) that meet the condition, by code; cariTuru "" or
        /// SabitCari takes every kind. The condition's values (degerler) are bound from @p1 on.
        /// </summary>
        public void Listele(int tip, bool bos, bool aktif, string cariTuru, string kosul, params object[] degerler)
        {
            object[] hepsi = new object[degerler.Length + 1];
            hepsi[0] = tip;
            degerler.CopyTo(hepsi, 1);
            Oku("SELECT * FROM CariKart WHERE CariKartDurum <> " + CariKart.ENTITY_KAYIT_DURUM_DELETE + " AND (CariTipi = @p0 OR @p0 = 0)" + (kosul.Length > 0 ? " AND (" + kosul + ")" : "") + " ORDER BY CariKod", hepsi);
        }

        /// <summary>Sahas of the special-code query (frmOzelKodSorgu) and the account card columns they narrow.</summary>
        static readonly System.Collections.Generic.Dictionary<string, string> OzelKodSahalari = new System.Collections.Generic.Dictionary<string, string>
        {
            { "Kod", "CariKod" }, { "KisaUnvan", "CariKisaUnvan" }, { "CariTip", "CariTipi" }, { "CariYetkili", "CariYetkili" }, { "Grup", "CariGurupKodu" }
        };

        /// <summary>The conditions the special-code rows put on the columns of the account card table k (OzelKodlar.Kosul).</summary>
        public static string OzelKodKosulu(DataTable ozelKodlar, string k, System.Collections.Generic.List<object> degerler)
        {
            return OzelKodlar.Kosul(ozelKodlar, OzelKodSahalari, k, degerler);
        }

        protected override CariKart Yeni(DataRow satir)
        {
            return CariKart.Oku(satir);
        }

        /// <summary>Every account card in the order of the named column.</summary>
        public void Doldur(string siralama)
        {
            Oku("SELECT * FROM CariKart WHERE CariKartDurum <> " + CariKart.ENTITY_KAYIT_DURUM_DELETE + " ORDER BY " + siralama);
        }

        /// <summary>The cards of the company database mekan that the condition selects, in the order of the named column.</summary>
        public static CariKartList HepsiniGetir(string mekan, string kosul, string siralama)
        {
            CariKartList liste = new CariKartList(VTS.Baglanti(mekan));
            liste.Oku("SELECT * FROM CariKart WHERE CariKartDurum <> " + CariKart.ENTITY_KAYIT_DURUM_DELETE + (kosul.Length > 0 ? " AND (" + kosul + ")" : "") + " ORDER BY " + siralama);
            System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<ReferansDeger>> referanslar = ReferansDeger.Kartlar("CARI");
            foreach (CariKart kart in liste)
                if (referanslar.ContainsKey(kart.CariID)) kart.ReferansListesi = referanslar[kart.CariID];
            return liste;
        }
    }

    /// <summary>The account cards looked up by code.</summary>
    public static class CariHavuzu
    {
        /// <summary>The card with the code, or an empty card (CariID 0) when there is none.</summary>
        public static CariKart Ara(string kod)
        {
            CariKartList liste = CariKartList.HepsiniGetir(Tanimlar.Mekan, "CariKod = '" + kod.Replace("'", "''") + "'", "CariID");
            return liste.Count > 0 ? liste[0] : new CariKart();
        }

        /// <summary>The special codes of the cards (kind CK), as the items of a combo.</summary>
        public static object[] OzelKodListesi()
        {
            return OzelKodlar.Liste("CK");
        }

        /// <summary>The special codes of the account movements (kind CH).</summary>
        public static object[] HareketListesi()
        {
            return OzelKodlar.Liste("CH");
        }

        public static long OzelKod_ID(string kod)
        {
            return OzelKodlar.ID("CK", kod);
        }

        public static long Hareket_ID(string kod)
        {
            return OzelKodlar.ID("CH", kod);
        }

        public static System.Collections.Generic.List<ReferansTanim> ReferansListesi()
        {
            return ReferansTanim.Liste("CARI");
        }

        public static ReferansTanim ReferansTanim_ByTabloReferans(string ad)
        {
            return ReferansTanim.Bul("CARI", ad);
        }
    }

    /// <summary>The entitlements of a staff card (table HPersonelCari); the rows of CariID 0 are the ones a new card starts with.</summary>
    public static class CariHakedis
    {
        /// <summary>Replaces the card's entitlements with the rows of the table (ID, Hakedis, Tutar).</summary>
        public static void PersonelCariHakedisKaydet(long cariid, DataTable hakedisler)
        {
            using (SqlConnection baglanti = VTS.Baglanti())
            {
                baglanti.Open();
                VTS.Calistir(baglanti, "DELETE FROM HPersonelCari WHERE CariID = @p0", cariid);
                int sira = 0;
                foreach (DataRow satir in hakedisler.Rows)
                {
                    if (satir.RowState == DataRowState.Deleted) continue;
                    VTS.Calistir(baglanti, "INSERT INTO HPersonelCari (CariID, HakedisID, Hakedis, HakedisTutar) VALUES (@p0, @p1, @p2, @p3)",
                        cariid, ++sira, satir["Hakedis"], satir["Tutar"]);
                }
            }
        }
    }
}
