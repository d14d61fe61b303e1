// Stand-in for DevExpress: TextEdit, MemoEdit and ButtonEdit on a Windows Forms TextBox.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        public TextEdit(RepositoryItemTextEdit properties) : base(properties) { }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        protected TextBox TextBox { get { return Editor as TextBox; } }

        protected override Control CreateEditor()
        {
            TextBox box = new TextBox();
            box.TextChanged += (s, e) => EditorValueChanged(box.Text);
            return box;
        }

        protected override void ShowEditValue(object value)
        {
            if (TextBox != null)
                TextBox.Text = value == null ? string.Empty : Properties.DisplayFormat.GetDisplayText(value);
            else
                base.ShowEditValue(value);
        }

        protected override void ApplyProperties()
        {
            if (TextBox == null)
                return;
            TextBox.ReadOnly = Properties.ReadOnly;
            // MaxLength 0 is turned into the TextBox limit of 32767 characters in this stub, while
            // in DevExpress 0 puts no limit on the text length.
            TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            TextBox.CharacterCasing = Properties.CharacterCasing;
            if (Properties.PasswordChar != '\0')
                TextBox.PasswordChar = Properties.PasswordChar;
            TextBox.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
        }

        public int SelectionStart { get { return TextBox == null ? 0 : TextBox.SelectionStart; } set { if (TextBox != null) TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox == null ? 0 : TextBox.SelectionLength; } set { if (TextBox != null) TextBox.SelectionLength = value; } }
        public string SelectedText { get { return TextBox == null ? string.Empty : TextBox.SelectedText; } set { if (TextBox != null) TextBox.SelectedText = value; } }

        public void Select(int start, int length)
        {
            if (TextBox != null) TextBox.Select(start, length);
        }

        public void DeselectAll()
        {
            if (TextBox != null) TextBox.DeselectAll();
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit()) { }

        public MemoEdit(RepositoryItemMemoEdit properties) : base(properties) { }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override Control CreateEditor()
        {
            TextBox box = (TextBox)base.CreateEditor();
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.AcceptsReturn = true;
            return box;
        }

        /// <summary>Mono does not lay out the docked box on a resize made before the handles exist: without this it keeps one line's height.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (TextBox == null)
                return;
            TextBox.ScrollBars = Properties.ScrollBars;
            TextBox.WordWrap = Properties.WordWrap;
            TextBox.AcceptsReturn = Properties.AcceptsReturn;
            TextBox.AcceptsTab = Properties.AcceptsTab;
        }

        public string[] Lines { get { return TextBox.Lines; } set { TextBox.Lines = value; } }
    }

    /// <summary>A text box with the buttons of Properties.Buttons at its right; a click raises ButtonClick.</summary>
    public partial class ButtonEdit : TextEdit
    {
        private FlowLayoutPanel _buttonPanel;

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        public ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Whether this kind of editor shows Properties.Buttons as buttons.</summary>
        protected virtual bool ShowsEditorButtons { get { return true; } }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            BuildButtons();
        }

        /// <summary>Rebuilds the row of buttons from Properties.Buttons.</summary>
        public void BuildButtons()
        {
            if (!ShowsEditorButtons)
                return;
            if (_buttonPanel == null)
            {
                _buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
                Controls.Add(_buttonPanel);
                _buttonPanel.BringToFront();
                Editor.BringToFront();
            }
            _buttonPanel.Controls.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible)
                    continue;
                EditorButton current = editorButton;
                Button button = new Button
                {
                    Text = current.Image == null ? current.DisplayText : string.Empty,
                    Image = current.Image,
                    Enabled = current.Enabled,
                    Width = current.Width > 0 ? current.Width : 22,
                    Height = Height,
                    Margin = Padding.Empty,
                    FlatStyle = FlatStyle.Flat
                };
                button.Click += (s, e) => PerformClick(current);
                _buttonPanel.Controls.Add(button);
            }
        }

        public void PerformClick(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            // This stub raises ButtonPressed together with ButtonClick once the click is complete.
            // In DevExpress, ButtonPressed fires as soon as the button is pressed down, before it
            // is released and ButtonClick follows.
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }
    }
}
