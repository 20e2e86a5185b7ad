using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using fenvaNix;
using renneZa;
using pumaSistem;

namespace zalbeVo
{
    public partial class EIrsaliyeXML
    {
        /// <summary>The issuer block: the depot's company, under the issuer title of the note.</summary>
        private static void Duzenleyen(StringWriter xml, EIrsaliye eirsaliye, EIrsaliye.DepoBilgi depo, int tab)
        {
            string p = "\t".Times(tab);
            xml.WriteLine(p + "<IDTValue>" + XmlMetin(depo.VergiNo) + "</IDTValue>");
            xml.WriteLine(p + "<NAME>" + XmlMetin(eirsaliye.DuzenleyenUnvan) + "</NAME>");
            xml.WriteLine(p + "<Address>");
            xml.WriteLine(p + "\t<STREET>" + XmlMetin(depo.Adres) + "</STREET>");
            xml.WriteLine(p + "\t<CITY>" + XmlMetin(depo.Sehir) + "</CITY>");
            xml.WriteLine(p + "\t<COUNTRY>" + XmlMetin(Ulke(depo.Ulke)) + "</COUNTRY>");
            xml.WriteLine(p + "</Address>");
        }

        /// <summary>The account's stock-account definition of the kind valid at the date (table StokCariTanim; an empty one when none).</summary>
        private static StokCariTanim StokCariTanimGetir(SqlConnection scn, SqlTransaction trn, long cariid, StokCariTanim.SatisMi satis, DateTime tarih)
        {
            StokCariTanim sct = new StokCariTanim();
            DataTable dt = VTS.Sorgu(scn, trn, "SELECT TOP 1 * FROM StokCariTanim WHERE CariID = @p0 AND SatisMi = @p1 AND Tarih <= @p2 ORDER BY Tarih DESC", cariid, (int)satis, tarih);
            if (dt.Rows.Count == 0) return sct;
            DataRow r = dt.Rows[0];
            sct.MalKodu = Convert.ToString(r["MalKodu"]);
            sct.Fiyat1 = Convert.ToString(r["Fiyat1"]);
            sct.Fiyat2 = Convert.ToString(r["Fiyat2"]);
            sct.Fiyat3 = Convert.ToString(r["Fiyat3"]);
            sct.Fiyat4 = Convert.ToString(r["Fiyat4"]);
            for (int i = 0; i < 6; i++) sct.Gurup[i] = Convert.ToInt32(r["Gurup" + (i + 1)]);
            return sct;
        }

        /// <summary>Whether this year's e-waybill settings are a closed system (the program designs the documents itself).</summary>
        private static bool KapaliSistem(SqlConnection scn, SqlTransaction trn)
        {
            return new EBelge(scn, trn, "EIRSALIYE", DateTime.Today.Year).KapaliSistem;
        }
    }
}
