/*
 * Builds a print job for every ledger row of one source document, chosen by KaynakTip and SeriNo.
 * The constructor loads the named design and logo and sets five item columns. It reads the rows in
 * KayitNo order and the account card of the first row, then registers them with a Cikti under
 * fixed names, together with the account's balance at the card's Durum_Tarih. Each row becomes one
 * item, and its column text is chosen from its KolonNo. Yazdir asks for page settings and then
 * previews or prints, and SayfaYazdir draws page after page from the shared item counter.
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
    public class CariEvrak {
        private Dizayn m_objDizayn;
        private SahaTaslak m_objSahaTaslak;
        private Cikti m_objCikti;
        //
        private int m_intSayfaSayi;
        private int m_intSayfa;
        /// <summary>
        /// First item number of the next page to draw. It carries over between PrintPage calls and
        /// is set back to 0 once the last page is done, so a second print run starts from the top.
        /// </summary>
        private int m_intKalem;
        //
        public CariEvrak(
            SqlConnection scn,SqlTransaction trn,string dizaynkod,
            string kaynaktip,string serino
        ){
            string
                ss;
            //
            // DIZAYN
            //
            m_objDizayn = new Dizayn(EvrakTip.CariEvrak,SayfaTip.A5_Yatay);
            m_objDizayn.Yukle(scn,trn,dizaynkod);
            m_objDizayn.LogoYenile(scn,trn);
            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            //
            // SAHA TASLAK
            //
            m_objSahaTaslak = new SahaTaslak(this.m_objDizayn);
            // "\r\n" breaks the first header over two lines. The five widths add up to 885.
            m_objSahaTaslak.KolonSet("KOLON_1","Hesap \r\nKodu",120,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_2","Hesap Adı",450,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_3","Borç",90,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_4","Alacak",90,HizaYatay.Ortaya,HizaDikey.Yukari);
            m_objSahaTaslak.KolonSet("KOLON_5","Açıklama",135,HizaYatay.Ortaya,HizaDikey.Yukari);
            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            // DEGISKENLER
            //
            DataRow rowCari;
            DataTable tblCariHar;
            //
            // DTB - CARI HAREKET
            //
            string tblC = Program.Sirket + ".CariHareket";
            // The KayitNo order fixes the item numbers: the i-th row read becomes item i, which
            // decides the rows that share a page.
            ss = "SELECT * FROM " + tblC + " WHERE KaynakTip=@KaynakTip AND SeriNo=@SeriNo ORDER BY KayitNo";
            SqlCommand cmd = new SqlCommand(ss, scn, trn);
            // A null kind or serial is sent as an empty string.
            cmd.Parameters.AddWithValue("@KaynakTip", kaynaktip ?? "");
            cmd.Parameters.AddWithValue("@SeriNo", serino ?? "");
            tblCariHar = new DataTable();
            new SqlDataAdapter(cmd).Fill(tblCariHar);
            // At least one row must match. The account id comes from the first row, and Rows[0]
            // throws when the table is empty.
            rowCari = SistemSorgu.Satir(scn,trn,"SELECT * FROM "+Program.Sirket+".CariKart WHERE CariId=#CariId".Replace("#CariId",tblCariHar.Rows[0]["CariId"].ToString()));
            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            // NESNELER
            //
            m_objCikti = new Cikti(m_objDizayn,m_objSahaTaslak);
            // These names are the tokens the design's fields use. NesneEkle puts each object at
            // the front and lookups take the earliest added, so the token EVRAK_TIP.TANIM resolves
            // to the design's EvrakTipi text, not to the card row added under the same name next.
            m_objCikti.NesneEkle("EVRAK_TIP.TANIM",0,m_objDizayn.EvrakTipi);
            m_objCikti.NesneEkle("CARI",0,rowCari);
            m_objCikti.NesneEkle("EVRAK_TIP.TANIM",0, rowCari);
            m_objCikti.NesneEkle("CARI_HAREKET",0,tblCariHar.Rows[0]);
            //
            CariDurum durum = new CariDurum(scn,trn,Convert.ToInt64(rowCari["CariId"]),Convert.ToDateTime(rowCari["Durum_Tarih"]));
            m_objCikti.NesneEkle("CARI_DURUM",0,durum);
            //
            int i,kolonkod,kolonno;
            string kolon;
            int parabirim;
            decimal parabirim_kur;
            for (i=0;i<tblCariHar.Rows.Count;i++)
            {
                // KolonNo picks the band: up to 50 the item text is built from the account fields,
                // and from 51 upward it starts from DovizTutar. In each band
                // GIBCariHareket.KolonKod(kolonno) gives the final column code, which may replace
                // the text.
                kolonno =Convert.ToInt32(tblCariHar.Rows[i]["KolonNo"]);
                if(kolonno<= 50){
                    kolonkod = 1;
                    kolon=Convert.ToString(tblCariHar.Rows[i]["HesapKod"]);
                    // Example: HesapKod "120.01" and HesapAd "ABC" give "120.01\r\nABC". An empty
                    // code gives just "ABC", with no leading break.
                    kolon+=(kolon.Length>0?"\r\n":"")+Convert.ToString(tblCariHar.Rows[i]["HesapAd"]);
                    // A date before 1900 is left off. In "dd/MM/yy" the slash stands for the
                    // culture's date separator, so the text may read 05.03.24 instead of 05/03/24.
                    if (!Convert.IsDBNull(tblCariHar.Rows[i]["EvrakTarih"]) &&
                        Convert.ToDateTime(tblCariHar.Rows[i]["EvrakTarih"]).Year >= 1900)
                        kolon+="  "+Convert.ToDateTime(tblCariHar.Rows[i]["EvrakTarih"]).ToString("dd/MM/yy");
                    if (!Convert.IsDBNull(tblCariHar.Rows[i]["EvrakNo"]))
                        kolon+="  "+Convert.ToString(tblCariHar.Rows[i]["EvrakNo"]);
                    if (!Convert.IsDBNull(tblCariHar.Rows[i]["PlasiyerKod"]))
                        kolon += "  " + Convert.ToString(tblCariHar.Rows[i]["PlasiyerKod"]);
                    if (!Convert.IsDBNull(tblCariHar.Rows[i]["BolgeKod"]))
                        kolon += " / " + Convert.ToString(tblCariHar.Rows[i]["BolgeKod"]);
                    if (!Convert.IsDBNull(tblCariHar.Rows[i]["Karsilik"]))
                        kolon += "\r\nKarşılık" + Convert.ToString(tblCariHar.Rows[i]["Karsilik"]);
                    // When nothing printable was built but both BIRIM and BedenKod are present,
                    // the row shows BIRIM.
                    if (
                        (kolon.Trim()=="") &&
                        (tblCariHar.Rows[i]["BIRIM"] != System.DBNull.Value) &&
                        (tblCariHar.Rows[i]["BedenKod"] != System.DBNull.Value)
                        ) kolon = Convert.ToString(tblCariHar.Rows[i]["BIRIM"]);
                    kolonkod = pumaGIB.GIBCariHareket.KolonKod(kolonno);
                    // A code from 2 to 50 discards the built text and shows Aciklama instead.
                    if(kolonkod >=2 && kolonkod <=50 ) kolon=Convert.ToString(tblCariHar.Rows[i]["Aciklama"]);
                }else if(kolonno<= 100){
                    kolonkod = 3;
                    kolon =Convert.ToString(tblCariHar.Rows[i]["DovizTutar"]);

                    kolonkod = pumaGIB.GIBCariHareket.KolonKod(kolonno);
                    // A code from 52 to 100 empties the cell text, so only the debit and credit
                    // amounts show for that row.
                    if (kolonkod >= 52 && kolonkod <= 100) kolon = "";
                }else{
                    kolonkod = 4;
                    kolon =Convert.ToString(tblCariHar.Rows[i]["DovizTutar"]);

                    kolonkod = pumaGIB.GIBCariHareket.KolonKod(kolonno);
                    if (kolonkod >= 101 && kolonkod <= 150)
                        kolon = Convert.ToString(tblCariHar.Rows[i]["Aciklama"]);
                }
                // Rows whose trimmed DovizTip equals the base code picked by Program.Muhasebe keep
                // the system ParaBirim and a rate of 0. Other rows take the ParaBirim of a Doviz
                // built for their code, plus the row's rate unless the code is "TL".
                parabirim = SistemBilgi.ParaBirim;
                parabirim_kur = 0;
                if(Convert.ToString(tblCariHar.Rows[i]["DovizTip"]).Trim() != (Program.Muhasebe?D._00.MUHASEBE_DOVIZ_BIRIM:D._00.MALI_DOVIZ_BIRIM)){
                    parabirim = new Doviz(scn,trn,tblCariHar.Rows[i]["DovizTip"].ToString()).ParaBirim;
                    if(tblCariHar.Rows[i]["DovizTip"].ToString() != "TL")
                        parabirim_kur = Convert.ToDecimal(tblCariHar.Rows[i]["DovizKur"]);
                }
                // The item is filed under i, counting from 0, while i+1 goes into the item as its
                // shown number. Borc and Alacak must not be DB null, or Convert.ToDecimal throws.
                m_objCikti.NesneEkle("CARI_HAREKET.KALEM",i,
                    new CariHareketKalem(i+1,kolonkod,kolon,
                        Convert.ToDecimal(tblCariHar.Rows[i]["Borc"]),
                        Convert.ToDecimal(tblCariHar.Rows[i]["Alacak"]),
                        Convert.ToString(tblCariHar.Rows[i]["Aciklama"]),
                        parabirim,
                        parabirim_kur
                    ));
            }
            // IRSALIYE is registered with an empty string, so that token prints nothing on this
            // document.
            m_objCikti.NesneEkle("IRSALIYE",0,"");
            }
         /// <summary>
         /// Cancelling the page dialog ends the call without printing. Both branches build the
         /// document in the same order: the design's paper is set through Cikti.SayfaAyar, and
         /// dlg.Uygula comes after it, so the user's choices are applied last.
         /// </summary>
         public void Yazdir(Form owner,bool preview)    {
            SayfaAyar dlg = new SayfaAyar(true);
            if (dlg.ShowDialog(owner) != DialogResult.OK) return;
            //
            if (preview) {
                PrintDocument pdoc = new PrintDocument();
                pdoc.PrintPage += SayfaYazdir;
                // With OriginAtMargins the drawing origin is the top-left margin, not the paper
                // corner, so design positions count from the margin.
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
        /// Draws one page of the document on each PrintPage call.
        /// </summary>
        private void SayfaYazdir(object sender, PrintPageEventArgs e) {
            Graphics gph = e.Graphics;
            // A page holds KalemSatirSayi item rows from m_intKalem on; the next page goes on
            // from there, and the count starts again after the last page.
            m_objCikti.Yaz(gph, m_intKalem);
            m_intKalem += Math.Max(1, m_objDizayn.KalemSatirSayi);
            // Example: with 12 items and 5 rows a page, pages start at items 0, 5 and 10. After
            // the third page the counter is 15, which is not below 12, so printing stops and the
            // counter goes back to 0. Math.Max keeps a design with 0 rows moving one item a page.
            e.HasMorePages = m_intKalem < m_objCikti.ToplamKalemSayi();
            if (!e.HasMorePages) m_intKalem = 0;
        }
    }
}
