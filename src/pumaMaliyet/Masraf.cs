using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaMaliyet
{
    /// <summary>An expense definition (table Masraf) under its cost centre Merkez; MasrafTipi is "Item" for it, "Group" for a cost centre.</summary>
    public class Masraf
    {
        public string Kod { get; set; }
        public string Isim { get; set; }
        public string Merkez { get; set; }
        public string MasrafTipi { get; set; } = "Item";

        public string MasrafIsim
        {
            get { return Isim; }
        }

        /// <summary>A cost centre's code and name (of a "Group" entry, both the centre).</summary>
        public string MasrafMerkeziKodu
        {
            get { return Kod; }
        }

        public string MasrafMerkeziIsmi
        {
            get { return Isim; }
        }
    }

    public class MasrafList : VTListe<Masraf>
    {
        public MasrafList(SqlConnection baglanti) : base(baglanti)
        {
        }

        public MasrafList() : base(VTS.Baglanti(Tanimlar.Mekan))
        {
        }

        protected override Masraf Yeni(DataRow satir)
        {
            return new Masraf { Kod = Convert.ToString(satir["Kod"]), Isim = Convert.ToString(satir["Isim"]), Merkez = Convert.ToString(satir["Merkez"]), MasrafTipi = satir.Table.Columns.Contains("MasrafTipi") ? Convert.ToString(satir["MasrafTipi"]) : "Item" };
        }

        /// <summary>All expenses in the order of the named column; sadeceAktif leaves out those not in use.</summary>
        public void DoldurTumu(string siralama, bool sadeceAktif)
        {
            Oku("SELECT * FROM Masraf WHERE Aktif = 1 OR @p0 = 0 ORDER BY " + siralama, sadeceAktif);
        }

        /// <summary>The cost centres in use (as "Group" entries named after them), then the expenses in use ("Item").</summary>
        public static MasrafList HepsiniGetir()
        {
            MasrafList liste = new MasrafList(VTS.Baglanti(Tanimlar.Mekan));
            liste.Oku("SELECT DISTINCT Merkez AS Kod, Merkez AS Isim, Merkez, 'Group' AS MasrafTipi FROM Masraf WHERE Aktif = 1");
            MasrafList kalemler = new MasrafList(VTS.Baglanti(Tanimlar.Mekan));
            kalemler.DoldurTumu("Kod", true);
            liste.AddRange(kalemler);
            return liste;
        }
    }
}

namespace pumaMaliyet
{
    /// <summary>The share (percentage) and cost group of a staff member or cost centre in a period (table MASRAFDAGILIM).</summary>
    public class MaliyetDagilim
    {
        public string DagilimTipi { get; set; }
        public string DagilimKodu { get; set; }
        public string DagilimGurup { get; set; }
        public double DagilimYuzde { get; set; }
    }

    public class MaliyetDagilimList : System.Collections.Generic.List<MaliyetDagilim>
    {
        /// <summary>The share of the type ("PERSONEL" or "MASRAF") and code, or null.</summary>
        public MaliyetDagilim MaliyetAl(string tip, string kod)
        {
            return Find(d => d.DagilimTipi == tip && d.DagilimKodu == kod);
        }
    }

    /// <summary>A month of cost allocation with the shares saved for it.</summary>
    public class MaliyetDonem
    {
        public int DonemYil { get; private set; }
        public int DonemAy { get; private set; }
        public MaliyetDagilimList MaliyetDagilimlari { get; } = new MaliyetDagilimList();

        public MaliyetDonem(int yil, int ay)
        {
            DonemYil = yil;
            DonemAy = ay;
            foreach (DataRow dr in VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT * FROM MASRAFDAGILIM WHERE MASRAFYIL = @p0 AND MASRAFAY = @p1", yil, ay).Rows)
                MaliyetDagilimlari.Add(new MaliyetDagilim { DagilimTipi = dr["MASRAFTIP"].ToString(), DagilimKodu = dr["MASRAFKODU"].ToString(), DagilimGurup = dr["MASRAFGURUP"].ToString(), DagilimYuzde = Convert.ToDouble(dr["MASRAFMALIYETYUZDE"]) });
        }

        /// <summary>Deletes the shares of the period (on the caller's transaction when one is given).</summary>
        public void DagilimTablosuSil(SqlTransaction trn = null)
        {
            VTS.Yaz(VTS.Baglanti(Tanimlar.Mekan), trn, "DELETE FROM MASRAFDAGILIM WHERE MASRAFYIL = @p0 AND MASRAFAY = @p1", DonemYil, DonemAy);
            MaliyetDagilimlari.Clear();
        }
    }
}
