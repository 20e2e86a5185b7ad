using System;
using System.Data;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaHavuz
{
    /// <summary>One line of a stock transfer: a stock movement out of the issuing depot (EvrakDepoID), every column by name.</summary>
    public class StokTransfer : IOzelSaha
    {
        public CustomFieldList CustomFields { get; set; }
    }

    public class StokTransferList : DiskListe<StokTransfer>
    {
    }

    public static class HavuzYonet
    {
        /// <summary>The transfer of the day and batch (PartiNo): its stock movements out of a depot, with the stock's code and name.</summary>
        public static DiskListe<StokTransferList> StokTransferListe(SqlConnection scn, SqlTransaction trn, DateTime tarih, long partino)
        {
            StokTransferList liste = new StokTransferList();
            foreach (DataRow dr in VTS.Oku(scn, trn, "SELECT h.Tarih, h.PartiNo, h.Cikis AS Miktar, h.Birim, h.Aciklama, h.DepoID AS EvrakDepoID, s.StokKod, s.StokIsim FROM StokHareket h JOIN StokKarti s ON s.StokID = h.StokID " +
                "WHERE h.Tarih >= @p0 AND h.Tarih < @p1 AND h.PartiNo = @p2 AND h.Cikis > 0 ORDER BY h.HareketID", tarih.Date, tarih.Date.AddDays(1), partino.ToString()).Rows)
                liste.Disks.Add(new StokTransfer { CustomFields = new CustomFieldList(dr, "1_0_0_0_0_0_0") });
            return new DiskListe<StokTransferList>(liste);
        }
    }

    public static class HavuzDonem
    {
        /// <summary>How many of the next gun days (from today) are not working days (Saturdays and Sundays).</summary>
        public static int OzelGunSayisi(SqlConnection scn, SqlTransaction trn, string modul, string menu, string gun)
        {
            int n = Convert.ToInt32(gun);
            return n - AksiyonDate.DateDiffWorkingDays(DateTime.Today, DateTime.Today.AddDays(n));
        }
    }
}
