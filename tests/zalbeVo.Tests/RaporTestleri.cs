/*
 * Runs one counter-sale row through its whole life on an open connection. Save inserts it and
 * returns the new pool id in Return1, the id-and-zero constructor loads it, a second Save updates
 * it, the list loads it by filter, and Delete removes it, with InUse counting the row after each
 * step. A second test sets the static Sistem.Istake and checks that Save then writes nothing.
 */
using System;
using System.Data.SqlClient;
using pumaRapor;
using pumaSistem;
using Xunit;

namespace zalbeVo.Tests
{
    /// <summary>Counter-sales report rows saved through pdyRaporHavuzTezgahSatisSave.</summary>
    [Collection("sql")]
    public class RaporTestleri
    {
        private readonly SqlFixture m_objDb;

        public RaporTestleri(SqlFixture db)
        {
            m_objDb = db;
        }

        [Fact]
        public void RaporHavuzTezgahSatis_SavesLoadsListsAndDeletesARow()
        {
            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                RaporHavuzTezgahSatis satis = new RaporHavuzTezgahSatis();
                satis.StokKod = "EKM-01";
                satis.StokIsim = "Somun ekmek";
                satis.Miktar1 = 3;
                satis.Fiyat = 2.5;
                satis.Tutar = 7.5;
                satis.Iade = true;
                satis.Tarih = new DateTime(2026, 12, 10);

                // Return1 carries the HavuzID as a long, and InUse then finds exactly this one
                // row.
                ResultInfo ri = satis.Save(scn, null);
                Assert.True(ri.Sonuc);
                long havuz = (long)ri.Return1;
                Assert.True(havuz > 0);
                Assert.Equal(1, satis.InUse(scn, null));

                RaporHavuzTezgahSatis okunan = new RaporHavuzTezgahSatis(havuz, 0);
                Assert.Equal("EKM-01", okunan.StokKod);
                Assert.Equal(7.5, okunan.Tutar);
                Assert.True(okunan.Iade);
                Assert.Equal(new DateTime(2026, 12, 10), okunan.Tarih);

                // Saving the loaded row again updates it in place.
                okunan.Tutar = 9;
                // The same HavuzID comes back and only one row has it, so the update did not
                // insert a copy.
                Assert.Equal(havuz, (long)okunan.Save(scn, null).Return1);
                Assert.Equal(1L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM RaporHavuzTezgahSatis WHERE HavuzID=@p0", havuz)));

                RaporHavuzTezgahSatisList liste = new RaporHavuzTezgahSatisList();
                Assert.True(liste.Load(scn, null, "HavuzID = " + havuz, " ORDER BY KalemNo").Sonuc);
                // The list's indexer takes the same pair as the constructor, pool id and 0, and
                // shows the updated 9.
                Assert.Equal(9, liste[havuz, 0].Tutar);

                Assert.True(okunan.Delete(scn, null).Sonuc);
                Assert.Equal(0, okunan.InUse(scn, null));
                // After Delete, a load by the same pool id reports failure instead of returning
                // the old row.
                Assert.False(new RaporHavuzTezgahSatis(scn, null, havuz, 0).Load(scn, null, "HavuzID = " + havuz).Sonuc);
            }
        }

        [Fact]
        public void RaporHavuzTezgahSatis_SaveIsRefusedWhileAnotherUserHoldsTheLock()
        {
            using (SqlConnection scn = new SqlConnection(m_objDb.ConnStr))
            {
                scn.Open();
                RaporHavuzTezgahSatis satis = new RaporHavuzTezgahSatis();
                satis.StokKod = "KILITLI";
                // Istake is static, so it is reset in finally; left set, it would refuse saves in
                // the other tests of the sql collection.
                Sistem.Istake = true;
                try
                {
                    Assert.False(satis.Save(scn, null).Sonuc);
                }
                finally
                {
                    Sistem.Istake = false;
                }
                // A refused save leaves no row with that code.
                Assert.Equal(0L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM RaporHavuzTezgahSatis WHERE StokKod=@p0", "KILITLI")));
            }
        }
    }
}
