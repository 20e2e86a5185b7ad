/*
 * Keeps a per-instance cache of stock totals for one depot, fixed at construction, and refreshes
 * it one item at a time. Mevcut calls Guncelle, which either rebuilds the item's entries or reads
 * only rows dated after the item's stored Guncelleme.Tarih stamp. Guncelle upserts the results
 * into m_lstDurum through StokDurumData.Durum and saves the advanced stamp. DurumListe is
 * separate: a static read of the stored totals table that touches no instance state.
 */
using System;
using System.Linq;
using zalbeVo;
using System.Data.SqlClient;
using System.Data;
using pumaSistem;

namespace zalbeVo
{
	public class StokSonDurum
	{
		#region Class Constructor
        private string m_strConStr;
        private Int64 m_lngDepoID;
        private pumaSistem.ResultInfo m_objSonuc;
        /// <summary>
        /// Every entry added here carries m_lngDepoID as its DepoID, because all of Guncelle's
        /// queries filter on this depot.
        /// </summary>
        private System.Collections.Generic.List<StokDurumData> m_lstDurum;

        public StokSonDurum(Int64 depoid, string constr = "")
        {
            m_lngDepoID = depoid;
            m_strConStr = constr;
            m_lstDurum = new System.Collections.Generic.List<StokDurumData>();
        }

		#endregion
        
        public bool Guncelle(Int64 stokid)
		{
			return Guncelle(false, stokid);
		}

