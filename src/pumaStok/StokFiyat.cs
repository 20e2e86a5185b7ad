using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using pumaCari;
using pumaSistem;

namespace pumaStok
{
    /// <summary>A daily price of a stock as the stock sees it: CariSiraNo is the account's code ("" for every account).</summary>
    public class StokFiyat
    {
        public string StokKod { get; set; } = string.Empty;
        public DateTime Tarih { get; set; }
        public string CariSiraNo { get; set; } = string.Empty;
        public double Fiyat1 { get; set; }
        public double Eski1Fiyat { get; set; }
        public double Eski2Fiyat { get; set; }
    }

    /// <summary>The daily prices of a stock (FiyatKart), oldest day first.</summary>
    public class StokFiyatList : VTListe<StokFiyat>
    {
        public StokFiyatList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        /// <summary>The account's daily prices of every stock (those for every account when the account has no code), read on the connection.</summary>
        public StokFiyatList CariFiyatlari(SqlConnection scn, CariKart cari)
        {
            CheckBaglanti(scn);
            Oku("SELECT * FROM FiyatKart WHERE CariKod = @p0 ORDER BY StokKod, Tarih, Id", cari.CariKod.Length > 0 ? cari.CariKod + "A" : "");
            return this;
        }

        /// <summary>The list's prices of the stock, oldest day first.</summary>
        public StokFiyatList this[StokKarti stok]
        {
            get
            {
                StokFiyatList liste = new StokFiyatList();
                liste.AddRange(FindAll(f => f.StokKod == stok.StokKod));
                return liste;
            }
        }

        /// <summary>The price in force on the day: the last one from that day or before (null when none).</summary>
        public StokFiyat StokFiyatBul(DateTime tarih)
        {
            return FindLast(f => f.Tarih.Date <= tarih.Date);
        }

        public StokFiyatList(string stokKod) : base(VTS.Baglanti(Tanimlar.Mekan))
        {
            Oku("SELECT * FROM FiyatKart WHERE StokKod = @p0 ORDER BY Tarih, Id", stokKod);
        }

        /// <summary>The prices, as the older screens name the list.</summary>
        public StokFiyatList Liste
        {
            get { return this; }
        }

        protected override StokFiyat Yeni(DataRow satir)
        {
            string cari = Convert.ToString(satir["CariKod"]);
            return new StokFiyat
            {
                StokKod = Convert.ToString(satir["StokKod"]), Tarih = Convert.ToDateTime(satir["Tarih"]), CariSiraNo = cari.EndsWith("A") ? cari.Substring(0, cari.Length - 1) : cari,
                Fiyat1 = Convert.ToDouble(satir["Fiyat1"]), Eski1Fiyat = Convert.ToDouble(satir["Eski1Fiyat"]), Eski2Fiyat = Convert.ToDouble(satir["Eski2Fiyat"])
            };
        }
    }

    /// <summary>
    /// A daily price (table FiyatKart): the price of a stock (its code) from a day on, for an account
    /// (its code followed by "A") or for every account (""), with the two prices before it.
    /// </summary>
    public class FiyatKart
    {
        public long Id { get; set; }
        public string StokKod { get; set; } = string.Empty;
        public string CariKod { get; set; } = string.Empty;
        /// <summary>The day the price holds from (the working day unless set).</summary>
        public DateTime Tarih { get; set; } = Sistem.Tarih.Date;
        public double Fiyat1 { get; set; }
        public double Eski1Fiyat { get; set; }
        public double Eski2Fiyat { get; set; }
        public DateTime OlusturmaTarihi { get; set; } = DateTime.Now;
        public DateTime DegistirmeTarihi { get; set; } = DateTime.Now;

        public FiyatKart()
        {
        }

