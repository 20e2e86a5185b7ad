using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using pumaSistem;

namespace pumaEDevlet
{
    public enum CrudListType { Crud }

    /// <summary>
    /// An e-document code list kept in its table (two columns: the code and its text): Disks are
    /// its records, Written how many of them were read from the table (0 for a template list).
    /// </summary>
    public abstract class ED_Liste<T> : VTListe<T>
    {
        internal readonly string Tablo, KodSaha, IsimSaha;

        protected ED_Liste(SqlConnection baglanti, string tablo, string kodSaha, string isimSaha) : base(baglanti)
        {
            Tablo = tablo;
            KodSaha = kodSaha;
            IsimSaha = isimSaha;
        }

        public List<T> Disks
        {
            get { return this; }
        }

        public int Written { get; internal set; }

        /// <summary>The code and the text of a record, as the table keeps them.</summary>
        protected internal abstract object[] Sahalar(T kayit);

        internal void Oku(SqlTransaction trn)
        {
            Oku(trn, "SELECT * FROM " + Tablo + " ORDER BY " + KodSaha);
            Written = Count;
        }

        /// <summary>Writes the records to the table: all anew when sifirla, else those whose code it lacks.</summary>
        internal ResultInfo Yaz(SqlConnection scn, SqlTransaction trn, bool sifirla)
        {
            ResultInfo sonuc = new ResultInfo();
            try
            {
                if (sifirla) VTS.Yaz(scn, trn, "DELETE FROM " + Tablo);
                foreach (T kayit in this)
                {
                    object[] d = Sahalar(kayit);
                    VTS.Yaz(scn, trn, "INSERT INTO " + Tablo + " (" + KodSaha + ", " + IsimSaha + ") SELECT @p0, @p1 WHERE NOT EXISTS (SELECT 1 FROM " + Tablo + " WHERE " + KodSaha + " = @p0)", d[0], d[1]);
                }
            }
            catch (Exception ex)
            {
                sonuc.Hata(ex);
                sonuc.Decision = ex.Message;
            }
            return sonuc;
        }
    }

    /// <summary>An e-document unit: the program's unit (Degerler) and its code in the e-documents (Kisaltma).</summary>
    public class ED_StokBirim
    {
        public string Degerler { get; set; } = string.Empty;
        public string Kisaltma { get; set; } = string.Empty;
    }

    public class ED_StokBirimList : ED_Liste<ED_StokBirim>
    {
        public ED_StokBirimList(SqlConnection baglanti) : base(baglanti, "ED_StokBirim", "Degerler", "Kisaltma")
        {
        }

        protected override ED_StokBirim Yeni(DataRow satir)
        {
            return new ED_StokBirim { Degerler = Convert.ToString(satir["Degerler"]), Kisaltma = Convert.ToString(satir["Kisaltma"]) };
        }

        protected internal override object[] Sahalar(ED_StokBirim kayit)
        {
            return new object[] { kayit.Degerler, kayit.Kisaltma };
        }
    }

    /// <summary>A list to be written and whether its table is emptied first.</summary>
    public class ED_CrudList<L>
    {
        public L Liste;
        public bool Sifirla;

        public ED_CrudList<L> Beginning
        {
            get { return this; }
        }
    }

    public class EtkiData_ED_StokBirimList
    {
        public ED_CrudList<ED_StokBirimList> CrudList(CrudListType tip, ED_StokBirimList liste, bool sifirla)
        {
            return new ED_CrudList<ED_StokBirimList> { Liste = liste, Sifirla = sifirla };
        }
    }

    public class EtkiData_ED_VergiIstisnaList
    {
        public ED_CrudList<ED_VergiIstisnaList> CrudList(CrudListType tip, ED_VergiIstisnaList liste, bool sifirla)
        {
            return new ED_CrudList<ED_VergiIstisnaList> { Liste = liste, Sifirla = sifirla };
        }
    }

    public static class ED_StokBirimListClass
    {
        public static ED_StokBirimList Read(SqlConnection scn, SqlTransaction trn)
        {
            ED_StokBirimList liste = new ED_StokBirimList(scn);
            liste.Oku(trn);
            return liste;
        }