        /// <summary>
        /// A full rebuild runs when sifirla is set, or when the stock's stamp is DateTime.MinValue
        /// (as it is taken to be while this instance holds nothing of the stock) and the depot is
        /// not Library.DepoOzel. After that, only rows newer than the stamp are loaded. Any failure returns false, with the details in m_objSonuc.
        /// </summary>
        public bool Guncelle(bool sifirla, Int64 stokid)
        {
            SqlConnection scn = pumaSistem.Library.getSqlConnection(m_strConStr, out m_objSonuc);
            // Returns before the try, so the finally Close is skipped; nothing was opened.
            if (m_objSonuc.ErrorFound) return false;

            try
            {
                scn.Open();

				pumaStokView sGuncel = new pumaStokView(scn, null, stokid);
                pumaMerkezStokView mGuncel;

                // Only the Library.DepoOzel depot loads this view. Its presence selects
                // pumaMerkezSonDurum and stops the full rebuild from starting on its own, so that
                // depot's first refresh goes straight to the incremental query.
                if (m_lngDepoID == Library.DepoOzel) mGuncel = new pumaMerkezStokView(scn, null, stokid);
                else mGuncel = null;

                string tablo = "pumaDepoSonDurum";

                if (mGuncel != null)
                {
                    tablo = "pumaMerkezSonDurum";
                }

                pumaStokSonDurumViewList sonlar = new pumaStokSonDurumViewList();

                // The reset happens only in memory, so until this instance has cached the item the
                // stored stamp is ignored. The Save calls below write the value back.
                if (!m_lstDurum.Exists(d => d.StokID == stokid)) sGuncel.Guncelleme.Tarih = DateTime.MinValue;
                if (sifirla || (sGuncel.Guncelleme.Tarih == DateTime.MinValue && mGuncel == null))
                {
                    // Newest rows come first and each one replaces the previous entry with the
                    // same Bayat flag, so the oldest row per flag remains until the grouped query
                    // below overwrites it.
                    m_objSonuc = sonlar.Load(scn, null, "WHERE DepoID=" + m_lngDepoID + " AND StokID=" + stokid, "ORDER BY Tarih DESC");
                    if (m_objSonuc.ErrorFound) return false;

                    foreach (pumaStokSonDurumView item in sonlar)
                    {
                        StokDurumData durum = new StokDurumData(item.DepoID, item.StokID, item.BayatStok);
                        durum.Tarih = item.Tarih;
                        durum.ToplamGiris = item.ToplamGiris;
                        durum.ToplamCikis = item.ToplamCikis;
                        durum.GuncellemeZamani = DateTime.Now;
                        StokDurumData.Durum(m_lstDurum, durum);
                    }

                    m_objSonuc = pumaSistem.Library.executeHPQuery("SELECT DepoID, StokID, BayatStok, MAX(Tarih) as Tarih FROM " + tablo + " WHERE DepoID=" + m_lngDepoID + " AND StokID=" + stokid + " GROUP BY DepoID, StokID, BayatStok", scn, null);
                    if (m_objSonuc.ErrorFound) return false;

                    foreach(System.Data.DataRow dr in m_objSonuc.ResultDataSet.Tables[0].Rows)
                    {
                        DateTime tarih = DateTime.Parse(dr["Tarih"].ToString());
                        bool bayat = Boolean.Parse(dr["BayatStok"].ToString());

                        DateTime toptarih;
                        double toplamgiris;
                        double toplamcikis;

                        // The in and out totals at each flag's latest date come from
                        // getDepoStokMevcut and replace the cached entry.
                        m_objSonuc = pumaSistem.Library.getDepoStokMevcut(scn, null, out toptarih, out toplamgiris, out toplamcikis, (Int64)dr["DepoID"], (Int64)dr["StokID"], bayat, tarih);
                        if (m_objSonuc.ErrorFound) return false;

                        StokDurumData durum = new StokDurumData((Int64)dr["DepoID"], (Int64)dr["StokID"], bayat);
                        durum.Tarih = tarih;
                        durum.ToplamGiris = toplamgiris;
                        durum.ToplamCikis = toplamcikis;
                        durum.GuncellemeZamani = DateTime.Now;
                        StokDurumData.Durum(m_lstDurum, durum);
                    }

                    // The stamp moves to now, so the following incremental read picks up only rows
                    // after this rebuild.
                    sGuncel.Guncelleme.Tarih = DateTime.Now;
                    m_objSonuc = sGuncel.Save(scn, null);
                    if (m_objSonuc.ErrorFound) return false;
                }

                // Ascending order lets the stamp, set from each row in turn, finish at the newest
                // Tarih read.
                m_objSonuc = sonlar.Load(scn, null, "WHERE DepoID=" + m_lngDepoID + " AND StokID=" + stokid + " AND Tarih > '" + sGuncel.Guncelleme.Tarih.ToString("yyyy-MM-dd HH:mm:ss:fff") + "'", "ORDER BY Tarih ASC");
                if (m_objSonuc.ErrorFound) return false;
                foreach (pumaStokSonDurumView item in sonlar)
                {
                    StokDurumData durum, dbdurum;
                    
                    durum = new StokDurumData(m_lngDepoID, stokid, item.BayatStok);
                    durum.Tarih = item.Tarih;
                    durum.ToplamGiris = item.ToplamGiris;
                    durum.ToplamCikis = item.ToplamCikis;
                    durum.GuncellemeZamani = DateTime.Now;
                    StokDurumData.Durum(m_lstDurum, durum);

                    // Outside pumaPOS.Library.DepoUretim, each row is also copied into the
                    // Bayat=false entry. For example, a row with BayatStok true, ToplamGiris 10
                    // and ToplamCikis 4 is stored under true and again as 10/4 under false.
                    bool bayat = m_lngDepoID == pumaPOS.Library.DepoUretim ? item.BayatStok : false;

                    dbdurum = StokDurumData.Durum(m_lstDurum, m_lngDepoID, stokid, bayat);
                    if (dbdurum == null)
                    {
                        dbdurum = new StokDurumData(m_lngDepoID, stokid, bayat);
                    }
                    if (dbdurum.Tarih < durum.Tarih)
                        dbdurum.Tarih = durum.Tarih;
                    // In and out are overwritten, not added. When bayat equals item.BayatStok,
                    // this replaces the entry stored just above.
                    dbdurum.ToplamGiris = durum.ToplamGiris;
                    dbdurum.ToplamCikis = durum.ToplamCikis;
                    dbdurum.GuncellemeZamani = DateTime.Now;
                    StokDurumData.Durum(m_lstDurum, dbdurum);

                    sGuncel.Guncelleme.Tarih = durum.Tarih;
                }

                // Saved even when no row arrived, writing back the current in-memory stamp.
                m_objSonuc = sGuncel.Save(scn, null);
                if (m_objSonuc.ErrorFound) return false;

                m_objSonuc = pumaSistem.Library.closeSqlConnection(scn, null);
				if (m_objSonuc.ErrorFound) return false;
				return true;

			}
			catch (SqlException SqlErr)
			{
				m_objSonuc.ErrorFound = true;
				m_objSonuc.ErrorCode = SqlErr.Number.ToString();
				m_objSonuc.ErrorDescription = SqlErr.Message.ToString();
				return false;
			}
			catch (Exception err)
			{
				m_objSonuc.ErrorFound = true;
				m_objSonuc.ErrorCode = err.Source.ToString();
				m_objSonuc.ErrorDescription = err.Message.ToString();
				return false;
			}
			finally
			{
				// Runs on every return inside the try, including after closeSqlConnection; Close
				// on a closed SqlConnection does nothing.
				scn.Close();
			}

		}
	
