// Stand-in for the DevExpress controls (DevExpress.Utils), written over System.Windows.Forms
// because DevExpress can't be had here. Shared helpers of the stand-in.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>How a value is turned into text: a .NET format string.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    /// <summary>A list that tells its owner when items come, go or change (stand-in base of the DevExpress collections).</summary>
    public class ChangeCollection<T> : Collection<T>
    {
        int lockCount; bool changedWhileLocked;
        internal Action<T> Inserted, Removed;
        internal Action Changed;

        public void AddRange(T[] items) { BeginUpdate(); try { foreach (var i in items) Add(i); } finally { EndUpdate(); } }
        public void BeginUpdate() => lockCount++;
        public void EndUpdate()
        {
            if (lockCount > 0 && --lockCount == 0 && changedWhileLocked) { changedWhileLocked = false; Changed?.Invoke(); }
        }
        protected void Notify() { if (lockCount > 0) changedWhileLocked = true; else Changed?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Inserted?.Invoke(item); Notify(); }
        protected override void SetItem(int index, T item) { var old = this[index]; base.SetItem(index, item); Removed?.Invoke(old); Inserted?.Invoke(item); Notify(); }
        protected override void RemoveItem(int index) { var old = this[index]; base.RemoveItem(index); Removed?.Invoke(old); Notify(); }
        protected override void ClearItems() { var old = this.ToList(); base.ClearItems(); foreach (var o in old) Removed?.Invoke(o); Notify(); }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Colours a handler may give a row or cell.</summary>
    public partial class AppearanceObject
    {
        public System.Drawing.Color BackColor { get; set; }
        public System.Drawing.Color ForeColor { get; set; }
        public System.Drawing.Font Font { get; set; }
    }
}
