/*
 * Prints one ledger row picked by Id. The constructor loads the design and logo, reads the row and
 * its account card, and registers both with the account's balance under fixed names. It then adds
 * a debit item and a credit item, both numbered 0, so they share the first table row and the job
 * is one page. The rounding step and currency for the amounts come from the setting returned by
 * dbo.ParaKurus(). A column code of 2 adds a description item on the same row, and Yazdir and
 * SayfaYazdir print as a paged document.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
//
using pumaSistem;

namespace pumaYazdir {
    public class CariHareket {
        private Dizayn m_objDizayn;
        private SahaTaslak m_objSahaTaslak;
        private Cikti m_objCikti;
        //
        private int m_intSayfaSayi;
        private int m_intSayfa;
        /// <summary>
        /// Start item of the next page; it goes back to 0 after the last page.
        /// </summary>
        private int m_intKalem;
        //
        public CariHareket(
            SqlConnection scn,SqlTransaction trn,string dizaynkod,
            long id
        ){
            string
                ss;
            //
            // DIZAYN
            //
            m_objDizayn = new Dizayn(EvrakTip.CariHareket,SayfaTip.A5_Yatay);
            m_objDizayn.Yukle(scn,trn,dizaynkod);
            m_objDizayn.LogoYenile(scn,trn);
            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            //
            // SAHA TASLAK
            //
            m_objSahaTaslak = new SahaTaslak(this.m_objDizayn);
            m_objSahaTaslak.KolonSet("KOLON_1","Hesap\r\nKodu",120,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_2","Hesap Adı",450,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_3","Borç",90,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_4","Alacak",90,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_5","Açıklama",135,HizaYatay.Ortaya,HizaDikey.Yukari);
            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            // DEGISKENLER
            //
            DataRow rowCariHar, rowCari;
            //
            // DTB - CARI HAREKET
            //
            ss = "SELECT * FROM " + Program.Sirket + ".CariHareket WHERE Id=" + id.ToString();
            rowCariHar = SistemSorgu.Satir(scn,trn,ss);
            // The card is found through the row's CariId.
            rowCari = SistemSorgu.Satir(scn,trn,"SELECT * FROM "+Program.Sirket+".CariKart WHERE CariId=#CariId".Replace("#CariId",rowCariHar["CariId"].ToString()));
            //////////////////////////////////////////////////////////////////////////////////////////////////////////////
            // NESNELER
            //
            m_objCikti = new Cikti(m_objDizayn,m_objSahaTaslak);
            m_objCikti.NesneEkle("EVRAK_TIP.TANIM",0,m_objDizayn.EvrakTipi);
            m_objCikti.NesneEkle("CARI",0,rowCari);
            // Lookups take the earliest object added under a name, so EVRAK_TIP.TANIM resolves to
            // the design's EvrakTipi, not to this card row.
            m_objCikti.NesneEkle("EVRAK_TIP.TANIM",0, rowCari);
            m_objCikti.NesneEkle("CARI_HAREKET",0,rowCariHar);

            CariDurum durum = new CariDurum(scn,trn,Convert.ToInt64(rowCari["CariId"]),Convert.ToDateTime(rowCari["Durum_Tarih"]));
            m_objCikti.NesneEkle("CARI_DURUM",0,durum);

            // parabirim_g starts as the system ParaBirim, and each case may replace it. kurus is
            // the step passed into every item, and kurusbasamak is the power of ten used to round
            // the amounts below.
            CariHareketKalem kalem; int kolonkod;int parabirim_g= SistemBilgi.ParaBirim;
            decimal kurusbasamak, kurus,aktar;
            switch (Convert.ToString(SistemSorgu.Deger(scn, trn, "SELECT dbo.ParaKurus()"))) {
                case "KURUS":
                    // Two decimals: 1234.567 rounds to 1234.57.
                    kurus = 0.01m;kurusbasamak = 100;
                    break;
                case "PARA_BIRIM":
                    kurus = 0.01m;kurusbasamak = 100;
                    DataTable tblhar = SistemSorgu.Tablo(scn, trn, "SELECT * FROM " + Program.Sirket + ".CariHareket WHERE KayitNo=1 AND KaynakSiraNo=" + rowCariHar["KaynakSiraNo"].ToString() + " AND KaynakTip='" + Convert.ToString(rowCariHar["KaynakTip"]).Replace("'", "''") + "'");
                    // With no such line, a message names the document type and number. The
                    // two-decimal setting chosen above stays, and so does the system ParaBirim.
                    if(tblhar.Rows.Count==0){
                        MessageBox.Show("Bu evrağın Nakli rapora aktarılamadı\r\n" + pumaSistem.SistemBilgi.EvrakTipBilgi(Convert.ToString(rowCariHar["KaynakTip"]))
                            + " " + Convert.ToString(rowCariHar["KaynakSiraNo"]), "Bilgi",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                    decimal parabirimkur = Convert.ToDecimal(tblhar.Rows[0]["DovizKur"]);
                    parabirim_g = new Doviz(scn, trn, Convert.ToString(tblhar.Rows[0]["DovizTip"])).ParaBirim;
                    // A rate of 100 or more keeps two decimals; a lower rate rounds to whole
                    // units. Example: a rate of 35.5 gives kurus 100 and kurusbasamak 1, so 10.40
                    // prints as 10. A rate of 120 keeps 10.40.
                    kurus = (parabirimkur >= 100) ? 0.01m : 100.0m;
                    kurusbasamak = (kurus == 0.01m) ? 100 : 1;
                    break;
                case "KURUS_PARABIRIM":
                    kurus = 0.01m;kurusbasamak = 100;
                    // Two decimals. The ParaBirim comes from the card's DovizTip unless that is
                    // the base code picked by Program.Muhasebe.
                    if(Convert.ToString(rowCari["DovizTip"]).Trim() == (Program.Muhasebe?D._00.MUHASEBE_DOVIZ_BIRIM:D._00.MALI_DOVIZ_BIRIM))
                        parabirim_g = SistemBilgi.ParaBirim;
                    else parabirim_g = new Doviz(scn, trn, Convert.ToString(rowCari["DovizTip"])).ParaBirim;
                    break;
                default:
                    // No kuruş here: amounts round to whole units, as the low rates above: 1234.56
                    // becomes 1235.
                    kurus = 100m;kurusbasamak = 1;
                    if(Convert.ToString(rowCari["DovizTip"]).Trim() == (Program.Muhasebe?D._00.MUHASEBE_DOVIZ_BIRIM:D._00.MALI_DOVIZ_BIRIM))
                        parabirim_g = SistemBilgi.ParaBirim;
                    else parabirim_g = new Doviz(scn, trn, Convert.ToString(rowCari["DovizTip"])).ParaBirim;
                    break;
            }
            // Multiplies, rounds to a whole number and divides back. Math.Round on a decimal
            // rounds halves to even. With kurusbasamak 100, 0.125 becomes 12.5, then 12, then
            // 0.12; with kurusbasamak 1, 2.5 becomes 2.
            aktar=Math.Round(Convert.ToDecimal(rowCariHar["Borc"]) * kurusbasamak,0)/kurusbasamak;
            // The debit item carries HesapKod as its text under column code 0 and has no credit.
            // The credit item after it has empty text and no debit. The shared row therefore shows
            // the debit in the Sira 3 column and the credit in Sira 4, each only when it is not
            // zero.
            kalem = new CariHareketKalem(
                    Convert.ToInt32(rowCariHar["KayitNo"]),
                    0,
                    rowCariHar["HesapKod"].ToString(),
                    aktar,
                    0m,
                    "",parabirim_g,1, kurus
                    );
            m_objCikti.NesneEkle("CARI_HAREKET.KALEM",0,kalem);
            aktar=Math.Round(Convert.ToDecimal(rowCariHar["Alacak"]) * kurusbasamak,0)/kurusbasamak;
            kalem = new CariHareketKalem(
                    Convert.ToInt32(rowCariHar["KayitNo"]),
                    0,
                    "",
                    0m,
                    aktar,
                    "",parabirim_g,1, kurus
                    );
            m_objCikti.NesneEkle("CARI_HAREKET.KALEM",0,kalem);
            //
            kolonkod = pumaGIB.GIBCariHareket.KolonKod(Convert.ToInt32(rowCariHar["KolonNo"]));
            switch (kolonkod) {
                case 2:
                    kalem = new CariHareketKalem(
                        Convert.ToInt32(rowCariHar["KayitNo"]),
                        kolonkod,
                        Convert.ToString(rowCariHar["Aciklama"]),
                        0m,
                        0m,"",parabirim_g,1, kurus
                        );
                    m_objCikti.NesneEkle("CARI_HAREKET.KALEM",0,kalem);
                    break;
                default:break;
            }
            // Registered as empty, so the IRSALIYE token prints nothing.
            m_objCikti.NesneEkle("IRSALIYE",0,"");
            }
         /// <summary>
         /// Cancelling the page dialog prints nothing. The document gets the design's paper from
         /// Cikti.SayfaAyar before dlg.Uygula applies the user's settings. OriginAtMargins makes
         /// positions count from the margin.
         /// </summary>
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
        /// Same paging as the voucher.
        /// </summary>
        private void SayfaYazdir(object sender, PrintPageEventArgs e) {
            Graphics gph = e.Graphics;
            // A page holds KalemSatirSayi item rows from m_intKalem on; the next page goes on
            // from there, and the count starts again after the last page.
            m_objCikti.Yaz(gph, m_intKalem);
            m_intKalem += Math.Max(1, m_objDizayn.KalemSatirSayi);
            // Every item here is number 0, so ToplamKalemSayi is 1 and the first call ends the
            // job. The counter moves to at least 1, HasMorePages is false, and the counter returns
            // to 0.
            e.HasMorePages = m_intKalem < m_objCikti.ToplamKalemSayi();
            if (!e.HasMorePages) m_intKalem = 0;
        }
    }
}
