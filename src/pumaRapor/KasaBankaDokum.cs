using System.Data;
using System.Data.SqlClient;
using pumaSistem;
using pumaCari;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout;

namespace pumaRapor
{
    /// <summary>
    /// Loads the lookup lists used by the cash and bank listing, each one starting with an "all" or
    /// general row.
    /// </summary>
    public class KasaBankaDokum
    {
        private DataSet m_datRapor;

        private DataTable m_datCariTipTablo;
        private DataTable m_datIslemTipTablo;
        private DataTable m_datOdemeTipTablo;
        private DataTable m_datCekSenetTipTablo;
        private DataTable m_datCekSenetIslemTipTablo;
        private DataTable m_datPersonelIslemTipTablo;

        public DataSet Rapor { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_datRapor; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KasaBankaDokum()
        {
            // UNION ALL with ORDER BY sorts the whole result, so the added row comes first only
            // because 0 or '' sorts below the real codes.
            m_datCariTipTablo = Sistem.DataTable("SELECT 0 AS CariTip, '*** GENEL Ö-Z ***' AS CariTipAdi UNION ALL SELECT CariTip, CariTipAdi FROM CariTip ORDER BY CariTip");
            m_datIslemTipTablo = Sistem.DataTable("SELECT '' AS IslemTip, '*** TÜMÜ ***' AS IslemTipAdi UNION ALL SELECT IslemTip, IslemTipAdi FROM IslemTip ORDER BY IslemTip");
            m_datOdemeTipTablo = Sistem.DataTable("SELECT '' AS OdemeTip, '*** TÜMÜ ***' AS OdemeTipAdi UNION ALL SELECT OdemeTip, OdemeTipAdi FROM OdemeTip ORDER BY OdemeTip");
            m_datCekSenetTipTablo = Sistem.DataTable("SELECT '' AS CekSenetTip, '*** TÜMÜ ***' AS CekSenetTipAdi UNION ALL SELECT CekSenetTip, CekSenetTipAdi FROM CekSenetTip ORDER BY CekSenetTip");
            m_datCekSenetIslemTipTablo = Sistem.DataTable("SELECT '' AS IslemTip, '*** TÜMÜ ***' AS IslemTipAdi UNION ALL SELECT IslemTip, IslemTipAdi FROM CekSenetIslemTip ORDER BY IslemTip");
            m_datPersonelIslemTipTablo = Sistem.DataTable("SELECT '' AS IslemTip, '*** TÜMÜ ***' AS IslemTipAdi UNION ALL SELECT IslemTip, IslemTipAdi FROM PersonelIslemTip ORDER BY IslemTip");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TabloKural(DataTable tablo)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RaporTemizle()
        {
        }
    }
}
