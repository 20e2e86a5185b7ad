using System.Collections.Generic;
using System.Data.SqlClient;
using pumaSistem;

namespace pumaCari
{
    /// <summary>Account cards carried as data (a QR payload): the cards and the list of their fields that matter.</summary>
    public class CariList
    {
        public List<CariKart> Disks = new List<CariKart>();
        public string Fields = string.Empty;
    }

    public static class CariSqlFonk
    {
        /// <summary>
        /// Records the list's first card under the code (one already there is kept: its code comes
        /// back), with the type when it is not 0 and the note as the user who opened it.
        /// </summary>
        public static string CariTanimla(SqlConnection scn, SqlTransaction trn, string kod, int tip, CariList liste, bool aktif, string aciklama)
        {
            if (VTS.Sorgu(scn, trn, "SELECT CariID FROM CariKart WHERE CariKod = @p0", kod).Rows.Count > 0) return kod;
            CariKart kart = liste.Disks[0];
            kart.CariID = 0;
            kart.CariKod = kod;
            if (tip != 0) kart.CariTipi = tip;
            kart.CariKaydiAcanKullanici = aciklama;
            if (trn == null) kart.Yaz(scn); else kart.Yaz(trn);
            return kod;
        }
    }
}
