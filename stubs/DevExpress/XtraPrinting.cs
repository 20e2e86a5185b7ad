// Stand-in for the DevExpress controls (DevExpress.XtraPrinting), written over System.Windows.Forms
// because DevExpress can't be had here. A PrintableComponentLink takes a snapshot of its
// Component (a GridControl, or a DataGridView) when CreateDocument is called: the shown columns'
// captions and widths, every data row's cell texts as the grid shows them, and the footer
// summaries; with the view's OptionsPrint.PrintDetails, each row's detail rows under it (their own
// captions, indented by level). Its PrintingSystem then holds a PrintDocument that draws that table page by page
// (the column captions on top of each page, numbers right-aligned, the footer after the last
// row), and PreviewFormEx is a window showing its pages as images (drawn without a printer when
// none is installed) with a button that prints it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        PrintPreviewFormEx previewForm;
        PrintDocument document;

        public PrintingSystem() { }
        public PrintingSystem(IContainer container) : this() { container?.Add(this); }

        /// <summary>The document the last CreateDocument built (an empty one before that).</summary>
        [Browsable(false)]
        public PrintDocument Document
        {
            get => document ?? (document = new PrintDocument());
            internal set { document = value; if (previewForm != null && !previewForm.IsDisposed) previewForm.Document = value; }
        }

        /// <summary>The preview window of the document; a new one is made once the last was closed.</summary>
        [Browsable(false)]
        public PrintPreviewFormEx PreviewFormEx
        {
            get
            {
                if (previewForm == null || previewForm.IsDisposed) previewForm = new PrintPreviewFormEx { Document = Document };
                return previewForm;
            }
        }

        public void ShowPreview() => PreviewFormEx.Show();
        public void ShowPreviewDialog() => PreviewFormEx.ShowDialog();
        public void Print() => Document.Print();

        protected override void Dispose(bool disposing)
        {
            if (disposing) { previewForm?.Dispose(); document?.Dispose(); }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The preview window. It draws the document's pages through a PageImageController (no printer
    /// needed, Mono's own PrintPreviewDialog insists on one) and shows them one under the other;
    /// its Print button prints the document on the default printer.
    /// </summary>
    public class PrintPreviewFormEx : Form
    {
        readonly Panel pages = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
        PrintDocument document;

        public PrintPreviewFormEx()
        {
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            ShowIcon = false;
            var bar = new ToolStrip();
            bar.Items.Add("Yazdır", null, (s, e) => PrintDocument());
            bar.Items.Add("Kapat", null, (s, e) => Close());
            Controls.Add(pages);
            Controls.Add(bar);
        }

        public PrintDocument Document { get => document; set { document = value; if (IsHandleCreated) ShowPages(); } }

        protected override void OnLoad(EventArgs e) { base.OnLoad(e); ShowPages(); }

        /// <summary>The page images shown, one per printed page.</summary>
        [Browsable(false)] public IList<Image> PageImages { get; private set; } = new List<Image>();

        void ShowPages()
        {
            pages.Controls.Clear();
            foreach (var old in PageImages) old.Dispose();
            PageImages = document == null ? new List<Image>() : PageImageController.Render(document);
            int y = 10;
            foreach (var img in PageImages)
            {
                pages.Controls.Add(new PictureBox { Image = img, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, y), BorderStyle = BorderStyle.FixedSingle });
                y += img.Height + 10;
            }
        }

        void PrintDocument()
        {
            if (document == null) return;
            try
            {
                using (var d = new PrintDialog { Document = document, UseEXDialog = true })
                    if (d.ShowDialog(this) == DialogResult.OK) document.Print();
            }
            catch (Exception ex) { MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
    }

    /// <summary>
    /// Prints a document into page images (white, one pixel per 1/100 inch) instead of onto a
    /// printer. Without an installed printer (Mono's PrintDocument.Print then refuses) the pages
    /// are drawn by raising the document's print events directly, on A4 paper.
    /// </summary>
    public class PageImageController : PrintController
    {
        readonly List<Image> images = new List<Image>();
        Graphics current;

        public static IList<Image> Render(PrintDocument document)
        {
            var c = new PageImageController();
            if (document.PrinterSettings.IsValid)
            {
                var old = document.PrintController;
                document.PrintController = c;
                try { document.Print(); }
                finally { document.PrintController = old; }
                return c.images;
            }
            var type = typeof(PrintDocument);
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            void Raise(string name, EventArgs e) => type.GetMethod(name, flags).Invoke(document, new object[] { e });
            bool landscape = false; Margins m = new Margins(100, 100, 100, 100);
            try { landscape = document.DefaultPageSettings.Landscape; m = document.DefaultPageSettings.Margins; } catch (InvalidPrinterException) { }
            var page = landscape ? new Rectangle(0, 0, 1169, 827) : new Rectangle(0, 0, 827, 1169);
            var margin = new Rectangle(m.Left, m.Top, page.Width - m.Left - m.Right, page.Height - m.Top - m.Bottom);
            var begin = new PrintEventArgs();
            Raise("OnBeginPrint", begin);
            if (begin.Cancel) return c.images;
            bool more = true;
            for (int n = 0; more && n < 10000; n++)
            {
                var img = new Bitmap(page.Width, page.Height);
                using (var g = Graphics.FromImage(img))
                {
                    g.Clear(Color.White);
                    var e = new PrintPageEventArgs(g, margin, page, null);
                    Raise("OnPrintPage", e);
                    more = e.HasMorePages && !e.Cancel;
                }
                c.images.Add(img);
            }
            Raise("OnEndPrint", new PrintEventArgs());
            return c.images;
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            var b = e.PageBounds;
            // Mono gives a landscape page the portrait page's bounds (its margin bounds are landscape)
            if (e.PageSettings.Landscape && b.Width < b.Height) b.Size = new Size(b.Height, b.Width);
            var img = new Bitmap(Math.Max(1, b.Width), Math.Max(1, b.Height));
            img.SetResolution(100, 100);
            images.Add(img);
            current = Graphics.FromImage(img);
            current.Clear(Color.White);
            return current;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e) { current?.Dispose(); current = null; }
    }

    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem ps) { PrintingSystem = ps; }

        public PrintingSystem PrintingSystem { get; set; }
        /// <summary>What is printed: a GridControl (or a DataGridView).</summary>
        public IComponent Component { get; set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins(50, 50, 50, 50);

        /// <summary>Takes the snapshot of the Component and gives the PrintingSystem a document that prints it.</summary>
        public void CreateDocument()
        {
            if (PrintingSystem == null) PrintingSystem = new PrintingSystem();
            var table = GridTable.Of(Component);
            var doc = new PrintDocument { DocumentName = (Component as Control)?.FindForm()?.Text ?? "Rapor" };
            doc.DefaultPageSettings.Landscape = Landscape;
            doc.DefaultPageSettings.Margins = Margins;
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) => next = table.PrintPage(e, next);
            PrintingSystem.Document = doc;
            created = true;
        }

        public void CreateDocument(PrintingSystem ps) { PrintingSystem = ps; CreateDocument(); }
        public void ShowPreview() { if (!created) CreateDocument(); PrintingSystem.ShowPreview(); }
        public void ShowPreviewDialog() { if (!created) CreateDocument(); PrintingSystem.ShowPreviewDialog(); }
        public void Print() { if (!created) CreateDocument(); PrintingSystem.Print(); }
        bool created;
    }

    /// <summary>The grid's shown columns and cell texts at one moment (with the rows' details), and how to draw them on pages.</summary>
    internal sealed class GridTable
    {
        /// <summary>Rows that share columns: the grid's, or the details of one row.</summary>
        sealed class Block
        {
            public readonly List<string> Captions = new List<string>();
            public readonly List<int> Widths = new List<int>();
            public bool[] Right = new bool[0];
        }

        /// <summary>A printed line: a row of a block, or its captions (Texts null), indented by its level.</summary>
        sealed class Line
        {
            public Block Block;
            public string[] Texts;
            public int Level;
        }

        readonly Block main = new Block();
        readonly List<Line> lines = new List<Line>();
        string footer = "";
        Font font;

        internal static GridTable Of(IComponent component)
        {
            var t = new GridTable();
            DataGridView dgv = component as DataGridView;
            GridView view = null;
            int rowCount = -1;
            if (component is GridControl gc)
            {
                dgv = gc.Grid;
                view = gc.MainView as GridView;
                if (view != null)
                {
                    rowCount = view.RowCount;
                    if (view.OptionsView.ShowFooter) t.footer = gc.Footer.Text ?? "";
                }
            }
            if (dgv == null) return t;
            t.font = dgv.Font;
            if (rowCount < 0) rowCount = dgv.RowCount - (dgv.AllowUserToAddRows ? 1 : 0);
            rowCount = Math.Min(rowCount, dgv.RowCount);
            var cols = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            foreach (var c in cols)
            {
                t.main.Captions.Add((c.HeaderText ?? "").Replace('\n', ' '));
                t.main.Widths.Add(Math.Max(20, c.Width));
            }
            var values = new List<object[]>();
            for (int r = 0; r < rowCount; r++)
            {
                var texts = new string[cols.Count];
                var row = new object[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                {
                    var cell = dgv[cols[i].Index, r];
                    row[i] = cell.Value;
                    texts[i] = cell is DataGridViewCheckBoxCell ? (row[i] is bool b && b ? "X" : "")
                        : Convert.ToString(cell.FormattedValue) ?? "";
                }
                values.Add(row);
                t.lines.Add(new Line { Block = t.main, Texts = texts });
                if (view != null && view.OptionsPrint.PrintDetails && (view.OptionsPrint.ExpandAllDetails || view.GetMasterRowExpanded(r)))
                    t.Details(view, view.GetRow(r), r, view.Levels, 1);
            }
            t.main.Right = Numeric(values, cols.Count);
            return t;
        }

        /// <summary>Adds the detail rows of a row (and theirs, with ExpandAllDetails) a level deeper.</summary>
        void Details(GridView view, object item, int rowHandle, GridLevelNode levels, int level)
        {
            var detail = view.DetailOf(item, rowHandle, levels, out var node, out var rows);
            if (detail == null || rows.Count == 0) return;
            var props = ((ITypedList)rows).GetItemProperties(null);
            var cols = detail.PrintColumns(props);
            var block = new Block();
            foreach (var c in cols) { block.Captions.Add(c.Caption); block.Widths.Add(Math.Max(20, c.Width)); }
            block.Right = Numeric(rows.Cast<object>().Select(i => cols.Select(c => props.Find(c.FieldName, true)?.GetValue(i)).ToArray()).ToList(), cols.Count);
            lines.Add(new Line { Block = block, Level = level });
            for (int i = 0; i < rows.Count; i++)
            {
                lines.Add(new Line { Block = block, Texts = cols.Select(c => GridView.CellText(props, rows[i], c)).ToArray(), Level = level });
                if (detail.OptionsPrint.PrintDetails && detail.OptionsPrint.ExpandAllDetails) Details(detail, rows[i], i, node, level + 1);
            }
        }

        /// <summary>Which columns hold numbers only (drawn right-aligned).</summary>
        static bool[] Numeric(List<object[]> rows, int count)
        {
            var right = new bool[count];
            for (int i = 0; i < count; i++) right[i] = rows.Count > 0 && rows.All(r => r[i] == null || r[i] == DBNull.Value || IsNumber(r[i]));
            return right;
        }

        static bool IsNumber(object v) => v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;

        /// <summary>Draws the lines from <paramref name="first"/> that fit on the page; returns the next line to print.</summary>
        internal int PrintPage(PrintPageEventArgs e, int first)
        {
            var g = e.Graphics;
            var area = e.MarginBounds;
            var f = font ?? Control.DefaultFont;
            using (var bold = new Font(f, FontStyle.Bold))
            // unclipped: on a printer's page Mono drops a text clipped to its cell, so DrawText cuts the text itself
            using (var fmt = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip) { LineAlignment = StringAlignment.Center })
            {
                int rowH = (int)Math.Ceiling(f.GetHeight(g)) + 6;
                float y = area.Top;
                // the grid's captions head every page
                Draw(g, area, new Line { Block = main }, y, rowH, f, bold, fmt);
                y += rowH;

                int r = first;
                for (; r < lines.Count && y + rowH <= area.Bottom; r++, y += rowH)
                    Draw(g, area, lines[r], y, rowH, f, bold, fmt);

                bool footerFits = footer.Length == 0 || y + rowH <= area.Bottom;
                if (r >= lines.Count && footerFits && footer.Length > 0)
                {
                    fmt.Alignment = StringAlignment.Near;
                    DrawText(g, footer, bold, Inset(new RectangleF(area.Left, y, area.Width, rowH)), fmt);
                }
                e.HasMorePages = r < lines.Count || !footerFits;
                // a page with room for no row at all would loop forever
                if (e.HasMorePages && r == first && lines.Count > first) { r++; }
                return r;
            }
        }

        /// <summary>Draws a line across the area, less its indent: captions grey and bold, a row framed.</summary>
        static void Draw(Graphics g, Rectangle area, Line line, float y, int rowH, Font f, Font bold, StringFormat fmt)
        {
            var b = line.Block;
            float left = area.Left + line.Level * 20, scale = (area.Right - left) / Math.Max(1f, b.Widths.Sum());
            float x = left;
            for (int i = 0; i < b.Widths.Count; i++)
            {
                var cellRect = new RectangleF(x, y, b.Widths[i] * scale, rowH);
                x += cellRect.Width;
                if (line.Texts == null) g.FillRectangle(Brushes.Gainsboro, cellRect);
                g.DrawRectangle(line.Texts == null ? Pens.Black : Pens.Gray, cellRect.X, cellRect.Y, cellRect.Width, cellRect.Height);
                fmt.Alignment = line.Texts != null && b.Right[i] ? StringAlignment.Far : StringAlignment.Near;
                DrawText(g, line.Texts == null ? b.Captions[i] : line.Texts[i], line.Texts == null ? bold : f, Inset(cellRect), fmt);
            }
        }

        /// <summary>
        /// Draws a text in its box. On a printer's page (unit Display at a printer's resolution) Mono
        /// places texts in points whatever the page unit is, and draws a font of n points n hundredths
        /// of an inch high: there the box is given in points and the font made smaller to match.
        /// A text wider than its box is cut to it, with an ellipsis.
        /// </summary>
        static void DrawText(Graphics g, string text, Font f, RectangleF r, StringFormat fmt)
        {
            float k = g.PageUnit == GraphicsUnit.Display && g.DpiX > 100 ? 0.72f : 1f;
            if (k == 1f) { g.DrawString(Fit(g, text, f, r.Width), f, Brushes.Black, r, fmt); return; }
            var state = g.Save();
            g.PageUnit = GraphicsUnit.Point;
            using (var pf = new Font(f.FontFamily, f.SizeInPoints * k, f.Style))
                g.DrawString(Fit(g, text, pf, r.Width * k), pf, Brushes.Black, new RectangleF(r.X * k, r.Y * k, r.Width * k, r.Height * k), fmt);
            g.Restore(state);
        }

        /// <summary>The text, or as much of it as fits the width with an ellipsis after it.</summary>
        static string Fit(Graphics g, string text, Font f, float width)
        {
            if (g.MeasureString(text, f).Width <= width) return text;
            int n = text.Length;
            while (n > 0 && g.MeasureString(text.Substring(0, n) + "\u2026", f).Width > width) n--;
            return text.Substring(0, n) + "\u2026";
        }

        static RectangleF Inset(RectangleF r) => new RectangleF(r.X + 3, r.Y, Math.Max(1, r.Width - 6), r.Height);
    }
}
