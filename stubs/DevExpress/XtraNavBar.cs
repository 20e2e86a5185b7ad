// Stand-in for the DevExpress controls (DevExpress.XtraNavBar), written over System.Windows.Forms
// because DevExpress can't be had here. A NavBarControl is a scrolling Panel that stacks its
// groups top to bottom (explorer-bar style): each group is a header Button that expands or
// collapses it, and below an expanded group either its ControlContainer (a Panel, sized by
// GroupClientHeight, holding whatever controls the designer put in it) or one LinkLabel per item
// link, which raises the item's and the control's LinkClicked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Arrange treats only ControlContainer differently. Every other style is drawn as the same
    /// plain LinkLabels with no icons, whereas DevExpress draws large or small icons, with or
    /// without text, according to the style.
    /// </summary>
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; }
    }

    public class NavBarControl : Panel
    {
        NavBarGroup activeGroup;
        const int HeaderHeight = 24, LinkHeight = 20;

        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarGroupEventHandler GroupExpanded, GroupCollapsed;
        public event EventHandler ActiveGroupChanged;

        public NavBarControl()
        {
            AutoScroll = true;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Control;
            Groups = new ChangeCollection<NavBarGroup> { Inserted = g => g.Attach(this), Removed = g => g.Detach(), Changed = Arrange };
            Items = new ChangeCollection<NavBarItem>();
        }

        protected override Size DefaultSize => new Size(200, 300);

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChangeCollection<NavBarGroup> Groups { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChangeCollection<NavBarItem> Items { get; }

        /// <summary>The group last opened; setting it expands that group.</summary>
        public NavBarGroup ActiveGroup
        {
            get => activeGroup ?? Groups.FirstOrDefault(g => g.Visible);
            set
            {
                if (activeGroup == value) return;
                activeGroup = value;
                if (value != null) value.Expanded = true;
                ActiveGroupChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Header clicked: toggles the group and makes it the active one.</summary>
        internal void HeaderClicked(NavBarGroup g)
        {
            g.Expanded = !g.Expanded;
            if (g.Expanded) ActiveGroup = g;
        }

        internal void RaiseExpanded(NavBarGroup g) => (g.Expanded ? GroupExpanded : GroupCollapsed)?.Invoke(this, new NavBarGroupEventArgs(g));
        internal void RaiseLinkClicked(NavBarItemLink link) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is NavBarGroupControlContainer) Arrange(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Arrange(); }

        /// <summary>Lays the headers and the open groups' contents out top to bottom; a container of no open group is hidden.</summary>
        internal void Arrange()
        {
            if (Groups == null) return;
            SuspendLayout();
            try
            {
                var shown = Groups.Where(g => g.Visible && g.Expanded && g.GroupStyle == NavBarGroupStyle.ControlContainer).Select(g => g.ControlContainer).ToList();
                foreach (var c in Controls.OfType<NavBarGroupControlContainer>()) if (!shown.Contains(c)) c.Visible = false;
                int width = Math.Max(20, ClientSize.Width);
                int y = AutoScrollPosition.Y;
                foreach (var g in Groups)
                {
                    g.Header.Visible = g.Visible;
                    g.LinkPanel.Visible = false;
                    if (!g.Visible) continue;
                    if (g.Header.Parent != this) Controls.Add(g.Header);
                    g.Header.Text = (g.Expanded ? "- " : "+ ") + g.Caption;
                    g.Header.SetBounds(0, y, width, HeaderHeight);
                    y += HeaderHeight;
                    if (!g.Expanded) continue;
                    Control body;
                    int h;
                    if (g.GroupStyle == NavBarGroupStyle.ControlContainer && g.ControlContainer != null)
                    {
                        body = g.ControlContainer;
                        if (body.Parent != this) Controls.Add(body);
                        h = g.GroupClientHeight > 0 ? g.GroupClientHeight : Math.Max(20, body.Controls.Cast<Control>().Select(c => c.Bottom + 4).DefaultIfEmpty(20).Max());
                    }
                    else
                    {
                        body = g.LinkPanel;
                        if (body.Parent != this) Controls.Add(body);
                        g.FillLinks();
                        h = g.ItemLinks.Count(l => l.Item?.Visible != false) * LinkHeight + 4;
                    }
                    body.SetBounds(0, y, width, h);
                    body.Visible = true;
                    y += h;
                }
            }
            finally { ResumeLayout(); }
        }
    }

    public class NavBarGroup : Component
    {
        string caption = ""; bool expanded, visible = true; int clientHeight;
        NavBarGroupStyle style; NavBarGroupControlContainer container;
        internal readonly Button Header;
        internal readonly Panel LinkPanel = new Panel { BackColor = SystemColors.Window, Visible = false };
        NavBarControl NavBar;

        public NavBarGroup()
        {
            Header = new Button { FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Control.DefaultFont, FontStyle.Bold), Visible = false };
            Header.Click += (s, e) => NavBar?.HeaderClicked(this);
            ItemLinks = new NavBarItemLinkCollection(this) { Changed = Arrange };
        }

        public NavBarGroup(string caption) : this() { Caption = caption; }

        void Arrange() => NavBar?.Arrange();
        internal void Attach(NavBarControl n) { NavBar = n; }
        internal void Detach() { NavBar?.Controls.Remove(Header); NavBar?.Controls.Remove(LinkPanel); NavBar = null; }

        public string Name { get; set; }
        public object Tag { get; set; }
        [Browsable(false)] public NavBarControl NavBarControl => NavBar;
        public string Caption { get => caption; set { caption = value ?? ""; Arrange(); } }
        public bool Visible { get => visible; set { visible = value; Arrange(); } }
        public int GroupClientHeight { get => clientHeight; set { clientHeight = value; Arrange(); } }
        public NavBarGroupStyle GroupStyle { get => style; set { style = value; Arrange(); } }
        public NavBarGroupControlContainer ControlContainer { get => container; set { container = value; if (value != null) style = NavBarGroupStyle.ControlContainer; Arrange(); } }

        public bool Expanded
        {
            get => expanded;
            set { if (expanded == value) return; expanded = value; Arrange(); NavBar?.RaiseExpanded(this); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavBarItemLinkCollection ItemLinks { get; }

        /// <summary>One LinkLabel per shown item link.</summary>
        internal void FillLinks()
        {
            LinkPanel.Controls.Clear();
            int y = 2;
            foreach (var link in ItemLinks.Where(l => l.Item?.Visible != false))
            {
                var l = new LinkLabel { Text = link.Caption, Location = new Point(12, y), AutoSize = true, Enabled = link.Item?.Enabled != false };
                var k = link;
                l.LinkClicked += (s, e) => k.Click();
                LinkPanel.Controls.Add(l);
                y += 20;
            }
        }
    }

    /// <summary>The panel under a ControlContainer group; the designer puts the group's editors in it.</summary>
    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer() { BackColor = SystemColors.Window; Visible = false; }
    }

    public class NavBarItem : Component
    {
        string caption = "";
        public event NavBarLinkEventHandler LinkClicked;
        public NavBarItem() { }
        public NavBarItem(string caption) { this.caption = caption; }
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Caption, Enabled and Visible of an item are plain properties that never call Arrange. A
        /// change shows only after the next rearrangement, such as a group toggle, a resize or a
        /// collection change. DevExpress updates the item's links at once.
        /// </summary>
        public string Caption { get => caption; set => caption = value ?? ""; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        internal void RaiseLinkClicked(NavBarItemLink link) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption => Item?.Caption ?? "";
        /// <summary>Raises the item's LinkClicked, then the control's.</summary>
        public void Click()
        {
            if (Item == null || !Item.Enabled) return;
            Item.RaiseLinkClicked(this);
            Group?.NavBarControl?.RaiseLinkClicked(this);
        }
    }

    public class NavBarItemLinkCollection : ChangeCollection<NavBarItemLink>
    {
        internal NavBarItemLinkCollection(NavBarGroup group) { Inserted = l => l.Group = group; Removed = l => l.Group = null; }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
        public NavBarItemLink this[NavBarItem item] => this.FirstOrDefault(l => l.Item == item);
    }
}
