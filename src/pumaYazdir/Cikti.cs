/*
 * Draws a design on a print page from a table of named objects. Callers register values with
 * NesneEkle under a name and item number. Yaz then writes each design field with its #tokens
 * replaced by values from that table, draws the item table's lines, and fills the rows with the
 * CARI_HAREKET.KALEM items of the page that starts at a given item. Box designs take a second
 * path: KalemEkle stores a copy of the box texts for each line, and SayfaBitir cuts these into
 * pages and draws each one through the same Yaz. SayfaAyar sizes a custom paper from the design
 * before printing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Collections.Generic;
//
using pumaSistem;
using pumaStok;

namespace pumaYazdir {
    public class Cikti {
        private Dizayn m_objDizayn;
        private SahaTaslak m_objSahaTaslak;
        /// <summary>
        /// Only sets how long BilgiDoldur pauses after each page.
        /// </summary>
        private bool m_blnOnIzleme;
        //
        private DataTable m_datNesne;
        //
        private DataTable m_datCariTip;
        private DataTable m_datCariEvrakTip;
        private DataTable m_datCariIslemTip;
        private DataTable m_datCariOdemeTip;
        private DataTable m_datDepoTip;
        private DataTable m_datStokTip;
        private DataTable m_datStokIslemTip;
        private DataTable m_datPersonelIslemTip;
        //
        private Pen m_penBlack;
        private Brush m_sbrBlack;
        //
        public int NesneSayi { get { return m_datNesne.Rows.Count; } }
        //
        public Cikti(Dizayn dizayn,SahaTaslak sahataslak,bool onizleme=false) {
            m_objDizayn = dizayn;
            m_objSahaTaslak = sahataslak;
            m_blnOnIzleme=onizleme;
            //
            m_datNesne = new DataTable();
            m_datNesne.Columns.Add("NT", Type.GetType("System.String"));
            m_datNesne.Columns.Add("KALEM", Type.GetType("System.Int32"));
            m_datNesne.Columns.Add("N", Type.GetType("System.Object"));
            m_datNesne.Columns.Add("K", Type.GetType("System.Boolean"));
            //
            m_penBlack = new Pen(Color.Black);
            m_sbrBlack = new SolidBrush(Color.Black);
            //
            if (m_objDizayn.SahaListe.Count == 0 && m_objDizayn.KolonListe.Count == 0) return;
            m_objSahaTaslak.Yukle();
        }
        /// <summary>
        /// A box design: its boxes are written with each page (not kept in the fixed layer); the lines
        /// come with KalemEkle and go out a page of KalemSayisi lines at a time.
        /// </summary>
        public Cikti(Dizayn dizayn) : this(dizayn, new SahaTaslak(dizayn)) {
            // The KALEMNO field and every field named by a rule's Field2 are marked for output.
            // Single quotes in a code are doubled so the DataTable filter expression stays valid.
            foreach (DizaynSaha saha in dizayn.SahaListe)
                if (saha.Kod == "KALEMNO" || dizayn.Sabit.Select("Field2='" + saha.Kod.Replace("'", "''") + "'").Length > 0) m_objSahaTaslak.CikisSaha(saha.Kod);
            // Yukle runs again after the marks are set, since the base constructor's call came
            // before them.
            if (dizayn.SahaListe.Count > 0) m_objSahaTaslak.Yukle();
        }
        public void NesneSifirla(){
            // Clears every object, items included. CariMektup calls it before each card so lookups
            // do not find the previous card's objects.
            m_datNesne.Rows.Clear();
        }
        /// <summary>
        /// Each new row goes to index 0, so the table holds the newest object first. NesneDeger
        /// scans from the end and so finds the oldest object of a name first.
        /// </summary>
        public void NesneEkle(string nesnetip,int kalemno,object nesne,bool karsi=false){
            DataRow dr;
            //
            dr = m_datNesne.NewRow();
            //
            dr.BeginEdit();
            dr["NT"]=nesnetip;
            dr["KALEM"]=kalemno;
            dr["N"] = nesne;
            dr["K"] = karsi;
            dr.EndEdit();
            //
            m_datNesne.Rows.InsertAt(dr,0);
        }
        /// <summary>
        /// The number of item rows: the highest item number plus one (items are numbered from 0,
        /// several items may share a row).
        /// </summary>
        public int ToplamKalemSayi(){
            // Example: items numbered 0, 0 and 2 give 3. Counter items count too, and with no
            // items the result is 0.
            int sayi;
            //
            sayi = 0;
            foreach (DataRow dr in m_datNesne.Rows) {
                if (Convert.ToString(dr["NT"])=="CARI_HAREKET.KALEM") sayi=Math.Max(sayi,Convert.ToInt32(dr["KALEM"])+1);
                if (Convert.ToString(dr["NT"])=="CARI_HAREKET.KARSI_KALEM") sayi=Math.Max(sayi,Convert.ToInt32(dr["KALEM"])+1);
            }
            //
            return sayi;
        }
        /// <summary>
        /// Only the first Custom entry in the printer's paper list is changed and chosen; a printer
        /// with none leaves the document on its default paper. GetHashCode on the enum yields its
        /// numeric value, here that of PaperKind.Custom.
        /// </summary>
        public void SayfaAyar(System.Drawing.Printing.PrintDocument pdoc){
            Size boyut = m_objDizayn.SayfaBoyut();
            for (int i = 0; i < pdoc.PrinterSettings.PaperSizes.Count; i++) {
                if (pdoc.PrinterSettings.PaperSizes[i].Kind != System.Drawing.Printing.PaperKind.Custom) continue;
                // Design size is in points; times 100/72 gives hundredths of an inch, so 595 pt
                // becomes 826.
                // A landscape design gets the paper turned (its width the long side) rather than
                // the Landscape flag, which Mono applies once more to every page after the first.
                pdoc.PrinterSettings.PaperSizes[i].Height = (m_objDizayn.SayfaYatay ? boyut.Width : boyut.Height) * 100 / 72;
                // Integer arithmetic truncates. For a 595 × 842 point landscape design, Height
                // becomes 826 and Width becomes 842 × 100 / 72 = 1169.
                pdoc.PrinterSettings.PaperSizes[i].Width = (m_objDizayn.SayfaYatay ? boyut.Height : boyut.Width) * 100 / 72;
                //
                pdoc.DefaultPageSettings.PaperSize = pdoc.PrinterSettings.PaperSizes[i];
                pdoc.DefaultPageSettings.PaperSize.RawKind = System.Drawing.Printing.PaperKind.Custom.GetHashCode();
                //
                pdoc.DefaultPageSettings.Landscape = false;
                break;
            }
        }
        /// <summary>
        /// Fields come first, then the table's lines, then the header and item text, so the item
        /// text is drawn over the lines. baslangic is the number of the first item on this page.
        /// </summary>
        public void Yaz(Graphics graph,int baslangic=0,bool test = false) {
            //
            BilgiDoldur(graph);
            KalemTabloCiz(graph);
            KalemTabloDoldur(graph,baslangic);
        }
        /// <summary>
        /// Measures the height of the text wrapped at the box width, then places it: Ortaya centres
        /// it, Asagi puts it at the bottom, and anything else puts it at the top. Example: a box 70
        /// high at Y 100 with text 30 high gives y 120 when centred and y 140 at the bottom. Text
        /// taller than the box gets a negative offset and starts above the box.
        /// </summary>
        private void BilgiYaz(Graphics graph,string data,Font font,HizaYatay yatay,HizaDikey dikey,Point konum,Size boyut){
            int y,h;
            //
            h=SistemForm.MeasureHeight(graph,data,font,boyut.Width);
            switch (dikey) {
                case HizaDikey.Ortaya: y = konum.Y+(boyut.Height-h)/2; break;
                case HizaDikey.Asagi: y = konum.Y+boyut.Height-h; break;
                default:  y = konum.Y;break;
            }
            SistemForm.DrawText(graph,data, font,
                new Rectangle(new Point(konum.X,y),new Size(boyut.Width,h)),
                SistemForm.DrawTextFlags(yatay)|TextFormatFlags.WordBreak);
        }

        /// <summary>
        /// The SahaTaslak's prepared picture is drawn first, at its own size from the origin, and
        /// the fields are written on top of it.
        /// </summary>
        private void BilgiDoldur(Graphics graph) {
            // SAHA
            if (m_objDizayn.SahaListe.Count > 0) SistemForm.DrawImage(graph,m_objSahaTaslak.GibTasla,new Rectangle(Point.Empty,m_objSahaTaslak.GibTasla.Size));
            foreach (DizaynSaha saha in m_objDizayn.SahaListe) {
                if (!m_objSahaTaslak.Cikis(saha)) continue;
                // Outside a box job m_lstSayfa is null, so every marked field is written with its
                // tokens expanded. The same happens for a field that is not among the page's
                // boxes.
                if (m_lstSayfa == null || !m_lstSayfa[0].ContainsKey(saha.Kod)) {
                    BilgiYaz(graph,IcerikDoldur(saha.Data),saha.Font,saha.HizaYatay,saha.HizaDikey,saha.Konum,saha.Boyut);
                    continue;
                }
                // A box: in the item table on the row of each line of the page, above it once with the page's first line.
                int satir = saha.Konum.Y >= m_objDizayn.KalemKonum.Y ? m_lstSayfa.Count : 1;
                for (int i = 0; i < satir; i++)
                    BilgiYaz(graph,m_lstSayfa[i][saha.Kod],saha.Font,saha.HizaYatay,saha.HizaDikey,new Point(saha.Konum.X,saha.Konum.Y+i*m_objDizayn.KalemSatirBoy),saha.Boyut);
            }
            //
            // SURE
            if (m_blnOnIzleme == true) {
                System.Threading.Thread.Sleep(10);
            } else {
                System.Threading.Thread.Sleep(0);
            }
        }

        /// <summary>
        /// Vertical rules stand at the left edge of each column and run from the table top through
        /// the header and all KalemSatirSayi rows. Horizontal rules run from KalemKonum.X to the
        /// last column's Sira2, at the header top and at the top of each row below it. Example: top
        /// 150, header 30, 5 rows 20 high: verticals run from 150 to 280, and row lines fall at
        /// 180, 200, 220, 240 and 260.
        /// </summary>
        private void KalemTabloCiz(Graphics graph) {
            if (m_objDizayn.KolonListe.Count == 0) return;
            int boy;
            //
            // YATAY
            boy=m_objDizayn.KalemKonum.X; for (int sira = 0; sira < m_objDizayn.KolonListe.Count; sira++) {
                graph.DrawLine(m_penBlack,new Point(boy,m_objDizayn.KalemKonum.Y),new Point(boy,m_objDizayn.KalemKonum.Y+m_objDizayn.KalemSatirSayi*m_objDizayn.KalemSatirBoy+m_objDizayn.KalemBaslikBoy));
                boy+=m_objDizayn.KolonListe[sira].Genislik;
            }
            boy=m_objDizayn.KalemKonum.X; for (int sira = 0; sira < 1; sira++) {
                graph.DrawLine(m_penBlack,new Point(boy,m_objDizayn.KalemKonum.Y),new Point(boy,m_objDizayn.KalemKonum.Y+m_objDizayn.KalemBaslikBoy));
                boy+=m_objDizayn.KolonListe[sira].Genislik;
            }
            //
            // DIKEY
            for (int kolon = 0; kolon < m_objDizayn.KolonListe.Count; kolon++) {
                boy = m_objDizayn.KalemKonum.Y+m_objDizayn.KalemBaslikBoy;
                for (int sira = 0; sira < m_objDizayn.KalemSatirSayi; sira++) {
                    graph.DrawLine(m_penBlack,new Point(m_objDizayn.KalemKonum.X,boy),new Point(m_objDizayn.KalemKonum.X+m_objDizayn.KolonListe[m_objDizayn.KolonListe.Count-1].Sira2,boy));
                    boy+=m_objDizayn.KalemSatirBoy;
                }
            }
            boy = m_objDizayn.KalemKonum.Y;
            for (int sira = 0; sira < 1; sira++) {
                graph.DrawLine(m_penBlack,new Point(m_objDizayn.KalemKonum.X,boy),new Point(m_objDizayn.KalemKonum.X+m_objDizayn.KolonListe[m_objDizayn.KolonListe.Count-1].Sira2,boy));
                boy+=m_objDizayn.KalemBaslikBoy;
            }
        }
        /// <summary>
        /// Column headers are written in the header band, at each column's Sira1 offset from
        /// KalemKonum.X, in FontKolonBaslik.
        /// </summary>
        private void KalemTabloDoldur(Graphics graph,int baslangic) {
            if (m_objDizayn.KolonListe.Count == 0) return;
            int boy,kalem;
            string yazi;
            Rectangle kolonbolge;
            //
            // BASLIK
            kalem=0;
            for (int kolon = 0; kolon < m_objDizayn.KolonListe.Count; kolon++) {
                boy = kalem*m_objDizayn.KalemSatirBoy;
                yazi = m_objDizayn.KolonListe[kolon].Data;
                kolonbolge = new Rectangle(
                    m_objDizayn.KolonListe[kolon].Sira1+m_objDizayn.KalemKonum.X,boy+m_objDizayn.KalemKonum.Y,
                    m_objDizayn.KolonListe[kolon].Genislik,m_objDizayn.KalemBaslikBoy);
                SistemForm.DrawText(graph,yazi,m_objDizayn.FontKolonBaslik,kolonbolge,
                    SistemForm.DrawTextFlags(m_objDizayn.KolonListe[kolon].HizaYatay,m_objDizayn.KolonListe[kolon].HizaDikey)|
                    TextFormatFlags.WordBreak
                );
            }
            // SATIR
            foreach (DataRow dr in m_datNesne.Rows) {
                if (Convert.ToString(dr["NT"]) != "CARI_HAREKET.KALEM") continue;
                // Only the items of this page's rows are drawn (items are numbered from 0).
                if(Convert.ToInt32(dr["KALEM"])-baslangic>=m_objDizayn.KalemSatirSayi) continue;
                if(Convert.ToInt32(dr["KALEM"])-baslangic<0) continue;
                kalem=Convert.ToInt32(dr["KALEM"]) - baslangic+1;
                // For each item, this finds the first counter item with K set whose kalemno equals
                // the item's number. It draws that counter's own item number and the object's text
                // on two lines, in the column whose Sira equals its kolonkod. The counter's own
                // number must also fall inside this page's window.
                foreach (DataRow drKolon in m_datNesne.Rows) {
                    if (Convert.ToString(drKolon["NT"]) != "CARI_HAREKET.KARSI_KALEM") continue;
                    if(Convert.ToInt32(drKolon["KALEM"]) - baslangic >= m_objDizayn.KalemSatirSayi) continue;
                    if(Convert.ToInt32(drKolon["KALEM"]) - baslangic < 0) continue;
                    if (Convert.ToBoolean((drKolon["K"]))) {
                        CariHareketKalem cariharketkalemKarsi = (CariHareketKalem)drKolon["N"];
                        if (cariharketkalemKarsi.kalemno == Convert.ToInt32(dr["KALEM"])) {
                            yazi = Convert.ToString(drKolon["KALEM"]) + System.Environment.NewLine+Convert.ToString(drKolon["N"]);
                            for (int kolon=0; kolon < m_objDizayn.KolonListe.Count; kolon++) {
                                if (cariharketkalemKarsi.kolonkod != m_objDizayn.KolonListe[kolon].Sira) continue;
                                boy = kalem * m_objDizayn.KalemSatirBoy;
                                Point bas=new Point(
                                    m_objDizayn.KolonListe[kolon].Sira1+m_objDizayn.KalemKonum.X,
                                    boy+m_objDizayn.KalemKonum.Y);
                                Size boyut=new Size(
                                    m_objDizayn.KolonListe[kolon].Genislik,m_objDizayn.KolonListe[kolon].Boyut.Height);
                                SistemForm.DrawText(graph, yazi,m_objDizayn.KolonListe[kolon].Data2,
                                new Rectangle(bas,boyut),
                                SistemForm.DrawTextFlags(m_objDizayn.KolonListe[kolon].HizaYatay, m_objDizayn.KolonListe[kolon].HizaDikey) |
                                TextFormatFlags.WordBreak
                                );
                            }
                            break;
                        }
                    }
                }
            }
            // Main items are drawn in a second pass, after the counter text, so they paint over it
            // where both use the same cell.
            foreach (DataRow dr in m_datNesne.Rows) {
                if (Convert.ToString(dr["NT"]) != "CARI_HAREKET.KALEM") continue;
                if(Convert.ToInt32(dr["KALEM"])-baslangic>=m_objDizayn.KalemSatirSayi) continue;
                if(Convert.ToInt32(dr["KALEM"])-baslangic<0) continue;
                kalem=Convert.ToInt32(dr["KALEM"]) - baslangic+1;
                for (int kolon=0; kolon < m_objDizayn.KolonListe.Count; kolon++) {
                    // The cast throws if a CARI_HAREKET.KALEM object is not a CariHareketKalem.
                    CariHareketKalem cariharketkalem = (CariHareketKalem)dr["N"];
                    // The item's text goes into the column whose Sira equals its column code, its
                    // debit into column 3 and its credit into column 4 (when not zero).
                    int sira = m_objDizayn.KolonListe[kolon].Sira;
                    // Example: kolonkod 2, borc 150 and alacak 0, with columns of Sira 1 to 5. The
                    // text goes to column 2, "150.00" (n2, thread culture) to column 3, and column
                    // 4 stays empty. The kolonkod test comes first, so an item with kolonkod 3
                    // puts its text, not its debit, in column 3.
                    if (cariharketkalem.kolonkod == sira) yazi = cariharketkalem.kolondata;
                    else if (sira == 3 && cariharketkalem.borc != 0m) yazi = m_objDizayn.Data(cariharketkalem.borc);
                    else if (sira == 4 && cariharketkalem.alacak != 0m) yazi = m_objDizayn.Data(cariharketkalem.alacak);
                    else continue;
                    boy = kalem * m_objDizayn.KalemSatirBoy;
                    Point bas=new Point(
                            m_objDizayn.KolonListe[kolon].Sira1+m_objDizayn.KalemKonum.X,
                            boy+m_objDizayn.KalemKonum.Y);
                    Size boyut=new Size(
                        m_objDizayn.KolonListe[kolon].Genislik,m_objDizayn.KolonListe[kolon].Boyut.Height);
                    SistemForm.DrawText(graph, yazi,m_objDizayn.KolonListe[kolon].Data2,
                    new Rectangle(bas,boyut),
                    SistemForm.DrawTextFlags(m_objDizayn.KolonListe[kolon].HizaYatay, m_objDizayn.KolonListe[kolon].HizaDikey) |
                    TextFormatFlags.WordBreak
                    );
                }
            }
        }

        /// <summary>
        /// Walks the text looking for '#' tokens. A '#' among the last two characters ends the
        /// walk. So does text that SahaBilgi.Bilgi cannot read, which leaves that token and every
        /// later one unexpanded. Null input gives an empty string.
        /// </summary>
        private string IcerikDoldur(string icerik,int kalemno=0) {
            string ss,ss1,ss2="";
            Object obj;
            int t;
            SahaBilgi sb;
            //
            ss=icerik??""; t=0;
            while (true) {
                t=ss.IndexOf('#',t);
                if(t==-1)           break;
                if(ss.Length-t<=2)  break;
                ss1=ss.Substring(t+1,ss.Length-t-1);
                //
                sb=SahaBilgi.Bilgi(ss1);
                if(sb==null)        break;
                //
                // The token names a printed object (NT) or one of its columns/properties (NT.Saha).
                obj = NesneDeger(sb.Terk) ?? m_objDizayn.Data(sb.Tip, sb.Terk)??"";
                // BilgiDoldur calls this without kalemno, so a KALEM_NO token there prints 0.
                if(sb.Tip==typeof(int) && sb.Terk=="KALEM_NO") obj=kalemno;
                ss2=m_objDizayn.Data(obj);

                // Replace changes every occurrence of the token text at once. The walk then
                // resumes after the inserted value, so a '#' inside a value is not expanded again.
                ss=ss.Replace(sb.Text,ss2);
                t+=ss2.Length;
            }
            return ss;
        }
        /// <summary>
        /// The value a token names: the object added under that name, or the column / property
        /// after its last dot of the object named before it; the first added wins. Null when none.
        /// </summary>
        private object NesneDeger(string terk) {
            for (int i = m_datNesne.Rows.Count - 1; i >= 0; i--) {
                string nt = Convert.ToString(m_datNesne.Rows[i]["NT"]);
                object n = m_datNesne.Rows[i]["N"];
                if (terk == nt) return n;
                if (!terk.StartsWith(nt + ".") || terk.IndexOf('.', nt.Length + 1) >= 0) continue;
                string saha = terk.Substring(nt.Length + 1);
                DataRow dr = n as DataRow;
                if (dr != null) return dr.Table.Columns.Contains(saha) ? (Convert.IsDBNull(dr[saha]) ? "" : dr[saha]) : null;
                System.Reflection.PropertyInfo pi = n.GetType().GetProperty(saha);
                if (pi != null) return pi.GetValue(n);
            }
            return null;
        }
        #region Kutu
        /// <summary>The printer box designs print on (the default printer when empty).</summary>
        public static string Yazici = "";
        /// <summary>
        /// One dictionary per added line, mapping box name to text.
        /// </summary>
        private List<Dictionary<string, string>> m_lstKalem = new List<Dictionary<string, string>>();
        /// <summary>
        /// The slice for the page being drawn. It stays null until SayfaBitir sets it, which is how
        /// BilgiDoldur tells a box job apart.
        /// </summary>
        private List<Dictionary<string, string>> m_lstSayfa;
        /// <summary>
        /// Page index, counting from 0.
        /// </summary>
        private int m_intSayfa;
        /// <summary>
        /// Adds a line with the boxes as they stand; a field box (SaveType2 0-2) takes the value of
        /// its field in the line's record (a named field, else a property of the record), the record
        /// of the page (Nesneler) at the line's row.
        /// </summary>
        public void KalemEkle(Dizayn dizayn, SahaTaslak sahataslak) {
            // The copy keeps the boxes as they stand, so later changes to Kutular do not alter
            // stored lines. sira is the line's row on its page: with 5 lines a page, the seventh
            // line (6 already stored) gets 6 % 5 = 1 and reads the record at index 1 of each list.
            Dictionary<string, string> kutular = new Dictionary<string, string>(dizayn.Kutular);
            int sira = m_lstKalem.Count % Math.Max(1, dizayn.KalemSayisi);
            foreach (object nesne in dizayn.Nesneler.Values) {
                IDiskListe liste = nesne as IDiskListe;
                // Objects that are not IDiskListe, lists shorter than the row, and records that
                // are not IOzelSaha are skipped.
                IOzelSaha kayit = liste != null && sira < liste.Liste.Count ? liste.Liste[sira] as IOzelSaha : null;
                if (kayit == null) continue;
                foreach (DataRow r in dizayn.Sabit.Select("SaveType2 IN (0,1,2)")) {
                    string saha = Convert.ToString(r["Value"]);
                    // A custom field of that name wins. Otherwise a public property of that name
                    // is formatted by CustomFieldList.Yazi. With neither, the box keeps its text.
                    string deger = kayit.CustomFields != null ? kayit.CustomFields.Deger(saha) : null;
                    System.Reflection.PropertyInfo pi = kayit.GetType().GetProperty(saha);
                    if (deger == null && pi != null) deger = CustomFieldList.Yazi(pi.GetValue(kayit));
                    if (deger != null) kutular[Convert.ToString(r["Field2"])] = deger;
                }
            }
            m_lstKalem.Add(kutular);
        }
        /// <summary>Draws the next page of lines; the count starts again after the last page.</summary>
        public void SayfaBitir(PrintPageEventArgs e, Dizayn dizayn, SahaTaslak sahataslak) {
            int satir = Math.Max(1, dizayn.KalemSayisi);
            m_lstSayfa = m_lstKalem.GetRange(m_intSayfa * satir, Math.Min(satir, m_lstKalem.Count - m_intSayfa * satir));
            // With no lines at all, one line of the current boxes is made up, so a single page
            // still prints.
            if (m_lstSayfa.Count == 0) m_lstSayfa.Add(new Dictionary<string, string>(dizayn.Kutular));
            Yaz(e.Graphics);
            m_intSayfa++;
            e.HasMorePages = m_intSayfa * satir < m_lstKalem.Count;
            if (!e.HasMorePages) m_intSayfa = 0;
        }
        /// <summary>
        /// A null handler means SayfaBitir with this Cikti's own design. The printer is chosen
        /// before SayfaAyar runs, because SayfaAyar reads that printer's paper list.
        /// </summary>
        private PrintDocument Belge(PrintPageEventHandler sayfa) {
            PrintDocument pdoc = new PrintDocument();
            pdoc.PrintPage += sayfa ?? ((s, e) => SayfaBitir(e, m_objDizayn, m_objSahaTaslak));
            pdoc.OriginAtMargins = true;
            if (Yazici != "") pdoc.PrinterSettings.PrinterName = Yazici;
            SayfaAyar(pdoc);
            return pdoc;
        }
        /// <summary>Saves the first page as a picture in the temporary folder; gives its path.</summary>
        public string OnIzlemeKaydet() {
            PrintDocument pdoc = Belge(null);
            PreviewPrintController onizleme = new PreviewPrintController();
            pdoc.PrintController = onizleme;
            pdoc.Print();
            string dosya = System.IO.Path.Combine(System.IO.Path.GetTempPath(), (m_objDizayn.Kod ?? "dizayn") + ".png");
            onizleme.GetPreviewPageInfo()[0].Image.Save(dosya, System.Drawing.Imaging.ImageFormat.Png);
            return dosya;
        }
        public void OnIzleme(Form owner) {
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = Belge(null);
            dlg.ShowDialog(owner);
        }
        /// <summary>
        /// Prints at once with no dialog; a null handler falls back to SayfaBitir.
        /// </summary>
        public void Yazdir(Form owner, PrintPageEventHandler sayfa) {
            Belge(sayfa).Print();
        }
        #endregion
        private string Bilgi(SahaBilgi sb,int kalemno=0) {
            Object obj;
            string ss2;
            //
            obj = m_objDizayn.Data(sb.Tip,sb.Terk);
            if(sb.Tip==typeof(int) && sb.Terk.ToUpper()=="KALEM_NO") obj=kalemno;
            if (obj == null) {
                ss2="";
            } else {
                ss2=m_objDizayn.Data(obj);
            }
            return ss2;
        }
    }
}
