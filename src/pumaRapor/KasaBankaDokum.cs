/*
 * Builds a till and bank movement report as a DataSet. The constructor loads six type tables, each
 * with a leading all row, once. Listele then queries the movements, lets TabloKural add names,
 * captions and a balance column, and adds the result as Rapor together with copies of the type
 * tables. Each Listele call starts a new DataSet through RaporTemizle, so Rapor holds only the
 * last listing.
 */
using System.Data;
using System.Data.SqlClient;
using pumaSistem;
using pumaCari;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace pumaRapor
{
    public class KasaBankaDokum
    {
        /// <summary>
        /// Replaced, not cleared, on each Listele; a DataSet taken from Rapor earlier keeps its
        /// contents.
        /// </summary>
        private DataSet m_datRapor;

        private DataTable m_datCariTipTablo;
        private DataTable m_datIslemTipTablo;
        private DataTable m_datOdemeTipTablo;
        private DataTable m_datCekSenetTipTablo;
        private DataTable m_datCekSenetIslemTipTablo;
        private DataTable m_datPersonelIslemTipTablo;

        public DataSet Rapor { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_datRapor; } }

        /// <summary>The account types (0: every till and bank) and the operations ('': all) the listing is chosen by.</summary>
        public DataTable CariTipTablo { get { return m_datCariTipTablo; } }
        public DataTable IslemTipTablo { get { return m_datIslemTipTablo; } }

        /// <summary>
        /// Fills Rapor: table "Rapor" holds the movements of the tills and banks (account types 4, 5)
        /// from the first day to the last, of the type and operation chosen, by account and day; the
        /// type tables come with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Listele(System.DateTime tarih0, System.DateTime tarih1, int cariTip, string islemTip)
        {
            RaporTemizle();
            // The end is exclusive at tarih1.Date plus one day, so 1 to 31 January lists up to
            // before 1 February and the whole last day is kept whatever time tarih1 carries. The
            // operation code is cast to NVARCHAR so it can be compared with the text code and the
            // empty string.
            DataTable tablo = DataTable_Yardimcisi.DataTableSorgula("SELECT c.CariTipi AS CariTip, c.CariKod, c.CariKisaUnvan, h.Tarih, CAST(h.IslemTip AS NVARCHAR(10)) AS IslemTip, h.Aciklama, h.Borc, h.Alacak " +
                "FROM CariHareket h JOIN CariKart c ON c.CariID = h.CariID WHERE c.CariTipi IN (4, 5) AND (c.CariTipi = @p0 OR @p0 = 0) AND (CAST(h.IslemTip AS NVARCHAR(10)) = @p1 OR @p1 = '') " +
                "AND h.Tarih >= @p2 AND h.Tarih < @p3 ORDER BY c.CariKod, h.Tarih, h.HareketID", cariTip, islemTip, tarih0.Date, tarih1.Date.AddDays(1));
            tablo.TableName = "Rapor";
            TabloKural(tablo);
            m_datRapor.Tables.Add(tablo);
            // Copies are added because a DataTable can belong to only one DataSet; the originals
            // stay free for the next call.
            foreach (DataTable tip in new DataTable[] { m_datCariTipTablo, m_datIslemTipTablo, m_datOdemeTipTablo, m_datCekSenetTipTablo, m_datCekSenetIslemTipTablo, m_datPersonelIslemTipTablo })
                m_datRapor.Tables.Add(tip.Copy());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KasaBankaDokum()
        {
            m_datCariTipTablo = DataTable_Yardimcisi.DataTableSorgula("SELECT 0 AS CariTip, '*** GENEL Ö-Z ***' AS CariTipAdi UNION ALL SELECT CariTip, CariTipAdi FROM CariTip ORDER BY CariTip");
            m_datIslemTipTablo = DataTable_Yardimcisi.DataTableSorgula("SELECT '' AS IslemTip, '*** TÜMÜ ***' AS IslemTipAdi UNION ALL SELECT IslemTip, IslemTipAdi FROM IslemTip ORDER BY IslemTip");
            m_datOdemeTipTablo = DataTable_Yardimcisi.DataTableSorgula("SELECT '' AS OdemeTip, '*** TÜMÜ ***' AS OdemeTipAdi UNION ALL SELECT OdemeTip, OdemeTipAdi FROM OdemeTip ORDER BY OdemeTip");
            m_datCekSenetTipTablo = DataTable_Yardimcisi.DataTableSorgula("SELECT '' AS CekSenetTip, '*** TÜMÜ ***' AS CekSenetTipAdi UNION ALL SELECT CekSenetTip, CekSenetTipAdi FROM CekSenetTip ORDER BY CekSenetTip");
            m_datCekSenetIslemTipTablo = DataTable_Yardimcisi.DataTableSorgula("SELECT '' AS IslemTip, '*** TÜMÜ ***' AS IslemTipAdi UNION ALL SELECT IslemTip, IslemTipAdi FROM CekSenetIslemTip ORDER BY IslemTip");
            m_datPersonelIslemTipTablo = DataTable_Yardimcisi.DataTableSorgula("SELECT '' AS IslemTip, '*** TÜMÜ ***' AS IslemTipAdi UNION ALL SELECT IslemTip, IslemTipAdi FROM PersonelIslemTip ORDER BY IslemTip");
        }

        /// <summary>
        /// Adds the type names and the balance, sets column captions and hides the raw codes; it
        /// needs the type tables loaded by the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TabloKural(DataTable tablo)
        {
            // CariTipAdi goes right after CariTip, and IslemTipAdi right before IslemTip.
            tablo.Columns.Add("CariTipAdi", typeof(string)).SetOrdinal(1);
            tablo.Columns.Add("IslemTipAdi", typeof(string)).SetOrdinal(5);
            // An expression column computed per row: Borc 150 and Alacak 40 give 110; it is not a
            // running total.
            tablo.Columns.Add("Bakiye", typeof(double), "Borc - Alacak");
            foreach (DataRow satir in tablo.Rows)
            {
                // Every account type in the rows must be in the type table, or indexing the empty
                // result throws; an operation code not found shows the code itself.
                satir["CariTipAdi"] = m_datCariTipTablo.Select("CariTip = " + satir["CariTip"])[0]["CariTipAdi"];
                DataRow[] islem = m_datIslemTipTablo.Select("IslemTip = '" + satir["IslemTip"] + "'");
                satir["IslemTipAdi"] = islem.Length > 0 ? islem[0]["IslemTipAdi"] : satir["IslemTip"];
            }
            // Pairs of column name and caption, read two at a time below.
            string[] basliklar = { "CariTipAdi", "Tip", "CariKod", "Kod", "CariKisaUnvan", "Kasa / Banka", "Tarih", "Tarih", "IslemTipAdi", "İşlem", "Aciklama", "Açıklama", "Borc", "Borç", "Alacak", "Alacak", "Bakiye", "Bakiye" };
            for (int i = 0; i < basliklar.Length; i += 2)
                tablo.Columns[basliklar[i]].Caption = basliklar[i + 1];
            // The codes are read by the rules above; the names stand for them.
            tablo.Columns["CariTip"].ColumnMapping = MappingType.Hidden;
            tablo.Columns["IslemTip"].ColumnMapping = MappingType.Hidden;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RaporTemizle()
        {
            m_datRapor = new DataSet("KasaBankaDokum");
        }
    }
}
