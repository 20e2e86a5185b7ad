// Stand-in for the Google Maps geocoding and static map service (GoogleMaps.Konum), which can't be
// had here: an address is looked up in the place list below (every word of it must occur in a
// place's name), and the map is a plain image of the list's area with its places and the point marked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace GoogleMaps
{
    /// <summary>A place found for an address: its name and its latitude and longitude.</summary>
    public class Konum
    {
        public string Adres { get; set; }
        public double Enlem { get; set; }
        public double Boylam { get; set; }

        public Konum(string adres, double enlem, double boylam)
        {
            Adres = adres;
            Enlem = enlem;
            Boylam = boylam;
        }

        public override string ToString()
        {
            return Adres;
        }

        private static readonly CultureInfo Tr = new CultureInfo("tr-TR");

        /// <summary>The places the stand-in knows: "name;latitude;longitude".</summary>
        private static readonly Konum[] Yerler = @"Kadıköy, İstanbul;40.9901;29.0290
Beşiktaş, İstanbul;41.0422;29.0083
Fatih, İstanbul;41.0186;28.9397
Üsküdar, İstanbul;41.0266;29.0155
Bakırköy, İstanbul;40.9800;28.8720
Çankaya, Ankara;39.9179;32.8627
Keçiören, Ankara;39.9800;32.8670
Konak, İzmir;38.4189;27.1287
Karşıyaka, İzmir;38.4550;27.1100
Bornova, İzmir;38.4697;27.2211
Osmangazi, Bursa;40.1950;29.0600
Nilüfer, Bursa;40.2140;28.9860
Muratpaşa, Antalya;36.8850;30.7040
Seyhan, Adana;36.9900;35.3300
Selçuklu, Konya;37.9500;32.5000
Şahinbey, Gaziantep;37.0590;37.3820
Melikgazi, Kayseri;38.7310;35.4870
Ortahisar, Trabzon;41.0050;39.7300
İlkadım, Samsun;41.2870;36.3300
Tepebaşı, Eskişehir;39.7840;30.5000
Yakutiye, Erzurum;39.9100;41.2760
Kazımkarabekir Caddesi, Kırıkkale;39.8460;33.5150
Atatürk Bulvarı, Ankara;39.9208;32.8541
İstiklal Caddesi, Beyoğlu, İstanbul;41.0340;28.9780
Cumhuriyet Meydanı, Konak, İzmir;38.4260;27.1350"
            .Split('\n').Select(s => s.Trim().Split(';'))
            .Select(p => new Konum(p[0], double.Parse(p[1], CultureInfo.InvariantCulture), double.Parse(p[2], CultureInfo.InvariantCulture))).ToArray();

        /// <summary>The places whose name holds every word of the address (any case, commas ignored).</summary>
        public static List<Konum> Ara(string adres)
        {
            string[] kelimeler = (adres ?? "").ToUpper(Tr).Split(new[] { ' ', ',', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (kelimeler.Length == 0) return new List<Konum>();
            return Yerler.Where(y => kelimeler.All(k => y.Adres.ToUpper(Tr).Contains(k))).Select(y => new Konum(y.Adres, y.Enlem, y.Boylam)).ToList();
        }

        /// <summary>A map image of the size: the list's area with its places as grey dots and this point marked in red.</summary>
        public Image Harita(int genislik, int yukseklik)
        {
            double enlem0 = 35.5, enlem1 = 42.5, boylam0 = 25.5, boylam1 = 45.0;
            Func<double, float> x = b => (float)((b - boylam0) / (boylam1 - boylam0) * genislik);
            Func<double, float> y = e => (float)((enlem1 - e) / (enlem1 - enlem0) * yukseklik);
            Bitmap resim = new Bitmap(Math.Max(genislik, 1), Math.Max(yukseklik, 1));
            using (Graphics g = Graphics.FromImage(resim))
            using (Font yazi = new Font(FontFamily.GenericSansSerif, 8))
            {
                g.Clear(Color.FromArgb(225, 238, 220));
                for (int b = 26; b <= 45; b++) g.DrawLine(Pens.LightGray, x(b), 0, x(b), yukseklik);
                for (int e = 36; e <= 42; e++) g.DrawLine(Pens.LightGray, 0, y(e), genislik, y(e));
                foreach (Konum yer in Yerler) g.FillEllipse(Brushes.Gray, x(yer.Boylam) - 2, y(yer.Enlem) - 2, 4, 4);
                float px = x(Boylam), py = y(Enlem);
                g.DrawEllipse(new Pen(Color.Red, 2), px - 6, py - 6, 12, 12);
                g.DrawLine(Pens.Red, px - 10, py, px + 10, py);
                g.DrawLine(Pens.Red, px, py - 10, px, py + 10);
                g.DrawString(Adres + " (" + Enlem.ToString("0.0000", Tr) + "; " + Boylam.ToString("0.0000", Tr) + ")", yazi, Brushes.Black, 4, yukseklik - 16);
            }
            return resim;
        }
    }
}
