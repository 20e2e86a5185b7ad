// Stand-in for the DevExpress controls (DevExpress.XtraBars, DevExpress.XtraBars.Ribbon), written over
// System.Windows.Forms because DevExpress can't be had here. The ribbon is a TabControl docked on top:
// one tab per shown RibbonPage, on it one captioned panel per shown RibbonPageGroup, holding a flat
// Button per shown item link. A click raises the item's ItemClick and then the ribbon's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>Something that holds item links and redraws when they change (a ribbon group, later a sub menu).</summary>
    internal interface ILinkOwner { RibbonControl Ribbon { get; } void MarkDirty(); }

    public abstract class BarItem : Component
    {
        string caption = ""; bool enabled = true; Image glyph, largeGlyph;
        BarItemVisibility visibility;
        internal readonly List<BarItemLink> links = new List<BarItemLink>();
        internal RibbonControl Owner;   // set when added to a ribbon's Items

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; } = -1;
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public Image Glyph { get => glyph; set { glyph = value; Changed(); } }
        public Image LargeGlyph { get => largeGlyph; set { largeGlyph = value; Changed(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        [Browsable(false)] public IList<BarItemLink> Links => links.AsReadOnly();

        /// <summary>
        /// This stub has no customization mode, so an OnlyInCustomizing item is never shown here.
        /// DevExpress shows such an item while the user customizes the bars.
        /// </summary>
        internal bool Shown => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;

        void Changed() { foreach (var l in links) l.Owner?.MarkDirty(); }

        internal RibbonControl FindRibbon() => Owner ?? links.Select(l => l.Owner?.Ribbon).FirstOrDefault(r => r != null);

        /// <summary>Raises ItemClick on the item and then on its ribbon, as a click on it does.</summary>
        public void PerformClick() => PerformClick(links.FirstOrDefault());

        public void PerformClick(BarItemLink link)
        {
            if (!enabled) return;
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            (link?.Owner?.Ribbon ?? FindRibbon())?.RaiseItemClick(e);
        }

        public override string ToString() => Caption;
    }

    public class BarButtonItem : BarItem { }

    public class BarItemLink
    {
        bool visible = true;
        internal BarItemLink(BarItem item) { Item = item; }
        internal ILinkOwner Owner;
        public BarItem Item { get; }
        public string Caption => Item.Caption;
        public bool Visible { get => visible; set { visible = value; Owner?.MarkDirty(); } }
        internal bool Shown => visible && Item.Shown;
    }

    public class BarItemLinkCollection : ChangeCollection<BarItemLink>
    {
        internal BarItemLinkCollection(ILinkOwner owner)
        {
            Inserted = l => { l.Owner = owner; l.Item.links.Add(l); };
            Removed = l => { l.Owner = null; l.Item.links.Remove(l); };
            Changed = owner.MarkDirty;
        }
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); Add(l); return l; }
        public void Remove(BarItem item) { foreach (var l in this.Where(l => l.Item == item).ToList()) Remove(l); }
    }

    public class BarItems : ChangeCollection<BarItem>
    {
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : ChangeCollection<RibbonPage> { }
    public class RibbonPageGroupCollection : ChangeCollection<RibbonPageGroup> { }

    public class RibbonPage : Component
    {
        bool visible = true; string text = "";
        public RibbonPage() : this("") { }
        public RibbonPage(string text)
        {
            this.text = text;
            Groups.Inserted = g => g.Page = this;
            Groups.Removed = g => g.Page = null;
            Groups.Changed = () => Ribbon?.MarkDirty();
        }
        [Browsable(false)] public RibbonControl Ribbon { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { text = value ?? ""; Ribbon?.MarkDirty(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.MarkDirty(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        internal bool Shown => visible && Groups.Any(g => g.Shown);
        public override string ToString() => Text;
    }

    public class RibbonPageGroup : Component, ILinkOwner
    {
        bool visible = true; string text = "";
        public RibbonPageGroup() : this("") { }
        public RibbonPageGroup(string text) { this.text = text; ItemLinks = new BarItemLinkCollection(this); }
        [Browsable(false)] public RibbonPage Page { get; internal set; }
        [Browsable(false)] public RibbonControl Ribbon => Page?.Ribbon;
        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// ShowCaptionButton is only stored and never read, so no caption button is drawn in the
        /// group; DevExpress draws a small button in the group caption while it is true.
        /// </summary>
        public bool ShowCaptionButton { get; set; } = true;
        public string Text { get => text; set { text = value ?? ""; MarkDirty(); } }
        public bool Visible { get => visible; set { visible = value; MarkDirty(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItemLinkCollection ItemLinks { get; }
        internal bool Shown => visible && ItemLinks.Any(l => l.Shown);
        public void MarkDirty() => Ribbon?.MarkDirty();
        public override string ToString() => Text;
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        const int RowH = 24, Rows = 3, CaptionH = 16, GroupH = RowH * Rows + CaptionH + 8, RibbonH = GroupH + 52;   // tab headers and a horizontal scroll bar
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly Dictionary<BarItem, List<Button>> buttons = new Dictionary<BarItem, List<Button>>();
        bool initializing, dirty = true, pending, building;
        RibbonPage selected;

        public event ItemClickEventHandler ItemClick;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            // This item is created with Visibility Never and nothing acts on it, so this ribbon
            // can never be collapsed. In DevExpress the ExpandCollapseItem is the button that
            // minimizes the ribbon down to its page tabs.
            ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem", Visibility = BarItemVisibility.Never };
            Items.Inserted = i => { i.Owner = this; if (i.Id < 0) i.Id = MaxItemId++; else MaxItemId = Math.Max(MaxItemId, i.Id + 1); };
            Items.Removed = i => { if (i.Owner == this) i.Owner = null; };
            Pages.Inserted = p => p.Ribbon = this;
            Pages.Removed = p => { if (p.Ribbon == this) p.Ribbon = null; };
            Pages.Changed = MarkDirty;
            tabs.SelectedIndexChanged += (s, e) => { if (!building) selected = tabs.SelectedTab?.Tag as RibbonPage; };
            Controls.Add(tabs);
        }

        protected override Size DefaultSize => new Size(800, RibbonH);
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            => base.SetBoundsCore(x, y, width, RibbonH, specified);

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItems Items { get; } = new BarItems();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarItem ExpandCollapseItem { get; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// Controller is only stored and the ribbon never reads it. In DevExpress, an assigned
        /// BarAndDockingController supplies look-and-feel and paint settings to the bars and the
        /// ribbon.
        /// </summary>
        public BarAndDockingController Controller { get; set; }

        [Browsable(false)]
        public RibbonPage SelectedPage
        {
            get => selected ?? Pages.FirstOrDefault(p => p.Shown);
            set { selected = value; var tp = tabs.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Tag == value); if (tp != null) tabs.SelectedTab = tp; }
        }

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; MarkDirty(); }

        /// <summary>Notes that pages, groups or items changed; the view is rebuilt once, on the next message loop turn.</summary>
        internal void MarkDirty()
        {
            dirty = true;
            if (initializing || pending || !IsHandleCreated) return;
            pending = true;
            BeginInvoke((MethodInvoker)(() => { pending = false; UpdateView(); }));
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); MarkDirty(); }

        /// <summary>Stand-in helper: rebuilds the view now if anything changed.</summary>
        public void UpdateView() { if (dirty && !initializing) Rebuild(); }

        /// <summary>Stand-in helper: the Button that shows the item (its first shown link), or null if it is not shown.</summary>
        public Button GetItemButton(BarItem item)
        {
            UpdateView();
            return buttons.TryGetValue(item, out var l) ? l[0] : null;
        }

        /// <summary>Stand-in helper: the captions of the tabs now shown.</summary>
        [Browsable(false)]
        public string[] ShownPageTexts { get { UpdateView(); return tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray(); } }

        void Rebuild()
        {
            dirty = false; building = true;
            var keep = selected;
            tabs.SuspendLayout();
            try
            {
                var old = tabs.TabPages.Cast<TabPage>().ToList();
                tabs.TabPages.Clear();
                foreach (var t in old) t.Dispose();
                buttons.Clear();
                foreach (var page in Pages.Where(p => p.Shown))
                {
                    var tp = new TabPage(page.Text) { Tag = page, BackColor = Color.FromArgb(245, 246, 248) };
                    var host = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
                    int x = 2;
                    foreach (var g in page.Groups.Where(g => g.Shown))
                    {
                        var panel = BuildGroup(g);
                        panel.Location = new Point(x, 1);
                        host.Controls.Add(panel);
                        x += panel.Width + 2;
                    }
                    tp.Controls.Add(host);
                    tabs.TabPages.Add(tp);
                }
                var sel = tabs.TabPages.Cast<TabPage>().FirstOrDefault(t => t.Tag == keep);
                if (sel != null) tabs.SelectedTab = sel;
            }
            finally { tabs.ResumeLayout(); building = false; }
            selected = tabs.SelectedTab?.Tag as RibbonPage ?? keep;
        }

        Panel BuildGroup(RibbonPageGroup g)
        {
            var panel = new Panel { Height = GroupH, Tag = g };
            int x = 4, y = 2, colW = 0;
            foreach (var link in g.ItemLinks.Where(l => l.Shown))
            {
                var it = link.Item;
                // Here an item is drawn large whenever it has a LargeGlyph. DevExpress instead
                // picks large or small from the item's RibbonStyle and the room left in the group.
                bool large = it.LargeGlyph != null;
                var img = large ? it.LargeGlyph : it.Glyph;
                var w = TextRenderer.MeasureText(it.Caption, Font).Width + 14 + (img != null && !large ? img.Width + 4 : 0);
                if (large) w = Math.Max(w, img.Width + 12);
                if (large || y + RowH > RowH * Rows + 2) { x += colW; colW = 0; y = 2; }
                var b = new Button
                {
                    Text = it.Caption, Enabled = it.Enabled, Tag = link, Image = img, UseMnemonic = false,
                    FlatStyle = FlatStyle.Flat, Location = new Point(x, y),
                    Size = new Size(w, large ? RowH * Rows : RowH - 1),
                    TextAlign = large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft,
                    ImageAlign = large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft,
                    TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText,
                };
                b.FlatAppearance.BorderSize = 0;
                b.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 231, 162);
                if (!string.IsNullOrEmpty(it.Hint)) new ToolTip().SetToolTip(b, it.Hint);
                b.Click += (s, e) => it.PerformClick(link);
                panel.Controls.Add(b);
                if (!buttons.TryGetValue(it, out var list)) buttons[it] = list = new List<Button>();
                list.Add(b);
                colW = Math.Max(colW, w + 2);
                y += large ? RowH * Rows : RowH;
            }
            var capW = TextRenderer.MeasureText(g.Text, Font).Width + 12;
            panel.Width = Math.Max(x + colW + 4, capW);
            var cap = new Label { Text = g.Text, Dock = DockStyle.Bottom, Height = CaptionH, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.DimGray, UseMnemonic = false };
            panel.Controls.Add(cap);
            panel.Paint += (s, e) => e.Graphics.DrawLine(Pens.Silver, panel.Width - 1, 3, panel.Width - 1, panel.Height - 3);
            return panel;
        }
    }
}
