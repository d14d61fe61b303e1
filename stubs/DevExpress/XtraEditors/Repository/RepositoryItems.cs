// Stand-in for DevExpress: DevExpress.XtraEditors.Repository, the settings object (Properties) of each editor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        /// <summary>Raised when a setting that the editor shows changes.</summary>
        public event EventHandler PropertiesChanged;

        protected internal void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public string Name { get; set; }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = string.Empty;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public event EventHandler EditValueChanged;
        public event EventHandler Validating;
        public event KeyEventHandler KeyDown;

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }

        /// <summary>Formats a value the way the editor shows it (used by grids and bar edit items).</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return DisplayFormat.GetDisplayText(editValue);
        }

        /// <summary>Creates an editor that uses these settings.</summary>
        public virtual BaseEdit CreateEditor()
        {
            return new TextEdit(this as RepositoryItemTextEdit ?? new RepositoryItemTextEdit());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private CharacterCasing _casing;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return _casing; } set { _casing = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get; private set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        public override BaseEdit CreateEditor() { return new TextEdit(this); }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
        }

        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get; set; }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }

        public override BaseEdit CreateEditor() { return new ButtonEdit(this); }
    }

    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            // Clears the ellipsis button the base constructor adds, so combo, lookup, date and
            // checked combo items end with no buttons here, whereas DevExpress popup editors show
            // a drop-down button by default.
            Buttons.Clear();
        }

        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.None);
        public ResizeMode PopupResizeMode { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public int PopupWidth { get; set; }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.ListChanged += (s, e) => OnPropertiesChanged();
        }

        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool ImmediatePopup { get; set; }

        public override BaseEdit CreateEditor() { return new ComboBoxEdit(this); }
    }

    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember = string.Empty, _valueMember = string.Empty;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // A list that tells of its changes (a binding source refilled later) shows its new rows.
                if (_dataSource is IBindingList old) old.ListChanged -= DataSourceListChanged;
                _dataSource = value;
                if (value is IBindingList list) list.ListChanged += DataSourceListChanged;
                OnPropertiesChanged();
            }
        }

        private void DataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged) OnPropertiesChanged();
        }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public int DropDownRows { get; set; } = 7;
        public SearchMode SearchMode { get; set; }
        public bool ImmediatePopup { get; set; }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
        }

        public LookUpColumnInfoCollection Columns { get; private set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }

        /// <summary>The list item whose ValueMember equals the key, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (object item in ListHelper.GetItems(DataSource))
            {
                if (Equals(ListHelper.GetValue(item, ValueMember), keyValue))
                    return item;
            }
            return null;
        }

        /// <summary>The text shown for a key value: the DisplayMember of its row.</summary>
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            object row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : ListHelper.GetValue(row, DisplayMember);
        }

        public override string GetDisplayText(object editValue)
        {
            object display = GetDisplayValueByKeyValue(editValue);
            return display == null ? NullText : display.ToString();
        }

        public override BaseEdit CreateEditor() { return new LookUpEdit(this); }
    }

    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            CalendarTimeProperties = new RepositoryItemTimeEdit();
        }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public DefaultBoolean ShowToday { get; set; } = DefaultBoolean.Default;
        public bool ShowClear { get; set; } = true;

        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime && string.IsNullOrEmpty(DisplayFormat.FormatString))
                return ((DateTime)editValue).ToShortDateString();
            return base.GetDisplayText(editValue);
        }

        public override BaseEdit CreateEditor() { return new DateEdit(this); }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        private decimal _minValue, _maxValue, _increment = 1;
        private bool _isFloatValue = true;

        public RepositoryItemSpinEdit()
        {
            // Spin items end with no buttons in this stub, whereas DevExpress spin editors show up
            // and down spin buttons.
            Buttons.Clear();
        }

        public decimal MinValue { get { return _minValue; } set { _minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return _maxValue; } set { _maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return _increment; } set { _increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return _isFloatValue; } set { _isFloatValue = value; OnPropertiesChanged(); } }

        public override BaseEdit CreateEditor() { return new SpinEdit(this); }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public int LinesCount { get; set; }

        public override BaseEdit CreateEditor() { return new MemoEdit(this); }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;

        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public override string GetDisplayText(object editValue)
        {
            return Equals(editValue, ValueChecked) ? "Yes" : "No";
        }

        public override BaseEdit CreateEditor() { return new CheckEdit(this); }
    }

    public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        private object _dataSource;
        private string _displayMember = string.Empty, _valueMember = string.Empty;

        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            Items.ListChanged += (s, e) => OnPropertiesChanged();
        }

        public CheckedListBoxItemCollection Items { get; private set; }
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; } = "(Select All)";
        public int DropDownRows { get; set; } = 7;

        /// <summary>Setting a data source fills Items with one unchecked item per row.</summary>
        public object DataSource { get { return _dataSource; } set { _dataSource = value; FillFromDataSource(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; FillFromDataSource(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; FillFromDataSource(); } }

        private void FillFromDataSource()
        {
            if (_dataSource == null)
                return;
            Items.Clear();
            foreach (object row in ListHelper.GetItems(_dataSource))
            {
                object value = ListHelper.GetValue(row, ValueMember);
                object display = ListHelper.GetValue(row, DisplayMember);
                Items.Add(value, display == null ? string.Empty : display.ToString());
            }
        }

        public override BaseEdit CreateEditor() { return new CheckedComboBoxEdit(this); }
    }

    public partial class RepositoryItemCollection : System.Collections.Generic.List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { base.AddRange(items); }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A key combination, as editors store it for CloseUpKey.</summary>
    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }

        public static KeyShortcut Empty { get { return new KeyShortcut(Keys.None); } }
    }
}
