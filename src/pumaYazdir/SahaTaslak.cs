/*
 * Holds the catalogue of printable fields for one document type and draws a design's fixed layer.
 * The constructor fills the catalogue by type through SahaEkle, which codes each entry as
 * object_field with -> for items. The print builders ask SahaOnIzleme for display names by that
 * code. When built from a Dizayn, it also keeps the design. It uses the design to size and draw
 * the 100 dpi background bitmap, add missing item columns, and tell fixed fields from those
 * written per page. Output fields must be registered with CikisSaha before the bitmap is first
 * read, since GibTasla keeps it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using pumaSistem;
using pumaMerkez;
using pumaHavuz;

namespace pumaYazdir
{
    public class SahaTaslak
    {
        private EvrakTip m_enmEvrakTip;
        private List<SahaBilgi> m_lstSaha;
        /// <summary>
        /// Null when built from an EvrakTip alone; Yukle and KolonSet read from it.
        /// </summary>
        private Dizayn m_objDizayn;
        /// <summary>
        /// Built on the first read of GibTasla; calling Yukle again draws a new one.
        /// </summary>
        private Bitmap m_bmpGib;
        /// <summary>
        /// Codes of fields that are written at output instead of being drawn in the fixed layer.
        /// CikisSaha keeps this list free of duplicates.
        /// </summary>
        private List<string> m_lstCikis = new List<string>();

        #region Attributes
        public EvrakTip EvrakTipi
        {
            get { return m_enmEvrakTip; }
        }

        /// <summary>
        /// The live list: entries added or removed through it are seen by SahaOnIzleme and
        /// SahaTablo.
        /// </summary>
        public List<SahaBilgi> Sahalar
        {
            get { return m_lstSaha; }
        }

        /// <summary>
        /// Returns the whole catalogue whatever kalem is; SahaTablo is the form that filters by
        /// item flag.
        /// </summary>
        public List<SahaBilgi> SahaListe(bool? kalem = null)
        {
            return Sahalar;
        }

        /// <summary>
        /// The design's fixed layer (logo and plain texts) at 100 dpi, one pixel a hundredth of an
        /// inch as the printed page's units; built by Yukle.
        /// </summary>
        public Image GibTasla
        {
            get
            {
                // Only the first read builds the bitmap. Later reads return the same image, even
                // after CikisSaha or design changes.
                if (m_bmpGib == null) Yukle();
                return m_bmpGib;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Draws the fixed layer: the logo and the fields whose text holds no #token and that are
        /// not output fields (those Cikti writes with the printed objects).
        /// </summary>
        public void Yukle()
        {
            // The size is swapped for landscape before scaling. Multiplying by 100 and dividing by
            // 72 in integers turns it into pixels, for example 595 × 842 into 826 × 1169.
            Size boyut = m_objDizayn.SayfaBoyut();
            if (m_objDizayn.SayfaYatay) boyut = new Size(boyut.Height, boyut.Width);
            m_bmpGib = new Bitmap(boyut.Width * 100 / 72, boyut.Height * 100 / 72);
            // The resolution makes one pixel one page unit, so fields drawn at their design
            // positions line up with the printed page.
            m_bmpGib.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(m_bmpGib))
            {
                // The logo is drawn first so field texts overlay it.
                if (m_objDizayn.Logo != null) g.DrawImage(m_objDizayn.Logo, m_objDizayn.LogoAlan);
                foreach (DizaynSaha saha in m_objDizayn.SahaListe)
                {
                    if (Cikis(saha)) continue;
                    // Text wraps at word breaks inside the field's rectangle, placed by its
                    // horizontal and vertical alignment.
                    SistemForm.DrawText(g, saha.Data, saha.Font, new Rectangle(saha.Konum, saha.Boyut),
                        SistemForm.DrawTextFlags(saha.HizaYatay, saha.HizaDikey) | System.Windows.Forms.TextFormatFlags.WordBreak);
                }
            }
        }

        /// <summary>True for a field that is written at output (an output field or one with #tokens).</summary>
        public bool Cikis(DizaynSaha saha)
        {
            // A null Data counts as empty, so such a field stays in the fixed layer unless it is
            // listed.
            return m_lstCikis.Contains(saha.Kod) || (saha.Data ?? "").Contains("#");
        }

        /// <summary>Makes the field an output field: written with each page, not kept in the fixed layer.</summary>
        public void CikisSaha(string kod)
        {
            // This only affects bitmaps built after the call.
            if (!m_lstCikis.Contains(kod)) m_lstCikis.Add(kod);
        }

        /// <summary>
        /// Gives the design the item column numbered by kod (KOLON_n) with this title, width and
        /// alignment when it has none; a design's own column is kept. Edges follow the widths.
        /// </summary>
        public void KolonSet(string kod, string baslik, int genislik, HizaYatay yatay, HizaDikey dikey)
        {
            // The number after the last '_' is the column order; for example, KOLON_3 gives 3. A
            // code with no number there makes Convert.ToInt32 throw.
            int sira = Convert.ToInt32(kod.Substring(kod.LastIndexOf('_') + 1));
            if (m_objDizayn.KolonListe.Exists(k => k.Sira == sira)) return;
            DizaynKolon kolon = new DizaynKolon(baslik, m_objDizayn.FontKolonSaha.GetMetin(), genislik, yatay, dikey);
            kolon.Sira = sira;
            // The column height is the design's item row height.
            kolon.Boyut = new Size(genislik, m_objDizayn.KalemSatirBoy);
            m_objDizayn.KolonEkle(kolon);
            // Columns are sorted by order and their edges recomputed as running sums. For example,
            // widths 50, 80 and 40 give edges 0–50, 50–130 and 130–170.
            m_objDizayn.KolonListe.Sort((a, b) => a.Sira.CompareTo(b.Sira));
            int x = 0;
            foreach (DizaynKolon k in m_objDizayn.KolonListe)
            {
                k.Sira1 = x; x += k.Genislik; k.Sira2 = x;
            }
        }

        /// <summary>
        /// Copies the catalogue into a six-column table. A null kalem keeps every entry; true or
        /// false keeps only item or only header entries.
        /// </summary>
        public DataTable SahaTablo(bool? kalem = null)
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add("KOD", typeof(string));
            dtb.Columns.Add("NESNE", typeof(string));
            dtb.Columns.Add("SAHA", typeof(string));
            dtb.Columns.Add("ISIM", typeof(string));
            dtb.Columns.Add("KALEM", typeof(bool));
            dtb.Columns.Add("FORMAT", typeof(string));
            foreach (SahaBilgi sbg in Sahalar)
            {
                if (kalem == null || sbg.Kalem == kalem)
                {
                    dtb.Rows.Add(sbg.Kod, sbg.Nesne, sbg.Saha, sbg.Isim, sbg.Kalem, sbg.Format);
                }
            }

            return dtb;
        }

        /// <summary>
        /// For example, Cari and Kod as a header give Cari_Kod, while CariHP and DepoID/CariID as
        /// an item give CariHP_DepoID/CariID-&gt;.
        /// </summary>
        private string SahaKod(string nesne, string saha, bool kalem)
        {
            string kod = nesne + "_" + saha;
            if (kalem)
            {
                kod += "->";
            }

            return kod;
        }

        /// <summary>
        /// Returns the display name of the first entry with this code, searching in the order the
        /// fields were added. When none matches it returns #####, the same mark the builders show
        /// for missing fields.
        /// </summary>
        public string SahaOnIzleme(string kod)
        {
            foreach (SahaBilgi sbg in Sahalar)
            {
                if (sbg.Kod == kod)
                {
                    return sbg.Isim;
                }
            }
            return "#####";
        }

        /// <summary>
        /// Appends without the duplicate check that SahaBilgi.BilgiEkle makes.
        /// </summary>
        private void SahaEkle(string nesne, string saha, string isim, bool kalem, string format = "")
        {
            SahaBilgi sb = new SahaBilgi();
            sb.Nesne = nesne;
            sb.Saha = saha;
            sb.Isim = isim;
            sb.Kod = SahaKod(nesne, saha, kalem);
            sb.Kalem = kalem;
            sb.Format = format;
            Sahalar.Add(sb);
        }

        /// <summary>
        /// Removes the entry matching object, path and item flag, if there is one.
        /// </summary>
        private void SahaCikar(string nesne, string saha, bool kalem)
        {
            SahaBilgi.BilgiCikar(Sahalar, nesne, saha, kalem);
        }

        /// <summary>
        /// Customer header fields.
        /// </summary>
        private void CariEkle(bool evrak)
        {
            SahaEkle("Cari", "Kod", "Cari Kod", false);
            SahaEkle("Cari", "Isim", "Cari İsim", false);
            SahaEkle("Cari", "Adres->Adres", "Cari Adres", false);
            SahaEkle("Cari", "VergiDaire", "Cari Vergi Daire", false);
            SahaEkle("Cari", "VergiNo", "Cari Vergi No", false);
            SahaEkle("Cari", "DefterTip", "Cari Defter Tip", false);
        }

        private void PersonelEkle()
        {
            SahaEkle("Personel", "Kod", "Personel Kod", false);
            SahaEkle("Personel", "Isim", "Personel İsim", false);
            SahaEkle("Personel", "PersonelTipi/Isim", "Personel Tip", false);
            SahaEkle("Personel", "CepTelefonu", "Personel Cep Tel", false);
            SahaEkle("Personel", "EMail", "Personel E-Mail", false);
            SahaEkle("Personel", "Adres->Adres", "Personel Adres", false);
            // One entry whose path and display name each hold four parts separated by ';', in
            // matching order.
            SahaEkle("Personel", "Departman/Islem/Isim;Calisma/Sinif/Isim;Calisma/Grup/Isim;Calisma/Gorev/Isim", "Personel Departman;Personel Sınıf;Personel Grup;Personel Görev", false);
        }

        /// <summary>
        /// These are the same four CariHP paths as CariKalemEkle, but as header entries; the two
        /// lists stay apart because item codes end in -&gt;. GenelDisplay and GenelOzellik share
        /// one display name, so the name alone does not identify the field.
        /// </summary>
        private void DepoEkle()
        {
            SahaEkle("CariHP", "DepoID/CariID", "Depo Cari", false);
            SahaEkle("CariHP", "DepoID/CarpimAlan", "Depo Çarpım Alan", false);
            SahaEkle("CariHP", "DepoID/GenelDisplay", "Depo Genel Özellik", false);
            SahaEkle("CariHP", "DepoID/GenelOzellik", "Depo Genel Özellik", false);
        }

        /// <summary>
        /// Document fields, plus CariOzet summary displays, which therefore also belong to a
        /// CariEvrak catalogue. Here too GenelOzellik and GenelDisplay share a display name.
        /// </summary>
        private void EvrakEkle()
        {
            SahaEkle("CariEvrak", "Kod", "Evrak Kod", false);
            SahaEkle("CariEvrak", "Tip", "Evrak Tip", false);
            SahaEkle("CariEvrak", "SeriNo", "Evrak Seri No", false);
            SahaEkle("CariEvrak", "Tarih", "Evrak Tarihi", false);
            SahaEkle("CariEvrak", "OdemeYontem", "Ödeme Yöntem", false);
            SahaEkle("CariEvrak", "OdemeNo", "Ödeme No", false);
            SahaEkle("CariEvrak", "CariID/Cari/Cari", "Evrak Cari Kod", false);
            SahaEkle("CariEvrak", "CariID/Cari/Isim", "Evrak Cari İsim", false);
            SahaEkle("CariEvrak", "CariID/KalemAlan", "Evrak Cari Değer", false);
            SahaEkle("CariEvrak", "CariID/Cari/VergiDaire", "Evrak Cari Vergi Daire", false);
            SahaEkle("CariEvrak", "CariID/Cari/VergiNo", "Evrak Cari Vergi No", false);
            SahaEkle("CariEvrak", "CariID/Cari/Adres->Adres", "Evrak Cari Adres", false);
            SahaEkle("CariEvrak", "CariID/KalemToplam1", "Evrak Cari Toplam 1", false);
            SahaEkle("CariEvrak", "CariID/KalemToplam2", "Evrak Cari Toplam 2", false);
            SahaEkle("CariEvrak", "CariID/CarpimAlan", "Evrak Cari Çarpım Alan", false);
            SahaEkle("CariEvrak", "KalemToplam1", "Evrak Toplam 1", false);
            SahaEkle("CariEvrak", "KalemToplam2", "Evrak Toplam 2", false);
            SahaEkle("CariEvrak", "GenelOzellik", "Evrak Genel Özellik", false);
            SahaEkle("CariEvrak", "GenelDisplay", "Evrak Genel Özellik", false);
            SahaEkle("CariEvrak", "UserDevice/HardDiskNo", "Uygulama Çalistirdiği Bilgisyar Sabit Disk Seri No", false);
            SahaEkle("CariEvrak", "UserDevice/Mac", "Uygulama Çalıştırdığı Bilgisayar Mac Adresi", false);
            SahaEkle("CariEvrak", "DepoID/CariID", "Evrak Depo Cari", false);
            SahaEkle("CariEvrak", "DepoID/CarpimAlan", "Evrak Depo Çarpım Alan", false);
            SahaEkle("CariEvrak", "DepoID/GenelDisplay", "Evrak Depo Genel Özellik", false);
            SahaEkle("CariEvrak", "DepoID/GenelOzellik", "Evrak Depo Genel Özellik", false);
            SahaEkle("CariOzet", "OzetTutarDisplay", "Özet Tutar Display", false);
            SahaEkle("CariOzet", "OzetSayisalDisplay", "Özet Sayısal Display", false);
            SahaEkle("CariOzet", "OzetDisplay", "Özet Display", false);
            SahaEkle("CariOzet", "KDVlerDisplay", "Özet KDV's Display", false);
        }

        /// <summary>
        /// A wider customer header set that adds city, district, province, phone, fax and identity
        /// number.
        /// </summary>
        private void CariBaslikEkle()
        {
            SahaEkle("Cari", "Kod", "Cari Kod", false);
            SahaEkle("Cari", "Isim", "Cari İsim", false);
            SahaEkle("Cari", "Adres->Adres", "Cari Adres", false);
            SahaEkle("Cari", "Adres->Sehir", "Cari Şehir", false);
            SahaEkle("Cari", "Adres->Ilce", "Cari İlçe", false);
            SahaEkle("Cari", "Adres->Il", "Cari İl", false);
            SahaEkle("Cari", "Adres->Telefon", "Cari Telefon", false);
            SahaEkle("Cari", "Adres->Faks", "Cari Faks", false);
            SahaEkle("Cari", "VergiDaire", "Cari Vergi Daire", false);
            SahaEkle("Cari", "VergiNo", "Cari Vergi No", false);
            SahaEkle("Cari", "KimlikNo", "Cari Kimlik No", false);
            SahaEkle("Cari", "DefterTip", "Cari Defter Tipi", false);
        }

        private void CariKalemEkle()
        {
            SahaEkle("CariHP", "DepoID/CariID", "Depo Cari", true);
            SahaEkle("CariHP", "DepoID/CarpimAlan", "Depo Çarpım Alan", true);
            SahaEkle("CariHP", "DepoID/GenelDisplay", "Depo Genel Özellik", true);
            SahaEkle("CariHP", "DepoID/GenelOzellik", "Depo Genel Özellik", true);
        }

        /// <summary>
        /// Item versions of the person's fields. Kod, Isim and PersonelTipi/Isim also exist as
        /// headers from PersonelEkle and differ by the -&gt; in the code.
        /// </summary>
        private void PersonelKalemEkle()
        {
            SahaEkle("Personel", "Teskilat/Isim", "Personel Teşkilat", true);
            SahaEkle("Personel", "Departman/Islem/Isim", "Personel Bölüm", true);
            SahaEkle("Personel", "Calisma/Grup/Isim", "Personel Grup", true);
            SahaEkle("Personel", "PersonelTipi/Isim", "Personel Tip", true);
            SahaEkle("Personel", "Kod", "Personel Kod", true);
            SahaEkle("Personel", "Isim", "Personel İsim", true);
        }

        private void StokBaslikEkle()
        {
            SahaEkle("StokKart", "Kod", "Stok Kod", false);
            SahaEkle("StokKart", "Isim", "Stok İsim", false);
            SahaEkle("StokKart", "Grup/Isim", "Stok Grup", false);
            SahaEkle("StokKart", "Model/Isim", "Stok Model", false);
            SahaEkle("StokKart", "Tip", "Stok Tip", false);
            SahaEkle("StokKart", "Birim1/Isim", "Stok Birim 1", false);
            SahaEkle("StokKart", "Birim2/Isim", "Stok Birim 2", false);
            SahaEkle("StokKart", "Birim3/Isim", "Stok Birim 3", false);
            SahaEkle("StokKart", "Birim4/Isim", "Stok Birim 4", false);
        }

        /// <summary>
        /// Every movement field here is a header entry, with the item flag false.
        /// </summary>
        private void StokHareketEkle()
        {
            SahaEkle("StokHareket", "StokKartID/Kod", "Stok Kod", false);
            SahaEkle("StokHareket", "StokKartID/Isim", "Stok İsim", false);
            SahaEkle("StokHareket", "StokKartID/Grup/Isim", "Stok Grup", false);
            SahaEkle("StokHareket", "StokKartID/Model/Isim", "Stok Model", false);
            SahaEkle("StokHareket", "StokKartID/Tip", "Stok Tip", false);
            SahaEkle("StokHareket", "StokKartID/Birim1/Isim", "Stok Birim 1", false);
            SahaEkle("StokHareket", "StokKartID/Birim2/Isim", "Stok Birim 2", false);
            SahaEkle("StokHareket", "StokKartID/Birim3/Isim", "Stok Birim 3", false);
            SahaEkle("StokHareket", "StokKartID/Birim4/Isim", "Stok Birim 4", false);
            SahaEkle("StokHareket", "DepoID/CariID", "Depo Kod", false);
            SahaEkle("StokHareket", "DepoID/Cari/Isim", "Depo İsim", false);
            SahaEkle("StokHareket", "DepoID/Cari/Kod", "Depo Cari Kod", false);
            SahaEkle("StokHareket", "Adet1", "Stok Miktar", false);
            SahaEkle("StokHareket", "TutarBirim", "Stok Tutar Birimi", false);
            SahaEkle("StokHareket", "Tutar1", "Stok Tutar", false);
            SahaEkle("StokHareket", "Karakteristik1", "Stok Karakteristik 1", false);
            SahaEkle("StokHareket", "Karakteristik2", "Stok Karakteristik 2", false);
            SahaEkle("StokHareket", "Karakteristik3", "Stok Karakteristik 3", false);
            SahaEkle("StokHareket", "Karakteristik4", "Stok Karakteristik 4", false);
            SahaEkle("StokHareket", "Karakteristik5", "Stok Karakteristik 5", false);
            SahaEkle("StokHareket", "Ambalajlar/Count", "Stok Ambalaj Sayısı", false);
            SahaEkle("StokHareket", "SfrStokBarkod", "Stok Serial No", false);
            SahaEkle("StokHareket", "Ozellik1", "Stok Özellik 1", false);
            SahaEkle("StokHareket", "Ozellik2", "Stok Özellik 2", false);
            SahaEkle("StokHareket", "Adet2", "Stok Paket Miktar", false);
            SahaEkle("StokHareket", "BirimCevrim2", "Stok Paket Çevrim", false);
            SahaEkle("StokHareket", "Adet3", "Stok Koli Miktar", false);
            SahaEkle("StokHareket", "BirimCevrim3", "Stok Koli Çevrim", false);
            SahaEkle("StokHareket", "Adet4", "Stok Koli Kasa Miktar", false);
            SahaEkle("StokHareket", "BirimCevrim4", "Stok Koli Kasa Çevrim", false);
            SahaEkle("StokHareket", "BirimIndex1", "Stok Birim 1 Index", false);
            SahaEkle("StokHareket", "BirimIndex2", "Stok Birim 2 Index", false);
            SahaEkle("StokHareket", "BirimIndex3", "Stok Birim 3 Index", false);
            SahaEkle("StokHareket", "BirimIndex4", "Stok Birim 4 Index", false);
            SahaEkle("StokHareket", "KalemAlan", "Stok Kalem Ozel Saha", false);
            SahaEkle("StokHareket", "CarpimAlan", "Stok Çarpım Ozel Saha", false);
            SahaEkle("StokHareket", "KalemToplam1", "Stok Kalem Toplam1", false);
            SahaEkle("StokHareket", "KalemToplam2", "Stok Kalem Toplam2", false);
            SahaEkle("StokHareket", "CaseSize", "Case Büyüklük", false);
            SahaEkle("StokHareket", "BoxSize", "Box Büyüklük", false);
            SahaEkle("StokHareket", "EnjeksiyonDoluKadife", "EnjeksiyonDoluKadife", false);
            SahaEkle("StokHareket", "Qty", "Miktar", false);
            SahaEkle("StokHareket", "CaseCount", "Case Adet", false);
            SahaEkle("StokHareket", "GenelOzellik2/BaglantiAdi", "Seri Başlangıç No", false);
            SahaEkle("StokHareket", "GenelOzellik2/OzelSeriNo", "Seri Bitiş No", false);
            SahaEkle("StokHareket", "PrintStock2", "Yazdir sTOk 2", false);
            SahaEkle("StokHareket", "KalemQuantity", "KalemQuantity 2", false);
            SahaEkle("StokHareket", "OzelBilgiDisplay", "Pn Özel Bilgi Display", false);
        }

        /// <summary>
        /// With stokhareket, the entries go under StokHareket and reach the card through
        /// StokKartID/, for example StokHareket_StokKartID/Kod-&gt;. Otherwise they go under
        /// StokKart, for example StokKart_Kod-&gt;.
        /// </summary>
        private void StokKalemEkle(bool stokhareket = false)
        {
            string nesne = stokhareket ? "StokHareket" : "StokKart";
            string onek = stokhareket ? "StokKartID/" : "";
            SahaEkle(nesne, onek + "Kod", "Stok Kod", true);
            SahaEkle(nesne, onek + "Isim", "Stok İsim", true);
            SahaEkle(nesne, onek + "Grup/Isim", "Stok Grup", true);
            SahaEkle(nesne, onek + "Birim1/Isim", "Stok Birim 1", true);
        }

        /// <summary>
        /// Lists the EvrakTip names as a table through Havuz.StrEnumListe.
        /// </summary>
        public static DataTable EvrakTipTablo()
        {
            return Havuz.StrEnumListe(typeof(EvrakTip), false);
        }
        #endregion

        #region Constructors
        /// <summary>The catalogue of the design's document type, drawing the design.</summary>
        public SahaTaslak(Dizayn dizayn) : this(Enum.TryParse(dizayn.EvrakTipi, true, out EvrakTip tip) ? tip : EvrakTip.Yok)
        {
            // The design is stored after the chained constructor has filled the catalogue. An
            // EvrakTipi string that does not parse, ignoring case, maps to EvrakTip.Yok.
            m_objDizayn = dizayn;
        }

        /// <summary>
        /// Types with no case below, Yok among them, leave the catalogue empty, so SahaOnIzleme
        /// then returns ##### for every code.
        /// </summary>
        public SahaTaslak(EvrakTip evraktip)
        {
            m_enmEvrakTip = evraktip;
            m_lstSaha = new List<SahaBilgi>();

            switch (EvrakTipi)
            {
                // Fields are added in this order, which is also the order SahaOnIzleme searches.
                case EvrakTip.CariEvrak:
                    CariEkle(true);
                    CariKalemEkle();
                    DepoEkle();
                    EvrakEkle();
                    break;

                case EvrakTip.CariHareket:
                    CariKalemEkle();
                    DepoEkle();
                    break;

                case EvrakTip.StokHareket:
                    StokHareketEkle();
                    break;

                case EvrakTip.PersonelDekont:
                    PersonelEkle();
                    PersonelKalemEkle();
                    break;
            }
        }
        #endregion
    }
}
