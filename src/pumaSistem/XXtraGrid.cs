using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace pumaSistem
{
    /// <summary>Ways of entering rows in a grid.</summary>
    public static class XXtraGrid
    {
        /// <summary>Entry goes on: Enter moves to the same column of the next row.</summary>
        public static void KayitDevam(GridView view)
        {
            view.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode != Keys.Enter || view.FocusedRowHandle + 1 >= view.RowCount) return;
                view.CloseEditor();
                view.FocusedRowHandle++;
                e.Handled = true;
            };
        }

        /// <summary>The rows belong to what the grid was filled for: none is added from the grid.</summary>
        public static void IliskiliGrid(GridView view)
        {
            view.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }
    }

    /// <summary>Where summaries are shown.</summary>
    public enum XtraGridAltToplam { HepsindeGoster }

    public static class XtraGridInstantStyle
    {
        /// <summary>
        /// Gives the view's columns, in order, a summary in the footer: 0 none, 1 sum, 2 count,
        /// 3 average, 4 minimum, 5 maximum.
        /// </summary>
        public static void AltToplamlar(GridView view, int[] turler, XtraGridAltToplam yer)
        {
            SummaryItemType[] tur = { SummaryItemType.None, SummaryItemType.Sum, SummaryItemType.Count, SummaryItemType.Average, SummaryItemType.Min, SummaryItemType.Max };
            for (int i = 0; i < turler.Length && i < view.Columns.Count; i++)
                view.Columns[i].SummaryItem.SummaryType = tur[turler[i]];
            view.OptionsView.ShowFooter = true;
        }
    }
}
