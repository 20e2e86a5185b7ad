using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using pumaSistem;
using pumaUretim;

namespace pumaStok
{
    /// <summary>The kinds of stock movement production writes (StokHareket.IslemTip; 1-4 are entry, exit, sale, transfer).</summary>
    public static class StokIslemTip
    {
        /// <summary>A material taken out of a depot by production.</summary>
        public const int Harcanan = 5;
        /// <summary>What production brought into a depot.</summary>
        public const int Uretim = 6;
    }

    /// <summary>
    /// A material a card takes, per unit of the card: the material (Stok, the stock ReferansStoID
    /// names), its quantity and waste share, and what the depots hold of it: the entry depot
    /// (GirisAmbari, the first of the list) and the depots after it (ReferansStok, null with one depot).
    /// A line of p_referans_stok_alis also carries the day of the purchase it is taken from (Tarih).
    /// </summary>
    public class StokStok
    {
        public StokKarti Stok { get; set; }
        public long ReferansStoID { get; set; }
        public double Miktar { get; set; }
        public double Fire { get; set; }
        public DateTime Tarih { get; set; }
        public StokDepo GirisAmbari { get; set; }
        public StokKarti ReferansStok { get; set; }

        public StokStok()
        {
        }

        public StokStok(long refstoid, double miktar, double fire, DateTime tarih)
        {
            ReferansStoID = refstoid;
            Miktar = miktar;
            Fire = fire;
            Tarih = tarih;
        }
    }

    /// <summary>The materials of a card: the lines of its first recipe in use, per unit the recipe makes.</summary>
    public class StokStokList : List<StokStok>
    {
        public StokStokList()
        {
        }

        /// <summary>The card's materials with what the depots hold of them, read on the connection.</summary>
        public StokStokList(SqlConnection scn, StokKarti stok, StokDepoList depolar)
        {
            StokReceteList receteler = new StokReceteList().Listele(scn, stok);
            if (receteler.Count == 0) return;
            foreach (ReceteDetay detay in new ReceteDetayList(scn, receteler[0].SiraNo))
            {
                StokKarti malzeme = new StokKarti(scn, detay.StokID);
                StokDepo ambar = depolar[0];
                StokStok satir = new StokStok(malzeme.StokID, detay.Miktar / receteler[0].Uretim, malzeme.Fire, DateTime.Today) { Stok = malzeme };
                satir.GirisAmbari = new StokDepo { DepoID = ambar.DepoID, DepoKodu = ambar.DepoKodu, DepoAdi = ambar.DepoAdi, StokMiktar = ambar.Mevcut(scn, null, malzeme.StokID) };
                if (depolar.Count > 1)
                {
                    satir.ReferansStok = new StokKarti(scn, malzeme.StokID);
                    satir.ReferansStok.StokMiktar = depolar.Skip(1).Sum(d => d.Mevcut(scn, null, malzeme.StokID));
                }
                Add(satir);
            }
        }

        /// <summary>The materials' names, as a grid cell shows the list.</summary>
        public override string ToString()
        {
            return string.Join(", ", this.Select(s => s.Stok == null ? s.ReferansStoID.ToString() : s.Stok.StokIsim));
        }
    }

    /// <summary>The recipes in use that make a card (RECETE.STOKID), by number.</summary>
    public class StokReceteList : VTListe<Recete>
    {
        public StokReceteList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        public DataView DefaultView
        {
            get { return Tablo.DefaultView; }
        }

        protected override Recete Yeni(DataRow satir)
        {
            return ReceteList.Oku(satir);
        }

        /// <summary>The card's recipes, read on the connection.</summary>
        public StokReceteList Listele(SqlConnection scn, StokKarti stok)
        {
            CheckBaglanti(scn);
            Oku("SELECT * FROM RECETE WHERE STOKID = @p0 AND AKTIF = 1 ORDER BY SIRANO", stok.StokID);
            return this;
        }
    }
}
