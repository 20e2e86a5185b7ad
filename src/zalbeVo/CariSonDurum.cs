/*
 * Keeps a per-instance cache of account balances by currency and brings it up to date from the
 * database on request. Mevcut calls Guncelle, which either rebuilds the account's entries or reads
 * only the rows dated after its stored Guncelleme.Tarih stamp. Guncelle upserts each result into
 * m_lstDurum through CariDurumData.Durum and saves the advanced stamp through the account's view.
 * The cache and the last ResultInfo in m_objSonuc are shared by all calls on one instance. A call
 * that fails midway keeps the entries it already stored.
 */
using System;
using zalbeVo;
using System.Data.SqlClient;
using System.Data;

namespace zalbeVo
{
	public class CariSonDurum
	{
		#region Class Constructor
        private string m_strConStr;
        private string m_strKosul;
        private pumaSistem.ResultInfo m_objSonuc;
        private System.Collections.Generic.List<CariDurumData> m_lstDurum;

        public CariSonDurum(string kosul, string constr = "")
        {
            m_strKosul = kosul;
            m_strConStr = constr;
            m_lstDurum = new System.Collections.Generic.List<CariDurumData>();
        }

		#endregion
        
        public bool Guncelle(Int64 cariid)
		{
			return Guncelle(false, cariid);
		}

