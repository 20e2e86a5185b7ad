// Stand-in for the DevExpress tab control: WinForms TabControl / TabPage, with PageVisible hiding
// a page by taking it out of its control and putting it back at its place.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
    }

    public class XtraTabPage : TabPage
    {
        XtraTabControl owner;
        int index;
        bool pageVisible = true;

        /// <summary>Whether the page shows among the control's tabs.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (value == pageVisible) return;
                pageVisible = value;
                if (!value)
                {
                    owner = Parent as XtraTabControl;
                    if (owner == null) return;
                    index = owner.TabPages.IndexOf(this);
                    owner.TabPages.Remove(this);
                }
                else if (owner != null)
                    owner.TabPages.Insert(System.Math.Min(index, owner.TabPages.Count), this);
            }
        }

        public PageAppearance PaintAppearance { get; }

        public XtraTabPage() { PaintAppearance = new PageAppearance(this); }
    }

    public class PageAppearance
    {
        public PageAppearance(Control page) { Header = new HeaderAppearance(page); }
        public HeaderAppearance Header { get; }
    }

    public class HeaderAppearance
    {
        readonly Control page;
        public HeaderAppearance(Control page) { this.page = page; }

        /// <summary>The size of the text in the header font.</summary>
        public SizeF CalcTextSize(Graphics g, string text, int width) => g.MeasureString(text ?? "", page.Font);
    }
}
