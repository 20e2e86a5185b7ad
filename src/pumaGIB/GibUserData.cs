/*
 * Keeps registration records keyed by four texts (VKN, document type, tag type and tag), and a
 * list that finds a record by all four at once. A new record gets empty strings and 1 January 1850
 * in each of its three dates. After construction only Tip, Unvan, the dates and Silindi can
 * change. The list's Init fills an empty Tip with "Özel", after which Kamu and Ozel test Tip
 * against fixed words.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
//
using pumaSistem;
using pumaCari;
using pumaStok;
using pumaArac;

namespace pumaGIB {
    public class GibUserData {
        private string m_strVKN;
        private string m_strDokumanTip;
        private string m_strEtiketTip;
        private string m_strEtiket;
        private string m_strTip;
        private string m_strUnvan;
        private DateTime m_dtmKayitZamani;
        private DateTime m_dtmEtiketZamani;
        private DateTime m_dtmSilinmeZamani;
        private bool m_blnSilindi;
        //
        public string VKN      { get { return m_strVKN; } }
        public string DokumanTip       { get { return m_strDokumanTip; } }
        public string EtiketTip       { get { return m_strEtiketTip; } }
        public string Etiket       { get { return m_strEtiket; } }
        public string Tip       { get { return m_strTip; }set { m_strTip = value; } }
        public string Unvan       { get { return m_strUnvan; } set { m_strUnvan = value; } }
        public DateTime KayitZamani        { get { return m_dtmKayitZamani; } set { m_dtmKayitZamani = value; } }
        public DateTime EtiketZamani { get { return m_dtmEtiketZamani; } set { m_dtmEtiketZamani = value; } }
        public DateTime SilinmeZamani { get { return m_dtmSilinmeZamani; } set { m_dtmSilinmeZamani = value; } }
        public bool Silindi { get { return m_blnSilindi; } set { m_blnSilindi = value; } }
        /// <summary>
        /// These tests use string ==, an exact ordinal match, so "fatura" or "Fatura " gives false.
        /// A record made with the parameterless constructor has an empty DokumanTip, so Fatura and
        /// Irsaliye are both false for it.
        /// </summary>
        public bool Fatura { get { return DokumanTip == "Fatura"; } }
        public bool Irsaliye { get { return DokumanTip == "İrsaliye"; } }
        public bool Kamu { get { return Tip == "Resmi"; } }
        public bool Ozel { get { return Tip == "Özel"; } }
        //
        private void Init() {
            m_strVKN = "";
            m_strDokumanTip = "";
            m_strEtiketTip = "";
            m_strEtiket = "";
            //
            m_strTip="";
            m_strUnvan="";
            m_dtmKayitZamani=new DateTime(1850,1,1);
            m_dtmEtiketZamani=new DateTime(1850,1,1);
            m_dtmSilinmeZamani=new DateTime(1850,1,1);
            m_blnSilindi=false;
        }
        public GibUserData() {
            Init();
        }
        public GibUserData(string VKN,string DokumanTip, string EtiketTip,string Etiket) {
            Init();
            m_strVKN = VKN;
            m_strDokumanTip = DokumanTip;
            m_strEtiketTip = EtiketTip;
            m_strEtiket = Etiket;
        }
}
    public class GibUserDataList:List<GibUserData> {
        /// <summary>
        /// Only an exactly empty Tip is replaced. A null Tip fails the == "" test and stays null,
        /// so Kamu and Ozel remain false for it. Records that already hold "Resmi" or any other
        /// text keep it.
        /// </summary>
        public void Init(){
            foreach (GibUserData data in this) {
                if (data.Tip == "") data.Tip = "Özel";
            }
        }
        /// <summary>
        /// Scans the list in order and compares all four keys with exact ordinal equality. The
        /// first match wins, so among duplicates the lowest index comes back; with no match the
        /// result is -1.
        /// </summary>
        public int IndexOf(string VKN,string DokumanTip, string EtiketTip,string Etiket){
            for (int i = 0; i < this.Count; i++) {
                if (this[i].VKN!=VKN) continue;
                if (this[i].DokumanTip !=DokumanTip) continue;
                if (this[i].EtiketTip !=EtiketTip) continue;
                if (this[i].Etiket != Etiket) continue;
                return i;
            }
            return -1;
        }
        /// <summary>
        /// Goes through IndexOf, so a missing key gives null rather than the exception the int
        /// indexer throws for a bad index.
        /// </summary>
        public virtual GibUserData this[string VKN,string DokumanTip, string EtiketTip,string Etiket] {
            get {
                int index = this.IndexOf(VKN,DokumanTip,EtiketTip,Etiket);
                if (index == -1) return null;
                return this[index];
            }
        }
    }
}
