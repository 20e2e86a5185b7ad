using System;
using System.Data;
using System.Drawing;
using System.IO;

namespace pumaSistem
{
    /// <summary>A file kept for a card (table Arsiv): its kind, when it was added, its name and a description.</summary>
    public class Arsiv
    {
        public long ArsivID { get; set; }
        public string VeriTipi { get; set; } = string.Empty;
        public DateTime KayitZamani { get; set; }
        public string DosyaIsmi { get; set; } = string.Empty;
        public string Aciklama { get; set; } = string.Empty;
        /// <summary>The card a design of the entry goes with.</summary>
        public int EslesenKart { get; set; }

        /// <summary>The copy of the file the program keeps (in the program's folder, as the definitions' pictures).</summary>
        public string Dosya
        {
            get { return Path.Combine(Tanimlar.ArsivYolu, ArsivID + "_" + DosyaIsmi); }
        }
    }

    /// <summary>The files of one card of a table (Tablo "STOK", "CARI"), as the archive panels list them.</summary>
    public class ArsivList : VTListe<Arsiv>
    {
        private readonly string m_strTablo;
        private readonly long m_lngKartID;

        public ArsivList(string tablo, long kartID) : base(VTS.Baglanti(Tanimlar.Mekan))
        {
            m_strTablo = tablo;
            m_lngKartID = kartID;
        }

        protected override Arsiv Yeni(DataRow satir)
        {
            return new Arsiv { ArsivID = Convert.ToInt64(satir["ArsivID"]), VeriTipi = satir["VeriTipi"].ToString(), KayitZamani = Convert.ToDateTime(satir["KayitZamani"]), DosyaIsmi = satir["DosyaIsmi"].ToString(), Aciklama = satir["Aciklama"].ToString() };
        }

        /// <summary>The card's files of the kind (of every kind when empty), newest first.</summary>
        public void Listele(string veriTipi)
        {
            Oku("SELECT * FROM Arsiv WHERE Tablo = @p0 AND KartID = @p1 AND (VeriTipi = @p2 OR @p2 = '') ORDER BY KayitZamani DESC, ArsivID DESC", m_strTablo, m_lngKartID, veriTipi ?? "");
        }

        /// <summary>Records the file for the card and keeps a copy of it.</summary>
        public void Ekle(string veriTipi, string dosya, string aciklama)
        {
            Arsiv arsiv = new Arsiv { VeriTipi = veriTipi ?? "", KayitZamani = DateTime.Now, DosyaIsmi = Path.GetFileName(dosya), Aciklama = aciklama ?? "" };
            arsiv.ArsivID = Convert.ToInt64(VTS.Tablo(Baglanti, "INSERT INTO Arsiv (Tablo, KartID, VeriTipi, KayitZamani, DosyaIsmi, Aciklama) VALUES (@p0, @p1, @p2, @p3, @p4, @p5); SELECT SCOPE_IDENTITY()",
                m_strTablo, m_lngKartID, arsiv.VeriTipi, arsiv.KayitZamani, arsiv.DosyaIsmi, arsiv.Aciklama).Rows[0][0]);
            File.Copy(dosya, arsiv.Dosya, true);
        }

        /// <summary>Writes the file's description.</summary>
        public void Kaydet(Arsiv arsiv)
        {
            VTS.Calistir(Baglanti, "UPDATE Arsiv SET Aciklama = @p0 WHERE ArsivID = @p1", arsiv.Aciklama ?? "", arsiv.ArsivID);
        }

        /// <summary>Deletes the record and the kept copy of the file.</summary>
        public void Sil(Arsiv arsiv)
        {
            VTS.Calistir(Baglanti, "DELETE FROM Arsiv WHERE ArsivID = @p0", arsiv.ArsivID);
            File.Delete(arsiv.Dosya);
            Remove(arsiv);
        }

        /// <summary>The newest picture (kind "Resim") of the stock card with the code, scaled to the size; null when it has none.</summary>
        public Image ResimliByStokKodu(string stokKodu, int en, int boy)
        {
            DataTable dt = VTS.Tablo(Baglanti, "SELECT a.* FROM Arsiv a JOIN StokKarti k ON k.StokID = a.KartID WHERE a.Tablo = @p0 AND a.VeriTipi = @p1 AND k.StokKod = @p2 ORDER BY a.KayitZamani DESC, a.ArsivID DESC",
                "STOK", "Resim", stokKodu);
            if (dt.Rows.Count == 0)
                return null;
            using (Image resim = Image.FromFile(Yeni(dt.Rows[0]).Dosya))
                return new Bitmap(resim, en, boy);
        }
    }
}