        /// <summary>The stock's price for the account on the working day (Id 0 when it has none yet); the flags are not read.</summary>
        public FiyatKart(string stokKod, string cariKod, bool gunluk, bool bos)
        {
            StokKod = stokKod;
            CariKod = cariKod;
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM FiyatKart WHERE StokKod = @p0 AND CariKod = @p1 AND Tarih = @p2", stokKod, cariKod, Tarih);
            if (dt.Rows.Count > 0) StokBankaTanim.Oku(this, dt.Rows[0]);
        }

        /// <summary>Writes the prices over the stored price of the id; the flags are not read.</summary>
        public void Guncelle(long id, bool gunluk, bool bos)
        {
            Yaz("Id = @p8", id);
        }

        /// <summary>Records the price: the stored price of its stock, account and day takes its prices, else it is added.</summary>
        public void Kaydet()
        {
            if (Yaz("StokKod = @p0 AND CariKod = @p1 AND Tarih = @p2", null) == 0)
                VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "INSERT INTO FiyatKart (StokKod, CariKod, Tarih, Fiyat1, Eski1Fiyat, Eski2Fiyat, DegistirmeTarihi, OlusturmaTarihi) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    StokKod, CariKod, Tarih.Date, Fiyat1, Eski1Fiyat, Eski2Fiyat, DegistirmeTarihi, OlusturmaTarihi);
        }

        /// <summary>Writes the prices over the stored prices the condition names; gives how many were written.</summary>
        private int Yaz(string kosul, object id)
        {
            DegistirmeTarihi = DateTime.Now;
            return VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "UPDATE FiyatKart SET Fiyat1 = @p3, Eski1Fiyat = @p4, Eski2Fiyat = @p5, DegistirmeTarihi = @p6 WHERE " + kosul,
                StokKod, CariKod, Tarih.Date, Fiyat1, Eski1Fiyat, Eski2Fiyat, DegistirmeTarihi, OlusturmaTarihi, id);
        }

        /// <summary>Puts what the account (its code; "" the counter) has standing for the row's stock (STOKKOD) per piece into its TEZGAH, MASA, PAKET and SERVIS.</summary>
        public static void FiyatKartiTezgahGetir(ref DataRow dr, object cari)
        {
            StokBankaTanim tip = new StokBankaTanim(Convert.ToString(dr["STOKKOD"]), Convert.ToString(cari));
            dr["TEZGAH"] = tip.Fiyat4;
            dr["MASA"] = tip.Fiyat5;
            dr["PAKET"] = tip.Fiyat6;
            dr["SERVIS"] = tip.Fiyat7;
        }
    }

    /// <summary>
    /// What an account has standing for a stock (table StokBankaTanim): the pieces in its pack, a base
    /// price with the two before it, and the counter (4), table (5), package (6) and service (7) prices per piece.
    /// </summary>
    public class StokBankaTanim
    {
        public long Id { get; set; }
        public double PluAdet { get; set; } = 1;
        public double Fiyat1 { get; set; }
        public double Fiyat4 { get; set; }
        public double Fiyat5 { get; set; }
        public double Fiyat6 { get; set; }
        public double Fiyat7 { get; set; }
        public double Eski1Fiyat { get; set; }
        public double Eski2Fiyat { get; set; }

        /// <summary>What the account (its code; "" the counter) has standing for the stock (its code); Id 0 when nothing.</summary>
        public StokBankaTanim(string stokKod, string cariKod)
        {
            DataTable dt = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM StokBankaTanim WHERE StokKod = @p0 AND CariKod = @p1", stokKod, cariKod ?? "");
            if (dt.Rows.Count > 0) Oku(this, dt.Rows[0]);
        }

        /// <summary>Takes the record's properties from the row's columns of their names.</summary>
        internal static void Oku(object kayit, DataRow satir)
        {
            foreach (PropertyInfo saha in kayit.GetType().GetProperties())
                if (satir.Table.Columns.Contains(saha.Name))
                    saha.SetValue(kayit, Convert.ChangeType(satir[saha.Name], saha.PropertyType));
        }
    }
}
