using System.Data;
using DevExpress.XtraEditors.Repository;

namespace pumaAksiyon
{
    /// <summary>Editors shared by the pick lists.</summary>
    public class Aksiyon
    {
        /// <summary>An editor that shows a code column by its names ("code=name" each, Havuz.StrEnumListe).</summary>
        public RepositoryItem EnumYaziEdit(string[] enumlar)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("KOD", typeof(string));
            dt.Columns.Add("ISIM", typeof(string));
            foreach (string enm in enumlar)
            {
                int i = enm.IndexOf('=');
                dt.Rows.Add(enm.Substring(0, i), enm.Substring(i + 1));
            }
            return new RepositoryItemLookUpEdit { DataSource = dt, ValueMember = "KOD", DisplayMember = "ISIM" };
        }
    }
}
