using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace pumaSistem
{
    /// <summary>
    /// Definitions the screens share: the company database (Mekan), the card a screen opens with,
    /// and the folder of the definitions' picture files.
    /// </summary>
    public static class Tanimlar
    {
        public static string Mekan { get; set; } = string.Empty;
        /// <summary>The number of the location Mekan (its FirmaNo); 0 until it is looked up.</summary>
        public static long MekanKod { get; set; }
        /// <summary>The staff card the staff screen opens with; empty for a blank form.</summary>
        public static string PersonelKodu { get; set; } = string.Empty;

        /// <summary>The folder of the definitions' files, ending in a separator; "@" in a stored file name stands for it.</summary>
        public static string TanimYolu
        {
            get { return Klasor("Tanim"); }
        }

        /// <summary>The folder of the copies of the files kept for the cards (ArsivList), ending in a separator.</summary>
        public static string ArsivYolu
        {
            get { return Klasor("Arsiv"); }
        }

        /// <summary>The folder of the name in the program's folder, made when missing, ending in a separator.</summary>
        private static string Klasor(string ad)
        {
            string yol = Path.Combine(Ortam.SistemDosyaYolu, ad + Path.DirectorySeparatorChar);
            Directory.CreateDirectory(yol);
            return yol;
        }

        /// <summary>The picture of the file, or null when there is none; the file is not kept open.</summary>
        public static Image ResimYukle(string dosya)
        {
            if (!File.Exists(dosya)) return null;
            return new Bitmap(new MemoryStream(File.ReadAllBytes(dosya)));
        }

        /// <summary>Copies the file into the definitions folder under the stored name ("@name").</summary>
        public static void ResimKaydet(string ad, string kaynak)
        {
            File.Copy(kaynak, ad.Replace("@", TanimYolu), true);
        }

        /// <summary>The QR code of the text.</summary>
        public static Bitmap QRCode(string metin)
        {
            using (QRCoder.QRCodeGenerator uretici = new QRCoder.QRCodeGenerator())
            using (QRCoder.QRCodeData veri = uretici.CreateQrCode(metin, QRCoder.QRCodeGenerator.ECCLevel.Q))
                return new Bitmap(new MemoryStream(new QRCoder.PngByteQRCode(veri).GetGraphic(10)));
        }

        public static void ResimKaydet_QR(string dosya, Bitmap resim)
        {
            resim.Save(dosya, ImageFormat.Jpeg);
        }
    }
}