        public static ResultInfo IUDList(SqlConnection scn, SqlTransaction trn, ED_CrudList<ED_StokBirimList> islem)
        {
            return islem.Liste.Yaz(scn, trn, islem.Sifirla);
        }
    }

    public static class ED_VergiIstisnaListClass
    {
        public static ED_VergiIstisnaList Read(SqlConnection scn, SqlTransaction trn)
        {
            ED_VergiIstisnaList liste = new ED_VergiIstisnaList(scn);
            liste.Oku(trn);
            return liste;
        }

        public static ResultInfo IUDList(SqlConnection scn, SqlTransaction trn, ED_CrudList<ED_VergiIstisnaList> islem)
        {
            return islem.Liste.Yaz(scn, trn, islem.Sifirla);
        }
    }

    /// <summary>The template units: the program's units with their UN/ECE codes.</summary>
    public static class Data_ED_StokBirimList
    {
        public static ED_StokBirimList TaslakStokBirimListe()
        {
            ED_StokBirimList liste = new ED_StokBirimList(null);
            foreach (string[] b in new[] { new[] { "ADET", "C62" }, new[] { "KG", "KGM" }, new[] { "GR", "GRM" }, new[] { "LT", "LTR" }, new[] { "M", "MTR" }, new[] { "M2", "MTK" }, new[] { "KOLI", "CT" }, new[] { "PAKET", "PA" }, new[] { "TON", "TNE" } })
                liste.Add(new ED_StokBirim { Degerler = b[0], Kisaltma = b[1] });
            return liste;
        }
    }

    /// <summary>The template VAT exemption codes.</summary>
    public static class Data_ED_VergiIstisnaList
    {
        public static ED_VergiIstisnaList TaslakVergiIstisnaListe()
        {
            ED_VergiIstisnaList liste = new ED_VergiIstisnaList(null);
            liste.Add(new ED_VergiIstisna { Kod = 301, Isim = "11/1-a Mal ihracatı" });
            liste.Add(new ED_VergiIstisna { Kod = 302, Isim = "11/1-a Hizmet ihracatı" });
            liste.Add(new ED_VergiIstisna { Kod = 311, Isim = "14/1 Uluslararası taşımacılık" });
            liste.Add(new ED_VergiIstisna { Kod = 317, Isim = "17/2-a Genel ve özel bütçeli kamu idarelerine yapılan teslimler" });
            liste.Add(new ED_VergiIstisna { Kod = 350, Isim = "Diğerleri" });
            return liste;
        }
    }

    public static class EDevletSabitFonk
    {
        /// <summary>The countries (KOD, SUBE: the name the e-documents write).</summary>
        public static DataTable Ulkeler()
        {
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT KOD, SUBE FROM Ulke ORDER BY KOD");
        }
    }

    public static class _ControlsEDevlet
    {
        /// <summary>
        /// The values of an e-document enumeration (Degerler, Kisaltma); ED_StokBirimEnum is the unit
        /// list (its template while the table is empty), ED_BelgeDuzenleyenEnum the issuer kinds.
        /// </summary>
        public static DataTable CallEnumList(SqlConnection scn, SqlTransaction trn, object a1, object a2, object a3, object a4, object a5, string liste, object b1, object b2, object b3, object b4, bool tumu)
        {
            if (liste == "ED_StokBirimEnum")
            {
                ED_StokBirimList birimler = ED_StokBirimListClass.Read(scn, trn);
                if (birimler.Count == 0) birimler = Data_ED_StokBirimList.TaslakStokBirimListe();
                DataTable dt = new DataTable();
                dt.Columns.Add("Degerler");
                dt.Columns.Add("Kisaltma");
                foreach (ED_StokBirim b in birimler) dt.Rows.Add(b.Degerler, b.Kisaltma);
                return dt;
            }
            return VTS.Sorgu(scn, trn, "SELECT Degerler, Kisaltma FROM ED_BelgeDuzenleyen ORDER BY Degerler");
        }
    }
}
