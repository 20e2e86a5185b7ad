/*
 * Holds in-memory stock in and out totals for one item in one depot, split by the Bayat flag.
 * Static helpers use a List as a store keyed by DepoID, StokID and Bayat. Durum(liste, ...) finds
 * the first match, Sil removes one, and Durum(liste, durum) replaces an entry by removing the
 * match and appending the new object. StokSonDurum changes its cache only through that last call.
 */
using System;
using System.Collections.Generic;

namespace zalbeVo
{
    public class StokDurumData
    {
        private Int64 m_lngDepoID;
        private Int64 m_lngStokID;
        private bool m_blnBayat;

        private DateTime m_dtmTarih;
        private double m_dblToplamGiris;
        private double m_dblToplamCikis;
        private DateTime m_dtmGuncellemeZamani;

        public Int64 DepoID
        {
            get { return m_lngDepoID; }
            set { m_lngDepoID = value; }
        }

        public Int64 StokID
        {
            get { return m_lngStokID; }
            set { m_lngStokID = value; }
        }

        public bool Bayat
        {
            get { return m_blnBayat; }
            set { m_blnBayat = value; }
        }

        public DateTime Tarih
        {
            get { return m_dtmTarih; }
            set { m_dtmTarih = value; }
        }

        public double ToplamGiris
        {
            get { return m_dblToplamGiris; }
            set { m_dblToplamGiris = value; }
        }

        public double ToplamCikis
        {
            get { return m_dblToplamCikis; }
            set { m_dblToplamCikis = value; }
        }

        public DateTime GuncellemeZamani
        {
            get { return m_dtmGuncellemeZamani; }
            set { m_dtmGuncellemeZamani = value; }
        }

        public double Mevcut
        {
            get
            {
                // Computed on each read: ToplamGiris 50 and ToplamCikis 20 give 30, and the value
                // goes negative when more has gone out than came in.
                return m_dblToplamGiris - m_dblToplamCikis;
            }
        }

        /// <summary>
        /// Tarih starts at DateTime.MinValue, so any dated row counts as newer in StokSonDurum's
        /// forward-only date update.
        /// </summary>
        public StokDurumData(Int64 depoid, Int64 stokid, bool bayat)
        {
            m_lngDepoID = depoid;
            m_lngStokID = stokid;
            m_blnBayat = bayat;

            m_dtmTarih = DateTime.MinValue;
            m_dblToplamGiris = 0;
            m_dblToplamCikis = 0;
            m_dtmGuncellemeZamani = DateTime.Now;
        }

        /// <summary>
        /// Returns the first entry matching all three keys, or null if none matches; an empty list
        /// gives null.
        /// </summary>
        public static StokDurumData Durum(List<StokDurumData> liste, Int64 depoid, Int64 stokid, bool bayat)
        {
            foreach (StokDurumData item in liste)
            {
                if (item.StokID == stokid)
                {
                    if (item.DepoID == depoid)
                    {
                        if (item.Bayat == bayat)
                        {
                            return item;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes the first match only and does nothing when nothing matches.
        /// </summary>
        public static void Sil(List<StokDurumData> liste, Int64 depoid, Int64 stokid, bool bayat)
        {
            int index = -1;
            for(int i = 0; i < liste.Count; i++)
            {
                if (liste[i].StokID == stokid)
                {
                    if (liste[i].DepoID == depoid)
                    {
                        if (liste[i].Bayat == bayat)
                        {
                            index = i;
                            break;
                        }
                    }
                }

            }
            if (index > -1)
                liste.RemoveAt(index);
        }

        /// <summary>
        /// A replaced entry moves to the end of the list. The passed object itself is stored, so
        /// the caller's later changes to it show in the list.
        /// </summary>
        public static void Durum(List<StokDurumData> liste, StokDurumData durum)
        {
            Sil(liste, durum.DepoID, durum.StokID, durum.Bayat);
            liste.Add(durum);
        }

    }
}
