using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaPersonel
{
    /// <summary>The staff: account cards of type 3 (see pumaCari.CariKart).</summary>
    public static class Personel
    {
        /// <summary>Gives the cards of the type (CariTipi; 0 every card) the new codes of the rows marked "*"; a code in use is left out.</summary>
        public static void TopluKaydet(SqlConnection baglanti, DataTable kayitlar, int tip)
        {
            VTS.KodlariDegistir(baglanti, kayitlar, "CariKart", "CariKod", " AND (CariTipi = @p2 OR @p2 = 0)", tip);
        }
    }

    /// <summary>Which of a staff member's pay movements a list takes: GenelTamam every one.</summary>
    public enum DmnFiltreName
    {
        GenelTamam
    }

    /// <summary>One pay movement of a staff member (an account movement of the staff card, its type in Kod1: PersonelIslemTip), every column by name.</summary>
    public class PersonelDekont : IOzelSaha
    {
        public CustomFieldList CustomFields { get; set; }
    }

    public class PersonelDekontList : DiskListe<PersonelDekont>
    {
    }

    public static class PersonelYonet
    {
        /// <summary>
        /// The staff member's pay movements of the days bas to bit (whole), of the operation type
        /// islemkosul ('' every type), salary (M) left out when blokmaas; devam: none are left over.
        /// </summary>
        public static DiskListe<PersonelDekontList> DekontListe(SqlConnection scn, SqlTransaction trn, long personelid, System.DateTime bas, System.DateTime bit, string islemkosul, bool blokmaas, DmnFiltreName filtre, out int devam)
        {
            PersonelDekontList liste = new PersonelDekontList();
            foreach (DataRow dr in VTS.Oku(scn, trn, "SELECT c.CariKod AS PersonelKod, c.CariKisaUnvan AS PersonelIsim, h.Tarih, h.Aciklama, h.Borc, h.Alacak, COALESCE(t.IslemTipAdi, '') AS IslemTipAdi FROM CariHareket h JOIN CariKart c ON c.CariID = h.CariID LEFT JOIN PersonelIslemTip t ON t.IslemTip = h.Kod1 " +
                "WHERE h.CariID = @p0 AND h.Tarih >= @p1 AND h.Tarih < @p2 AND (@p3 = '' OR h.Kod1 = @p3) AND (@p4 = 0 OR h.Kod1 <> 'M') ORDER BY h.Tarih, h.HareketID",
                personelid, bas.Date, bit.Date.AddDays(1), islemkosul ?? "", blokmaas ? 1 : 0).Rows)
                liste.Disks.Add(new PersonelDekont { CustomFields = new CustomFieldList(dr, "1_0_0_0_0_0") });
            devam = 0;
            return new DiskListe<PersonelDekontList>(liste);
        }
    }

    /// <summary>The fixed texts of a pay slip: its period, and the staff member's (by identity number, CariOzelKod6) net pay and pay by type in it.</summary>
    public static class Shared
    {
        public static string SabitDonemDisplay(SqlConnection scn, SqlTransaction trn, System.DateTime bas, System.DateTime bit, bool uzun)
        {
            string bicim = uzun ? "dd MMMM yyyy" : "dd.MM.yyyy";
            return bas.ToString(bicim) + " - " + bit.ToString(bicim);
        }

        public static string SabitDisplay(SqlConnection scn, SqlTransaction trn, string kimlik, System.DateTime bas, System.DateTime bit, bool uzun)
        {
            double net = 0;
            foreach (DataRow dr in Toplamlar(scn, trn, kimlik, bas, bit).Rows) net += System.Convert.ToDouble(dr["Net"]);
            return string.Format("{0:n2}", net);
        }

        public static string SabitBilgiDisplay(SqlConnection scn, SqlTransaction trn, string kimlik, System.DateTime bas, System.DateTime bit, bool uzun)
        {
            System.Collections.Generic.List<string> satirlar = new System.Collections.Generic.List<string>();
            foreach (DataRow dr in Toplamlar(scn, trn, kimlik, bas, bit).Rows) satirlar.Add(string.Format("{0}: {1:n2}", dr["IslemTipAdi"], dr["Net"]));
            return string.Join(uzun ? "\r\n" : "  ", satirlar);
        }

        private static DataTable Toplamlar(SqlConnection scn, SqlTransaction trn, string kimlik, System.DateTime bas, System.DateTime bit)
        {
            return VTS.Oku(scn, trn, "SELECT t.IslemTipAdi, SUM(h.Alacak - h.Borc) AS Net FROM CariHareket h JOIN CariKart c ON c.CariID = h.CariID JOIN PersonelIslemTip t ON t.IslemTip = h.Kod1 " +
                "WHERE c.CariTipi = 3 AND c.CariOzelKod6 = @p0 AND h.Tarih >= @p1 AND h.Tarih < @p2 GROUP BY t.IslemTipAdi ORDER BY t.IslemTipAdi", kimlik ?? "", bas.Date, bit.Date.AddDays(1));
        }
    }
}
