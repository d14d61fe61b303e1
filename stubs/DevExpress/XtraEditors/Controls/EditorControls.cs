// Stand-in for DevExpress: DevExpress.XtraEditors.Controls (editor buttons, item collections, enums).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Clear, Delete, OK, Plus, Minus, Redo, Undo, Search, DropDown, SpinUp, SpinDown, Separator }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum ResizeMode { Default, FrameResize, LiveResize }
    public enum SearchMode { None, OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }

    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = string.Empty;
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string ToolTip { get; set; } = string.Empty;
        public Image Image { get; set; }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }

        /// <summary>Text a plain button shows for this kind.</summary>
        public string DisplayText
        {
            get
            {
                // DevExpress paints a glyph for each button kind; this stub shows the caption, or
                // else the fixed characters below, with "v" for Combo, DropDown and every other
                // unlisted kind.
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Search: return "?";
                    default: return "v";
                }
            }
        }
    }

    public partial class EditorButtonCollection : List<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            base.AddRange(buttons);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>A list that tells its owner when it changes.</summary>
    public partial class NotifyingList<T> : List<T>
    {
        public event EventHandler ListChanged;

        protected void RaiseListChanged()
        {
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        public new void Add(T item) { base.Add(item); RaiseListChanged(); }
        public new void AddRange(IEnumerable<T> items) { base.AddRange(items); RaiseListChanged(); }
        public new void Insert(int index, T item) { base.Insert(index, item); RaiseListChanged(); }
        public new bool Remove(T item) { bool removed = base.Remove(item); RaiseListChanged(); return removed; }
        public new void RemoveAt(int index) { base.RemoveAt(index); RaiseListChanged(); }
        public new void Clear() { base.Clear(); RaiseListChanged(); }
    }

    public partial class ComboBoxItemCollection : NotifyingList<object>
    {
        public void AddRange(object[] items) { base.AddRange(items); }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing here, so every Add, Remove or Clear between them
        /// still raises ListChanged at once; in DevExpress they hold change notifications until
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption)
        {
            Width = width;
        }

        public LookUpColumnInfo(string fieldName, int width) : this(fieldName, fieldName, width) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment)
            : this(fieldName, caption, width)
        {
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment)
        {
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public DevExpress.Utils.FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public DevExpress.Utils.HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public partial class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { base.AddRange(columns); }
        public LookUpColumnInfo this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
    }

    public partial class CheckedListBoxItem
    {
        private CheckState _checkState;

        public CheckedListBoxItem() { }

        public CheckedListBoxItem(object value) : this(value, value == null ? string.Empty : value.ToString()) { }

        public CheckedListBoxItem(object value, bool isChecked) : this(value)
        {
            CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
        }

        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description)
        {
            CheckState = checkState;
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState)
        {
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        /// <summary>A tick set in code refreshes the editor, as a user's tick does.</summary>
        public CheckState CheckState { get { return _checkState; } set { _checkState = value; Owner?.Changed(); } }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        internal CheckedListBoxItemCollection Owner { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) ? (Value == null ? string.Empty : Value.ToString()) : Description;
        }
    }

    public partial class CheckedListBoxItemCollection : NotifyingList<CheckedListBoxItem>
    {
        public CheckedListBoxItemCollection() { ListChanged += (s, e) => ForEach(i => i.Owner = this); }

        /// <summary>Raised when an item's CheckState is set.</summary>
        internal event EventHandler CheckStateChanged;

        public CheckedListBoxItem Add(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem ?? new CheckedListBoxItem(value);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, bool isChecked)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(value, isChecked);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, string description)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(value, description);
            base.Add(item);
            return item;
        }

        public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
        {
            CheckedListBoxItem item = new CheckedListBoxItem(value, description, checkState, enabled);
            base.Add(item);
            return item;
        }

        public void AddRange(CheckedListBoxItem[] items) { base.AddRange(items); }

        /// <summary>The values of the checked items, in list order.</summary>
        public List<object> GetCheckedValues()
        {
            return this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
        }

        public CheckedListBoxItem this[object value] { get { return this.FirstOrDefault(i => Equals(i.Value, value)); } }

        internal void Changed() { CheckStateChanged?.Invoke(this, EventArgs.Empty); }
    }
}
