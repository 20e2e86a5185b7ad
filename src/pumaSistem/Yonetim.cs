using System;
using System.Collections.Generic;

namespace pumaSistem
{
    /// <summary>The connection profile chosen at login: its place in the login's company list.</summary>
    public static class Baglanti
    {
        public static int ListeId { get; set; }
    }

    /// <summary>A program user (table Kullanici).</summary>
    public class Kullanici
    {
        public int KullaniciKodu { get; set; }
        public string KullaniciAdi { get; set; } = string.Empty;
        /// <summary>A manager may use every menu item without a KullaniciYetki row.</summary>
        public bool Yonetici { get; set; }
    }

    /// <summary>The user who logged in.</summary>
    public static class Yonetim
    {
        public static Kullanici AktifKullanici { get; set; } = new Kullanici();

        public static int KullaniciKodu
        {
            get { return AktifKullanici.KullaniciKodu; }
        }
    }

    /// <summary>
    /// What the login found of a company database: whether it exists (FirmaDurum.Yok, Bos, Hazir),
    /// its number and name, and its working years.
    /// </summary>
    public class FirmaDurum
    {
        /// <summary>No database of that name.</summary>
        public const int Yok = 0;
        /// <summary>The database exists but holds no company tables.</summary>
        public const int Bos = 1;
        /// <summary>A company database ready to log in to.</summary>
        public const int Hazir = 2;

        public string DBName { get; set; } = string.Empty;
        public int Durum { get; set; }
        public int FirmaNo { get; set; }
        public string FirmaAdi { get; set; } = string.Empty;
        public List<int> Yillar { get; } = new List<int>();
    }
}
