using System.Collections.Generic;
using System.Drawing;

namespace pumaYazdir
{
    /// <summary>A field of a design: its code, text (with #tokens of the printed objects), font, alignment, place and size.</summary>
    public class DizaynSaha
    {
        public string Kod { get; set; }
        public string Data { get; set; }
        public Font Font { get; set; }
        public HizaYatay HizaYatay { get; set; }
        public HizaDikey HizaDikey { get; set; }
        public Point Konum { get; set; }
        public Size Boyut { get; set; }

        public DizaynSaha()
        {
        }

        public DizaynSaha(string kod, string data, Font font, HizaYatay hizayatay, HizaDikey hizadikey, Point konum, Size boyut)
        {
            Kod = kod; Data = data; Font = font; HizaYatay = hizayatay; HizaDikey = hizadikey; Konum = konum; Boyut = boyut;
        }
    }

    /// <summary>
    /// A column of the item table: title (Data), font (Data2), width, number (Sira: the items' column
    /// code), left and right edge from the table's left (Sira1, Sira2) and cell size.
    /// </summary>
    public class DizaynKolon
    {
        public string Data { get; set; }
        public Font Data2 { get; set; }
        public int Genislik { get; set; }
        public int Sira { get; set; }
        public int Sira1 { get; set; }
        public int Sira2 { get; set; }
        public Size Boyut { get; set; }
        public HizaYatay HizaYatay { get; set; }
        public HizaDikey HizaDikey { get; set; }

        public DizaynKolon()
        {
        }

        /// <summary>font is a font's text (FontUzanti.GetMetin); empty gives the default font.</summary>
        public DizaynKolon(string data, string font, int genislik, HizaYatay hizayatay, HizaDikey hizadikey)
        {
            Data = data;
            Data2 = string.IsNullOrEmpty(font) ? new Font("Microsoft Sans Serif", 10) : (Font)new FontConverter().ConvertFromInvariantString(font);
            Genislik = genislik; Sira2 = genislik; Boyut = new Size(genislik, Data2.Height);
            HizaYatay = hizayatay; HizaDikey = hizadikey;
        }
    }

    public static class FontUzanti
    {
        public static string GetMetin(this Font font)
        {
            return new FontConverter().ConvertToInvariantString(font);
        }
    }

    /// <summary>The stored form of a design (Dizayn.ToJSON / FromJSON).</summary>
    public class DizaynJSON
    {
        public string EvrakTipi;
        public string Sayfa;
        public bool SayfaYatay;
        public FontJSON FontBilgiSaha, FontBilgiBaslik, FontKolonSaha, FontKolonBaslik;
        public PointJSON KalemKonum;
        public RectangleJSON LogoAlan;
        public int KalemSatirBoy, KalemBaslikBoy, KalemSatirSayi;
        public List<DizaynSaha> Sahalar = new List<DizaynSaha>();
        public List<DizaynKolon> Kolonlar = new List<DizaynKolon>();
        public System.Data.DataTable Sabit;
    }

    public class FontJSON
    {
        public string Ad;
        public float Boyut;
        public FontStyle Stil;

        public FontJSON()
        {
        }

        public FontJSON(Font font)
        {
            Ad = font.Name; Boyut = font.Size; Stil = font.Style;
        }

        public Font ToFont()
        {
            return new Font(Ad, Boyut, Stil);
        }
    }

    public class PointJSON
    {
        public int X, Y;

        public PointJSON()
        {
        }

        public PointJSON(Point p)
        {
            X = p.X; Y = p.Y;
        }

        public Point ToPoint()
        {
            return new Point(X, Y);
        }
    }

    public class RectangleJSON
    {
        public int X, Y, Genislik, Boy;

        public RectangleJSON()
        {
        }

        public RectangleJSON(Rectangle r)
        {
            X = r.X; Y = r.Y; Genislik = r.Width; Boy = r.Height;
        }

        public Rectangle ToRectangle()
        {
            return new Rectangle(X, Y, Genislik, Boy);
        }
    }

    public static class SayfaTipTanim
    {
        /// <summary>The page's size in millimetres (A5_Yatay: A5 on its long side).</summary>
        public static Size Boyut(SayfaTip sayfa)
        {
            switch (sayfa)
            {
                case SayfaTip.A4: return new Size(210, 297);
                case SayfaTip.A5_Yatay: return new Size(210, 148);
                default: return new Size(148, 210);
            }
        }
    }

    /// <summary>One item of an account document: its number, column code and text, amounts and currency.</summary>
    public class CariHareketKalem
    {
        public int kalemno, kolonkod, parabirim;
        public string kolondata, aciklama;
        public decimal borc, alacak, kur, kurus;

        public CariHareketKalem(int kalemno, int kolonkod, string kolondata, decimal borc, decimal alacak, string aciklama, int parabirim, decimal kur, decimal kurus = 0.01m)
        {
            this.kalemno = kalemno; this.kolonkod = kolonkod; this.kolondata = kolondata; this.borc = borc; this.alacak = alacak;
            this.aciklama = aciklama; this.parabirim = parabirim; this.kur = kur; this.kurus = kurus;
        }
    }
}
