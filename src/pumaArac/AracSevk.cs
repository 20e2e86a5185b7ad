using System;
using System.Collections.Generic;
using System.Data;
using pumaSistem;

namespace pumaArac
{
    /// <summary>The vehicles: account cards of type 2.</summary>
    public class AracKartiList : pumaCari.CariKartList
    {
        public void Listele(bool bos, bool aktif)
        {
            Listele(2, bos, aktif, pumaCari.CariTanimTuru.CariTuru, "");
        }
    }

    /// <summary>A vehicle: an account card of type 2, its code the plate.</summary>
    public class AracKarti : pumaCari.CariKart
    {
        public string Plaka
        {
            get { return CariKod; }
        }
    }

    /// <summary>The distance of a route on a day: its name (Baslik) and its km.</summary>
    public class AracKm
    {
        public string Baslik { get; set; }
        public decimal Kilometre { get; set; }
    }

    public class AracKmList
    {
        public List<AracKm> Liste = new List<AracKm>();

        /// <summary>The route's distance (none for route 0); a route keeps its length whatever the day.</summary>
        public void Listele(long guzergah, DateTime tarih, bool aktif)
        {
            Liste.Clear();
            AracGuzergahList guzergahlar = new AracGuzergahList();
            if (guzergah != 0) guzergahlar.Listele(guzergah, false);
            foreach (AracGuzergah g in guzergahlar.Liste) Liste.Add(new AracKm { Baslik = g.Isim, Kilometre = g.Kilometre });
        }
    }

    /// <summary>One stock line of a saved vehicle dispatch (table ARACSEVK).</summary>
    public class AracSeferClm
    {
        public long AracID { get; set; }
        public long KIOSKID { get; set; }
        public string KODU { get; set; }
        public int TazeSevk { get; set; }
        public int TazeIade { get; set; }
        public int BayatSevk { get; set; }
        public int BayatIade { get; set; }
        public string Aciklama { get; set; }
    }

    /// <summary>The lines of a saved vehicle dispatch.</summary>
    public class AracSevkList : IDisposable
    {
        public List<AracSeferClm> Liste = new List<AracSeferClm>();
        public AracSevkDegerler Degerler = new AracSevkDegerler();

        /// <summary>Reads the lines of the dispatch with the number, day and depot; whether it has any.</summary>
        public bool SevkNoIleGoster(int sevkNo, DateTime tarih, long depo)
        {
            Liste.Clear();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM ARACSEVK WHERE FISKODU = @p0 AND TARIH = @p1 AND DEPOID = @p2 ORDER BY SATIRNO", sevkNo, tarih.Date, depo).Rows)
                Liste.Add(new AracSeferClm
                {
                    AracID = Convert.ToInt64(dr["ARACID"]), KIOSKID = Convert.ToInt64(dr["KIOSKID"]), KODU = dr["KODU"].ToString(), TazeSevk = Convert.ToInt32(dr["TAZESEVK"]),
                    TazeIade = Convert.ToInt32(dr["TAZEIADE"]), BayatSevk = Convert.ToInt32(dr["BAYATSEVK"]), BayatIade = Convert.ToInt32(dr["BAYATIADE"]), Aciklama = dr["ACIKLAMA"].ToString()
                });
            return Liste.Count > 0;
        }

        public void Dispose()
        {
            Liste.Clear();
        }
    }

    /// <summary>The centres a dispatch may be written for (the companies).</summary>
    public class AracSevkDegerler
    {
        public List<string> Merkezler = new List<string>();

        public void MerkezleriOku(bool yenile)
        {
            if (Merkezler.Count > 0 && !yenile) return;
            Merkezler.Clear();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT FirmaAdi FROM Firma ORDER BY FirmaNo").Rows) Merkezler.Add(dr[0].ToString());
        }
    }

    /// <summary>Notes planned for a dispatch (table ARACSEVKPLAN).</summary>
    public class AracSevkPlanList
    {
        public void AracSevkPlan_Kaydet(DateTime tarih, int sevkNo, long depo, string aciklama)
        {
            VTS.Calistir(VTS.Baglanti(Tanimlar.Mekan), "INSERT INTO ARACSEVKPLAN (TARIH, FISKODU, DEPOID, ACIKLAMA) VALUES (@p0, @p1, @p2, @p3)", tarih.Date, sevkNo, depo, aciklama);
        }
    }
}

namespace pumaUretim
{
    /// <summary>What the vehicles took and brought back of a stock on the working day (from ARACSEVK).</summary>
    public class Maliyet
    {
        public string StokKodu { get; set; }
        public int AracTazeToplamMik { get; set; }
        public int AracTazeIadeMik { get; set; }
        public int AracBayatToplamMik { get; set; }
        public int AracBayatIadeMik { get; set; }
    }

    public class MaliyetList
    {
        public List<Maliyet> Liste = new List<Maliyet>();

        public void Listele(int id, bool bos, bool aktif)
        {
            Liste.Clear();
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT KODU, SUM(TAZESEVK), SUM(TAZEIADE), SUM(BAYATSEVK), SUM(BAYATIADE) FROM ARACSEVK WHERE TARIH = @p0 GROUP BY KODU", Sistem.Tarih.Date).Rows)
                Liste.Add(new Maliyet { StokKodu = dr[0].ToString(), AracTazeToplamMik = Convert.ToInt32(dr[1]), AracTazeIadeMik = Convert.ToInt32(dr[2]), AracBayatToplamMik = Convert.ToInt32(dr[3]), AracBayatIadeMik = Convert.ToInt32(dr[4]) });
        }
    }
}
