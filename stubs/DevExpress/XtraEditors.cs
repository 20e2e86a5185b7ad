// Stand-in for the DevExpress controls (DevExpress.XtraEditors), written over System.Windows.Forms
// because DevExpress can't be had here. Each editor is a thin Control that hosts one WinForms
// control (TextBox, ComboBox, DateTimePicker, ProgressBar, CheckBox, RadioButtons) and keeps
// EditValue in step with it. A LookUpEdit shows the DisplayMember of the DataSource row whose
// ValueMember equals EditValue. A TextEdit with a Numeric mask takes only number keys, keeps a
// decimal as EditValue and shows it in the mask's format (a .NET format string such as "n2")
// once it is left; a SpinEdit is a NumericUpDown; a ButtonEdit is a TextEdit with a Button beside it;
// a LookUpEdit's buttons other than its drop-down (e.g. Plus) are Buttons beside its list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public partial class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        /// <summary>None keeps the size the layout gives; any other mode sizes to the text.</summary>
        public LabelAutoSizeMode AutoSizeMode { get => AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; set => AutoSize = value != LabelAutoSizeMode.None; }
    }

    public class SimpleButton : Button { }

    /// <summary>A checked list whose items may be CheckedListBoxItems: their CheckState follows the box, and the box shows theirs.</summary>
    public class CheckedListBoxControl : CheckedListBox
    {
        public CheckedListBoxControl() { CheckOnClick = true; }

        /// <summary>Raised when an item's check changes, with its new state (DevExpress's arguments, not WinForms').</summary>
        public new event Controls.ItemCheckEventHandler ItemCheck;

        public int ItemCount => Items.Count;

        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }

        /// <summary>The value of the item: a CheckedListBoxItem's Value, or the ValueMember of a bound row.</summary>
        public object GetItemValue(int index) => Items[index] is Controls.CheckedListBoxItem item ? item.Value : FilterItemOnProperty(Items[index], ValueMember);

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            if (Items[ice.Index] is Controls.CheckedListBoxItem item) item.CheckState = ice.NewValue;
            base.OnItemCheck(ice);
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            for (int i = 0; i < Items.Count; i++)
                if (Items[i] is Controls.CheckedListBoxItem item) SetItemCheckState(i, item.CheckState);
        }
    }

    /// <summary>A list box (DataSource, DisplayMember, ValueMember, SelectedIndexChanged as WinForms has them).</summary>
    public class ListBoxControl : ListBox { }

    public partial class PanelControl : Panel
    {
        public PanelControl() { BorderStyle = BorderStyles.Simple; }
    }

    /// <summary>A panel with its Text in a caption bar across the top; docked children sit below the bar.</summary>
    public class GroupControl : PanelControl
    {
        const int Bar = 20;
        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(0, Bar, 0, 0);
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = new Rectangle(0, 0, ClientSize.Width, Bar - 2);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Bar - 2, ClientSize.Width, Bar - 2);
            r.X += 4; r.Width -= 4;
            using (var f = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, f, r, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Base of the editors: hosts <see cref="Inner"/>, owns Properties and EditValue.</summary>
    public abstract class BaseEdit : Control
    {
        readonly RepositoryItem properties;
        object editValue;
        /// <summary>True while the edit pushes a value into its inner control (its echoes are ignored).</summary>
        protected bool Syncing;
        /// <summary>The WinForms control that does the work.</summary>
        protected readonly Control Inner;

        public event EventHandler EditValueChanged;

        protected BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Inner.KeyDown += (s, e) => OnKeyDown(e);
            Inner.KeyUp += (s, e) => OnKeyUp(e);
            Inner.KeyPress += (s, e) => OnKeyPress(e);
            Inner.Click += (s, e) => OnClick(e);
            Inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(Inner);
            ApplyProperties();
        }

        protected override Size DefaultSize => new Size(100, 20);
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        protected abstract Control CreateInner();
        /// <summary>Shows a value in the inner control.</summary>
        protected abstract void ShowValue(object value);

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => properties;

        public virtual object EditValue { get => editValue; set => SetEditValue(value, true); }

        protected void SetEditValue(object value, bool show)
        {
            if (value == DBNull.Value) value = null;
            bool same = Equals(editValue, value);
            editValue = value;
            if (show && Inner != null)
            {
                bool was = Syncing; Syncing = true;
                try { ShowValue(value); } finally { Syncing = was; }
            }
            if (!same) OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>Called by the inner control when the user changes it.</summary>
        protected void ValueFromInner(object value) { if (!Syncing) SetEditValue(value, false); }

        /// <summary>Shows EditValue again (e.g. in its display format once the editor is left).</summary>
        protected void Reshow() { bool was = Syncing; Syncing = true; try { ShowValue(EditValue); } finally { Syncing = was; } }

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        /// <summary>Copies Properties onto the inner control; called whenever a property changes.</summary>
        protected internal virtual void ApplyProperties() { }

        public override string Text
        {
            get => Inner == null ? base.Text : Inner.Text;
            set { if (Inner == null) base.Text = value; else Inner.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner?.Focus(); }
        /// <summary>Mono does not always dock the inner control to a new height by itself.</summary>
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); if (Inner != null) Inner.Bounds = ClientRectangle; }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PerformLayout(); }
    }

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        bool Numeric => Properties.Mask.MaskType == MaskType.Numeric;

        protected override Control CreateInner()
        {
            var t = new TextBox();
            t.TextChanged += (s, e) =>
            {
                if (!Numeric) ValueFromInner(t.Text);
                else if (t.Text.Trim().Length == 0) ValueFromInner(0m);
                else if (decimal.TryParse(t.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d)) ValueFromInner(d);
            };
            t.KeyPress += (s, e) => { if (Numeric && !char.IsControl(e.KeyChar) && !IsNumberChar(e.KeyChar)) e.Handled = true; };
            t.Leave += (s, e) => { if (Numeric) Reshow(); };
            return t;
        }

        static bool IsNumberChar(char c)
        {
            var n = CultureInfo.CurrentCulture.NumberFormat;
            return char.IsDigit(c) || n.NumberDecimalSeparator.IndexOf(c) >= 0 || n.NumberGroupSeparator.IndexOf(c) >= 0 || n.NegativeSign.IndexOf(c) >= 0;
        }

        /// <summary>A number as a decimal (a number's text too), or null.</summary>
        internal static decimal? ToNumber(object v)
        {
            if (v is string s) return decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? d : (decimal?)null;
            try { return v is IConvertible && !(v is DBNull) && !(v is bool) ? Convert.ToDecimal(v, CultureInfo.CurrentCulture) : (decimal?)null; }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return null; }
        }

        protected override void ShowValue(object value)
        {
            decimal? d = Numeric ? ToNumber(value) : null;
            if (d == null) { Inner.Text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? ""; return; }
            try { Inner.Text = d.Value.ToString(Properties.Mask.EditMask.Length > 0 ? Properties.Mask.EditMask : "G", CultureInfo.CurrentCulture); }
            catch (FormatException) { Inner.Text = d.Value.ToString(CultureInfo.CurrentCulture); }
        }

        protected internal override void ApplyProperties()
        {
            if (!(Inner is TextBox t)) return;
            var p = Properties;
            t.PasswordChar = p.PasswordChar;
            t.UseSystemPasswordChar = p.UseSystemPasswordChar;
            t.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            t.ReadOnly = p.ReadOnly;
            t.CharacterCasing = p.CharacterCasing;
            if (Numeric) { t.TextAlign = HorizontalAlignment.Right; Reshow(); }
        }
    }

    /// <summary>A number editor (NumericUpDown); MinValue = MaxValue = 0 means no limits, IsFloatValue = false keeps whole numbers.</summary>
    public class SpinEdit : TextEdit
    {
        const decimal Limit = 1000000000000000m;
        NumericUpDown Spin => (NumericUpDown)Inner;

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        public SpinEdit() { EditValue = 0m; }

        protected override Control CreateInner()
        {
            // Left-aligned: Mono draws no text in a right-aligned NumericUpDown.
            var n = new NumericUpDown { Minimum = -Limit, Maximum = Limit };
            n.ValueChanged += (s, e) => ValueFromInner(Fit(n.Value));
            n.TextChanged += (s, e) => { var d = ToNumber(n.Text); if (d != null) ValueFromInner(Fit(d.Value)); };
            n.Leave += (s, e) => Reshow();
            return n;
        }

        decimal Fit(decimal d)
        {
            var p = Properties;
            if (!p.IsFloatValue) d = Math.Round(d, 0, MidpointRounding.AwayFromZero);
            if (p.MinValue != 0 || p.MaxValue != 0) d = Math.Max(p.MinValue, Math.Min(p.MaxValue, d));
            return Math.Max(-Limit, Math.Min(Limit, d));
        }

        [Browsable(false)]
        public decimal Value { get => ToNumber(EditValue) ?? 0m; set => EditValue = Fit(value); }

        protected override void ShowValue(object value) => Spin.Value = Fit(ToNumber(value) ?? 0m);

        protected internal override void ApplyProperties()
        {
            if (!(Inner is NumericUpDown n)) return;
            var p = Properties;
            int places = 0;
            if (p.IsFloatValue)
            {
                string m = p.Mask.EditMask ?? "";
                places = m.Length > 1 && "nNfF".IndexOf(m[0]) >= 0 && int.TryParse(m.Substring(1), out var k) ? k : 2;
            }
            n.DecimalPlaces = places;
            n.ThousandsSeparator = p.Mask.EditMask.StartsWith("n", StringComparison.OrdinalIgnoreCase);
            n.Increment = p.Increment;
            n.ReadOnly = p.ReadOnly; n.InterceptArrowKeys = !p.ReadOnly;
            Reshow();
        }
    }

    /// <summary>Shows an Image (EditValue: an Image, or the bytes of one) as Properties.SizeMode says.</summary>
    public class PictureEdit : BaseEdit
    {
        PictureBox Box => (PictureBox)Inner;

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        protected override Control CreateInner() => new PictureBox { BorderStyle = BorderStyle.FixedSingle };
        protected override Size DefaultSize => new Size(100, 96);

        [Browsable(false)]
        public Image Image { get => EditValue is Image i ? i : EditValue == null ? null : Box.Image; set => EditValue = value; }

        protected override void ShowValue(object value)
        {
            Image img = value as Image;
            if (value is byte[] b && b.Length > 0)
                try { img = Image.FromStream(new MemoryStream(b)); } catch (ArgumentException) { }
            Box.Image = img;
            ApplyProperties();
        }

        protected internal override void ApplyProperties()
        {
            if (!(Inner is PictureBox b)) return;
            var img = b.Image;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Zoom: b.SizeMode = PictureBoxSizeMode.Zoom; break;
                case PictureSizeMode.Clip: b.SizeMode = PictureBoxSizeMode.CenterImage; break;
                case PictureSizeMode.Squeeze:   // shrunk to fit when larger, else as it is
                    b.SizeMode = img != null && (img.Width > b.ClientSize.Width || img.Height > b.ClientSize.Height) ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage; break;
                default: b.SizeMode = PictureBoxSizeMode.StretchImage; break;
            }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyProperties(); }
    }

    public class ComboBoxEdit : TextEdit
    {
        bool itemSync;
        ComboBox Combo => (ComboBox)Inner;

        public event EventHandler SelectedIndexChanged;
        /// <summary>Raised when the drop-down button is pressed.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected override Control CreateInner()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            c.SelectedIndexChanged += (s, e) =>
            {
                if (itemSync) return;
                if (c.SelectedIndex >= 0) ValueFromInner(c.SelectedItem);
                OnSelectedIndexChanged(e);
            };
            c.TextChanged += (s, e) => { if (!itemSync && c.SelectedIndex < 0) ValueFromInner(c.Text); };
            c.DropDown += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Combo)));
            return c;
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e) => SelectedIndexChanged?.Invoke(this, e);

        /// <summary>Properties.Buttons other than the drop-down, as Buttons at the right end (remade when their count changes); pressing one raises ButtonClick.</summary>
        readonly List<Button> sideButtons = new List<Button>();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var extra = Properties.Buttons.Where(b => b.Kind != ButtonPredefines.Combo).ToList();
            if (extra.Count != sideButtons.Count)
            {
                sideButtons.ForEach(b => { Controls.Remove(b); b.Dispose(); });
                sideButtons.Clear();
                foreach (var eb in extra)
                {
                    var b = new Button { Text = eb.Kind == ButtonPredefines.Plus ? "+" : "..." };
                    b.Click += (s, a) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(eb));
                    sideButtons.Add(b);
                    Controls.Add(b);
                }
            }
            int w = Math.Min(24, ClientSize.Width / (sideButtons.Count + 1));
            Inner.Bounds = new Rectangle(0, 0, ClientSize.Width - w * sideButtons.Count, ClientSize.Height);
            for (int i = 0; i < sideButtons.Count; i++) sideButtons[i].Bounds = new Rectangle(Inner.Width + w * i, 0, w, ClientSize.Height);
        }

        protected override void ShowValue(object value)
        {
            int i = value == null ? -1 : Properties.Items.IndexOf(value);
            if (i < 0 && value != null)   // a text equal to an item's text selects that item
                for (int k = 0; k < Properties.Items.Count && i < 0; k++)
                    if (Convert.ToString(Properties.Items[k]) == Convert.ToString(value)) i = k;
            if (Combo.SelectedIndex != i) Combo.SelectedIndex = i;
            if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = Convert.ToString(value) ?? "";
        }

        protected internal override void ApplyProperties()
        {
            if (!(Inner is ComboBox c)) return;
            var p = Properties;
            c.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            c.Enabled = !p.ReadOnly;
            c.MaxDropDownItems = p.DropDownRows;
            itemSync = true; Syncing = true;
            try
            {
                c.BeginUpdate();
                c.Items.Clear();
                foreach (var o in p.Items) c.Items.Add(o);
                c.EndUpdate();
                ShowValue(EditValue);
            }
            finally { itemSync = false; Syncing = false; }
            if (sideButtons.Count != p.Buttons.Count(b => b.Kind != ButtonPredefines.Combo)) PerformLayout();
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get => SelectedIndex >= 0 ? Properties.Items[SelectedIndex] : null;
            set => EditValue = value;
        }

        public override string Text { get => base.Text; set => EditValue = value; }
    }

    /// <summary>
    /// A date box: a TextBox whose text, dd.MM.yyyy typed with or without the dots, is the value once it
    /// is a whole date (an emptied text leaves the value empty once the box is left or Enter is pressed,
    /// any other text shows the value again then); the button beside it drops down a calendar whose
    /// picked day is taken.
    /// </summary>
    public class DateEdit : TextEdit
    {
        const string Format = "dd.MM.yyyy";
        static readonly string[] Typed = { "d.M.yyyy", "ddMMyyyy" };
        readonly Button drop = new Button { TabStop = false };

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        public DateEdit()
        {
            drop.Click += (s, e) => Takvim();
            drop.Paint += (s, e) =>
            {
                int x = drop.Width / 2, y = drop.Height / 2;
                e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
            };
            Controls.Add(drop);
        }

        protected override Control CreateInner()
        {
            var t = new TextBox();
            t.TextChanged += (s, e) =>
            {
                if (DateTime.TryParseExact(t.Text.Trim(), Typed, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) ValueFromInner(d);
            };
            // Entered by a click or by Tab, the whole date is selected, so that a typed one replaces it.
            t.Enter += (s, e) => t.BeginInvoke((Action)t.SelectAll);
            t.Leave += (s, e) => Onayla();
            t.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Onayla();
                else if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) Takvim();
            };
            return t;
        }

        /// <summary>An emptied text empties the value; a text that is no date shows the value again.</summary>
        void Onayla()
        {
            if (Inner.Text.Trim().Length == 0) ValueFromInner(null);
            Reshow();
        }

        Acilir acilir;
        MonthCalendar takvim;

        /// <summary>
        /// The calendar's drop-down. Kapat closes it as Escape does: Mono's Close only hides it and leaves it
        /// the message loop's keyboard owner, which takes the keys and, once disposed with its box, ends the loop.
        /// </summary>
        class Acilir : ToolStripDropDown
        {
            public void Kapat() { ProcessDialogKey(Keys.Escape); Close(); }

            /// <summary>Only Escape is the drop-down's; the arrows and Enter go on to the calendar (the drop-down took them for its item).</summary>
            protected override bool ProcessDialogKey(Keys keyData) => keyData == Keys.Escape && base.ProcessDialogKey(keyData);
        }

        /// <summary>Drops down a month calendar under the box; the day clicked (or Enter on it) becomes the value.</summary>
        void Takvim()
        {
            if (Properties.ReadOnly) return;
            if (acilir == null)
            {
                takvim = new MonthCalendar { MaxSelectionCount = 1 };
                acilir = new Acilir { Padding = Padding.Empty };
                acilir.Items.Add(new ToolStripControlHost(takvim) { Margin = Padding.Empty, Padding = Padding.Empty });
                takvim.DateSelected += (s, e) => Sec(e.Start);
                takvim.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Sec(takvim.SelectionStart); };
                acilir.Closed += Kapandi;
            }
            takvim.SetDate(EditValue is DateTime d ? d : DateTime.Today);
            acilir.Show(this, new Point(0, Height));
            takvim.Focus();
        }

        void Sec(DateTime gun) { acilir.Kapat(); EditValue = gun.Date; }

        /// <summary>Closed, with a pick or without (Escape, a click elsewhere), the calendar gives the keyboard back to the box, its date selected (the hidden calendar kept it).</summary>
        void Kapandi(object sender, ToolStripDropDownClosedEventArgs e) { Inner.Focus(); ((TextBox)Inner).SelectAll(); }

        protected override void Dispose(bool disposing) { if (disposing && acilir != null) { acilir.Closed -= Kapandi; acilir.Kapat(); acilir.Dispose(); } base.Dispose(disposing); }

        static object ToDate(object v)
        {
            if (v is string s) return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? (object)d : null;
            return v is DateTime ? v : null;
        }

        public override object EditValue { get => base.EditValue; set => base.EditValue = ToDate(value); }

        [Browsable(false)]
        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override void ShowValue(object value) => Inner.Text = value is DateTime d ? d.ToString(Format) : "";

        protected internal override void ApplyProperties() { base.ApplyProperties(); drop.Enabled = !Properties.ReadOnly; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = Math.Min(20, ClientSize.Width / 2);
            Inner.Bounds = new Rectangle(0, 0, ClientSize.Width - w, ClientSize.Height);
            drop.Bounds = new Rectangle(ClientSize.Width - w, 0, w, ClientSize.Height);
        }

        public override string Text
        {
            get => EditValue is DateTime d ? d.ToString(Format) : "";
            set => EditValue = value;
        }
    }

    public class MemoEdit : TextEdit
    {
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        protected override Size DefaultSize => new Size(100, 96);

        protected override Control CreateInner()
        {
            var t = (TextBox)base.CreateInner();
            t.Multiline = true; t.AcceptsReturn = true; t.ScrollBars = ScrollBars.Vertical;
            return t;
        }
    }

    /// <summary>A text editor with a button at its right end (Properties.Buttons[0]); pressing it raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly Button button = new Button { Text = "..." };

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public ButtonEdit()
        {
            button.Click += (s, e) => PerformClick(Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton(ButtonPredefines.Ellipsis));
            Controls.Add(button);
        }

        public void PerformClick(EditorButton editorButton) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(editorButton));

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = Math.Min(24, ClientSize.Width);
            Inner.Bounds = new Rectangle(0, 0, ClientSize.Width - w, ClientSize.Height);
            button.Bounds = new Rectangle(ClientSize.Width - w, 0, w, ClientSize.Height);
        }
    }

    /// <summary>A drop-down list of the DataSource rows' DisplayMember texts; EditValue is the chosen row's ValueMember.</summary>
    public class LookUpEdit : TextEdit
    {
        IList shown;   // the pair list the combo was last filled from
        ComboBox Combo => (ComboBox)Inner;

        /// <summary>Raised when the drop-down button is pressed.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        /// <summary>The buttons of Properties.Buttons other than the drop-down one, at the right end; pressing one raises ButtonClick.</summary>
        readonly List<Button> buttons = new List<Button>();

        void MakeButtons()
        {
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (var eb in Properties.Buttons.Where(b => b.Kind != ButtonPredefines.Combo))
            {
                var b = new Button { Text = eb.Kind == ButtonPredefines.Plus ? "+" : "..." };
                b.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(eb));
                buttons.Add(b);
                Controls.Add(b);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = Math.Min(24, ClientSize.Width / (buttons.Count + 1)), x = ClientSize.Width - w * buttons.Count;
            Inner.Bounds = new Rectangle(0, 0, x, ClientSize.Height);
            foreach (var b in buttons) { b.Bounds = new Rectangle(x, 0, w, ClientSize.Height); x += w; }
        }

        protected override Control CreateInner()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.SelectedIndexChanged += (s, e) =>
            {
                var p = Properties.Pairs;
                if (c.SelectedIndex >= 0 && c.SelectedIndex < p.Count) ValueFromInner(p[c.SelectedIndex].Key);
            };
            c.DropDown += (s, e) =>
            {
                ButtonClick?.Invoke(this, new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Combo)));
                if (!ReferenceEquals(shown, Properties.Pairs)) ApplyProperties();
            };
            return c;
        }

        protected override void ShowValue(object value)
        {
            // Rows added to the source since the combo was filled are taken in first.
            if (!ReferenceEquals(shown, Properties.Pairs) && Combo.Items.Count != Properties.Pairs.Count) { ApplyProperties(); return; }
            int i = Properties.IndexOf(value);
            if (Combo.SelectedIndex != i) Combo.SelectedIndex = i;
        }

        protected internal override void ApplyProperties()
        {
            if (!(Inner is ComboBox c)) return;
            if (buttons.Count != Properties.Buttons.Count(b => b.Kind != ButtonPredefines.Combo)) MakeButtons();
            bool was = Syncing; Syncing = true;
            try
            {
                var p = Properties.Pairs;
                shown = (IList)p;
                c.BeginUpdate();
                c.Items.Clear();
                foreach (var kv in p) c.Items.Add(kv.Value);
                c.EndUpdate();
                c.Enabled = !Properties.ReadOnly;
                c.MaxDropDownItems = Math.Max(1, Math.Min(100, Properties.DropDownRows));
                ShowValue(EditValue);
            }
            finally { Syncing = was; }
        }

        /// <summary>Index of the EditValue's row in the DataSource; setting it selects that row's value.</summary>
        [Browsable(false)]
        public int ItemIndex
        {
            get => Properties.IndexOf(EditValue);
            set { var p = Properties.Pairs; EditValue = value >= 0 && value < p.Count ? p[value].Key : null; }
        }

        public override string Text { get => Properties?.GetDisplayText(EditValue) ?? ""; set { if (Properties != null) EditValue = Properties.ValueOfText(value); } }

        /// <summary>The DataSource's item (a DataRowView for a table) whose value is the EditValue; null when none is.</summary>
        public object GetSelectedDataRow()
        {
            int i = ItemIndex;
            return i >= 0 && ListBindingHelper.GetList(Properties.DataSource) is IList list && i < list.Count ? list[i] : null;
        }
    }

    public class CheckEdit : BaseEdit
    {
        CheckBox Box => (CheckBox)Inner;

        public CheckEdit() { EditValue = false; }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override Control CreateInner()
        {
            var b = new CheckBox();
            b.CheckedChanged += (s, e) => ValueFromInner(b.Checked);
            return b;
        }

        internal static bool ToBool(object v)
        {
            if (v is bool b) return b;
            if (v is string s) return bool.TryParse(s, out b) ? b : s == "1";
            return v is IConvertible && !(v is DBNull) && Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
        }

        protected override void ShowValue(object value) => Box.Checked = ToBool(value);

        protected internal override void ApplyProperties()
        {
            if (!(Inner is CheckBox b)) return;
            b.Text = Properties.Caption;
            b.AutoCheck = !Properties.ReadOnly;
        }

        [Browsable(false)]
        public bool Checked { get => ToBool(EditValue); set => EditValue = value; }

        public event EventHandler CheckedChanged;
        protected override void OnEditValueChanged(EventArgs e) { base.OnEditValueChanged(e); CheckedChanged?.Invoke(this, e); }

        /// <summary>The caption (Properties.Caption), as DevExpress has it.</summary>
        public override string Text { get => Properties?.Caption ?? ""; set { if (Properties != null) Properties.Caption = value; } }
    }

    /// <summary>A row of radio buttons, one per Properties.Items entry; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        int selectedIndex = -1;

        public event EventHandler SelectedIndexChanged;

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        protected override Control CreateInner() => new Panel();

        [Browsable(false)]
        public int SelectedIndex
        {
            get => selectedIndex;
            set => Select(value >= 0 && value < Properties.Items.Count ? value : -1);
        }

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                int i = -1;
                for (int k = 0; k < Properties.Items.Count && i < 0; k++) if (Equals(Properties.Items[k].Value, value)) i = k;
                Select(i, value);
            }
        }

        void Select(int i) => Select(i, i >= 0 ? Properties.Items[i].Value : null);

        void Select(int i, object value)
        {
            bool changed = i != selectedIndex;
            selectedIndex = i;
            SetEditValue(value, true);
            if (changed) OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e) => SelectedIndexChanged?.Invoke(this, e);

        protected override void ShowValue(object value)
        {
            for (int k = 0; k < Inner.Controls.Count; k++) ((RadioButton)Inner.Controls[k]).Checked = k == selectedIndex;
        }

        protected internal override void ApplyProperties()
        {
            if (Inner == null) return;
            bool was = Syncing; Syncing = true;
            try
            {
                Inner.Controls.Clear();
                for (int k = 0; k < Properties.Items.Count; k++)
                {
                    int index = k;
                    var r = new RadioButton { Text = Properties.Items[k].Description, AutoCheck = !Properties.ReadOnly };
                    r.CheckedChanged += (s, e) => { if (!Syncing && r.Checked) Select(index); };
                    Inner.Controls.Add(r);
                }
                if (selectedIndex >= Properties.Items.Count) selectedIndex = -1;
                ShowValue(EditValue);
                LayoutItems();
            }
            finally { Syncing = was; }
        }

        /// <summary>Items side by side, each an equal share of the width.</summary>
        void LayoutItems()
        {
            int n = Inner?.Controls.Count ?? 0;
            for (int k = 0; k < n; k++)
                Inner.Controls[k].Bounds = new Rectangle(k * ClientSize.Width / n + 2, 0, ClientSize.Width / n - 2, ClientSize.Height);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutItems(); }
    }

    public class ProgressBarControl : BaseEdit
    {
        ProgressBar Bar => (ProgressBar)Inner;

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        protected override Control CreateInner() => new ProgressBar();

        int Clamp(int v) => Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, v));

        public int Position
        {
            get => EditValue == null ? Properties.Minimum : Clamp(Convert.ToInt32(EditValue));
            set => EditValue = Clamp(value);
        }

        public void PerformStep() => Position += Properties.Step;
        public void Increment(int value) => Position += value;

        protected override void ShowValue(object value) => Bar.Value = value == null ? Bar.Minimum : Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Convert.ToInt32(value)));

        protected internal override void ApplyProperties()
        {
            if (!(Inner is ProgressBar b)) return;
            var p = Properties;
            b.Minimum = 0;   // avoid Minimum > Maximum while both move
            b.Maximum = Math.Max(p.Minimum, p.Maximum);
            b.Minimum = p.Minimum;
            b.Step = p.Step;
            ShowValue(EditValue);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ButtonPredefines { Glyph, Ellipsis, Combo, Plus }

    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public class ComboBoxItemCollection : ChangeCollection<object>
    {
        /// <summary>Adds the items of any collection (another editor's Items, a list of texts).</summary>
        public void AddRange(ICollection items) { if (items != null) base.AddRange(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(items))); }
    }

    /// <summary>A button of a button edit; the stand-in editors draw their own drop-down arrow, so it only records its kind.</summary>
    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : ChangeCollection<EditorButton> { }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : ChangeCollection<RadioGroupItem> { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, Numeric }

    /// <summary>Mask settings of a text editor. The grid reads them: a Numeric mask makes the cell parse numbers.</summary>
    public class MaskProperties
    {
        string editMask = ""; MaskType maskType;
        internal Action Changed;
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(); } }
        public MaskType MaskType { get => maskType; set { maskType = value; Changed?.Invoke(); } }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings ("Properties"). A change is copied onto the owning editor, if any.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        [Browsable(false)] public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo EditFormat { get; } = new FormatInfo();
        protected void OnPropertiesChanged() => OwnerEdit?.ApplyProperties();
        public void BeginInit() { }
        public void EndInit() => OnPropertiesChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar; bool useSystemPasswordChar; int maxLength;
        CharacterCasing casing;
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnPropertiesChanged(); } }
        /// <summary>Text for an empty value; the stand-in's editors do not draw it.</summary>
        public string NullText { get; set; } = "";
        /// <summary>Prompt text for an empty editor; kept for the callers, not drawn.</summary>
        public string NullValuePrompt { get; set; } = "";
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MaskProperties Mask { get; }

        public RepositoryItemTextEdit() { Mask = new MaskProperties { Changed = OnPropertiesChanged }; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnPropertiesChanged(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public RepositoryItemButtonEdit() { Buttons.Changed = OnPropertiesChanged; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        int dropDownRows = 7;
        public RepositoryItemComboBox() { Items.Changed = OnPropertiesChanged; }
        /// <summary>How many items the open list shows at once (1 to 100).</summary>
        public int DropDownRows { get => dropDownRows; set { dropDownRows = Math.Max(1, Math.Min(100, value)); OnPropertiesChanged(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue, increment = 1; bool isFloatValue = true;
        public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = OnPropertiesChanged; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    /// <summary>
    /// Lookup settings, shared by LookUpEdit and the grid's lookup cells: the DataSource rows as
    /// (ValueMember value, DisplayMember text) pairs, rebuilt when the source or the members change.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource; string valueMember = "", displayMember = "";
        /// <summary>The columns of the drop-down; the stand-in's drop-down shows the display text only.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChangeCollection<string> Columns { get; } = new ChangeCollection<string>();
        /// <summary>How many rows the open list shows at once.</summary>
        public int DropDownRows { get; set; } = 7;
        List<KeyValuePair<object, string>> pairs;
        IBindingList watched;

        public object DataSource { get => dataSource; set { dataSource = value; Reset(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; Reset(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; Reset(); } }

        void Reset() { pairs = null; OnPropertiesChanged(); }

        internal IList<KeyValuePair<object, string>> Pairs
        {
            get
            {
                var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
                if (pairs != null && list != null && (list is IBindingList || pairs.Count == list.Count)) return pairs;
                if (watched != null) watched.ListChanged -= ListChanged;
                watched = list as IBindingList;
                if (watched != null) watched.ListChanged += ListChanged;
                pairs = new List<KeyValuePair<object, string>>();
                if (list == null) return pairs;
                var props = ListBindingHelper.GetListItemProperties(list);
                var vp = valueMember.Length > 0 ? props.Find(valueMember, true) : null;
                var dp = displayMember.Length > 0 ? props.Find(displayMember, true) : null;
                foreach (var item in list)
                {
                    object v = vp != null ? vp.GetValue(item) : item;
                    pairs.Add(new KeyValuePair<object, string>(v, Convert.ToString(dp != null ? dp.GetValue(item) : v)));
                }
                return pairs;
            }
        }

        void ListChanged(object sender, ListChangedEventArgs e) => pairs = null;

        /// <summary>Row index of a value; a value of another type matches by its text (an int code given as a string).</summary>
        internal int IndexOf(object value)
        {
            if (value == null || value == DBNull.Value) return -1;
            var p = Pairs;
            for (int i = 0; i < p.Count; i++) if (Equals(p[i].Key, value)) return i;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture);
            for (int i = 0; i < p.Count; i++) if (Convert.ToString(p[i].Key, CultureInfo.InvariantCulture) == s) return i;
            return -1;
        }

        internal string GetDisplayText(object value) { int i = IndexOf(value); return i < 0 ? "" : Pairs[i].Value; }

        internal object ValueOfText(string text)
        {
            foreach (var kv in Pairs) if (kv.Value == text) return kv.Key;
            return null;
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get => step; set { step = value; OnPropertiesChanged(); } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, System.Windows.Forms.CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public System.Windows.Forms.CheckState State { get; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked)
        {
            Value = value; Description = description; CheckState = checkState;
        }
        public object Value { get; set; }
        public string Description { get; set; }
        public System.Windows.Forms.CheckState CheckState { get; set; }
        public override string ToString() => Description;
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A splitter between docked panels (the WinForms Splitter).</summary>
    public class SplitterControl : Splitter { }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A time of day (a DateTimePicker showing HH:mm with up/down buttons); EditValue is a DateTime.</summary>
    public class TimeEdit : DateEdit
    {
        protected override Control CreateInner()
        {
            var p = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true };
            p.ValueChanged += (s, e) => ValueFromInner(p.Value);
            return p;
        }

        protected override void ShowValue(object value) { if (value is DateTime d) ((DateTimePicker)Inner).Value = d; }

        public override string Text { get => EditValue is DateTime d ? d.ToString("HH:mm") : ""; set => EditValue = value; }
    }

    /// <summary>A panel that scrolls its content (AutoScroll).</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }
}
