using System;
using System.Data;
using System.Reflection;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace pumaSistem
{
    /// <summary>The look and the column rules of the pick lists' grids.</summary>
    public static class AksiyonGrid
    {
        /// <summary>The pick lists' look: no group panel, the columns share the width.</summary>
        public static void GridTemaYukle(GridView view)
        {
            view.OptionsView.ShowGroupPanel = false;
            view.OptionsView.ColumnAutoWidth = true;
        }

        /// <summary>Fixes the columns in place (sabit) or lets the user move and size them.</summary>
        public static void GridColumnSabitle(GridView view, bool sabit)
        {
            view.OptionsCustomization.AllowColumnMoving = !sabit;
            view.OptionsCustomization.AllowColumnResizing = !sabit;
        }
    }

    public static class AksiyonFormLynx
    {
        /// <summary>
        /// Shows the source's fields (when no column is there yet) read-only but the check column
        /// saha, a check box; tekli keeps one row checked at a time.
        /// </summary>
        public static void SutunSecimDuzenle(ref GridView view, string saha, bool tekli)
        {
            if (view.Columns.Count == 0) view.PopulateColumns();
            foreach (DevExpress.XtraGrid.Columns.GridColumn kolon in view.Columns)
                kolon.OptionsColumn.AllowEdit = kolon.FieldName == saha;
            view.Columns[saha].ColumnEdit = new RepositoryItemCheckEdit();
            if (!tekli) return;
            GridView grid = view;
            grid.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName != saha || !Convert.ToBoolean(e.Value)) return;
                for (int i = 0; i < grid.RowCount; i++)
                    if (i != e.RowHandle && Convert.ToBoolean(grid.GetRowCellValue(i, saha))) grid.SetRowCellValue(i, saha, false);
            };
        }

        /// <summary>Hides the column of the field, when there is one.</summary>
        public static void SutunKapat(ref GridView view, string saha)
        {
            if (view.Columns[saha] != null) view.Columns[saha].Visible = false;
        }
    }

    public static class AksiyonFonksiyon
    {
        /// <summary>The value at the path (properties or fields, '/' between them) of the object; null where a step is missing.</summary>
        public static object NesneOkuyucu(string saha, object nesne)
        {
            foreach (string ad in saha.Split('/'))
            {
                if (nesne == null) return null;
                PropertyInfo pi = nesne.GetType().GetProperty(ad);
                FieldInfo fi = pi == null ? nesne.GetType().GetField(ad) : null;
                nesne = pi != null ? pi.GetValue(nesne) : fi != null ? fi.GetValue(nesne) : null;
            }
            return nesne;
        }
    }
}

namespace pumaSistem
{
    /// <summary>Working days: Monday to Friday.</summary>
    public static class AksiyonDate
    {
        /// <summary>The day n working days after the day.</summary>
        public static DateTime DateAddWorkingDays(DateTime gun, int n)
        {
            while (n > 0)
            {
                gun = gun.AddDays(1);
                if (gun.DayOfWeek != DayOfWeek.Saturday && gun.DayOfWeek != DayOfWeek.Sunday) n--;
            }
            return gun;
        }

        /// <summary>How many working days come after bas up to bit.</summary>
        public static int DateDiffWorkingDays(DateTime bas, DateTime bit)
        {
            int n = 0;
            for (DateTime gun = bas.Date.AddDays(1); gun <= bit.Date; gun = gun.AddDays(1))
                if (gun.DayOfWeek != DayOfWeek.Saturday && gun.DayOfWeek != DayOfWeek.Sunday) n++;
            return n;
        }
    }
}
