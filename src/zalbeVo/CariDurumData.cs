/*
 * Keeps in-memory balance totals for one account in one currency. Static helpers treat a plain
 * List of these objects as a store keyed by the pair CariID and ParaBirimi. Durum(liste, cariid,
 * parabirimi) finds an entry, Sil drops one, and Durum(liste, durum) replaces an entry by removing
 * the match and appending the new object. CariSonDurum changes its cache only through that last
 * call, so each key appears there at most once.
 */
using System;
using System.Collections.Generic;

namespace zalbeVo
{
    public class CariDurumData
    {
        private Int64 m_lngCariID;
        private string m_strParaBirimi;

        private DateTime m_dtmTarih;
        private double m_dblToplamBorc;
        private double m_dblToplamAlacak;
        private double m_dblToplamRiskBorc;
        private double m_dblToplamRiskAlacak;
        private DateTime m_dtmGuncellemeZamani;

        public Int64 CariID
        {
            get { return m_lngCariID; }
            set { m_lngCariID = value; }
        }

        public string ParaBirimi
        {
            get { return m_strParaBirimi; }
            set { m_strParaBirimi = value; }
        }

        public DateTime Tarih
        {
            get { return m_dtmTarih; }
            set { m_dtmTarih = value; }
        }

        public double ToplamBorc
        {
            get { return m_dblToplamBorc; }
            set { m_dblToplamBorc = value; }
        }

        public double ToplamAlacak
        {
            get { return m_dblToplamAlacak; }
            set { m_dblToplamAlacak = value; }
        }

        public double ToplamRiskBorc
        {
            get { return m_dblToplamRiskBorc; }
            set { m_dblToplamRiskBorc = value; }
        }

        public double ToplamRiskAlacak
        {
            get { return m_dblToplamRiskAlacak; }
            set { m_dblToplamRiskAlacak = value; }
        }

        public DateTime GuncellemeZamani
        {
            get { return m_dtmGuncellemeZamani; }
            set { m_dtmGuncellemeZamani = value; }
        }

        public double Bakiye
        {
            get
            {
                // Computed on each read and never stored: ToplamBorc 150 and ToplamAlacak 40 give
                // 110, and a negative result means the Alacak side is larger.
                return m_dblToplamBorc - m_dblToplamAlacak;
            }
        }

        public double RiskBakiye
        {
            get
            {
                // Same rule over the risk totals: ToplamRiskBorc 20 and ToplamRiskAlacak 35 give
                // -15.
                return m_dblToplamRiskBorc - m_dblToplamRiskAlacak;
            }
        }

        public CariDurumData(Int64 cariid, string parabirimi = "TL")
        {
            m_lngCariID = cariid;
            m_strParaBirimi = parabirimi;

            m_dtmTarih = DateTime.MinValue;
            m_dblToplamBorc = 0;
            m_dblToplamAlacak = 0;
            m_dblToplamRiskBorc = 0;
            m_dblToplamRiskAlacak = 0;
            m_dtmGuncellemeZamani = DateTime.Now;
        }

        /// <summary>
        /// Linear scan that returns the first entry matching both keys, or null when none does,
        /// including on an empty list. ParaBirimi is compared with string ==, which is ordinal and
        /// case-sensitive, so "TL" and "tl" are different keys.
        /// </summary>
        public static CariDurumData Durum(List<CariDurumData> liste, Int64 cariid, string parabirimi)
        {
            foreach (CariDurumData item in liste)
            {
                if (item.CariID == cariid)
                {
                    if (item.ParaBirimi == parabirimi)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes only the first matching entry and does nothing when there is none; if the list
        /// ever held duplicates, the later ones would stay.
        /// </summary>
        public static void Sil(List<CariDurumData> liste, Int64 cariid, string parabirimi)
        {
            int index = -1;
            for(int i = 0; i < liste.Count; i++)
            {
                if (liste[i].CariID == cariid)
                {
                    if (liste[i].ParaBirimi == parabirimi)
                    {
                        index = i;
                        break;
                    }
                }

            }
            if (index > -1)
                liste.RemoveAt(index);
        }

        /// <summary>
        /// Upsert. Because the old entry is removed before the add, a replaced entry moves to the
        /// end of the list. The object passed in becomes the stored one, so later changes to it
        /// show up in the list. A null durum throws NullReferenceException on the first property
        /// read.
        /// </summary>
        public static void Durum(List<CariDurumData> liste, CariDurumData durum)
        {
            Sil(liste, durum.CariID, durum.ParaBirimi);
            liste.Add(durum);
        }


    }
}
