// Stand-in for DevExpress: ComboBoxEdit, LookUpEdit and DateEdit on Windows Forms ComboBox, TextBox and MonthCalendar.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class PopupBaseEdit : ButtonEdit
    {
        public PopupBaseEdit() : this(new RepositoryItemPopupBase()) { }

        public PopupBaseEdit(RepositoryItemPopupBase properties) : base(properties) { }

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        protected override bool ShowsEditorButtons { get { return false; } }

        public event EventHandler Popup;
        public event EventHandler Closed;

        public virtual bool IsPopupOpen
        {
            get { ComboBox box = Editor as ComboBox; return box != null && box.DroppedDown; }
        }

        public virtual void ShowPopup()
        {
            ComboBox box = Editor as ComboBox;
            if (box != null) box.DroppedDown = true;
        }

        public virtual void ClosePopup()
        {
            ComboBox box = Editor as ComboBox;
            if (box != null) box.DroppedDown = false;
        }

        public void CancelPopup()
        {
            // In this stub, CancelPopup only closes the popup, the same as ClosePopup. In
            // DevExpress, it closes the popup and discards the changes made in it.
            ClosePopup();
        }

        protected void RaisePopup() { Popup?.Invoke(this, EventArgs.Empty); }
        protected void RaiseClosed() { Closed?.Invoke(this, EventArgs.Empty); }

        protected ComboBox NewComboBox(ComboBoxStyle style)
        {
            ComboBox box = new ComboBox { DropDownStyle = style, IntegralHeight = false };
            box.DropDown += (s, e) => RaisePopup();
            box.DropDownClosed += (s, e) => RaiseClosed();
            return box;
        }
    }

    public partial class ComboBoxEdit : PopupBaseEdit
    {
        private bool _filling;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        public ComboBoxEdit(RepositoryItemComboBox properties) : base(properties) { }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected ComboBox ComboBox { get { return (ComboBox)Editor; } }

        protected override Control CreateEditor()
        {
            ComboBox box = NewComboBox(ComboBoxStyle.DropDown);
            box.TextChanged += (s, e) => { if (!_filling) EditorValueChanged(box.SelectedIndex >= 0 ? box.SelectedItem : (object)box.Text); };
            box.SelectedIndexChanged += (s, e) =>
            {
                if (_filling) return;
                EditorValueChanged(box.SelectedItem);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseSelectedIndexChanged(this);
            };
            return box;
        }

        protected override void ApplyProperties()
        {
            ComboBox box = Editor as ComboBox;
            if (box == null)
                return;
            _filling = true;
            try
            {
                object current = EditValue;
                box.Items.Clear();
                box.Items.AddRange(Properties.Items.ToArray());
                box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                // A read-only editor is disabled here, so it greys out and cannot take focus. In
                // DevExpress, a read-only editor stays enabled and focusable.
                box.Enabled = !Properties.ReadOnly;
                ShowEditValue(current);
            }
            finally { _filling = false; }
        }

        protected override void ShowEditValue(object value)
        {
            ComboBox box = ComboBox;
            int index = value == null ? -1 : box.Items.IndexOf(value);
            if (index < 0 && value != null)
            {
                for (int i = 0; i < box.Items.Count; i++)
                    if (box.Items[i] != null && box.Items[i].ToString() == value.ToString()) { index = i; break; }
            }
            box.SelectedIndex = index;
            if (index < 0 && box.DropDownStyle == ComboBoxStyle.DropDown)
                box.Text = value == null ? string.Empty : value.ToString();
        }

        public int SelectedIndex
        {
            get { return ComboBox.SelectedIndex; }
            set { ComboBox.SelectedIndex = value >= 0 && value < ComboBox.Items.Count ? value : -1; }
        }

        public object SelectedItem
        {
            get { return ComboBox.SelectedItem; }
            set { EditValue = value; }
        }
    }

    public partial class LookUpEditBase : PopupBaseEdit
    {
        public LookUpEditBase(RepositoryItemLookUpEditBase properties) : base(properties) { }

        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }
    }

    /// <summary>A drop-down list of the rows of Properties.DataSource; EditValue is the ValueMember of the chosen row.</summary>
    public partial class LookUpEdit : LookUpEditBase
    {
        private bool _filling;
        private List<object> _rows = new List<object>();

        private class Entry
        {
            public object Row;
            public string Display;
            public override string ToString() { return Display; }
        }

        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }

        public LookUpEdit(RepositoryItemLookUpEdit properties) : base(properties) { }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        protected ComboBox ComboBox { get { return (ComboBox)Editor; } }

        protected override Control CreateEditor()
        {
            ComboBox box = NewComboBox(ComboBoxStyle.DropDownList);
            box.SelectedIndexChanged += (s, e) =>
            {
                if (_filling) return;
                Entry entry = box.SelectedItem as Entry;
                EditorValueChanged(entry == null ? null : ListHelper.GetValue(entry.Row, Properties.ValueMember));
            };
            return box;
        }

        protected override void ApplyProperties()
        {
            ComboBox box = Editor as ComboBox;
            if (box == null)
                return;
            _filling = true;
            try
            {
                _rows = ListHelper.GetItems(Properties.DataSource).ToList();
                box.Items.Clear();
                foreach (object row in _rows)
                    box.Items.Add(new Entry { Row = row, Display = DisplayOf(row) });
                box.Enabled = !Properties.ReadOnly;
                ShowEditValue(EditValue);
            }
            finally { _filling = false; }
        }

        private string DisplayOf(object row)
        {
            string member = Properties.DisplayMember;
            if (string.IsNullOrEmpty(member))
            {
                LookUpColumnInfo column = Properties.Columns.FirstOrDefault(c => c.Visible);
                member = column == null ? string.Empty : column.FieldName;
            }
            object value = ListHelper.GetValue(row, member);
            return value == null ? string.Empty : value.ToString();
        }

        protected override void ShowEditValue(object value)
        {
            ComboBox box = ComboBox;
            bool filling = _filling;
            _filling = true;
            try
            {
                int index = -1;
                for (int i = 0; i < box.Items.Count; i++)
                {
                    if (Equals(ListHelper.GetValue(((Entry)box.Items[i]).Row, Properties.ValueMember), value))
                    {
                        index = i;
                        break;
                    }
                }
                box.SelectedIndex = index;
            }
            finally { _filling = filling; }
        }

        public override string Text
        {
            get { Entry entry = Editor == null ? null : ComboBox.SelectedItem as Entry; return entry == null ? (Editor == null ? string.Empty : Properties.NullText) : entry.Display; }
            set { }
        }

        /// <summary>The data source row of the current value.</summary>
        public object GetSelectedDataRow()
        {
            Entry entry = ComboBox.SelectedItem as Entry;
            return entry == null ? null : entry.Row;
        }

        public object GetColumnValue(string fieldName)
        {
            return ListHelper.GetValue(GetSelectedDataRow(), fieldName);
        }

        public int ItemIndex
        {
            get { return ComboBox.SelectedIndex; }
            set { EditValue = value >= 0 && value < _rows.Count ? ListHelper.GetValue(_rows[value], Properties.ValueMember) : null; }
        }

        public void RefreshEditValue()
        {
            ApplyProperties();
        }
    }

    /// <summary>A date box with a drop-down calendar; EditValue is a DateTime, or null when the box is blank.</summary>
    public partial class DateEdit : PopupBaseEdit
    {
        private bool _filling;
        private readonly Button _dropButton;
        private MonthCalendar _calendar;
        private ToolStripDropDown _dropDown;

        public DateEdit() : this(new RepositoryItemDateEdit()) { }

        public DateEdit(RepositoryItemDateEdit properties) : base(properties)
        {
            _dropButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "v", FlatStyle = FlatStyle.Flat, TabStop = false, Padding = Padding.Empty };
            _dropButton.Click += (s, e) => { if (IsPopupOpen) ClosePopup(); else ShowPopup(); };
            Controls.Add(_dropButton);
            Editor.BringToFront();
            ApplyProperties();
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public event EventHandler DateTimeChanged;

        protected override Control CreateEditor()
        {
            TextBox box = new TextBox();
            box.TextChanged += (s, e) => { if (!_filling) TakeTypedDate(box.Text); };
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup(); };
            return box;
        }

        /// <summary>A typed date becomes the value; a blank box clears it; text that is no date yet is left as typed.</summary>
        private void TakeTypedDate(string text)
        {
            // Typed text is read with DateTime.TryParse in the current culture, whatever the edit
            // mask holds. In DevExpress, the edit mask shapes and checks the typed date.
            DateTime parsed;
            if (string.IsNullOrWhiteSpace(text))
                EditorValueChanged(null);
            else if (DateTime.TryParse(text, out parsed))
                EditorValueChanged(parsed);
        }

        protected override void OnEditorLeave()
        {
            base.OnEditorLeave();
            ShowEditValue(EditValue);
        }

        public override bool IsPopupOpen { get { return _dropDown != null && _dropDown.Visible; } }

        /// <summary>Shows the calendar, made on first use (an unused one would be left to the finalizer thread).</summary>
        public override void ShowPopup()
        {
            if (Properties.ReadOnly)
                return;
            if (_dropDown == null)
            {
                // The calendar here has no Today or Clear button, which the DevExpress date
                // drop-down shows by default. Picking a day keeps the time of day of the current
                // value.
                _calendar = new MonthCalendar { MaxSelectionCount = 1 };
                _calendar.DateSelected += (s, e) => { ClosePopup(); EditorValueChanged(e.Start.Date + (EditValue is DateTime ? ((DateTime)EditValue).TimeOfDay : TimeSpan.Zero)); ShowEditValue(EditValue); };
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                _dropDown.Items.Add(new ToolStripControlHost(_calendar) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, ControlAlign = System.Drawing.ContentAlignment.TopLeft });
                _dropDown.Closed += (s, e) => RaiseClosed();
            }
            _calendar.SetDate(EditValue is DateTime ? (DateTime)EditValue : DateTime.Today);
            _dropDown.Items[0].Size = _calendar.Size;
            _dropDown.AutoSize = false;
            _dropDown.Size = _calendar.Size;
            RaisePopup();
            _dropDown.Show(this, new System.Drawing.Point(0, Height));
        }

        public override void ClosePopup()
        {
            _dropDown?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _dropDown != null)
            {
                _dropDown.Dispose();
                _calendar.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void ApplyProperties()
        {
            TextBox box = Editor as TextBox;
            if (box == null)
                return;
            box.ReadOnly = Properties.ReadOnly;
            if (_dropButton != null)
                _dropButton.Enabled = !Properties.ReadOnly;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowEditValue(object value)
        {
            _filling = true;
            try { Editor.Text = value is DateTime && (DateTime)value != Properties.NullDate ? Properties.GetDisplayText(value) : string.Empty; }
            finally { _filling = false; }
        }

        /// <summary>The date shown, or DateTime.MinValue when there is none.</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return EditValue is DateTime ? Properties.GetDisplayText(EditValue) : string.Empty; }
            set
            {
                DateTime parsed;
                if (string.IsNullOrEmpty(value)) EditValue = null;
                else if (DateTime.TryParse(value, out parsed)) EditValue = parsed;
            }
        }
    }
}