        /// <summary>
        /// A full reload runs when sifirla is set or when the customer's stored Guncelleme.Tarih is
        /// still DateTime.MinValue, as it is taken to be while this instance holds nothing of the
        /// customer. After that, only rows newer than that stamp are read. It
        /// returns false on any error, and the details stay in m_objSonuc.
        /// </summary>
        public bool Guncelle(bool sifirla, Int64 cariid)
        {
            SqlConnection scn = pumaSistem.Library.getSqlConnection(m_strConStr, out m_objSonuc);
            // This return comes before the try, so the finally Close is skipped; nothing was
            // opened yet.
            if (m_objSonuc.ErrorFound) return false;

            try
            {
                scn.Open();

                pumaArac.pumaAracView aGuncel;
                PersonelView pGuncel;
                pumaCariView cGuncel = new pumaCariView(scn, null, cariid);
                // Vehicle (CariTip 2) and staff (CariTip 3) accounts are loaded through their own
                // views; any other account kind leaves both null.
                aGuncel = cGuncel.CariTip == 2 ? new pumaArac.pumaAracView(scn, null, cariid) : null;
                pGuncel = cGuncel.CariTip == 3 ? new PersonelView(scn, null, cariid) : null;
                // The table used for the MAX(Tarih) grouping changes by account kind.
                string tablo = "pumaCariSonDurum";

                if (aGuncel != null)
                {
                    tablo = "pumaAracCariSonDurum";
                }
                if (pGuncel != null)
                {
                    tablo = "pumaPersonelCariSonDurum";
                }

                pumaCariSonDurumViewList sonlar = new pumaCariSonDurumViewList();

                // The reset is made only on the loaded view, so an instance that has not cached
                // this account ignores the stamp stored in the database. The Save calls below
                // write the reset value back.
                if (!m_lstDurum.Exists(d => d.CariID == cariid)) cGuncel.Guncelleme.Tarih = DateTime.MinValue;
                // The parenthesised test never holds when aGuncel or pGuncel was loaded (CariTip 2
                // or 3), so for those accounts the full branch needs sifirla. With an empty cache
                // their stamp is MinValue, and the query after this block uses it as its lower
                // bound.
                if (sifirla || (cGuncel.Guncelleme.Tarih == DateTime.MinValue && aGuncel == null && pGuncel == null))
                {
                    // Rows arrive newest first and each upsert replaces the previous one for its
                    // currency, so the entry left per currency is the oldest row's until the
                    // grouped query below overwrites it.
                    m_objSonuc = sonlar.Load(scn, null, "WHERE CariID=" + cariid, "ORDER BY Tarih DESC");
                    if (m_objSonuc.ErrorFound) return false;

                    foreach (pumaCariSonDurumView item in sonlar)
                    {
                        CariDurumData durum = new CariDurumData(item.CariID, item.ParaBirimi);
                        durum.Tarih = item.Tarih;
                        durum.ToplamBorc = item.ToplamBorc;
                        durum.ToplamAlacak = item.ToplamAlacak;
                        durum.ToplamRiskBorc = item.ToplamRiskBorc;
                        durum.ToplamRiskAlacak = item.ToplamRiskAlacak;
                        durum.GuncellemeZamani = DateTime.Now;
                        CariDurumData.Durum(m_lstDurum, durum);
                    }

                    m_objSonuc = pumaSistem.Library.executeHPQuery("SELECT ParaBirimi, CariID, MAX(Tarih) as Tarih FROM " + tablo + " WHERE CariID=" + cariid + " GROUP BY ParaBirimi, CariID", scn, null);
                    if (m_objSonuc.ErrorFound) return false;

                    foreach(DataRow dr in m_objSonuc.ResultDataSet.Tables[0].Rows)
                    {
                        DateTime tarih = DateTime.Parse(dr["Tarih"].ToString());
                        string parabirimi = dr["ParaBirimi"].ToString();
                        pumaCariBakiyeData bakiye = cGuncel.MevcutBakiye(scn, null, tarih, parabirimi);
                        if (m_objSonuc.ErrorFound) return false;

                        // (Int64)dr["CariID"] needs a bigint column; any other type throws
                        // InvalidCastException, which the generic handler catches.
                        CariDurumData durum = new CariDurumData((Int64)dr["CariID"], parabirimi);
                        durum.Tarih = tarih;
                        durum.ToplamBorc = bakiye.Borc;
                        durum.ToplamAlacak = bakiye.Alacak;
                        durum.ToplamRiskBorc = bakiye.RiskBorc;
                        durum.ToplamRiskAlacak = bakiye.RiskAlacak;
                        durum.GuncellemeZamani = DateTime.Now;
                        CariDurumData.Durum(m_lstDurum, durum);
                    }
                    // Moving the stamp to now limits the following incremental read to rows dated
                    // after this rebuild.
                    cGuncel.Guncelleme.Tarih = DateTime.Now;
                    m_objSonuc = cGuncel.Save(scn, null);
                    if (m_objSonuc.ErrorFound) return false;
                }

                // Ascending order makes the stamp, which is set from each row at the end of the
                // loop, finish at the newest Tarih read.
                m_objSonuc = sonlar.Load(scn, null, "WHERE CariID=" + cariid + " AND Tarih > '" + cGuncel.Guncelleme.Tarih.ToString("yyyy-MM-dd HH:mm:ss:fff") + "'", "ORDER BY Tarih ASC");
                if (m_objSonuc.ErrorFound) return false;
                foreach (pumaCariSonDurumView item in sonlar)
                {
                    CariDurumData durum, dbdurum;
                    string parabirimi;
                    
                    durum = new CariDurumData(cariid, item.ParaBirimi);
                    durum.Tarih = item.Tarih;
                    durum.ToplamBorc = item.ToplamBorc;
                    durum.ToplamAlacak = item.ToplamAlacak;
                    durum.ToplamRiskBorc = item.ToplamRiskBorc;
                    durum.ToplamRiskAlacak = item.ToplamRiskAlacak;
                    durum.GuncellemeZamani = DateTime.Now;
                    CariDurumData.Durum(m_lstDurum, durum);

                    // The row also updates the entry for the code DovizTipZit returns, with the
                    // sides crossed. For example, ToplamBorc 100 and ToplamAlacak 30 are stored as
                    // 100/30 under the row's own code and as 30/100 under the other, so Bakiye is
                    // 70 and -70.
                    parabirimi = pumaUretim.Library.DovizTipZit(true, item.ParaBirimi);

                    dbdurum = CariDurumData.Durum(m_lstDurum, cariid, parabirimi);
                    if (dbdurum == null)
                    {
                        dbdurum = new CariDurumData(cariid, parabirimi);
                    }
                    // The other entry's Tarih only moves forward.
                    if (dbdurum.Tarih < durum.Tarih)
                        dbdurum.Tarih = durum.Tarih;
                    dbdurum.ToplamBorc = durum.ToplamAlacak;
                    dbdurum.ToplamAlacak = durum.ToplamBorc;
                    dbdurum.ToplamRiskBorc = durum.ToplamRiskAlacak;
                    dbdurum.ToplamRiskAlacak = durum.ToplamRiskBorc;
                    dbdurum.GuncellemeZamani = DateTime.Now;
                    CariDurumData.Durum(m_lstDurum, dbdurum);

                    cGuncel.Guncelleme.Tarih = durum.Tarih;
                }

                // Saved even when no row arrived, so the in-memory stamp, including a reset made
                // above, is written back.
                m_objSonuc = cGuncel.Save(scn, null);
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
				// Also runs after closeSqlConnection; calling Close on an already closed
				// SqlConnection does nothing.
				scn.Close();
			}

		}
	
		/// <summary>
		/// Null means either a failed refresh or no cached entry for that exact, case-sensitive
		/// currency code.
		/// </summary>
		public CariDurumData Mevcut(Int64 cariid, string parabirimi = "TL")
        {
            if (!Guncelle(cariid)) return null;

            return CariDurumData.Durum(m_lstDurum, cariid, parabirimi);
        }
	}
}
