/*
 * Holds one print design: page type and orientation, fonts, logo, the item table's position,
 * header and row heights and row count, and the field and column lists. For box designs it also
 * holds a rule table, box texts and objects. Yukle resets every member, reads the design row for a
 * code from the company's CariDizayn table, and reverses its stored encoding into the JSON that
 * FromJSON applies. Kaydet encodes ToJSON's output the other way and replaces the row of that
 * code. The two Data methods format values for print and turn text into typed values, and static
 * helpers convert between millimetres, points and pixels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
//
using pumaSistem;

namespace pumaYazdir {
    public class Dizayn {
        /// <summary>
        /// Static and shared. Yukle overwrites it with each loaded row's DizaynAnah and Kaydet
        /// stores the current value, so a save writes whatever the last load by any Dizayn left
        /// here.
        /// </summary>
        internal static string Anahtar="ASDFASDFASDF";
        //
        private string m_strEvrakTipi;
        private SayfaTip m_enmSayfaTip;
        private bool m_blnSayfaYatay;
        /// <summary>
        /// Yukle clears it and only LogoYenile sets it.
        /// </summary>
        private Image m_imgLogo;
        private Rectangle m_rctLogo;
        private Font m_fntBilgiSaha;
        private Font m_fntBilgiBaslik;
        private Font m_fntKolonSaha;
        private Font m_fntKolonBaslik;
        private Point m_pntKalemKonum;
        private int m_intKalemSatirBoy;
        private int m_intKalemBaslikBoy;
        private int m_intKalemSatirSayi;
        private List<DizaynSaha> m_lstSaha;
        private List<DizaynKolon> m_lstKolon;
        //
        public string EvrakTipi{get{return m_strEvrakTipi;}set{m_strEvrakTipi=value;}}
        public SayfaTip Sayfa{get{return m_enmSayfaTip;}set{m_enmSayfaTip=value;}}
        public bool SayfaYatay{get{return m_blnSayfaYatay;}set{m_blnSayfaYatay=value;}}
        public  Image Logo { get { return m_imgLogo; } }
        public Rectangle LogoAlan{get{return m_rctLogo;}set{m_rctLogo=value;}}
        public Font FontBilgiSaha { get { return m_fntBilgiSaha; } set { m_fntBilgiSaha = value; } }
        public Font FontBilgiBaslik { get { return m_fntBilgiBaslik; } set { m_fntBilgiBaslik = value; } }
        public Font FontKolonSaha { get { return m_fntKolonSaha; } set { m_fntKolonSaha = value; } }
        public Font FontKolonBaslik { get { return m_fntKolonBaslik; } set { m_fntKolonBaslik = value; } }
        public Point KalemKonum { get { return m_pntKalemKonum; } set { m_pntKalemKonum = value; } }
        public int KalemSatirBoy { get { return m_intKalemSatirBoy; } set { m_intKalemSatirBoy = value; } }
        public int KalemBaslikBoy { get { return m_intKalemBaslikBoy; } set { m_intKalemBaslikBoy = value; } }
        public int KalemSatirSayi { get { return m_intKalemSatirSayi; } set { m_intKalemSatirSayi = value; } }
        public List<DizaynSaha> SahaListe {get { return m_lstSaha; }}
        public List<DizaynKolon> KolonListe {get { return m_lstKolon; }}
        //
        // KUTU: box designs (Makbuz, PersonelDekont, StokTransfer) are fields of the design whose Kod
        // names a box; the box rules (Sabit) say what each box shows, the printers put the texts in Kutular.
        private DataTable m_datSabit = SabitTablo();
        private Dictionary<string, string> m_dicKutu = new Dictionary<string, string>();
        private Dictionary<string, object> m_dicNesne = new Dictionary<string, object>();
        private string m_strKod;
        /// <summary>
        /// Kept from Yukle for DovizID; Temizle leaves them null.
        /// </summary>
        private SqlConnection m_scn;
        private SqlTransaction m_trn;
        /// <summary>The document type the design is for, as the field catalogue takes it.</summary>
        public EvrakTip Kagit { get { EvrakTip tip; return Enum.TryParse(m_strEvrakTipi, true, out tip) ? tip : EvrakTip.Yok; } }
        /// <summary>The lines a page holds: the item table's rows.</summary>
        public int KalemSayisi { get { return m_intKalemSatirSayi; } }
        /// <summary>
        /// The box rules: box Field2 shows the record field Value (SaveType2 0 a header field, 1 one at
        /// sequence Seq, 2 a line field), the caption of the catalogue field Value (3), or a formula:
        /// Value #Vade/#Yazi/#YaziEn runs Sql (SaveType2 100-130, currency Seq, turned by the Value2 marker, Modul).
        /// </summary>
        public DataTable Sabit { get { return m_datSabit; } }
        /// <summary>The text of each box by its name.</summary>
        public Dictionary<string, string> Kutular { get { return m_dicKutu; } }
        /// <summary>The objects being printed by name (a page's records).</summary>
        public Dictionary<string, object> Nesneler { get { return m_dicNesne; } }
        public string Kod { get { return m_strKod; } }
        /// <summary>The number of the currency (Doviz), read where the design was loaded.</summary>
        public int DovizID(string kod) {
            // Builds the Doviz through the connection and transaction Yukle stored; after Temizle
            // those are null.
            return new Doviz(m_scn, m_trn, kod).ParaBirim;
        }
        /// <summary>
        /// Only SaveType2 is an integer, and it has no default. The text columns default to "",
        /// which is what a rule copied without them in FromJSON keeps.
        /// </summary>
        private static DataTable SabitTablo() {
            DataTable dtb = new DataTable("Sabit");
            dtb.Columns.Add("SaveType2", typeof(int));
            foreach (string kolon in new string[] { "Value", "Value2", "Field2", "Seq", "Sql", "Modul" })
                dtb.Columns.Add(kolon, typeof(string)).DefaultValue = "";
            return dtb;
        }
        //
        public Dizayn(EvrakTip evrak,SayfaTip sayfa=SayfaTip.A5,bool yatay=true) {
            m_strEvrakTipi=evrak.LabelEnumValue().ToLower();
            m_enmSayfaTip = sayfa;
            m_blnSayfaYatay = yatay;
            m_lstSaha = new List<DizaynSaha>();
            m_lstKolon = new List<DizaynKolon>();
        }
        public static int PixelsToMilliMeters(int pixel,int dpi){
            // Math.Round on a decimal rounds halves to even. Example: 96 pixels at 96 dpi is 25.4
            // mm, which becomes 25. A dpi of 0 makes the division throw.
            return Convert.ToInt32(Math.Round(Convert.ToDecimal(pixel)*25.4m/dpi));
        }
        public static int MilliMetersToPixels(int mm,int dpi){
            return Convert.ToInt32(Math.Round(dpi*Convert.ToDecimal(mm)/25.4m));
        }
        public static int PointsToMilliMeters(int point) {
            return Convert.ToInt32(Math.Round(Convert.ToDecimal(point) * 25.4m/72));
        }
        public static int MilliMetersToPoints(int mm) {
            // Example: 210 mm is 595.28 points, so 595, and 297 mm gives 842. Going back,
            // PointsToMilliMeters(595) is 209.9, so 210.
            return Convert.ToInt32(Math.Round(72*Convert.ToDecimal(mm) / 25.4m));
        }
        /// <summary>
        /// Always the upright size of the page type; Cikti.SayfaAyar swaps the sides for a
        /// landscape design.
        /// </summary>
        public Size SayfaBoyut(){
            return new Size(
                MilliMetersToPoints(SayfaTipTanim.Boyut(Sayfa).Width),
                MilliMetersToPoints(SayfaTipTanim.Boyut(Sayfa).Height)
                );
        }
        /// <summary>
        /// Example: 10 rows 20 high make 200. With a page of 595 points and the table at Y 150,
        /// (595 − 150) / 200 = 2.225 rounds to 2, so the middle value is 40. Then 25 items give
        /// Ceiling((25 − 160 / 20) / 10) = Ceiling(1.7) = 2, plus 1 is 3, and 0 items give
        /// Ceiling(−0.8) = 0, plus 1 is 1. A zero row height or row count makes the decimal
        /// division throw.
        /// </summary>
        public int SayfaSayi(int kalemsayi) {
            decimal nakaleminboyu = m_intKalemSatirBoy * m_intKalemSatirSayi;
            decimal satirbasibasligi = m_intKalemSatirBoy * Math.Round(Convert.ToDecimal(
                MilliMetersToPoints(SayfaTipTanim.Boyut(Sayfa).Height) - m_pntKalemKonum.Y
                )/nakaleminboyu);
            //
            return Convert.ToInt32(
                Math.Ceiling((kalemsayi - (nakaleminboyu - satirbasibasligi) / m_intKalemSatirBoy) / m_intKalemSatirSayi)
                + 1);
        }
        /// <summary>
        /// Matches on the exact type: Int32 and Int64 get n0, Decimal n2, DateTime dd-MM-yyyy, and
        /// anything else Convert.ToString. A double or short therefore prints without grouping.
        /// Example: 1234567 prints as "1,234,567" under en-US, and null gives "".
        /// </summary>
        public string Data(object deger) {
            if (deger == null) return "";
            if(deger.GetType()==typeof(String)) return Convert.ToString(deger);
            if (deger.GetType() == typeof(Int32) ||deger.GetType() == typeof(Int64)) return String.Format("{0:n0}",deger);
            if (deger.GetType() == typeof(Decimal)) return String.Format("{0:n2}", deger);
            if (deger.GetType() == typeof(DateTime)) return String.Format("{0:dd-MM-yyyy}",deger);
            //
            return Convert.ToString(deger);
        }
        /// <summary>
        /// Conversion uses the thread culture. Text that fails, through bad format or overflow such
        /// as "3000000000" for int, falls back to 0, 0L, 0m, 0d, 0f, false or 1 January of year 1.
        /// Types not listed return the text unchanged.
        /// </summary>
        public object Data(Type tip,string data) {
            if(tip==typeof(string)) return data;
            if(tip==typeof(int)) {
                try{
                    return Convert.ToInt32(data);
                }catch{
                    return 0;
                }
            }
            if(tip==typeof(long)) {
                try{
                    return Convert.ToInt64(data);
                }catch {
                    return 0L;
                }
            }
            if(tip==typeof(decimal)){
                try{
                    return Convert.ToDecimal(data);
                }catch {
                    return 0m;
                }
            }
            if(tip==typeof(double)) {
                try{
                    return Convert.ToDouble(data);
                }catch{
                    return 0d;
                }
            }
            if(tip==typeof(float)){
                try{
                    return Convert.ToSingle(data);
                }catch{
                    return 0f;
                }
            }
            if(tip==typeof(bool)){
                try{
                    return Convert.ToBoolean(data);
                }catch{
                    return false;
                }
            }
            if(tip==typeof(DateTime)){
                try{
                    return Convert.ToDateTime(data);
                }catch{
                    return new DateTime(1,1,1);
                }
            }
            //
            return data;
        }
        public void Temizle() {
            // Yukle with no connection resets every member and returns before querying, so Kod
            // becomes null.
            Yukle(null,null,null);
        }
        /// <summary>
        /// Replaces the page, fonts, table geometry, fields, columns and rules; the logo, Kod, box
        /// texts and objects are left as they are. Sayfa must name a SayfaTip exactly, or
        /// Enum.Parse throws.
        /// </summary>
        public void FromJSON(string veri) {
            var tmp = (DizaynJSON)Newtonsoft.Json.JsonConvert.DeserializeObject(veri, typeof(DizaynJSON));
            //
            this.m_strEvrakTipi = tmp.EvrakTipi;
            this.m_enmSayfaTip = (SayfaTip)Enum.Parse(typeof(SayfaTip), tmp.Sayfa);
            this.m_blnSayfaYatay = tmp.SayfaYatay;
            //
            this.m_fntBilgiSaha = tmp.FontBilgiSaha.ToFont();
            this.m_fntBilgiBaslik = tmp.FontBilgiBaslik.ToFont();
            this.m_fntKolonSaha = tmp.FontKolonSaha.ToFont();
            this.m_fntKolonBaslik = tmp.FontKolonBaslik.ToFont();
            this.m_pntKalemKonum = tmp.KalemKonum.ToPoint();
            this.m_rctLogo = tmp.LogoAlan.ToRectangle();
            //
            this.m_intKalemSatirBoy = tmp.KalemSatirBoy;
            this.m_intKalemBaslikBoy = tmp.KalemBaslikBoy;
            this.m_intKalemSatirSayi = tmp.KalemSatirSayi;
            //
            this.m_lstSaha.Clear();
            foreach (var _saha in tmp.Sahalar) this.m_lstSaha.Add(_saha);
            //
            this.m_lstKolon.Clear();
            foreach (var _kolon in tmp.Kolonlar) this.m_lstKolon.Add(_kolon);
            //
            this.m_datSabit.Rows.Clear();
            // Rules are copied column by column, for the names this table knows. DB nulls are
            // skipped, which leaves that column's default.
            if (tmp.Sabit != null) foreach (DataRow _kural in tmp.Sabit.Rows) {
                DataRow dr = this.m_datSabit.NewRow();
                foreach (DataColumn dc in tmp.Sabit.Columns) if (this.m_datSabit.Columns.Contains(dc.ColumnName) && !Convert.IsDBNull(_kural[dc])) dr[dc.ColumnName] = _kural[dc];
                this.m_datSabit.Rows.Add(dr);
            }
        }

        /// <summary>
        /// An undefined EvrakTip or a null or closed connection gives an empty list. The filter
        /// uses the same lower-case label the constructor stores.
        /// </summary>
        public static List<string> KodListe(SqlConnection scn,SqlTransaction trn,EvrakTip evrak){
            if (Enum.IsDefined(typeof(EvrakTip), evrak) == false || scn==null || scn.State != System.Data.ConnectionState.Open)
                return new List<string>();
            List<string> list = new List<string>();
            string strsql = "SELECT Kod,EvrakTip FROM " + Program.Sirket + ".CariDizayn WHERE EvrakTip=@Tip ORDER BY Kod";
            SqlDataReader reader;
            SqlCommand cmd;
            cmd = new SqlCommand(strsql,scn,trn);
            cmd.Parameters.AddWithValue("@Tip", evrak.LabelEnumValue().ToLower());
            reader = cmd.ExecuteReader(); while (reader.Read()) {
                list.Add(Convert.ToString(reader["Kod"]));
            } reader.Close();
            return list;
        }
        /// <summary>
        /// Reads every code and keeps only the rows whose Kod equals "TAHSILAT" (when tahsilat is
        /// true) or "ODEME", exactly and case-sensitively.
        /// </summary>
        public static List<string> KodListeMakbuz(SqlConnection scn, SqlTransaction trn, bool tahsilat) {
            if (scn == null || scn.State != System.Data.ConnectionState.Open)
                return new List<string>();
            List<string> list = new List<string>();
            string strsql = "SELECT Kod FROM " + Program.Sirket + ".CariDizayn ORDER BY Kod";
            SqlDataReader reader;
            SqlCommand cmd;
            cmd = new SqlCommand(strsql, scn, trn);
            reader = cmd.ExecuteReader(); while (reader.Read()) {
                if (Convert.ToString(reader["Kod"]) != (tahsilat?"TAHSILAT":"ODEME")) continue;
                list.Add(Convert.ToString(reader["Kod"]));
            } reader.Close();
            return list;
        }
        /// <summary>
        /// Every member is reset before the query, so a code with no row leaves a blank A5
        /// landscape design with 10-point fonts and no logo. Kod and the connection are kept even
        /// when the connection is not open.
        /// </summary>
        public void Yukle(SqlConnection scn,SqlTransaction trn,string kod) {
            m_strEvrakTipi="";
            m_enmSayfaTip=SayfaTip.A5;
            m_blnSayfaYatay=true;
            m_fntBilgiSaha=new Font("Microsoft Sans Serif",10); m_fntBilgiBaslik=new Font("Microsoft Sans Serif",10);
            m_fntKolonSaha=new Font("Microsoft Sans Serif",10); m_fntKolonBaslik=new Font("Microsoft Sans Serif",10); 
            m_pntKalemKonum=new Point(0,0);
            m_rctLogo=new Rectangle(0,0,0,0);
            m_intKalemSatirBoy=0;  m_intKalemBaslikBoy=0; m_intKalemSatirSayi=0;
            m_imgLogo=null;
            m_lstSaha.Clear(); m_lstKolon.Clear(); 
            m_datSabit.Rows.Clear(); m_dicKutu.Clear(); m_dicNesne.Clear();
            m_strKod = kod; m_scn = scn; m_trn = trn;
            //
            if (scn == null || scn.State != System.Data.ConnectionState.Open) return;
            string strsql = "SELECT * FROM " + Program.Sirket + ".CariDizayn WHERE Kod=@Kod";
            SqlDataReader reader;
            SqlCommand cmd;
            cmd = new SqlCommand(strsql,scn,trn);
            cmd.Parameters.AddWithValue("@Kod", kod ?? "");
            // If several rows share the code, each is applied in turn and the last one stands.
            reader = cmd.ExecuteReader(); while (reader.Read()) {
                //ANAH
                Anahtar = Convert.ToString(reader["DizaynAnah"]);
                // Undoes the stored text in the reverse order of Kaydet: Base64Url, GZip, dropping
                // the leading byte, XOR with the MD5 of KeyPass, then UTF-8 JSON. An empty payload
                // makes the array length negative, which throws.
                byte[] bzn = SistemMetot.GZipDecompress(SistemMetot.Base64UrlDecode(reader["Dizayn"]));
                byte[] bkyt = new byte[bzn.Length - 1];
                Array.Copy(bzn, 1, bkyt, 0, bkyt.Length);
                byte[] sfr = SistemMetot.XORCrypt(bkyt, SistemMetot.MD5Encrypt(SistemMetot.KeyPass));
                FromJSON(Encoding.UTF8.GetString(sfr));
                // The row's EvrakTip column takes precedence over the type inside the JSON.
                m_strEvrakTipi = Convert.ToString(reader["EvrakTip"]);
            }
            reader.Close();
        }
        /// <summary>
        /// Reads only the first row of CariAyar. A DB null logo, or no row at all, keeps the
        /// current image. Needs an open connection.
        /// </summary>
        public void LogoYenile(SqlConnection scn,SqlTransaction trn) {
            //
            // AYAR
            string strsql = "SELECT * FROM "+Program.Sirket+".CariAyar";
            SqlDataReader reader;
            SqlCommand cmd;
            cmd = new SqlCommand(strsql,scn,trn);
            reader=cmd.ExecuteReader(); while (reader.Read()){
                if (!Convert.IsDBNull(reader["Logo"]))
                    m_imgLogo = SistemMetot.Base64StringToImage(Convert.ToString(reader["Logo"]));
                break;
            }
            reader.Close();
        }
        /// <summary>
        /// Fields and columns are gathered through dictionaries keyed by Kod and by header text, so
        /// duplicates there throw ArgumentException. The logo is not written.
        /// </summary>
        public string ToJSON() {
            DizaynJSON tmp = new DizaynJSON();
            tmp.EvrakTipi = this.m_strEvrakTipi;
            tmp.Sayfa = this.m_enmSayfaTip.ToString();
            tmp.SayfaYatay = this.m_blnSayfaYatay;
            //
            tmp.FontBilgiSaha = new FontJSON(this.m_fntBilgiSaha);
            tmp.FontBilgiBaslik = new FontJSON(this.m_fntBilgiBaslik);
            tmp.FontKolonSaha = new FontJSON(this.m_fntKolonSaha);
            tmp.FontKolonBaslik = new FontJSON(this.m_fntKolonBaslik);
            tmp.KalemKonum = new PointJSON(this.m_pntKalemKonum);
            tmp.LogoAlan = new RectangleJSON(this.m_rctLogo);
            //
            tmp.KalemSatirBoy = this.m_intKalemSatirBoy;
            tmp.KalemBaslikBoy = this.m_intKalemBaslikBoy;
            tmp.KalemSatirSayi = this.m_intKalemSatirSayi;
            //
            tmp.Sahalar.Clear();
            foreach (var saha in this.Sahalar()) tmp.Sahalar.Add(saha.Value);
            //
            tmp.Kolonlar.Clear();
            foreach (var kolon in this.Kolonlar()) tmp.Kolonlar.Add(kolon.Value);
            tmp.Sabit = this.m_datSabit;
            //
            return Newtonsoft.Json.JsonConvert.SerializeObject(tmp);
        }
        /// <summary>
        /// Deletes and then inserts within the caller's transaction, so the code ends up with one
        /// row. Returns false only for a null or closed connection; database errors surface as
        /// exceptions.
        /// </summary>
        public bool Kaydet(SqlConnection scn,SqlTransaction trn,string kod) {
            //
            if (scn == null || scn.State != System.Data.ConnectionState.Open) return false;
            string strsql = "DELETE FROM " + Program.Sirket + ".CariDizayn WHERE Kod=@Kod";
            //
            SqlCommand cmd = new SqlCommand(strsql,scn,trn);
            cmd.Parameters.AddWithValue("@Kod", kod ?? "");
            cmd.ExecuteNonQuery();
            //
            strsql = "INSERT INTO " + Program.Sirket + ".CariDizayn(Kod,EvrakTip,Dizayn,DizaynAnah)"+"VALUES (@Kod,@EvrakTip,@Dizayn,@DizaynAnah)";
            cmd = new SqlCommand(strsql,scn,trn);
            cmd.Parameters.AddWithValue("@Kod", kod);
            cmd.Parameters.AddWithValue("@EvrakTip", m_strEvrakTipi);
            //ANAH
            byte[] Key = SistemMetot.MD5Encrypt(SistemMetot.KeyPass);
            // The JSON bytes are XOR-ed with the MD5 of KeyPass and shifted one place into a
            // longer array whose first byte keeps its default. That array is gzipped and
            // Base64Url-encoded, and Yukle later drops the first byte.
            byte[] Text = SistemMetot.XORCrypt(Encoding.UTF8.GetBytes(ToJSON()), Key);
            byte[] bkyt = new byte[Text.Length+1];
            Array.Copy(Text, 0, bkyt, 1, Text.Length);
            byte[] gzp = SistemMetot.GZipCompress(bkyt, System.IO.Compression.CompressionMode.Compress);
            cmd.Parameters.AddWithValue("@Dizayn", SistemMetot.Base64UrlEncode(gzp));
            cmd.Parameters.AddWithValue("@DizaynAnah", Dizayn.Anahtar);
            //
            cmd.ExecuteNonQuery();
            //
            return true;
        }
        /// <summary>
        /// Refuses when any CARIDIZ menu entry's value contains the code anywhere, so a code "A" is
        /// blocked by an entry "FATURA". Succeeds only when exactly one row is deleted, and then
        /// clears this design.
        /// </summary>
        public bool Sil(SqlConnection scn,SqlTransaction trn,string kod) {
            string strsql;
            SqlCommand cmd;
            //
            if (scn == null || scn.State != System.Data.ConnectionState.Open) return false;
            var dc = pumaSistem.SistemMenuYetki.MenuExecs("CARIDIZ");
            foreach (var dr in dc) {
                string dizaynkod = Convert.ToString(dr.Value);
                if (dizaynkod.Contains(kod)) return false;
            }
            strsql = "DELETE FROM " + Program.Sirket + ".CariDizayn WHERE Kod=@Kod";
            cmd = new SqlCommand(strsql,scn,trn);
            cmd.Parameters.AddWithValue("@Kod", kod ?? "");
            if (cmd.ExecuteNonQuery() != 1) return false;
            Temizle();
            //
            return true;
        }

        /// <summary>
        /// The given font object is stored as it is; its bold partner is a new Font of the same
        /// family and size.
        /// </summary>
        public void FontVarsayilan(bool baslik,bool kolon,Font font) {
            if(kolon==true){
                m_fntKolonSaha = font;
                m_fntKolonBaslik = new Font(m_fntKolonSaha.Name,m_fntKolonSaha.Size,FontStyle.Bold);
            }
            if (baslik == true) {
                m_fntBilgiSaha = font;
                m_fntBilgiBaslik = new Font(m_fntBilgiSaha.Name, m_fntBilgiSaha.Size, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Keyed by Kod, so two fields with the same Kod make Add throw. SahaEkle refuses such a
        /// pair, but FromJSON copies the list as stored.
        /// </summary>
        public Dictionary<string, DizaynSaha> Sahalar() {
            Dictionary<string, DizaynSaha> saha = new Dictionary<string, DizaynSaha>();
            foreach(DizaynSaha dzsaha in m_lstSaha)saha.Add(dzsaha.Kod,dzsaha);
            return saha;
        }
        /// <summary>
        /// no counts from 1, and an out-of-range number gives a table without columns. The
        /// alignments go in as their numeric enum values.
        /// </summary>
        public DataTable SahaOzellikTablo(int no) {
            DataTable tablo = new DataTable();
            //
            if(no<1 || no > m_lstSaha.Count) return tablo;
            tablo.Columns.Add("KOD", typeof(string));
            tablo.Columns.Add("METIN", typeof(string));
            tablo.Columns.Add("FONT", typeof(string));
            tablo.Columns.Add("YATAY", typeof(int));
            tablo.Columns.Add("DIKEY", typeof(int));
            tablo.Columns.Add("XKONUM", typeof(int));
            tablo.Columns.Add("YKONUM", typeof(int));
            tablo.Columns.Add("GENISLIK", typeof(int));
            tablo.Columns.Add("BOY", typeof(int));
            tablo.Rows.Add(
                m_lstSaha[no-1].Kod,
                m_lstSaha[no-1].Data,
                m_lstSaha[no-1].Font.GetMetin(),
                m_lstSaha[no-1].HizaYatay.GetHashCode(),
                m_lstSaha[no-1].HizaDikey.GetHashCode(),
                m_lstSaha[no-1].Konum.X,
                m_lstSaha[no-1].Konum.Y,
                m_lstSaha[no-1].Boyut.Width,
                m_lstSaha[no-1].Boyut.Height);
            return tablo;
        }
        public DizaynSaha SahaGetir(string kod) {
            foreach (DizaynSaha dzsaha in m_lstSaha) {
                if (dzsaha.Kod == kod) return dzsaha;
            }
            return null;
        }
        /// <summary>
        /// A field with the same Kod, or the same exact position, as an existing one is ignored
        /// without notice. This is why CariMektup removes its METIN first.
        /// </summary>
        public void SahaEkle(DizaynSaha saha) {
            foreach(DizaynSaha dzsaha in m_lstSaha){
                if (dzsaha.Kod == saha.Kod) return;
                if (dzsaha.Konum==saha.Konum) return;
            }
            m_lstSaha.Add(saha);
        }
        public void SahaCikar(DizaynSaha saha) {
            m_lstSaha.Remove(saha);
        }
        /// <summary>
        /// Keyed by header text (Data), so a repeated header makes Add throw.
        /// </summary>
        public Dictionary<string, DizaynKolon> Kolonlar() {
            Dictionary<string, DizaynKolon> kolon = new Dictionary<string, DizaynKolon>();
            foreach(DizaynKolon dzkolon in m_lstKolon)kolon.Add(dzkolon.Data,dzkolon);
            return kolon;
        }
        /// <summary>
        /// XKONUM holds Sira1 and YKONUM holds Sira.
        /// </summary>
        public DataTable KolonOzellikTablo(int no) {
            DataTable tablo = new DataTable();
            //
            if(no<1 || no > m_lstKolon.Count) return tablo;
            tablo.Columns.Add("METIN", typeof(string));
            tablo.Columns.Add("FONT", typeof(string));
            tablo.Columns.Add("YATAY", typeof(int));
            tablo.Columns.Add("DIKEY", typeof(int));
            tablo.Columns.Add("XKONUM", typeof(int));
            tablo.Columns.Add("YKONUM", typeof(int));
            tablo.Columns.Add("GENISLIK", typeof(int));
            tablo.Columns.Add("BOY", typeof(int));
            tablo.Rows.Add(
                m_lstKolon[no - 1].Data,
                m_lstKolon[no - 1].Data2.GetMetin(),
                m_lstKolon[no - 1].HizaYatay.GetHashCode(),
                m_lstKolon[no - 1].HizaDikey.GetHashCode(),
                m_lstKolon[no - 1].Sira1,
                m_lstKolon[no - 1].Sira,
                m_lstKolon[no - 1].Genislik,
                m_lstKolon[no - 1].Boyut.Height);
            return tablo;
        }
        public DizaynKolon KolonGetir(string kod) {
            foreach (DizaynKolon dzkolon in m_lstKolon) {
                if (dzkolon.Data == kod) return dzkolon;
            }
            return null;
        }
        /// <summary>
        /// A column that shares its Sira or header text with an existing one is ignored.
        /// </summary>
        public void KolonEkle(DizaynKolon kolon) {
            foreach(DizaynKolon dzkolon in m_lstKolon){
                if (dzkolon.Sira == kolon.Sira) return;
                if (dzkolon.Data == kolon.Data) return;
            }
            m_lstKolon.Add(kolon);
        }
        public void KolonCikar(DizaynKolon kolon) {
            m_lstKolon.Remove(kolon);
        }
    }
}
