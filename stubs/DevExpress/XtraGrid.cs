// Stand-in for the DevExpress controls (DevExpress.XtraGrid and its Columns / Views namespaces, and the GridLookUpEdit),
// written over System.Windows.Forms because DevExpress can't be had here. A GridControl hosts a
// DataGridView in virtual mode: its GridView reads and writes the DataSource's items (a DataTable
// through its own DataView, a DataView, a list of objects) through their property descriptors,
// turns the GridColumns into DataGridView columns and the DataGridView's events into the DevExpress
// ones. A row handle is the row's index in the displayed order; the new-item row, when shown, is
// the last row (Mono's own new-row support for bound grids is not usable). Grouped columns
// (GroupIndex >= 0) come first, the rows sorted by them, the group value shown on the first row of
// each group only. Master-detail: a row whose level (LevelTree) names a relation of its DataTable is
// expanded by a click on its row header (+); the detail view then shows the related rows in a grid
// under this one (one expanded row per view, the first relation of the level). A DataSet source
// shows its DataMember table. A banded view heads each column with its band's caption over its own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        object dataSource; BaseView mainView;
        Keys editorKey;
        /// <summary>The WinForms grid that does the work.</summary>
        internal readonly DataGridView Grid;
        /// <summary>The footer line with the column summaries (OptionsView.ShowFooter).</summary>
        internal readonly Label Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft };

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, MultiSelect = false, RowHeadersWidth = 24,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.FixedSingle,
            };
            Grid.CellValueNeeded += (s, e) => View?.GridCellValueNeeded(e);
            Grid.CellValuePushed += (s, e) => View?.GridCellValuePushed(e);
            Grid.CurrentCellChanged += (s, e) => { View?.CheckFocus(); (View as DevExpress.XtraGrid.Views.Grid.GridView)?.CheckColumn(); };
            Grid.CellMouseClick += (s, e) => View?.GridCellMouseClick(e);
            Grid.CellClick += (s, e) => View?.GridCellClick(e);
            Grid.RowValidating += (s, e) => View?.GridRowValidating(e);
            Grid.Click += (s, e) => View?.RaiseClick(e);
            Grid.DoubleClick += (s, e) => View?.RaiseDoubleClick(e);
            Grid.RowPrePaint += (s, e) => (View as DevExpress.XtraGrid.Views.Grid.GridView)?.RaiseRowStyle(e);
            Grid.CellFormatting += (s, e) => (View as DevExpress.XtraGrid.Views.Grid.GridView)?.RaiseRowCellStyle(e);
            // a cell whose editor is ReadOnly does not open it
            Grid.CellBeginEdit += (s, e) => { if ((Grid[e.ColumnIndex, e.RowIndex] as ItemCell)?.ItemAt(e.RowIndex)?.ReadOnly == true) e.Cancel = true; };
            Grid.ColumnHeaderMouseClick += (s, e) => View?.GridHeaderClick(e);
            Grid.RowPostPaint += (s, e) => View?.GridRowPostPaint(e);
            // a click on a row's header (+) opens or closes its detail (Mono raises no RowHeaderMouseClick)
            Grid.MouseClick += (s, e) => { var hit = Grid.HitTest(e.X, e.Y); if (hit.Type == DataGridViewHitTestType.RowHeader) View?.ToggleMasterRow(hit.RowIndex); };
            Grid.KeyDown += (s, e) => { if (editorKey == e.KeyData) editorKey = Keys.None; else View?.RaiseKeyDown(e); };
            Grid.KeyUp += (s, e) => editorKey = Keys.None;
            Grid.EditingControlShowing += (s, e) => { e.Control.KeyDown -= EditorKeyDown; e.Control.KeyDown += EditorKeyDown; };
            // a check box commits at once, as DevExpress's does (Mono would wait until the cell is left)
            Grid.CellMouseUp += (s, e) => CommitCheckBox();
            Grid.KeyUp += (s, e) => { if (e.KeyCode == Keys.Space) CommitCheckBox(); };
            Grid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(Grid);
            Controls.Add(Footer);
        }

        /// <summary>Keys in an open editor reach the view's KeyDown; Enter then closes the editor, posting its value (Mono's grid would ignore it).</summary>
        void EditorKeyDown(object sender, KeyEventArgs e)
        {
            editorKey = e.KeyData;   // Mono hands the same key to the grid afterwards
            View?.RaiseKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && !(sender is ComboBox c && c.DroppedDown)) { Grid.EndEdit(); e.Handled = true; }
        }

        void CommitCheckBox() { if (Grid.IsCurrentCellInEditMode && Grid.CurrentCell is DataGridViewCheckBoxCell) Grid.EndEdit(); }

        GridView View => mainView as GridView;
        protected override Size DefaultSize => new Size(400, 200);

        public object DataSource { get => dataSource; set { dataSource = value; View?.CollapseAllDetails(); View?.Bind(); } }
        /// <summary>The table of a DataSet source that is shown.</summary>
        public string DataMember { get => dataMember; set { dataMember = value; View?.Bind(); } }
        string dataMember;

        /// <summary>The detail levels: each node names a relation of the rows and the view (LevelTemplate) that shows its rows.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridLevelNode LevelTree { get; } = new GridLevelNode();

        /// <summary>The grid under this one that shows the expanded row's detail, and its splitter (made when first needed).</summary>
        internal GridControl Detail;
        Splitter detailSplitter;

        internal void ShowDetail(GridView view, GridLevelNode level, object rows)
        {
            if (Detail == null)
            {
                Detail = new GridControl { Dock = DockStyle.Bottom, Height = Math.Max(120, Height / 2) };
                detailSplitter = new Splitter { Dock = DockStyle.Bottom };
                Controls.Add(detailSplitter);
                Controls.Add(Detail);
                // docked from the last control on: the footer lowest, the detail over it, then the splitter
                Controls.SetChildIndex(Footer, Controls.Count - 1);
                Controls.SetChildIndex(Detail, Controls.Count - 2);
                Controls.SetChildIndex(detailSplitter, Controls.Count - 3);
            }
            (Detail.MainView as GridView)?.CollapseAllDetails();
            view.Level = level;
            Detail.MainView = view;
            Detail.DataSource = rows;
            Detail.Visible = detailSplitter.Visible = true;
        }

        internal void HideDetail()
        {
            if (Detail == null) return;
            (Detail.MainView as GridView)?.CollapseAllDetails();
            Detail.Visible = detailSplitter.Visible = false;
        }
        /// <summary>Shows the source again (rows or columns changed outside its change events).</summary>
        public void RefreshDataSource() => View?.Bind();

        DevExpress.XtraPrinting.PrintingSystem printingSystem;

        /// <summary>Shows the preview of the grid as it is now (a PrintableComponentLink of it), titled as its form.</summary>
        public void ShowPrintPreview()
        {
            var link = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem ?? (printingSystem = new DevExpress.XtraPrinting.PrintingSystem())) { Component = this };
            link.CreateDocument();
            printingSystem.PreviewFormEx.Text = FindForm()?.Text;
            printingSystem.ShowPreview();
        }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) value.GridControl = this; View?.Bind(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChangeCollection<BaseView> ViewCollection { get; } = new ChangeCollection<BaseView>();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChangeCollection<RepositoryItem> RepositoryItems { get; } = new ChangeCollection<RepositoryItem>();
    }

    /// <summary>A detail level: the relation its rows come by, the view that shows them, and the levels below it.</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public DevExpress.XtraGrid.Views.Base.BaseView LevelTemplate { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChangeCollection<GridLevelNode> Nodes { get; } = new ChangeCollection<GridLevelNode>();
    }

    /// <summary>
    /// The cell of every non-check-box column. It asks its view which RepositoryItem edits it (the
    /// column's ColumnEdit, or what CustomRowCellEdit chooses for the row) each time it is drawn,
    /// parsed or edited: a lookup shows the DisplayMember text and edits in a list of those texts, a
    /// combo box edits in a list of its Items, a date or numeric editor parses the typed text.
    /// </summary>
    internal sealed class ItemCell : DataGridViewTextBoxCell
    {
        static Font bold, boldOf;
        GridColumn Column => OwningColumn?.Tag as GridColumn;

        internal RepositoryItem ItemAt(int row) { var c = Column; return c == null ? null : c.View?.CellEditor(row, c) ?? c.ColumnEdit; }

        static bool IsList(RepositoryItem i) => i is RepositoryItemComboBox || i is RepositoryItemLookUpEdit;
        static bool IsNumeric(RepositoryItem i) => i is RepositoryItemSpinEdit || i is RepositoryItemTextEdit t && t.Mask.MaskType == MaskType.Numeric;

        public override Type EditType => IsList(ItemAt(RowIndex)) ? typeof(ListEditor) : base.EditType;

        public override Type ValueType
        {
            get
            {
                var t = base.ValueType;
                if (t != null && t != typeof(object)) return t;
                var item = ItemAt(RowIndex);
                return item is RepositoryItemDateEdit || item is RepositoryItemTimeEdit ? typeof(DateTime) : IsNumeric(item) ? typeof(decimal) : t;
            }
            set => base.ValueType = value;
        }

        internal static string FormatOf(RepositoryItem item)
        {
            if (item == null) return null;
            if (!string.IsNullOrEmpty(item.DisplayFormat.FormatString)) return item.DisplayFormat.FormatString;
            if (item is RepositoryItemTimeEdit) return "T";
            if (item is RepositoryItemDateEdit) return "d";
            return IsNumeric(item) && ((RepositoryItemTextEdit)item).Mask.UseMaskAsDisplayFormat ? ((RepositoryItemTextEdit)item).Mask.EditMask : null;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            var col = Column;
            if (col != null && col.GroupIndex >= 0 && col.View != null)
            {
                if (!col.View.StartsGroup(rowIndex, col)) return "";
                var f = cellStyle.Font ?? DataGridView.Font;
                if (boldOf != f) { boldOf = f; bold = new Font(f, FontStyle.Bold); }
                cellStyle = new DataGridViewCellStyle(cellStyle) { Font = bold };
            }
            var item = ItemAt(rowIndex);
            if (item is RepositoryItemLookUpEdit l) return l.GetDisplayText(value);
            string format = FormatOf(item) ?? cellStyle.Format;
            if (!string.IsNullOrEmpty(format) && value is IFormattable fv) return fv.ToString(format, CultureInfo.CurrentCulture);
            if (value == null || value == DBNull.Value) return "";
            // a list in a cell shows its own text, as DevExpress shows any object's ToString
            if (value is IEnumerable && !(value is string) && !(value is byte[])) return value.ToString();
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            string s = Convert.ToString(formattedValue) ?? "";
            var item = ItemAt(RowIndex);
            if (item is RepositoryItemLookUpEdit l) return l.ValueOfText(s) ?? (object)DBNull.Value;
            if (item is RepositoryItemComboBox c)
                foreach (var o in c.Items) if (Convert.ToString(o) == s) return o;
            var t = Nullable.GetUnderlyingType(ValueType ?? typeof(object)) ?? ValueType ?? typeof(object);
            if (t == typeof(object) || t == typeof(string)) return s;
            if (s.Trim().Length == 0) return DBNull.Value;
            if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.CurrentCulture);
            if (t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte))
                return Convert.ChangeType(decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture), t, CultureInfo.CurrentCulture);
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (!(DataGridView.EditingControl is ListEditor e))
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                return;
            }
            e.EditingControlDataGridView = DataGridView;
            e.EditingControlRowIndex = rowIndex;
            e.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
            var item = ItemAt(rowIndex);   // a CustomRowCellEdit handler may refill the items for this row
            e.Items.Clear();
            if (item is RepositoryItemLookUpEdit l) foreach (var kv in l.Pairs) e.Items.Add(kv.Value);
            else foreach (var o in ((RepositoryItemComboBox)item).Items) e.Items.Add(Convert.ToString(o));
            e.DropDownStyle = item is RepositoryItemComboBox cb && cb.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (item is RepositoryItemComboBox rows) e.MaxDropDownItems = rows.DropDownRows;
            string text = initialFormattedValue as string ?? "";
            e.SelectedIndex = e.Items.IndexOf(text);
            if (e.DropDownStyle == ComboBoxStyle.DropDown) e.Text = text;
            e.EditingControlValueChanged = false;
        }
    }

    /// <summary>The in-place list of a combo box or lookup cell.</summary>
    internal sealed class ListEditor : ComboBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => Text; set => Text = Convert.ToString(value); }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Text;
        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll && DropDownStyle == ComboBoxStyle.DropDown) SelectAll(); }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown: return DroppedDown;
                case Keys.Left: case Keys.Right: case Keys.Home: case Keys.End: return DropDownStyle == ComboBoxStyle.DropDown;
                default: return !dataGridViewWantsInputKey;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {   // F4 or Alt+Down opens the list (Mono's ComboBox leaves that to the grid)
            if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) { DroppedDown = !DroppedDown; e.Handled = true; }
            base.OnKeyDown(e);
        }

        void Changed() { if (EditingControlDataGridView == null) return; EditingControlValueChanged = true; EditingControlDataGridView.NotifyCurrentCellDirty(true); }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); Changed(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Changed(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        bool allowEdit = true, readOnly;
        internal Action Changed;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
    }

    public class GridColumn
    {
        string fieldName = "", caption; bool visible; int visibleIndex = -1, groupIndex = -1, width = 75;
        RepositoryItem columnEdit;

        public GridColumn() { OptionsColumn.Changed = () => View?.ColumnChanged(this, false); }

        /// <summary>The view whose Columns hold this column.</summary>
        [Browsable(false)] public GridView View { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.ColumnChanged(this, true); } }
        public string Caption { get => caption ?? fieldName; set { caption = value; View?.ColumnChanged(this, false); } }
        public int Width { get => width; set { width = value; View?.ColumnChanged(this, false); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; View?.ColumnChanged(this, true); } }
        /// <summary>A column no field of the source holds: a DataTable source gets a column of the expression (DataColumn syntax; IIF, [field]).</summary>
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get => unboundExpression; set { unboundExpression = value; View?.ColumnChanged(this, true); } }
        string unboundExpression;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();

        public bool Visible
        {
            get => visible;
            set { visible = value; if (value && visibleIndex < 0) visibleIndex = int.MaxValue; if (!value) visibleIndex = -1; View?.ColumnChanged(this, true); }
        }

        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; View?.ColumnChanged(this, true); } }

        /// <summary>Grouping level; the rows are sorted by the grouped columns, which are shown first.</summary>
        public int GroupIndex { get => groupIndex; set { groupIndex = value; View?.Bind(); } }
    }

    public class GridColumnSummaryItem
    {
        public DevExpress.Data.SummaryItemType SummaryType { get; set; } = DevExpress.Data.SummaryItemType.None;
    }

    public class GridColumnCollection : ChangeCollection<GridColumn>
    {
        internal GridColumnCollection(GridView view)
        {
            Inserted = c => c.View = view;
            Removed = c => c.View = null;
            Changed = view.Bind;
        }

        /// <summary>The column of the field, or null.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    /// <summary>The row about to be left after an edit: a handler that sets Valid false keeps the focus on it and shows ErrorText.</summary>
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public abstract class BaseView : Component
    {
        GridControl gridControl;
        public string Name { get; set; }
        public GridControl GridControl { get => gridControl; set { gridControl = value; OnGridControlChanged(); } }
        protected virtual void OnGridControlChanged() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        /// <summary>The editor of the cell; a handler may put another one here.</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class GridOptionsView
    {
        NewItemRowPosition newItemRowPosition;
        internal Action Changed;
        public bool ShowGroupPanel { get; set; } = true;
        bool showFooter, columnAutoWidth = true;
        /// <summary>The columns share the grid's width; otherwise each keeps its Width.</summary>
        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; Changed?.Invoke(); } }
        public bool ShowFooter { get => showFooter; set { showFooter = value; Changed?.Invoke(); } }
        public NewItemRowPosition NewItemRowPosition { get => newItemRowPosition; set { newItemRowPosition = value; Changed?.Invoke(); } }
        bool showIndicator = true;
        /// <summary>The row headers (the DataGridView's) are shown.</summary>
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; Changed?.Invoke(); } }
        /// <summary>How group rows are drawn (kept; the stand-in draws them one way).</summary>
        public DevExpress.XtraGrid.Views.Grid.GroupDrawMode GroupDrawMode { get; set; }
    }

    public delegate void MasterRowGetLevelDefaultViewEventHandler(object sender, MasterRowGetLevelDefaultViewEventArgs e);

    public class MasterRowGetLevelDefaultViewEventArgs : EventArgs
    {
        public MasterRowGetLevelDefaultViewEventArgs(int rowHandle, int relationIndex, BaseView defaultView) { RowHandle = rowHandle; RelationIndex = relationIndex; DefaultView = defaultView; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
        /// <summary>The view that shows the detail; null for none.</summary>
        public BaseView DefaultView { get; set; }
    }

    /// <summary>Whether printing takes the rows' details too, and those of every row or of the expanded one only.</summary>
    public class GridOptionsPrint
    {
        public bool PrintDetails { get; set; }
        public bool ExpandAllDetails { get; set; }
        public bool AutoWidth { get; set; } = true;
    }

    public class GridViewPrintAppearances
    {
        public DevExpress.Utils.AppearanceObject GroupRow { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        bool editable = true;
        internal Action Changed;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
        bool autoPopulate = true, rowSizing;
        /// <summary>Without explicit Columns the source's fields are shown; off, nothing until PopulateColumns.</summary>
        public bool AllowAutoPopulateColumns { get => autoPopulate; set { autoPopulate = value; Changed?.Invoke(); } }
        public bool AllowRowSizing { get => rowSizing; set { rowSizing = value; Changed?.Invoke(); } }
    }

    public partial class GridView : BaseView
    {
        int focused = GridControl.InvalidRowHandle;
        bool binding;
        List<GridColumn> autoColumns = new List<GridColumn>();   // shown when Columns is empty

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowClickEventHandler RowClick;
        public event KeyEventHandler KeyDown;
        public event EventHandler Click, DoubleClick;
        /// <summary>Raised when the number of data rows changes (a source bound, a row added or deleted).</summary>
        public event EventHandler RowCountChanged;
        /// <summary>Raised when a row edited since it got the focus is left (the DataGridView's RowValidating).</summary>
        public event ValidateRowEventHandler ValidateRow;
        int shownCount; bool edited;
        /// <summary>While a committed value's CellValueChanged runs (the DataGridView is still committing and moves on afterwards), and whether the rows are to follow after it.</summary>
        bool pushing, syncPosted;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView.Changed = Layout;
            OptionsBehavior.Changed = Layout;
            OptionsCustomization.Changed = Layout;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection Columns { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        /// <summary>Makes Columns the source's fields, in their order, with their captions (a table's column captions).</summary>
        public void PopulateColumns()
        {
            DataTable tablo = GridControl?.DataSource as DataTable ?? (GridControl?.DataSource as DataView)?.Table;
            Columns.Clear();
            int i = 0;
            foreach (PropertyDescriptor p in props)
                Columns.Add(new GridColumn { FieldName = p.Name, Caption = tablo?.Columns[p.Name]?.Caption ?? p.DisplayName, Visible = true, VisibleIndex = i++ });
        }
        /// <summary>The looks of printed parts (GroupRow).</summary>
        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();

        /// <summary>Writes the columns' layout, one line a column: field name, visible index (-1 hidden) and width, tab-separated.</summary>
        public void SaveLayoutToStream(System.IO.Stream stream)
        {
            var cols = Columns.Count > 0 ? Columns.ToList() : autoColumns;
            var shown = cols.Where(c => c.Visible).Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c).ToList();
            var w = new System.IO.StreamWriter(stream);
            foreach (var c in cols)
                w.WriteLine(c.FieldName + "\t" + shown.IndexOf(c) + "\t" + (DgvColumn(c)?.Width ?? c.Width));
            w.Flush();
        }

        /// <summary>Lays the columns out as a saved layout says; a view without columns gets the layout's.</summary>
        public void RestoreLayoutFromStream(System.IO.Stream stream)
        {
            var lines = new System.IO.StreamReader(stream).ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')).Where(p => p.Length == 3).ToList();
            binding = true;
            try
            {
                if (Columns.Count == 0) foreach (var p in lines) Columns.Add(new GridColumn { FieldName = p[0] });
                foreach (var p in lines)
                {
                    var c = Columns.FirstOrDefault(x => x.FieldName == p[0]);
                    if (c == null) continue;
                    c.VisibleIndex = int.Parse(p[1], CultureInfo.InvariantCulture);
                    c.Width = int.Parse(p[2], CultureInfo.InvariantCulture);
                }
            }
            finally { binding = false; }
            Layout();
        }

        internal DataGridView Dgv => GridControl?.MainView == this ? GridControl.Grid : null;
        protected override void OnGridControlChanged() => Bind();

        IList list;                          // the shown items, in displayed order
        IBindingList watched;                // the same list, when it reports its changes
        PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
        string sortField; bool sortDescending;

        #region Binding and columns
        /// <summary>Binds the DataSource (a DataTable through its own DataView, sorted by the grouped columns) and lays out the columns.</summary>
        internal void Bind()
        {
            var dgv = Dgv; if (dgv == null || binding) return;
            binding = true;
            try
            {
                if (dgv.IsCurrentCellInEditMode) dgv.CancelEdit();
                if (watched != null) watched.ListChanged -= ListChanged;
                object ds = GridControl.DataSource;
                if (ds is DataSet set && set.Tables.Contains(GridControl.DataMember ?? "")) ds = set.Tables[GridControl.DataMember];
                if (ds is DataTable t)
                {
                    foreach (GridColumn c in Columns)
                        if (!string.IsNullOrEmpty(c.UnboundExpression) && c.FieldName.Length > 0 && !t.Columns.Contains(c.FieldName))
                            t.Columns.Add(c.FieldName, c.UnboundType == DevExpress.Data.UnboundColumnType.Decimal ? typeof(decimal) : typeof(object), c.UnboundExpression);
                    ds = new DataView(t);
                }
                else if (ds is DataView v) ds = new DataView(v.Table, v.RowFilter, v.Sort, v.RowStateFilter);
                else if (ds is IListSource ls) ds = ls.GetList();
                list = ds as IList ?? (ds is System.Collections.IEnumerable e ? e.Cast<object>().ToList() : null);
                if (list is DataView dv) dv.Sort = SortText(dv.Sort);
                watched = list as IBindingList;
                if (watched != null) watched.ListChanged += ListChanged;
                props = list == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(list);
                Layout();
            }
            finally { binding = false; }
            SyncRows();
        }

        /// <summary>The DataView sort: the grouped columns, then the column sorted by a header click.</summary>
        string SortText(string given)
        {
            var keys = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).Select(c => "[" + c.FieldName + "]").ToList();
            if (sortField != null) keys.Add("[" + sortField + "]" + (sortDescending ? " DESC" : ""));
            return keys.Count > 0 ? string.Join(", ", keys) : given;
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) Bind();
            else SyncRows();
        }

        bool ShowsNewRow => OptionsBehavior.Editable && OptionsView.NewItemRowPosition != NewItemRowPosition.None
            && list != null && (list is IBindingList b ? b.AllowNew : !list.IsFixedSize && !list.IsReadOnly
                && ListBindingHelper.GetListItemType(list).GetConstructor(Type.EmptyTypes) != null);

        /// <summary>Gives the DataGridView one row per item (and the new-item row) and redraws it.</summary>
        void SyncRows()
        {
            var dgv = Dgv; if (dgv == null || binding) return;
            // rows removed inside the commit would leave the DataGridView on a row that is gone: they
            // follow once the handler is over (it may show a message box, whose loop runs meanwhile)
            if (pushing) { syncPosted = true; return; }
            int want = dgv.ColumnCount == 0 ? 0 : RowCount + (ShowsNewRow ? 1 : 0);
            if (dgv.RowCount != want)
            {
                if (want < dgv.RowCount && dgv.IsCurrentCellInEditMode && dgv.CurrentCell.RowIndex >= want) dgv.CancelEdit();
                dgv.RowCount = want;
            }
            dgv.Invalidate();
            CheckFocus();
            UpdateFooter();
            if (shownCount != RowCount) { shownCount = RowCount; RowCountChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>Writes the footer: each column's SummaryItem over the shown rows (numbers for Sum, Average, Min and Max).</summary>
        void UpdateFooter()
        {
            var footer = GridControl.Footer;
            footer.Visible = OptionsView.ShowFooter;
            var parts = new List<string>();
            foreach (var c in Columns.Where(c => c.SummaryItem.SummaryType != DevExpress.Data.SummaryItemType.None))
            {
                var values = Enumerable.Range(0, RowCount).Select(i => GetRowCellValue(i, c.FieldName)).Where(v => v != null && v != DBNull.Value).ToList();
                var nums = values.Select(v => double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? (double?)d : null)
                    .Where(d => d.HasValue).Select(d => d.Value).DefaultIfEmpty(0).ToList();
                switch (c.SummaryItem.SummaryType)
                {
                    case DevExpress.Data.SummaryItemType.Count: parts.Add(c.Caption + ": " + values.Count); break;
                    case DevExpress.Data.SummaryItemType.Sum: parts.Add(c.Caption + ": " + nums.Sum().ToString("N2")); break;
                    case DevExpress.Data.SummaryItemType.Average: parts.Add(c.Caption + ": " + nums.Average().ToString("N2")); break;
                    case DevExpress.Data.SummaryItemType.Min: parts.Add(c.Caption + ": " + nums.Min().ToString("N2")); break;
                    case DevExpress.Data.SummaryItemType.Max: parts.Add(c.Caption + ": " + nums.Max().ToString("N2")); break;
                }
            }
            footer.Text = string.Join("    ", parts);
        }

        /// <summary>Rebuilds the DataGridView columns from Columns (grouped ones first, then by VisibleIndex).</summary>
        void Layout()
        {
            var dgv = Dgv; if (dgv == null) return;
            if (dgv.IsCurrentCellInEditMode) dgv.EndEdit();
            dgv.RowHeadersVisible = OptionsView.ShowIndicator;
            dgv.AllowUserToResizeRows = OptionsBehavior.AllowRowSizing;
            dgv.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            dgv.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            autoColumns = Columns.Count > 0 || !OptionsBehavior.AllowAutoPopulateColumns ? new List<GridColumn>()
                : props.Cast<PropertyDescriptor>().Select(p => new GridColumn { FieldName = p.Name, Visible = true, View = this }).ToList();
            var shown = (Columns.Count > 0 ? Columns.ToList() : autoColumns)
                .Where(c => c.GroupIndex >= 0 || c.Visible)
                .Select((c, i) => new { c, i })
                .OrderBy(x => x.c.GroupIndex >= 0 ? 0 : 1).ThenBy(x => x.c.GroupIndex >= 0 ? x.c.GroupIndex : x.c.VisibleIndex).ThenBy(x => x.i)
                .Select(x => x.c);
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (var c in shown)
            {
                var pd = props.Find(c.FieldName, true);
                var item = c.ColumnEdit;
                DataGridViewCell cell = item is RepositoryItemCheckEdit || item == null && pd?.PropertyType == typeof(bool) ? new DataGridViewCheckBoxCell() : (DataGridViewCell)new ItemCell();
                var d = new DataGridViewColumn(cell) { Name = c.Name ?? c.FieldName, Tag = c, ValueType = pd?.PropertyType ?? typeof(object) };
                d.SortMode = DataGridViewColumnSortMode.Programmatic;
                dgv.Columns.Add(d);
                Update(c, d);
            }
            dgv.SelectionMode = OptionsBehavior.Editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (rowHeight > 0) RowHeight = rowHeight;
            if (columnPanelRowHeight > 0) ColumnPanelRowHeight = columnPanelRowHeight;
            SyncRows();
        }

        void Update(GridColumn c, DataGridViewColumn d)
        {
            d.HeaderText = HeaderText(c);
            d.FillWeight = Math.Max(1, c.Width);
            if (!OptionsView.ColumnAutoWidth) d.Width = Math.Max(20, c.Width);
            var pd = props.Find(c.FieldName, true);
            d.ReadOnly = !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || c.GroupIndex >= 0 || pd == null || pd.IsReadOnly;
            d.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
        }

        /// <summary>The text of a column's header.</summary>
        internal virtual string HeaderText(GridColumn c) => c.Caption;

        DataGridViewColumn DgvColumn(GridColumn c) => Dgv?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == c);
        GridColumn Column(string fieldName) => Columns.Concat(autoColumns).FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        /// <summary>A column property changed: a structural change lays the columns out again, any other is applied in place.</summary>
        internal void ColumnChanged(GridColumn c, bool structural)
        {
            if (binding) return;
            var d = DgvColumn(c);
            if (structural || d == null) Layout(); else Update(c, d);
        }

        /// <summary>The editor of a cell: the column's ColumnEdit, or what a CustomRowCellEdit handler puts in its place.</summary>
        internal RepositoryItem CellEditor(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null || rowHandle < 0 || rowHandle >= RowCount) return column.ColumnEdit;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }

        /// <summary>True when the row is the first of its group at this column's grouping level.</summary>
        internal bool StartsGroup(int rowHandle, GridColumn column)
        {
            if (rowHandle <= 0) return true;
            foreach (var g in Columns.Where(c => c.GroupIndex >= 0 && c.GroupIndex <= column.GroupIndex))
                if (!Equals(GetRowCellValue(rowHandle, g), GetRowCellValue(rowHandle - 1, g))) return true;
            return false;
        }
        #endregion

        #region Rows and cells
        /// <summary>The height of a data row (the DataGridView's row height).</summary>
        public int RowHeight
        {
            get => rowHeight > 0 ? rowHeight : Dgv?.RowTemplate.Height ?? 22;
            set { rowHeight = value; var dgv = Dgv; if (dgv != null && value > 0) { dgv.RowTemplate.Height = value; foreach (DataGridViewRow r in dgv.Rows) r.Height = value; } }
        }
        int rowHeight = -1, columnPanelRowHeight = -1;

        /// <summary>The height of the column header row.</summary>
        public int ColumnPanelRowHeight
        {
            get => columnPanelRowHeight > 0 ? columnPanelRowHeight : Dgv?.ColumnHeadersHeight ?? 22;
            set { columnPanelRowHeight = value; var dgv = Dgv; if (dgv != null && value > 0) { dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; dgv.ColumnHeadersHeight = value; } }
        }

        /// <summary>The number of data rows (the new-item row not counted).</summary>
        [Browsable(false)]
        public int RowCount => list?.Count ?? 0;

        bool Valid(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        [Browsable(false)]
        public int FocusedRowHandle
        {
            get
            {
                var cell = Dgv?.CurrentCell;
                if (cell != null && cell.RowIndex >= 0) return cell.RowIndex < RowCount ? cell.RowIndex : GridControl.NewItemRowHandle;
                return RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            }
            set
            {
                var dgv = Dgv; if (dgv == null || !Valid(value)) return;
                int col = dgv.CurrentCell?.ColumnIndex ?? dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Visible)?.Index ?? -1;
                if (col >= 0 && value < dgv.RowCount) { try { dgv.CurrentCell = dgv[col, value]; } catch (InvalidOperationException) { } }
                CheckFocus();
            }
        }

        [Browsable(false)]
        public GridColumn FocusedColumn
        {
            get => Dgv?.CurrentCell?.OwningColumn?.Tag as GridColumn;
            set
            {
                var dgv = Dgv; var d = value == null ? null : DgvColumn(value);
                if (d != null && dgv.CurrentCell != null) dgv.CurrentCell = dgv[d.Index, dgv.CurrentCell.RowIndex];
            }
        }

        /// <summary>The value of any field of the row's item, shown as a column or not.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (!Valid(rowHandle) || fieldName == null) return null;
            return props.Find(fieldName, true)?.GetValue(list[rowHandle]);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);

        /// <summary>Writes a value into the data source and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var pd = props.Find(fieldName ?? "", true);
            if (!Valid(rowHandle) || pd == null) return;
            Write(list[rowHandle], pd, value);
            RefreshRow(rowHandle);
            // Only a field shown as a column reports the change, as its CellValueChanged has a column.
            if (Column(fieldName) != null) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Column(fieldName), GetRowCellValue(rowHandle, fieldName)));
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value) => SetRowCellValue(rowHandle, column?.FieldName, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        /// <summary>The view the grid shows (a stand-in grid has one view, its MainView).</summary>
        [Browsable(false)]
        public bool IsFocusedView => GridControl != null && GridControl.MainView == this;

        /// <summary>Opens the focused cell's editor.</summary>
        public void ShowEditor() { var c = Dgv?.CurrentCell; if (c != null && !c.ReadOnly && !Dgv.IsCurrentCellInEditMode) Dgv.BeginEdit(true); }

        /// <summary>The row's item (a DataRowView for a table).</summary>
        public object GetRow(int rowHandle) => Valid(rowHandle) ? list[rowHandle] : null;
        public DataRow GetDataRow(int rowHandle) => Valid(rowHandle) ? (list[rowHandle] as DataRowView)?.Row : null;
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        /// <summary>Moves the focus to the next row (not past the last).</summary>
        public void MoveNext() { if (FocusedRowHandle < RowCount - 1) FocusedRowHandle++; }
        /// <summary>Shows the source's rows again; a DataTable's view is live, so its rows are synced and the focused row stays.</summary>
        public void RefreshData() { if (list is DataView) SyncRows(); else Bind(); }
        /// <summary>The selected rows: the focused one (the stand-in selects one row at a time).</summary>
        public int[] GetSelectedRows() => Valid(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
        /// <summary>The index of the row's item in its source (a DataTable row's index in its table).</summary>
        public int GetDataSourceRowIndex(int rowHandle) => !Valid(rowHandle) ? -1 : list[rowHandle] is DataRowView v ? v.Row.Table.Rows.IndexOf(v.Row) : rowHandle;
        /// <summary>The row showing the source's item of the index (-1 when none does).</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            for (int i = 0; i < RowCount; i++) if (GetDataSourceRowIndex(i) == dataSourceIndex) return i;
            return GridControl.InvalidRowHandle;
        }
        /// <summary>Marks the row selected (highlighted).</summary>
        public void SelectRow(int rowHandle) { var dgv = Dgv; if (dgv != null && Valid(rowHandle) && rowHandle < dgv.RowCount) dgv.Rows[rowHandle].Selected = true; }
        /// <summary>Whether the row is the grid's new-item row; the stand-in has none.</summary>
        public bool IsNewItemRow(int rowHandle) => rowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle;
        /// <summary>Raised before a row paints: the handler may set its colours.</summary>
        public event RowStyleEventHandler RowStyle;
        internal void RaiseRowStyle(DataGridViewRowPrePaintEventArgs e)
        {
            if (RowStyle == null) return;
            var a = new RowStyleEventArgs(e.RowIndex);
            RowStyle(this, a);
            if (!a.Appearance.BackColor.IsEmpty) Dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = a.Appearance.BackColor;
        }
        /// <summary>Brackets a change of the source; the view shows the source again at the end.</summary>
        public void BeginDataUpdate() { }
        public void EndDataUpdate() => Bind();
        public void BeginUpdate() { }
        public void EndUpdate() => Dgv?.Invalidate();

        public void RefreshRow(int rowHandle) { var dgv = Dgv; if (dgv != null && rowHandle >= 0 && rowHandle < dgv.RowCount) dgv.InvalidateRow(rowHandle); }
        /// <summary>Sizes the columns to their contents (where the columns do not share the grid's width).</summary>
        public void BestFitColumns() => Dgv?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

        /// <summary>Posts the open editor's value and closes it.</summary>
        public void CloseEditor() => Dgv?.EndEdit();
        public void PostEditor() { if (Dgv?.IsCurrentCellInEditMode == true) Dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); }
        public void UpdateCurrentRow() => CloseEditor();

        public void DeleteRow(int rowHandle)
        {
            var dgv = Dgv; if (dgv == null || !Valid(rowHandle)) return;
            if (dgv.IsCurrentCellInEditMode) dgv.CancelEdit();
            list.RemoveAt(rowHandle);
            SyncRows();
        }

        /// <summary>Stores a value in an item (DBNull for a DataRow's empty value, null for an object's) and ends the item's edit.</summary>
        static void Write(object item, PropertyDescriptor pd, object value)
        {
            // an emptied cell of a number or date field comes as "": it is the field's empty value
            if (value is string s && s.Length == 0 && pd.PropertyType != typeof(string) && pd.PropertyType != typeof(object)) value = null;
            if (item is DataRowView) { if (value == null) value = DBNull.Value; }
            else if (value == DBNull.Value) value = null;
            pd.SetValue(item, value);
            (item as IEditableObject)?.EndEdit();
        }

        /// <summary>Makes the item of the new-item row: added to the list, or null when the list cannot make one.</summary>
        object AddItem()
        {
            if (list is IBindingList b) return b.AllowNew ? b.AddNew() : null;
            var type = ListBindingHelper.GetListItemType(list);
            if (type.GetConstructor(Type.EmptyTypes) == null) return null;
            var item = Activator.CreateInstance(type);
            list.Add(item);
            return item;
        }
        #endregion

        #region Events from the DataGridView
        internal void CheckFocus()
        {
            if (binding || Dgv == null) return;
            int now = FocusedRowHandle;
            if (now == focused) return;
            int prev = focused; focused = now; edited = false;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }

        internal void GridCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            var c = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            e.Value = c == null ? null : GetRowCellValue(e.RowIndex, c.FieldName);
        }

        /// <summary>An edit was committed: the value goes into the item (a new one for the new-item row) and CellValueChanged is raised.</summary>
        internal void GridCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            if (!(Dgv.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var pd = props.Find(c.FieldName, true);
            if (pd == null || pd.IsReadOnly) return;
            int handle = e.RowIndex;
            if (handle >= RowCount)
            {
                object item;
                binding = true;   // no row syncing while the item is half made
                try { item = AddItem(); if (item != null) Write(item, pd, e.Value); }
                finally { binding = false; }
                if (item == null) return;
                handle = list.IndexOf(item);
                if (handle < 0 && item is DataRowView v) handle = Enumerable.Range(0, RowCount).FirstOrDefault(i => (list[i] as DataRowView)?.Row == v.Row);
                SyncRows();
            }
            else
            {
                object now = pd.GetValue(list[handle]);
                // Mono pushes unchanged values too (an object field's int comes back as its text)
                if (Equals(now, e.Value) || Convert.ToString(now, CultureInfo.CurrentCulture) == Convert.ToString(e.Value, CultureInfo.CurrentCulture)) return;
                Write(list[handle], pd, e.Value);
            }
            edited = true;
            pushing = true;
            try { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(handle, c, GetRowCellValue(handle, c.FieldName))); }
            finally
            {
                pushing = false;
                if (syncPosted) { syncPosted = false; if (Dgv.IsHandleCreated) Dgv.BeginInvoke((MethodInvoker)SyncRows); else SyncRows(); }
            }
        }

        /// <summary>An edited row is left: ValidateRow may keep it (its ErrorText is shown).</summary>
        internal void GridRowValidating(DataGridViewCellCancelEventArgs e)
        {
            if (!edited || !Valid(e.RowIndex) || ValidateRow == null) return;
            var a = new ValidateRowEventArgs(e.RowIndex, list[e.RowIndex]);
            ValidateRow(this, a);
            if (a.Valid) { edited = false; return; }
            e.Cancel = true;
            MessageBox.Show(a.ErrorText, GridControl.FindForm()?.Text ?? "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal void GridCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (Valid(e.RowIndex)) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
        }

        internal void GridCellClick(DataGridViewCellEventArgs e)
        {   // a click opens the cell's editor, as in DevExpress
            var dgv = Dgv;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !dgv.IsCurrentCellInEditMode && !dgv[e.ColumnIndex, e.RowIndex].ReadOnly
                && !(dgv[e.ColumnIndex, e.RowIndex] is DataGridViewCheckBoxCell))
                dgv.BeginEdit(true);
        }

        /// <summary>A header click sorts a DataView source by that column (within the groups).</summary>
        internal void GridHeaderClick(DataGridViewCellMouseEventArgs e)
        {
            if (!(list is DataView dv) || !(Dgv.Columns[e.ColumnIndex].Tag is GridColumn c) || c.GroupIndex >= 0 || props.Find(c.FieldName, true) == null) return;
            sortDescending = sortField == c.FieldName && !sortDescending;
            sortField = c.FieldName;
            Dgv.EndEdit();
            dv.Sort = SortText("");
            foreach (DataGridViewColumn d in Dgv.Columns)
                d.HeaderCell.SortGlyphDirection = d.Tag == c ? (sortDescending ? SortOrder.Descending : SortOrder.Ascending) : SortOrder.None;
        }

        /// <summary>Marks the new-item row with a star in its row header, a master row with + (− while expanded).</summary>
        internal void GridRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            string mark = e.RowIndex >= RowCount ? (ShowsNewRow ? "*" : null) : Levels?.Nodes.Count > 0 ? (e.RowIndex == expanded ? "−" : "+") : null;
            if (mark == null) return;
            var r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, Dgv.RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, mark, Dgv.Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        #endregion

        #region Master-detail
        int expanded = -1;
        /// <summary>The level whose nodes are this view's relations: the node it is shown for as a detail, else its grid's LevelTree.</summary>
        internal GridLevelNode Level;
        internal GridLevelNode Levels => Level ?? GridControl?.LevelTree;

        /// <summary>Raised when a row's detail is about to be shown or printed: the handler may give another view, or none (no detail).</summary>
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public bool GetMasterRowExpanded(int rowHandle) => rowHandle == expanded;
        public void ExpandMasterRow(int rowHandle)
        {
            if (!Valid(rowHandle)) return;
            var view = DetailOf(list[rowHandle], rowHandle, Levels, out var level, out var rows);
            if (view == null) return;
            expanded = rowHandle;
            GridControl.ShowDetail(view, level, rows);
            Dgv?.Invalidate();
        }
        public void CollapseMasterRow(int rowHandle) { if (rowHandle == expanded) CollapseAllDetails(); }
        public void CollapseAllDetails() { if (expanded >= 0) Dgv?.Invalidate(); expanded = -1; GridControl?.HideDetail(); }
        internal void ToggleMasterRow(int rowHandle) { if (rowHandle == expanded) CollapseMasterRow(rowHandle); else ExpandMasterRow(rowHandle); }
        /// <summary>The view showing the row's detail while it is expanded.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) => rowHandle == expanded ? GridControl?.Detail?.MainView : null;

        /// <summary>
        /// The detail of an item of this view at the level: the view that shows it (the level's first
        /// node's template, or what a MasterRowGetLevelDefaultView handler gives) and its rows, a
        /// DataView of the related rows; null when it has none. level gives the node it goes by.
        /// </summary>
        internal GridView DetailOf(object item, int rowHandle, GridLevelNode levels, out GridLevelNode level, out DataView rows)
        {
            level = levels?.Nodes.FirstOrDefault(); rows = null;
            if (level == null || !(item is DataRowView drv) || !drv.Row.Table.ChildRelations.Contains(level.RelationName)) return null;
            var a = new MasterRowGetLevelDefaultViewEventArgs(rowHandle, 0, level.LevelTemplate);
            MasterRowGetLevelDefaultView?.Invoke(this, a);
            var rel = drv.Row.Table.ChildRelations[level.RelationName];
            rows = new DataView(rel.ChildTable, string.Join(" AND ", rel.ChildColumns.Select((c, i) => "[" + c.ColumnName + "] = " + Literal(drv.Row[rel.ParentColumns[i]]))), "", DataViewRowState.CurrentRows);
            return a.DefaultView as GridView;
        }

        static string Literal(object v) => v is string s ? "'" + s.Replace("'", "''") + "'" : v is DateTime d ? "#" + d.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#"
            : v == DBNull.Value ? "NULL" : Convert.ToString(v, CultureInfo.InvariantCulture);

        /// <summary>The shown columns for printing rows of the properties (every property when the view has no columns).</summary>
        internal List<GridColumn> PrintColumns(PropertyDescriptorCollection rowProps) => Columns.Count > 0
            ? Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList()
            : rowProps.Cast<PropertyDescriptor>().Select(p => new GridColumn { FieldName = p.Name, Visible = true }).ToList();

        /// <summary>The text a cell of an item shows: its editor's or column's format, a lookup's display text.</summary>
        internal static string CellText(PropertyDescriptorCollection rowProps, object item, GridColumn c)
        {
            object v = rowProps.Find(c.FieldName, true)?.GetValue(item);
            if (c.ColumnEdit is RepositoryItemLookUpEdit l) return l.GetDisplayText(v);
            string format = ItemCell.FormatOf(c.ColumnEdit) ?? c.DisplayFormat.FormatString;
            return v is IFormattable f && !string.IsNullOrEmpty(format) ? f.ToString(format, CultureInfo.CurrentCulture) : v is bool b ? (b ? "X" : "") : Convert.ToString(v, CultureInfo.CurrentCulture) ?? "";
        }

        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        #endregion
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A grid view whose columns stand under bands: each column's header shows its band's caption over its own (two lines).</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection { Changed = Bind }; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBandCollection Bands { get; }

        internal override string HeaderText(GridColumn c)
        {
            var band = (c as BandedGridColumn)?.OwnerBand;
            if (band == null || string.IsNullOrEmpty(band.Caption)) return c.Caption;
            var dgv = Dgv;
            if (dgv != null)
            {
                dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // two lines high (Mono does not size the header rows by their text)
                dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                dgv.ColumnHeadersHeight = Math.Max(dgv.ColumnHeadersHeight, 2 * dgv.Font.Height + 8);
            }
            return band.Caption + "\n" + c.Caption;
        }
    }

    public class GridBandCollection : ChangeCollection<GridBand> { }

    /// <summary>A band: a caption over the columns added to it.</summary>
    public class GridBand
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); }
        public string Name { get; set; }
        public string Caption { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBandColumnCollection Columns { get; }
    }

    public class GridBandColumnCollection : ChangeCollection<BandedGridColumn>
    {
        internal GridBandColumnCollection(GridBand band)
        {
            Inserted = c => c.OwnerBand = band;
            Removed = c => { if (c.OwnerBand == band) c.OwnerBand = null; };
        }
    }

    /// <summary>A column of a banded view; the band it stands under is the one whose Columns hold it.</summary>
    public class BandedGridColumn : GridColumn
    {
        GridBand ownerBand;
        public GridBand OwnerBand { get => ownerBand; set { ownerBand = value; View?.ColumnChanged(this, false); } }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>The card view, shown by the stand-in as a grid of one row per card.</summary>
    public class CardView : DevExpress.XtraGrid.Views.Grid.GridView { }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A lookup whose drop-down is a grid view (Properties.View); the stand-in's drop-down lists the DisplayMember texts as a LookUpEdit does.</summary>
    public class GridLookUpEdit : LookUpEdit
    {
        public new Repository.RepositoryItemGridLookUpEdit Properties => (Repository.RepositoryItemGridLookUpEdit)base.Properties;
        protected override Repository.RepositoryItem CreateRepositoryItem() => new Repository.RepositoryItemGridLookUpEdit();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEdit
    {
        /// <summary>The view of the drop-down, whose columns name the fields it shows.</summary>
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; set; } = new DevExpress.XtraGrid.Views.Grid.GridView();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GroupDrawMode { Default, Standard, Office, Office2003, Flat, Layout }

    /// <summary>What the user may change on the view: column moving and resizing act on the DataGridView, the rest is kept.</summary>
    public class GridOptionsCustomization
    {
        bool columnMoving = true, columnResizing = true;
        internal System.Action Changed;
        public bool AllowColumnMoving { get => columnMoving; set { columnMoving = value; Changed?.Invoke(); } }
        public bool AllowColumnResizing { get => columnResizing; set { columnResizing = value; Changed?.Invoke(); } }
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        /// <summary>The filter drop-downs offer the recently used values (kept; the stand-in has no filter drop-down).</summary>
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(DevExpress.XtraGrid.Columns.GridColumn prevFocusedColumn, DevExpress.XtraGrid.Columns.GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public DevExpress.XtraGrid.Columns.GridColumn PrevFocusedColumn { get; }
        public DevExpress.XtraGrid.Columns.GridColumn FocusedColumn { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        DevExpress.XtraGrid.Columns.GridColumn focusedColumn;

        /// <summary>Raised when the current cell moves to another column.</summary>
        public event DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler FocusedColumnChanged;

        internal void CheckColumn()
        {
            var now = FocusedColumn;
            if (now == focusedColumn) return;
            var prev = focusedColumn; focusedColumn = now;
            FocusedColumnChanged?.Invoke(this, new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs(prev, now));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public partial class GridView
    {
        /// <summary>Raised as a cell is drawn: the handler may set its colours.</summary>
        public event RowCellStyleEventHandler RowCellStyle;

        internal void RaiseRowCellStyle(DataGridViewCellFormattingEventArgs e)
        {
            if (RowCellStyle == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var a = new RowCellStyleEventArgs(e.RowIndex, Dgv.Columns[e.ColumnIndex].Tag as DevExpress.XtraGrid.Columns.GridColumn);
            RowCellStyle(this, a);
            if (!a.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.Appearance.ForeColor;
            if (!a.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = a.Appearance.BackColor;
        }
    }
}