		/// <summary>
		/// The depot switches to DepoUretim only when bayat is requested and BayatVarmi confirms
		/// it. Every cached entry carries m_lngDepoID, so after that switch a match exists only if
		/// this instance's depot is DepoUretim. Null also comes back when the refresh fails.
		/// </summary>
		public StokDurumData Mevcut(Int64 stokid, bool bayat, bool havuz = true)
        {
			if (!Guncelle(stokid))
				return null;

			Int64 depoid = (bayat && pumaPOS.Library.BayatVarmi(stokid)) ? pumaPOS.Library.DepoUretim : m_lngDepoID;
			return StokDurumData.Durum(m_lstDurum, depoid, stokid, bayat);
        }

        /// <summary>
        /// The refresh runs for this instance's depot, so the lookup succeeds only when the chosen
        /// depot, depoid or DepoUretim, equals m_lngDepoID.
        /// </summary>
        public StokDurumData Mevcut(Int64 depoid, Int64 stokid, bool bayat, bool havuz = true)
        {
			if (!Guncelle(stokid))
				return null;

			Int64 hdepoid = (bayat && pumaPOS.Library.BayatVarmi(stokid)) ? pumaPOS.Library.DepoUretim : depoid;
			return StokDurumData.Durum(m_lstDurum, hdepoid, stokid, bayat);
        }

        /// <summary>
        /// Reads the stored rows for depoid on the caller's connection and transaction into new
        /// objects, leaving every cache untouched. A failed query returns an empty list and drops
        /// the error. The direct casts need non-NULL bigint, bit, datetime and float columns,
        /// otherwise InvalidCastException reaches the caller.
        /// </summary>
        public static System.Collections.Generic.List<StokDurumData> DurumListe(SqlConnection scn, SqlTransaction trn, Int64 depoid, bool havuz)
        {
            System.Collections.Generic.List<StokDurumData> liste = new System.Collections.Generic.List<StokDurumData>();

            pumaSistem.ResultInfo sonuc = pumaSistem.Library.executeHPQuery("SELECT DepoID, StokID, BayatStok, Tarih, ToplamGiris, ToplamCikis, GuncellemeZamani FROM pumaStokSonDurum WHERE DepoID=" + depoid, scn, trn);
			if (sonuc.ErrorFound) return liste;

			foreach (System.Data.DataRow dr in sonuc.ResultDataSet.Tables[0].Rows)
            {
                liste.Add(new StokDurumData((Int64)dr["DepoID"], (Int64)dr["StokID"], (bool)dr["BayatStok"]));
                liste.Last().Tarih = (DateTime)dr["Tarih"];
                liste.Last().ToplamGiris = (double)dr["ToplamGiris"];
                liste.Last().ToplamCikis = (double)dr["ToplamCikis"];
                liste.Last().GuncellemeZamani = (DateTime)dr["GuncellemeZamani"];
            }

            return liste;
        }
	}
}
