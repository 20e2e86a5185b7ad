// Stand-in for the DevExpress controls (DevExpress.XtraEditors), written over System.Windows.Forms
// because DevExpress can't be had here. Each editor is a thin Control that hosts one WinForms
// control (TextBox, ComboBox, DateTimePicker, ProgressBar) and keeps EditValue in step with it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class SimpleButton : Button { }

    public class CheckedListBoxControl : CheckedListBox { }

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

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);

        /// <summary>Copies Properties onto the inner control; called whenever a property changes.</summary>
        protected internal virtual void ApplyProperties() { }

        public override string Text
        {
            get => Inner == null ? base.Text : Inner.Text;
            set { if (Inner == null) base.Text = value; else Inner.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner?.Focus(); }
    }

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        protected override Control CreateInner()
        {
            var t = new TextBox();
            t.TextChanged += (s, e) => ValueFromInner(t.Text);
            return t;
        }

        protected override void ShowValue(object value) => Inner.Text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";

        protected internal override void ApplyProperties()
        {
            if (!(Inner is TextBox t)) return;
            var p = Properties;
            t.PasswordChar = p.PasswordChar;
            t.UseSystemPasswordChar = p.UseSystemPasswordChar;
            t.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            t.ReadOnly = p.ReadOnly;
        }
    }

    public class ComboBoxEdit : TextEdit
    {
        bool itemSync;
        ComboBox Combo => (ComboBox)Inner;

        public event EventHandler SelectedIndexChanged;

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
            return c;
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e) => SelectedIndexChanged?.Invoke(this, e);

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

    public class DateEdit : TextEdit
    {
        const string Format = "dd.MM.yyyy";
        DateTimePicker Picker => (DateTimePicker)Inner;

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        protected override Control CreateInner()
        {
            var p = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = " " };
            p.ValueChanged += (s, e) => { if (!Syncing) { p.CustomFormat = Format; ValueFromInner(p.Value); } };
            return p;
        }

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

        protected override void ShowValue(object value)
        {
            if (value is DateTime d)
            {
                if (d < Picker.MinDate) d = Picker.MinDate;
                if (d > Picker.MaxDate) d = Picker.MaxDate;
                Picker.Value = d;
                Picker.CustomFormat = Format;
            }
            else Picker.CustomFormat = " ";
        }

        protected internal override void ApplyProperties() { if (Inner is DateTimePicker p) p.Enabled = !Properties.ReadOnly; }

        public override string Text
        {
            get => EditValue is DateTime d ? d.ToString(Format) : "";
            set => EditValue = value;
        }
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

    public class ComboBoxItemCollection : ChangeCollection<object> { }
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
        protected void OnPropertiesChanged() => OwnerEdit?.ApplyProperties();
        public void BeginInit() { }
        public void EndInit() => OnPropertiesChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar; bool useSystemPasswordChar; int maxLength;
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed = OnPropertiesChanged; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get => step; set { step = value; OnPropertiesChanged(); } }
    }
}
