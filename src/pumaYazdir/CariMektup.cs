/*
 * Prints one letter a page for each account card in a list, each giving the card's balance as of
 * the letter date. The constructor loads the design and works out every card's CariDurum in
 * advance, keyed by CariID. On each PrintPage call, SayfaYazdir replaces the design's columns and
 * METIN field for the current card, refills the Cikti objects and draws. m_intSayfa counts from 1,
 * marks the card being printed, and carries across calls.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
//
using pumaSistem;

namespace pumaYazdir {
    public class CariMektup {
        //
        private Dizayn m_objDizayn;
        private SahaTaslak m_objSahaTaslak;
        private Cikti m_objCikti;
        private pumaCari.CariKartList m_lstCari;
        /// <summary>
        /// Filled by indexer assignment, so a CariID that appears twice in the list does not throw;
        /// both of its pages use one balance.
        /// </summary>
        System.Collections.Generic.Dictionary<long, CariDurum> m_dicDurum;
        private int m_intSayfa;
        /// <summary>
        /// Used as the balance date for every card, and printed through the TARIH token.
        /// </summary>
        private DateTime m_dtmMektup;
        private DateTime m_dtmDuzenleme;
        //
        public CariMektup(
            SqlConnection scn,SqlTransaction trn,string dizaynkod,
            pumaCari.CariKartList liste,DateTime mektup,DateTime duzenleme
        ){
            //
            // DIZAYN
            //
            m_objDizayn = new Dizayn(EvrakTip.EkstreMektup,SayfaTip.A5_Yatay);
            m_objDizayn.Yukle(scn,trn,dizaynkod);
            m_objDizayn.LogoYenile(scn,trn);
            //
            // SAHA TASLAK
            //
            m_objSahaTaslak = new SahaTaslak(this.m_objDizayn);
            // The Cikti shares m_objDizayn, so it draws the columns and the METIN field that
            // SayfaYazdir changes on the design.
            m_objCikti = new Cikti(m_objDizayn,m_objSahaTaslak);
            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            // DEGISKENLER
            //
            m_lstCari = liste;
            m_dicDurum = new System.Collections.Generic.Dictionary<long, CariDurum>(m_lstCari.Count);
            foreach (var cari in m_lstCari) {
                m_dicDurum[cari.CariID] = new CariDurum(scn, trn, cari.CariID, mektup);
            }
            m_dtmMektup = mektup;
            // Pages count from 1: page n prints card n−1 of the list.
            m_intSayfa = 1;
            m_dtmDuzenleme = duzenleme;
        }
        public void Yazdir(Form owner,bool preview)    {
            SayfaAyar dlg = new SayfaAyar(true);
            if (dlg.ShowDialog(owner) != DialogResult.OK) return;
            //
            if (preview) {
                PrintDocument pdoc = new PrintDocument();
                pdoc.PrintPage += SayfaYazdir;
                pdoc.OriginAtMargins = true;
                m_objCikti.SayfaAyar(pdoc);
                dlg.Uygula(pdoc);
                System.Windows.Forms.PrintPreviewDialog preview_dlg = new System.Windows.Forms.PrintPreviewDialog();
                preview_dlg.Document = pdoc;
                preview_dlg.ShowDialog(owner);
            } else {
                PrintDocument pdoc = new PrintDocument();
                pdoc.PrintPage += SayfaYazdir;
                pdoc.OriginAtMargins = true;
                m_objCikti.SayfaAyar(pdoc);
                dlg.Uygula(pdoc);

                pdoc.Print();
            }
        }
        /// <summary>
        /// One letter a page: the card of page m_intSayfa; the count starts again after the last.
        /// </summary>
        private void SayfaYazdir(object sender, PrintPageEventArgs e) {
            Graphics gph = e.Graphics;
            Dizayn dzn = m_objDizayn;
            SahaTaslak stsl=m_objSahaTaslak;
            // KolonEkle ignores a column whose Sira or header matches an existing one. The list is
            // therefore cleared before the single 650-wide address column is added on each page.
            dzn.KolonListe.Clear();
            dzn.KolonEkle(new DizaynKolon("Adres Bilgileri", "", 650, HizaYatay.Sola, HizaDikey.Yukari));
            //
            StringBuilder st;
            int stlen;
            DizaynSaha metin;
            // With an empty list nothing is drawn and HasMorePages comes out false (1 <= 0), so
            // the job is one blank page.
            if (m_lstCari.Count > 0) {
                pumaCari.CariKart card = m_lstCari[m_intSayfa - 1];
                // Lookups take the earliest object added under a name. Without this reset, the
                // first card's objects would still answer on every later page.
                m_objCikti.NesneSifirla();
                m_objCikti.NesneEkle("CARI",0,card);
                m_objCikti.NesneEkle("EVRAK_TIP",0,m_objDizayn.EvrakTipi);
                m_objCikti.NesneEkle("CARI_DURUM",0, m_dicDurum[card.CariID]);
                m_objCikti.NesneEkle("TARIH",0,m_dtmMektup);

                st = new StringBuilder(500);
                //
                st.Append("SAYIN YETKİLİ(LER)A, CARİ KODUNUZ : ");
                st.Append(card.CariKod);
                st.Append(" İLE HESABINIZ VE TABLOMUZ DETAY VE BAKİYELERİNE");
                st.Append(";\r\n");
                stlen = st.Length;
                //
                switch (m_dicDurum[card.CariID].BorcAlacak) {
                    case "Borç":
                        st.Append("BİLGİLERİ YAZILI OLAN ");
                        st.Append(m_dicDurum[card.CariID].Bakiye);
                        st.Append(" BORÇLA BORÇLU OLARAK ORTAYA ÇIKMAKTADIR.");
                        break;
                    case "Alacak":
                        st.Append("BİLGİLERİ YAZILI OLAN ");
                        st.Append(m_dicDurum[card.CariID].Bakiye);
                        st.Append(" ALACAĞINIZ VARDIR.");
                        break;
                    default:
                        st.Length = stlen;
                        st.Append("BORÇ VE ALACAĞINIZ YOKTUR.");
                        break;
                }
                st.Append("\r\n");
                //
                metin = dzn.SahaGetir("METIN");
                if (metin != null) dzn.SahaCikar(metin);
                dzn.SahaEkle(new DizaynSaha(
                    "METIN", st.ToString(),
                    dzn.FontBilgiSaha, HizaYatay.Sola, HizaDikey.Yukari,
                    new Point(20, 80), new Size(640, 70)));
                // BilgiDoldur draws only the fields that m_objSahaTaslak.Cikis accepts, so METIN
                // is handed to the SahaTaslak again on each page.
                stsl.CikisSaha("METIN");
                //
                m_objCikti.Yaz(gph, 0); m_intSayfa++;
            }
            // Example: 3 cards print pages for cards 1, 2 and 3. After the third page m_intSayfa
            // is 4, above the count, so printing stops and the counter returns to 1 for the next
            // run.
            e.HasMorePages = m_intSayfa <= m_lstCari.Count;
            if (!e.HasMorePages) m_intSayfa = 1;
        }
    }
}
