/*
 * Checks the account and stock balance caches against rows written straight into the summary
 * tables. CariSonDurum and StokSonDurum rebuild on the first read and stamp the card with an
 * update time; afterwards they pick up only rows dated after that stamp. The tests therefore
 * insert past-dated rows, read, and then add rows a few days ahead to get past the stamp. The View
 * classes are checked as plain load, save and delete over the same tables, and every test makes
 * its own cards and depots.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace zalbeVo.Tests
{
    /// <summary>The account and stock balance caches and their summary views, on the SQL stand-in.</summary>
    [Collection("sql")]
    public class SonDurumTestleri
    {
        private readonly SqlFixture m_objDb;

        public SonDurumTestleri(SqlFixture db)
        {
            m_objDb = db;
        }

        /// <summary>
        /// Drops seconds and fractions so that a time written to the table and read back compare
        /// equal.
        /// </summary>
        private static DateTime Dakika(DateTime t)
        {
            return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0);
        }

        private long YeniCari(string kod, int tip)
        {
            return Convert.ToInt64(m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariTipi, CariKisaUnvan) VALUES (@p0, @p1, @p0); SELECT SCOPE_IDENTITY()", kod, tip));
        }

        /// <summary>
        /// Only the keys and totals vary; CariKod, type and title are fixed as K, 1 and U, which
        /// the view test reads back.
        /// </summary>
        private void CariSatir(string tablo, long cariid, DateTime tarih, string pb, double borc, double alacak, double riskborc, double riskalacak)
        {
            m_objDb.Calistir("INSERT INTO " + tablo + " (CariID, Tarih, ParaBirimi, ToplamBorc, ToplamAlacak, ToplamRiskBorc, ToplamRiskAlacak, CariKod, CariTip, CariKisaUnvan) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 'K', 1, 'U')",
                cariid, tarih, pb, borc, alacak, riskborc, riskalacak);
        }

        private long Depo(string kod, int tip)
        {
            // The production depot is reused when the library already has one, so no second depot
            // of that type is created.
            if (tip == pumaPOS.Library.DepoTipUretim && pumaPOS.Library.DepoUretim > 0) return pumaPOS.Library.DepoUretim;
            return Convert.ToInt64(m_objDb.Calistir("INSERT INTO StokDepo (DepoKodu, DepoAdi, DepoTip) VALUES (@p0, @p0, @p1); SELECT SCOPE_IDENTITY()", kod, tip));
        }

        private long YeniStok(string kod, bool bayatvar)
        {
            return Convert.ToInt64(m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, BayatVar) VALUES (@p0, @p0, @p1); SELECT SCOPE_IDENTITY()", kod, bayatvar));
        }

        private void StokSatir(long stokid, bool bayat, long depoid, DateTime tarih, double giris, double cikis)
        {
            m_objDb.Calistir("INSERT INTO pumaStokSonDurum (StokID, BayatStok, DepoID, Tarih, ToplamGiris, ToplamCikis, StokKod, StokTip, StokIsim, StokBirim, DepoKod, DepoTip, DepoIsim) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'S', 1, 'S', 'AD', 'D', 1, 'D')",
                stokid, bayat, depoid, tarih, giris, cikis);
        }

        [Fact]
        public void CariSonDurum_RebuildsThenPicksUpNewerRowsWithTheMirrorCurrency()
        {
            long cari = YeniCari("C-ARTAN", 1);
            CariSatir("pumaCariSonDurum", cari, new DateTime(2026, 11, 1), "TL", 100, 40, 10, 0);
            CariSatir("pumaCariSonDurum", cari, new DateTime(2026, 12, 1), "TL", 1500, 400, 20, 5);
            CariSonDurum durum = new CariSonDurum("");

            CariDurumData tl = durum.Mevcut(cari);
            // The newest row wins: 1500 - 400 = 1100 and 20 - 5 = 15, and the older row adds
            // nothing.
            Assert.Equal(1100, tl.Bakiye);
            Assert.Equal(15, tl.RiskBakiye);
            // Right after the rebuild, no -TL entry is returned.
            Assert.Null(durum.Mevcut(cari, "-TL"));
            DateTime damga = (DateTime)m_objDb.Calistir("SELECT GuncellemeTarih FROM CariKart WHERE CariID=@p0", cari);
            Assert.True(damga > new DateTime(2026, 12, 1));

            // A row dated before the stamp is not read again; a newer one is, with its mirror.
            CariSatir("pumaCariSonDurum", cari, new DateTime(2026, 12, 2), "TL", 9999, 0, 0, 0);
            // The date is a few days ahead so that this row falls after the stamp set by the first
            // read.
            DateTime yeni = Dakika(DateTime.Now.AddDays(3));
            CariSatir("pumaCariSonDurum", cari, yeni, "TL", 2000, 700, 0, 0);

            tl = durum.Mevcut(cari, "TL");
            Assert.Equal(2000, tl.ToplamBorc);
            Assert.Equal(yeni, tl.Tarih);
            // The -TL mirror swaps the sides: the 700 credit becomes its debit and the 2000 debit
            // becomes its credit.
            CariDurumData ayna = durum.Mevcut(cari, "-TL");
            Assert.Equal(700, ayna.ToplamBorc);
            Assert.Equal(2000, ayna.ToplamAlacak);
            Assert.Equal(yeni, (DateTime)m_objDb.Calistir("SELECT GuncellemeTarih FROM CariKart WHERE CariID=@p0", cari));
            // A new instance reads the account again, though its stamp stands after every row.
            Assert.Equal(1300, new CariSonDurum("").Mevcut(cari).Bakiye);
        }

        [Fact]
        public void CariSonDurum_VehicleAccountReadsItsOwnTableWithoutRebuild()
        {
            long arac = YeniCari("A-34", 2);
            DateTime tarih = new DateTime(2026, 12, 1, 8, 30, 0);
            CariSatir("pumaAracCariSonDurum", arac, tarih, "TL", 300, 120, 0, 0);

            CariDurumData tl = new CariSonDurum("").Mevcut(arac);

            // For card type 2 the balance comes from the vehicle table: 300 - 120 = 180.
            Assert.Equal(180, tl.Bakiye);
            // No rebuild: the stamp is the newest row's date, not the time of the call.
            Assert.Equal(tarih, (DateTime)m_objDb.Calistir("SELECT GuncellemeTarih FROM CariKart WHERE CariID=@p0", arac));
            Assert.Equal(180, new CariSonDurum("").Mevcut(arac).Bakiye);
        }

        [Fact]
        public void CariSonDurum_FailsWithNullWhenTheServerCannotBeReached()
        {
            // Port 1 with a two-second timeout makes the connection fail quickly, and Mevcut
            // returns null rather than throwing.
            CariSonDurum durum = new CariSonDurum("", "Data Source=127.0.0.1,1;Initial Catalog=TEST;User ID=sa;Password=x;Encrypt=false;Connect Timeout=2");

            Assert.Null(durum.Mevcut(1));
        }

        [Fact]
        public void pumaCariSonDurumView_LoadsSavesAndDeletesASummaryRow()
        {
            long cari = YeniCari("C-VIEW", 1);
            DateTime tarih = new DateTime(2026, 10, 5, 14, 0, 0);
            CariSatir("pumaCariSonDurum", cari, tarih, "USD", 50, 10, 0, 0);
            CariSatir("pumaCariSonDurum", cari, tarih.AddDays(1), "USD", 70, 10, 0, 0);

            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                pumaCariSonDurumViewList liste = new pumaCariSonDurumViewList();
                Assert.False(liste.Load(scn, null, "WHERE CariID=" + cari, "ORDER BY Tarih").ErrorFound);
                Assert.Equal(2, liste.Count);
                // Rows are keyed by card, date and currency.
                pumaCariSonDurumView satir = liste[cari, tarih, "USD"];
                Assert.Equal(50, satir.ToplamBorc);
                Assert.Equal("K", satir.CariKod);

                satir.ToplamBorc = 55;
                Assert.False(satir.Save(scn, null).ErrorFound);
                Assert.Equal(55.0, m_objDb.Calistir("SELECT ToplamBorc FROM pumaCariSonDurum WHERE CariID=@p0 AND Tarih=@p1", cari, tarih));
                Assert.Equal(1, satir.InUse(scn, null));

                Assert.False(satir.Delete(scn, null).ErrorFound);
                Assert.Equal(0, satir.InUse(scn, null));
                pumaCariSonDurumView bos = new pumaCariSonDurumView();
                // The first row is deleted and the cut-off stops before the second, so the load
                // finds no row and reports SGL-002.
                pumaSistem.ResultInfo sonuc = bos.Load(scn, null, "WHERE CariID=" + cari + " AND Tarih < '2026-10-06'");
                Assert.Equal("SGL-002", sonuc.ErrorCode);
                // A bad column comes back as ErrorFound rather than as an exception.
                Assert.True(liste.Load(scn, null, "WHERE NoSuchColumn=1", "").ErrorFound);
            }
        }

        [Fact]
        public void StokSonDurum_RebuildsThenKeepsInAndOutOfNewerRows()
        {
            long depo = Depo("D-NORMAL", 1);
            long stok = YeniStok("S-UN", false);
            StokSatir(stok, false, depo, new DateTime(2026, 12, 1), 50, 20);
            StokSonDurum durum = new StokSonDurum(depo);

            StokDurumData mevcut = durum.Mevcut(stok, false);
            Assert.Equal(50, mevcut.ToplamGiris);
            // 50 in and 20 out leave 30.
            Assert.Equal(30, mevcut.Mevcut);

            StokSatir(stok, false, depo, Dakika(DateTime.Now.AddDays(2)), 80, 25);
            mevcut = durum.Mevcut(stok, false);
            // The newer row replaces the totals rather than adding to them: 80 in and 25 out, so a
            // fresh instance also reads 55.
            Assert.Equal(80, mevcut.ToplamGiris);
            Assert.Equal(25, mevcut.ToplamCikis);
            Assert.Equal(55, new StokSonDurum(depo).Mevcut(stok, false).Mevcut);

            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                System.Collections.Generic.List<StokDurumData> liste = StokSonDurum.DurumListe(scn, null, depo, false);
                Assert.Equal(2, liste.Count);
                Assert.All(liste, d => Assert.True(d.GuncellemeZamani > DateTime.MinValue));
            }
        }

        [Fact]
        public void StokSonDurum_StaleStockIsLookedUpUnderTheProductionDepot()
        {
            long uretim = Depo("D-URETIM", pumaPOS.Library.DepoTipUretim);
            long sube = Depo("D-SUBE", 1);
            long ekmek = YeniStok("S-EKMEK", true);
            StokSatir(ekmek, true, uretim, Dakika(DateTime.Now.AddDays(1)), 10, 2);
            StokSatir(ekmek, false, uretim, Dakika(DateTime.Now.AddDays(1)), 40, 5);

            StokSonDurum durum = new StokSonDurum(uretim);
            // Asked for stale stock at the branch depot, the lookup answers from the production
            // depot: 10 - 2 = 8, with DepoID set to the production depot.
            StokDurumData bayat = durum.Mevcut(sube, ekmek, true);
            Assert.Equal(8, bayat.Mevcut);
            Assert.Equal(uretim, bayat.DepoID);
            // Fresh stock of the same card stays separate: 40 - 5 = 35.
            Assert.Equal(35, durum.Mevcut(ekmek, false).Mevcut);
        }

        [Fact]
        public void pumaStokSonDurumView_LoadsSavesAndDeletesASummaryRow()
        {
            long depo = Depo("D-VIEW", 1);
            long stok = YeniStok("S-VIEW", false);
            DateTime tarih = new DateTime(2026, 9, 1, 10, 0, 0);
            StokSatir(stok, false, depo, tarih, 12, 4);

            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                pumaStokSonDurumViewList liste = new pumaStokSonDurumViewList();
                Assert.False(liste.Load(scn, null, "WHERE StokID=" + stok, "").ErrorFound);
                // Rows are keyed by stock, stale flag, depot and date.
                pumaStokSonDurumView satir = liste[stok, false, depo, tarih];
                Assert.Equal(12, satir.ToplamGiris);

                satir.ToplamCikis = 6;
                Assert.False(satir.Save(scn, null).ErrorFound);
                // Save writes the change through to the pumaStokSonDurum table.
                Assert.Equal(6.0, m_objDb.Calistir("SELECT ToplamCikis FROM pumaStokSonDurum WHERE StokID=@p0", stok));
                Assert.Equal(1, satir.InUse(scn, null));
                Assert.False(satir.Delete(scn, null).ErrorFound);
                Assert.Equal(0, satir.InUse(scn, null));
            }
        }
    }
}
