/*
 * Works out an account's total debit, total credit and net balance up to a given moment from two
 * tables of the company schema. Each amount is kept as figure text and as words, together with a
 * label for the side the balance falls on. All the work is done in the constructor; afterwards the
 * object only hands out the stored strings.
 */
using System;
using System.Data.SqlClient;
//
using pumaSistem;

namespace pumaYazdir {
    public class CariDurum {
        private readonly string m_strBorcAlacak;
        private readonly string m_strBorcAlacakKisa;
        private readonly string m_strBorc;
        private readonly string m_strBorcYazi;
        private readonly string m_strAlacak;
        private readonly string m_strAlacakYazi;
        private readonly string m_strBakiye;
        private readonly string m_strBakiyeYazi;
        //
        public string BorcAlacak { get { return m_strBorcAlacak; } }
        public string BorcAlacakKisa { get { return m_strBorcAlacakKisa; } }
        public string Borc { get { return m_strBorc; } }
        public string BorcYazi { get { return m_strBorcYazi; } }
        public string Alacak { get { return m_strAlacak; } }
        public string AlacakYazi { get { return m_strAlacakYazi; } }
        public string Bakiye { get { return m_strBakiye; } }
        public string BakiyeYazi { get { return m_strBakiyeYazi; } }
        //
        public CariDurum(SqlConnection scn,SqlTransaction trn,long cariid,DateTime tarih) {
            // Tolerance for the balance test: a difference of at most 0.01 either way counts as
            // settled.
            const decimal kurus=0.01m;
            string ss,tblCariHarFat= Program.Sirket + ".CariHareketFat",tblCariHarHiz= Program.Sirket + ".CariHareketHizFat",
                ssBorc,ssAlacak;
            // The invariant culture keeps the literal in yyyy-MM-dd HH:mm:ss whatever the thread
            // culture. The <= comparison in both queries includes movements stamped at exactly
            // this moment.
            string sTarih = "'" + tarih.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
            //
            ssBorc = @"(SELECT ISNULL(SUM(CHF.Borc),0)
FROM " + tblCariHarFat + @" AS CHF (NOLOCK) WHERE CHF.CariId=#CariId AND CHF.Tarih<=#Tarih)
+(SELECT ISNULL(SUM(CHH.Borc),0)
FROM " + tblCariHarHiz + @" AS CHH (NOLOCK)
WHERE CHH.CariId=#CariId AND CHH.HizmetSatir IS NULL AND CHH.HamSatir IS NULL AND CHH.Tarih<=#Tarih)";
            // The debit and credit totals; the balance is their difference.
            ssAlacak = @"(SELECT ISNULL(SUM(CHF.Alacak),0)
FROM " + tblCariHarFat + @" AS CHF (NOLOCK) WHERE CHF.CariId=#CariId AND CHF.Tarih<=#Tarih)
+(SELECT ISNULL(SUM(CHH.Alacak),0)
FROM " + tblCariHarHiz + @" AS CHH (NOLOCK)
WHERE CHH.CariId=#CariId AND CHH.HizmetSatir IS NULL AND CHH.HamSatir IS NULL AND CHH.Tarih<=#Tarih)";
            //
            decimal borc = Convert.ToDecimal(pumaSistem.SistemSorgu.Deger(scn,trn,ss=ssBorc.Replace("#CariId",cariid.ToString())
                .Replace("#Tarih",sTarih)));
            // #CariId and #Tarih are replaced as text in each query before SistemSorgu.Deger runs
            // it. ISNULL(…,0) on every SUM makes an account with no rows total 0 instead of DB
            // null. Rows of the second table with HizmetSatir or HamSatir set are left out of both
            // totals.
            decimal alacak = Convert.ToDecimal(pumaSistem.SistemSorgu.Deger(scn,trn,ss=ssAlacak.Replace("#CariId",cariid.ToString())
                .Replace("#Tarih", sTarih)));
            decimal bakiye=0m;
            string _borcalacak = "-";
            // Example: borc 150.00 and alacak 50.00 give label "Borç" with bakiye 100.00.
            if (borc>=0m) {
                // Example: borc 40.00 and alacak 100.00 give −60.00, which is below −0.01, so the
                // label is Alacak and bakiye is 60.00.
                if (borc - alacak < kurus * -1) {
                    bakiye = alacak - borc; _borcalacak = "Alacak";
                } else if (borc - alacak > kurus) {
                    bakiye=borc-alacak; _borcalacak = "Borç";
                } else {
                    // Values exactly 0.01 apart also land here: 100.01 against 100.00 gives 0.01,
                    // which is not > 0.01, so bakiye is 0 and the label is empty.
                    bakiye = 0m; _borcalacak = "";
                }
            } else {
                if (alacak-borc < kurus * -1) {
                    bakiye = borc - alacak; _borcalacak = "Borç";
                } else if (alacak-borc > kurus) {
                    bakiye=alacak-borc; _borcalacak = "Alacak";
                } else {
                    bakiye = 0m; _borcalacak = "";
                }
            }
            // The short form is the first letter, "B" or "A", and it is empty when the account is
            // settled.
            m_strBorcAlacak = _borcalacak; m_strBorcAlacakKisa = _borcalacak.Length > 0 ? _borcalacak.Substring(0,1) : "";
            // Figure forms are the amount in figures (n2, as the printed items), word forms spell it out.
            m_strBorc = String.Format("{0:n2}", borc);
            m_strBorcYazi = pumaSistem.SistemMetot.ParaToWords(borc);
            m_strAlacak = String.Format("{0:n2}", alacak);
            m_strAlacakYazi = pumaSistem.SistemMetot.ParaToWords(alacak);
            m_strBakiye = String.Format("{0:n2}", bakiye);
            m_strBakiyeYazi = pumaSistem.SistemMetot.ParaToWords(bakiye);
        }
    }
}
