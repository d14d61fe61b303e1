// Stand-in for DevExpress: SpinEdit, CheckEdit and CheckedComboBoxEdit on Windows Forms controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A number box; EditValue and Value are decimals.</summary>
    public partial class SpinEdit : ButtonEdit
    {
        private bool _filling;

        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }

        public SpinEdit(RepositoryItemSpinEdit properties) : base(properties)
        {
            base.EditValue = 0m;
            DataBindings.CollectionChanged += (s, e) => { if (e.Action == System.ComponentModel.CollectionChangeAction.Add) WholeNumbers((Binding)e.Element); };
        }

        /// <summary>Bound to a whole-number field (int?, short...), the box shows no decimals and hands the field its own type (a binding does not convert the decimal).</summary>
        private void WholeNumbers(Binding binding)
        {
            Type type = binding.DataSource?.GetType().GetProperty(binding.BindingMemberInfo.BindingField)?.PropertyType;
            type = type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
            if (type == null || !type.IsPrimitive)
                return;
            Properties.IsFloatValue = false;
            binding.Parse += (s, e) => { if (e.Value is decimal) e.Value = Convert.ChangeType(e.Value, type, CultureInfo.CurrentCulture); };
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        protected override bool ShowsEditorButtons { get { return false; } }

        public event EventHandler ValueChanged;

        protected NumericUpDown UpDown { get { return (NumericUpDown)Editor; } }

        protected override Control CreateEditor()
        {
            NumericUpDown box = new NumericUpDown { Minimum = -1000000000000m, Maximum = 1000000000000m, DecimalPlaces = 0 };
            box.ValueChanged += (s, e) => { if (!_filling) EditorValueChanged(box.Value); };
            box.TextChanged += (s, e) =>
            {
                decimal typed;
                if (!_filling && decimal.TryParse(box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed))
                    EditorValueChanged(Math.Max(box.Minimum, Math.Min(box.Maximum, typed)));
            };
            return box;
        }

        protected override void ApplyProperties()
        {
            NumericUpDown box = Editor as NumericUpDown;
            if (box == null)
                return;
            _filling = true;
            try
            {
                // When MinValue and MaxValue are both zero, the box in this stub still stops at
                // minus and plus 10^12. In DevExpress, two zero limits leave the value without
                // limits.
                bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
                box.Minimum = limited ? Properties.MinValue : -1000000000000m;
                box.Maximum = limited && Properties.MaxValue > Properties.MinValue ? Properties.MaxValue : 1000000000000m;
                box.Increment = Properties.Increment;
                box.ReadOnly = Properties.ReadOnly;
                box.InterceptArrowKeys = !Properties.ReadOnly;
                box.DecimalPlaces = DecimalPlaces();
                box.ThousandsSeparator = MaskText().StartsWith("n") || MaskText().StartsWith("c");
            }
            finally { _filling = false; }
        }

        private string MaskText()
        {
            string mask = Properties.Mask.EditMask;
            if (string.IsNullOrEmpty(mask))
                mask = Properties.DisplayFormat.FormatString;
            return (mask ?? string.Empty).Trim().ToLowerInvariant();
        }

        /// <summary>Decimal places from a mask such as "n2", "c" or "f0"; none for whole numbers.</summary>
        private int DecimalPlaces()
        {
            if (!Properties.IsFloatValue)
                return 0;
            string mask = MaskText();
            if (mask.Length > 0 && "ncfp".IndexOf(mask[0]) >= 0)
            {
                int places;
                if (mask.Length > 1 && int.TryParse(mask.Substring(1), out places))
                    return Math.Min(places, 10);
                return 2;
            }
            int dot = mask.IndexOf('.');
            if (dot >= 0)
                return mask.Length - dot - 1;
            return mask.Length > 0 ? 0 : 2;
        }

        protected override void ShowEditValue(object value)
        {
            _filling = true;
            try
            {
                decimal number = ToDecimal(value);
                UpDown.Value = Math.Max(UpDown.Minimum, Math.Min(UpDown.Maximum, number));
                if (value == null)
                    UpDown.Text = string.Empty;
            }
            finally { _filling = false; }
        }

        private static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull)
                return 0m;
            try { return Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
            catch (FormatException) { return 0m; }
            catch (InvalidCastException) { return 0m; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public decimal Value
        {
            get { return ToDecimal(EditValue); }
            set { EditValue = value; }
        }
    }

    public partial class BaseCheckEdit : BaseEdit
    {
        public BaseCheckEdit(RepositoryItemCheckEdit properties) : base(properties) { }
    }

    /// <summary>A check box; EditValue is ValueChecked or ValueUnchecked (true/false by default).</summary>
    public partial class CheckEdit : BaseCheckEdit
    {
        private bool _filling;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        public CheckEdit(RepositoryItemCheckEdit properties) : base(properties)
        {
            base.EditValue = properties.ValueUnchecked;
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        protected CheckBox CheckBox { get { return (CheckBox)Editor; } }

        protected override Control CreateEditor()
        {
            CheckBox box = new CheckBox();
            box.CheckedChanged += (s, e) => { if (!_filling) EditorValueChanged(box.Checked ? Properties.ValueChecked : Properties.ValueUnchecked); };
            return box;
        }

        protected override void ApplyProperties()
        {
            CheckBox box = Editor as CheckBox;
            if (box == null)
                return;
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
        }

        protected override void ShowEditValue(object value)
        {
            _filling = true;
            try { CheckBox.Checked = Equals(value, Properties.ValueChecked) || (value is bool && (bool)value && Equals(Properties.ValueChecked, true)); }
            finally { _filling = false; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        }

        public CheckState CheckState
        {
            // This stub never reports Indeterminate, and setting it unchecks the box. The
            // DevExpress CheckEdit has a grayed state when Properties.AllowGrayed is set.
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }
    }

    public partial class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit(RepositoryItemPopupContainerEdit properties) : base(properties) { }
    }

    /// <summary>
    /// A read-only text of the checked items with a drop-down list of check boxes. EditValue is the
    /// checked values joined by SeparatorChar.
    /// </summary>
    public partial class CheckedComboBoxEdit : PopupContainerEdit
    {
        private ToolStripDropDown _dropDown;
        private CheckedListBox _list;
        private bool _filling;

        public CheckedComboBoxEdit() : this(new RepositoryItemCheckedComboBoxEdit()) { }

        public CheckedComboBoxEdit(RepositoryItemCheckedComboBoxEdit properties) : base(properties)
        {
            properties.Items.CheckStateChanged += (s, e) => { if (!_filling) UpdateTextFromItems(true); };
        }

        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        protected override Control CreateEditor()
        {
            TextBox box = new TextBox { ReadOnly = true, BackColor = SystemColors.Window, Cursor = Cursors.Hand };
            box.Click += (s, e) => { if (IsPopupOpen) ClosePopup(); else ShowPopup(); };
            box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) ShowPopup(); };
            return box;
        }

        protected override void ApplyProperties()
        {
            if (Editor == null || _filling)
                return;
            UpdateTextFromItems(false);
        }

        public override bool IsPopupOpen { get { return _dropDown != null && _dropDown.Visible; } }

        public override void ShowPopup()
        {
            if (Properties.ReadOnly)
                return;
            if (_dropDown == null)
            {
                _list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false, Font = Font };
                _list.ItemCheck += (s, e) => BeginInvoke(new MethodInvoker(ListChecked));
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                _dropDown.Items.Add(new ToolStripControlHost(_list) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, ControlAlign = ContentAlignment.TopLeft });
                _dropDown.Closed += (s, e) => RaiseClosed();
            }
            _filling = true;
            try
            {
                _list.Items.Clear();
                foreach (CheckedListBoxItem item in Properties.Items)
                    _list.Items.Add(item, item.CheckState == CheckState.Checked);
            }
            finally { _filling = false; }
            int rows = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows > 0 ? Properties.DropDownRows : 7));
            _list.Size = new Size(Math.Max(Width, 120), rows * _list.ItemHeight + 4);
            ((ToolStripControlHost)_dropDown.Items[0]).Size = _list.Size;
            RaisePopup();
            _dropDown.Show(this, new Point(0, Height));
        }

        public override void ClosePopup()
        {
            if (_dropDown != null)
                _dropDown.Close();
        }

        private void ListChecked()
        {
            if (_filling || _list == null)
                return;
            for (int i = 0; i < _list.Items.Count; i++)
                ((CheckedListBoxItem)_list.Items[i]).CheckState = _list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
            UpdateTextFromItems(true);
        }

        /// <summary>Shows the checked items and, when an item was ticked (by the user or in code), makes them the EditValue.</summary>
        private void UpdateTextFromItems(bool byUser)
        {
            List<CheckedListBoxItem> checkedItems = Properties.Items.Where(i => i.CheckState == CheckState.Checked).ToList();
            Editor.Text = string.Join(Properties.SeparatorChar + " ", checkedItems.Select(i => i.ToString()));
            if (byUser)
                EditorValueChanged(checkedItems.Count == 0 ? null : string.Join(Properties.SeparatorChar + " ", checkedItems.Select(i => Convert.ToString(i.Value))));
        }

        protected override void ShowEditValue(object value)
        {
            List<string> values = (value == null ? string.Empty : value.ToString())
                .Split(Properties.SeparatorChar).Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
            _filling = true;
            try
            {
                foreach (CheckedListBoxItem item in Properties.Items)
                    item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            }
            finally { _filling = false; }
            UpdateTextFromItems(false);
        }

        /// <summary>Sets the value and checks the items it names.</summary>
        public void SetEditValue(object value)
        {
            EditValue = value;
            ShowEditValue(value);
        }

        public void CheckAll()
        {
            foreach (CheckedListBoxItem item in Properties.Items)
                item.CheckState = CheckState.Checked;
            UpdateTextFromItems(true);
        }

        public void RefreshEditValue()
        {
            UpdateTextFromItems(true);
        }
    }
}
