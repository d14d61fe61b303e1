// Stand-in for DevExpress: BaseEdit, the editor base, hosting one Windows Forms control that edits EditValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit : Control
    {
        private readonly RepositoryItem _properties;
        private object _editValue;
        private bool _pushing;
        private StyleController _styleController;
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipText = string.Empty;

        protected BaseEdit(RepositoryItem properties)
        {
            _properties = properties;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            _properties.Appearance.Changed += (s, e) => _properties.Appearance.ApplyTo(Editor);
            SetStyle(ControlStyles.Selectable | ControlStyles.ContainerControl, true);
            Editor = CreateEditor();
            Editor.Dock = DockStyle.Fill;
            Editor.KeyDown += (s, e) => { OnKeyDown(e); _properties.RaiseKeyDown(this, e); };
            Editor.KeyPress += (s, e) => OnKeyPress(e);
            Editor.KeyUp += (s, e) => OnKeyUp(e);
            Editor.Enter += (s, e) => OnEditorEnter();
            Editor.Leave += (s, e) => OnEditorLeave();
            Editor.Click += (s, e) => OnClick(e);
            Editor.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(Editor);
            Size = new Size(100, 20);
            ApplyProperties();
        }

        /// <summary>The Windows Forms control that does the editing.</summary>
        [Browsable(false)]
        public Control Editor { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties { get { return _properties; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value is DBNull ? null : value))
                    return;
                _editValue = value is DBNull ? null : value;
                _pushing = true;
                try { ShowEditValue(_editValue); }
                finally { _pushing = false; }
                OnEditValueChanged();
            }
        }

        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }

        public override string Text
        {
            get { return Editor == null ? base.Text : Editor.Text; }
            set { if (Editor != null) Editor.Text = value; else base.Text = value; }
        }

        public StyleController StyleController
        {
            get { return _styleController; }
            set
            {
                _styleController = value;
                if (value != null)
                    value.Appearance.ApplyTo(Editor);
            }
        }

        public string ToolTip
        {
            get { return _toolTipText; }
            set { _toolTipText = value ?? string.Empty; _toolTip.SetToolTip(Editor, _toolTipText); }
        }

        /// <summary>
        /// ToolTipTitle is only stored, and the stub's tooltip shows the ToolTip text alone;
        /// DevExpress shows this title above the tooltip text.
        /// </summary>
        public string ToolTipTitle { get; set; }
        /// <summary>
        /// EnterMoveNextControl is only stored, so pressing Enter never moves focus here; in
        /// DevExpress, when it is true, Enter moves focus to the next control.
        /// </summary>
        public bool EnterMoveNextControl { get; set; }
        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        public DevExpress.Utils.AppearanceObject Appearance => Properties.Appearance;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel => Properties.LookAndFeel;

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; if (Editor != null && !value.IsEmpty && value.A == 255) Editor.BackColor = value; }
        }

        protected virtual Control CreateEditor()
        {
            return new TextBox();
        }

        /// <summary>Shows a new EditValue in the hosted control.</summary>
        protected virtual void ShowEditValue(object value)
        {
            Editor.Text = value == null ? string.Empty : value.ToString();
        }

        /// <summary>Called by subclasses when the user changed the hosted control.</summary>
        protected void EditorValueChanged(object value)
        {
            if (_pushing)
                return;
            if (Equals(_editValue, value))
                return;
            ChangingEventArgs changing = new ChangingEventArgs(_editValue, value);
            EditValueChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                _pushing = true;
                try { ShowEditValue(_editValue); }
                finally { _pushing = false; }
                return;
            }
            OldEditValue = _editValue;
            _editValue = value;
            IsModified = true;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
            _properties.RaiseEditValueChanged(this);
        }

        /// <summary>Copies the settings in Properties onto the hosted control.</summary>
        protected virtual void ApplyProperties()
        {
        }

        protected virtual void OnEditorEnter()
        {
            if (_styleController != null && !Properties.ReadOnly && !_styleController.AppearanceFocused.BackColor.IsEmpty)
                _styleController.AppearanceFocused.ApplyTo(Editor);
        }

        protected virtual void OnEditorLeave()
        {
            if (_styleController != null)
                _styleController.Appearance.ApplyTo(Editor);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor.Focus();
        }

        public virtual void SelectAll()
        {
            TextBoxBase box = Editor as TextBoxBase;
            if (box != null) box.SelectAll();
        }

        public bool DoValidate()
        {
            return Validate();
        }

        public new bool Validate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel)
                OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        public virtual void Reset()
        {
            EditValue = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}
