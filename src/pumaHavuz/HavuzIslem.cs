/*
 * Holds pool records: a header in HavuzIslem, numbered stock lines in HavuzStok, account lines in
 * HavuzCari, and a fixed catalog of record kinds. Oku fills the header, matches stored stock rows
 * to held lines by sira and rebuilds the account lines. HavuzIslemList reads each record it finds
 * in the same way. Kaydet inserts a header, then renumbers and writes the lines under the new id.
 * The enums are stored and compared as their integer values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using pumaSistem;

namespace pumaHavuz
{
    /// <summary>What a pool stock line does to its depot.</summary>
    public enum KayitTipi { DepoyaGirdi = 1, DepodanCikti = 2, Uretilen = 3, Sayim = 4 }

    /// <summary>The stock kind a pool kind takes (StokKarti.StokTip); Hepsi takes every kind.</summary>
    public enum StokTipi { Hepsi = 0, Ticari = 1, Mamul = 2, Hammadde = 3 }

    /// <summary>A kind of pool record: its code, name, group, the price type of its lines and the stock kind it takes.</summary>
    public class HavuzTip
    {
        public enum Tur
        {
            StokGiris = 1, StokCikis = 2, Cari = 3, Uretim = 4, Transfer = 5, AracSevk = 6, IrsaliyeFatura = 7, Siparis = 8, TSEG = 9,
            KIOSKSatis = 10, KIOSKSatisBarkodTahsilat = 11, KIOSKBedelsiz = 12, KIOSKDepoKontrol = 13, KIOSKKasaIslem = 14, Sevkiyat = 15
        }

        public Tur Kod;
        public string Isim, Gurup;
        public int StokFiyatTip;
        public StokTipi StokTip;

        /// <summary>
        /// This is the only source of HavuzTip objects, since the constructor is private.
        /// HavuzIslem.HavuzTip searches it with First, so every Tur member needs an entry here or
        /// that lookup throws InvalidOperationException.
        /// </summary>
        public static readonly List<HavuzTip> Liste = new List<HavuzTip>
        {
            new HavuzTip(Tur.StokGiris, "Stok Giriş", "STOK", 1), new HavuzTip(Tur.StokCikis, "Stok Çıkış", "STOK", 2),
            new HavuzTip(Tur.Cari, "Cari Hareket", "CARI", 0), new HavuzTip(Tur.Uretim, "Üretim", "URETIM", 1, StokTipi.Mamul),
            new HavuzTip(Tur.Transfer, "Transfer", "STOK", 1), new HavuzTip(Tur.AracSevk, "Araç Sevk", "SEVK", 2),
            new HavuzTip(Tur.IrsaliyeFatura, "İrsaliye / Fatura", "EVRAK", 2), new HavuzTip(Tur.Siparis, "Sipariş", "EVRAK", 2),
            new HavuzTip(Tur.TSEG, "TSEG", "SATIS", 2), new HavuzTip(Tur.KIOSKSatis, "KIOSK Satış", "KIOSK", 2),
            new HavuzTip(Tur.KIOSKSatisBarkodTahsilat, "KIOSK Barkod Tahsilat", "KIOSK", 2), new HavuzTip(Tur.KIOSKBedelsiz, "KIOSK Bedelsiz", "KIOSK", 2),
            new HavuzTip(Tur.KIOSKDepoKontrol, "KIOSK Depo Kontrol", "KIOSK", 1), new HavuzTip(Tur.KIOSKKasaIslem, "KIOSK Kasa", "KIOSK", 0),
            new HavuzTip(Tur.Sevkiyat, "Sevkiyat", "SEVK", 2)
        };

        HavuzTip(Tur kod, string isim, string gurup, int fiyattip, StokTipi stoktip = StokTipi.Hepsi)
        {
            Kod = kod; Isim = isim; Gurup = gurup; StokFiyatTip = fiyattip; StokTip = stoktip;
        }
    }

    /// <summary>A stock line of a pool record (table HavuzStok), by its order (Sira).</summary>
    public class HavuzStok
    {
        public long IslemID, StokKartiID, DepoID, HareketID;
        public int Sira, DepoTipi;
        public KayitTipi KayitTipi = KayitTipi.DepodanCikti;
        public double Miktar1, Miktar2, Fiyat, Tutar;
        public string Birim1 = "", Birim2 = "", Kriter = "";
        public bool Bayat, Iade;

        /// <summary>Takes the row's columns (only those named in sahalar, when given).</summary>
        public void Doldur(DataRow r, ICollection<string> sahalar)
        {
            // With sahalar null, every column is taken. With a list, islemid and sira are always
            // taken, and stokkartiid, depotipi and depoid only when named; the method then returns
            // before the remaining columns, which keep their values. Oku passes a plain list, so
            // names match case-sensitively. Example: sahalar {"depoid"} changes only IslemID, Sira
            // and DepoID.
            Func<string, bool> al = s => sahalar == null || sahalar.Contains(s);
            IslemID = Convert.ToInt64(r["islemid"]); Sira = Convert.ToInt32(r["sira"]);
            if (al("stokkartiid")) StokKartiID = Convert.ToInt64(r["stokkartiid"]);
            if (al("depotipi")) DepoTipi = Convert.ToInt32(r["depotipi"]);
            if (al("depoid")) DepoID = Convert.ToInt64(r["depoid"]);
            if (sahalar != null) return;
            KayitTipi = (KayitTipi)Convert.ToInt32(r["kayittipi"]);
            Miktar1 = Convert.ToDouble(r["miktar1"]); Birim1 = Convert.ToString(r["birim1"]);
            Miktar2 = Convert.ToDouble(r["miktar2"]); Birim2 = Convert.ToString(r["birim2"]);
            Fiyat = Convert.ToDouble(r["fiyat"]); Tutar = Convert.ToDouble(r["tutar"]);
            Bayat = Convert.ToBoolean(r["bayat"]); Iade = Convert.ToBoolean(r["iade"]);
            Kriter = Convert.ToString(r["kriter"]); HareketID = Convert.ToInt64(r["hareketid"]);
        }

        /// <summary>Stores the line over its stored self.</summary>
        public void Kaydet(SqlTransaction trn)
        {
            // The delete followed by the insert on (islemid, sira) acts as an overwrite. For a
            // pair not yet stored, the delete removes nothing, and the insert writes every column.
            VTS.Calistir(trn, "DELETE FROM HavuzStok WHERE islemid = @p0 AND sira = @p1", IslemID, Sira);
            VTS.Calistir(trn, "INSERT INTO HavuzStok (islemid, sira, stokkartiid, depotipi, depoid, kayittipi, miktar1, birim1, miktar2, birim2, fiyat, tutar, bayat, iade, kriter, hareketid) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)",
                IslemID, Sira, StokKartiID, DepoTipi, DepoID, (int)KayitTipi, Miktar1, Birim1, Miktar2, Birim2, Fiyat, Tutar, Bayat, Iade, Kriter, HareketID);
        }
    }

    public class HavuzStokList : List<HavuzStok>
    {
        public int RecordCount { get { return Count; } }

        /// <summary>
        /// Positional access goes through here. The indexer below also catches int arguments,
        /// because C# drops the base List indexer when a derived one applies, so liste[0] looks up
        /// Sira 0 rather than the first item.
        /// </summary>
        public HavuzStok Kaydi(int i)
        {
            return base[i];
        }

        /// <summary>The line of the order (null when none); the list's place is Kaydi.</summary>
        public HavuzStok this[long sira]
        {
            // Find returns the first line with that Sira, or null when there is none. Oku relies
            // on the null to decide whether to add a new line.
            get { return Find(k => k.Sira == sira); }
        }
    }

    /// <summary>An account line of a pool record (table HavuzCari): the account, the operation, side and amount.</summary>
    public class HavuzCari
    {
        public long IslemID, CariID, HareketID;
        public int Sira, IslemTip = 4;
        public string BA = "B", Aciklama = "";
        public double Tutar;
    }

    /// <summary>A pool record (table HavuzIslem) with its stock and account lines.</summary>
    public class HavuzIslem
    {
        public long IslemID, CariID, DepoID, KarsiDepoID, AracID, ReceteID, EvrakID;
        public HavuzTip.Tur Tip = HavuzTip.Tur.StokGiris;
        public DateTime Tarih = Sistem.Tarih;
        public int SevkNo, EvrakTip;
        public string Kaynak = "", EvrakSeriNo = "", Aciklama = "";
        public bool Entegre;
        public HavuzStokList StokListe = new HavuzStokList();
        public List<HavuzCari> CariListe = new List<HavuzCari>();
        private DataTable m_tabStok;

        public HavuzIslem()
        {
        }

        public HavuzIslem(SqlConnection scn, SqlTransaction trn, long islemid)
        {
            IslemID = islemid;
            Oku(scn, trn, null);
        }

        public HavuzTip HavuzTip
        {
            get { return HavuzTip.Liste.First(t => t.Kod == Tip); }
        }

        /// <summary>The stock lines as stored (read by Oku).</summary>
        public DataTable StokTablo()
        {
            // This is null until Oku has run. Afterwards it holds the stock rows of the last read
            // in sira order, whatever column list was used.
            return m_tabStok;
        }

        /// <summary>Reads the record and its lines; lines already held take only the named columns of the stock lines.</summary>
        public void Oku(SqlConnection scn, string sahalar)
        {
            // Splits on commas and trims, so "stokkartiid, depoid" names two columns. It reads
            // without a transaction.
            Oku(scn, null, sahalar.Split(',').Select(s => s.Trim()).ToList());
        }

        private void Oku(SqlConnection scn, SqlTransaction trn, ICollection<string> sahalar)
        {
            Func<string, DataTable> tablo = sql => VTS.Sorgu(scn, trn, sql, IslemID);
            // Rows[0] throws IndexOutOfRangeException when no HavuzIslem row has this islemid. The
            // header is always read in full; the column list limits only the stock lines.
            DataRow r = tablo("SELECT * FROM HavuzIslem WHERE islemid = @p0").Rows[0];
            Tip = (HavuzTip.Tur)Convert.ToInt32(r["tip"]); Tarih = Convert.ToDateTime(r["tarih"]); Kaynak = Convert.ToString(r["kaynak"]);
            CariID = Convert.ToInt64(r["cariid"]); DepoID = Convert.ToInt64(r["depoid"]); KarsiDepoID = Convert.ToInt64(r["karsidepoid"]);
            AracID = Convert.ToInt64(r["aracid"]); ReceteID = Convert.ToInt64(r["receteid"]); SevkNo = Convert.ToInt32(r["sevkno"]);
            EvrakTip = Convert.ToInt32(r["evraktip"]); EvrakSeriNo = Convert.ToString(r["evrakserino"]); Aciklama = Convert.ToString(r["aciklama"]);
            Entegre = Convert.ToBoolean(r["entegre"]); EvrakID = Convert.ToInt64(r["evrakid"]);
            m_tabStok = tablo("SELECT * FROM HavuzStok WHERE islemid = @p0 ORDER BY sira");
            foreach (DataRow s in m_tabStok.Rows)
            {
                HavuzStok hs = StokListe[Convert.ToInt64(s["sira"])];
                if (hs == null) StokListe.Add(hs = new HavuzStok());
                hs.Doldur(s, hs.IslemID == 0 ? null : sahalar);
            }
            // Account lines are not matched the way stock lines are. The list is emptied and
            // rebuilt, so earlier HavuzCari objects are no longer in it.
            CariListe.Clear();
            foreach (DataRow c in tablo("SELECT * FROM HavuzCari WHERE islemid = @p0 ORDER BY sira").Rows)
                CariListe.Add(new HavuzCari
                {
                    IslemID = IslemID, Sira = Convert.ToInt32(c["sira"]), CariID = Convert.ToInt64(c["cariid"]), IslemTip = Convert.ToInt32(c["islemtip"]),
                    BA = Convert.ToString(c["ba"]), Tutar = Convert.ToDouble(c["tutar"]), Aciklama = Convert.ToString(c["aciklama"]), HareketID = Convert.ToInt64(c["hareketid"])
                });
        }

        /// <summary>Stores a new record with its lines (each line numbered in order).</summary>
        public void Kaydet(SqlTransaction trn)
        {
            // Always inserts: a record that already has an IslemID gets a new row and a new id,
            // and its lines are written under that id. kayitzamani takes the database server's
            // clock.
            IslemID = Convert.ToInt64(VTS.Tablo(trn, "INSERT INTO HavuzIslem (tip, tarih, kaynak, cariid, depoid, karsidepoid, aracid, receteid, sevkno, evraktip, evrakserino, aciklama, kayitzamani) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, GETDATE()); SELECT SCOPE_IDENTITY()",
                (int)Tip, Tarih, Kaynak, CariID, DepoID, KarsiDepoID, AracID, ReceteID, SevkNo, EvrakTip, EvrakSeriNo, Aciklama).Rows[0][0]);
            int sira = 0;
            foreach (HavuzStok hs in StokListe)
            {
                hs.IslemID = IslemID;
                // Sira is renumbered from 1 in list order, overwriting what each line held.
                // Example: lines held with Sira 5, 7 and 9 are stored as 1, 2 and 3. Under a fresh
                // id, each line's own delete finds nothing.
                hs.Sira = ++sira;
                hs.Kaydet(trn);
            }
            for (int i = 0; i < CariListe.Count; i++)
            {
                HavuzCari hc = CariListe[i];
                hc.IslemID = IslemID;
                // Account lines are numbered the same way, from 1 by list position.
                hc.Sira = i + 1;
                VTS.Calistir(trn, "INSERT INTO HavuzCari (islemid, sira, cariid, islemtip, ba, tutar, aciklama) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    IslemID, hc.Sira, hc.CariID, hc.IslemTip, hc.BA, hc.Tutar, hc.Aciklama);
            }
        }
    }

    /// <summary>Pool records read by a condition on HavuzIslem.</summary>
    public class HavuzIslemList : List<HavuzIslem>
    {
        public static HavuzIslemList Listele(SqlConnection scn, SqlTransaction trn, string kosul, params object[] degerler)
        {
            HavuzIslemList liste = new HavuzIslemList();
            // kosul goes into the SQL as written and refers to degerler as @p0, @p1 and so on, in
            // order. Each id found is then read by the HavuzIslem constructor at three more
            // queries per record, so ten records take 31 queries, in islemid order.
            string sql = "SELECT islemid FROM HavuzIslem WHERE " + kosul + " ORDER BY islemid";
            foreach (DataRow r in VTS.Sorgu(scn, trn, sql, degerler).Rows)
                liste.Add(new HavuzIslem(scn, trn, Convert.ToInt64(r[0])));
            return liste;
        }
    }
}
