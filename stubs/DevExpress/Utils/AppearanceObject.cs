// Stand-in for DevExpress: appearance settings (colours and font) that a control applies to itself.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public partial class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useBackColor, _useForeColor, _useFont, _useBorderColor, _useTextOptions;

        internal AppearanceOptions(AppearanceObject owner)
        {
            _owner = owner;
        }

        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; _owner.RaiseChanged(); } }
        public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; _owner.RaiseChanged(); } }
        public bool UseFont { get { return _useFont; } set { _useFont = value; _owner.RaiseChanged(); } }
        public bool UseBorderColor { get { return _useBorderColor; } set { _useBorderColor = value; _owner.RaiseChanged(); } }
        public bool UseTextOptions { get { return _useTextOptions; } set { _useTextOptions = value; _owner.RaiseChanged(); } }
    }

    public partial class AppearanceObject
    {
        private Color _backColor = Color.Empty, _backColor2 = Color.Empty, _foreColor = Color.Empty, _borderColor = Color.Empty;
        private Font _font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions();
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        /// <summary>
        /// In this stub, setting a colour or Font leaves the matching Options.Use flag as it was,
        /// unlike DevExpress, which sets that flag to true.
        /// </summary>
        public Color BackColor { get { return _backColor; } set { _backColor = value; RaiseChanged(); } }
        public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; RaiseChanged(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; RaiseChanged(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; RaiseChanged(); } }
        public Font Font { get { return _font; } set { _font = value; RaiseChanged(); } }

        internal void RaiseChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Copies the colours and font this appearance uses onto a control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (control == null)
                return;
            if ((Options.UseBackColor || !_backColor.IsEmpty) && !_backColor.IsEmpty)
            {
                try { control.BackColor = _backColor; }
                catch (ArgumentException) { control.BackColor = Color.FromArgb(255, _backColor); }
            }
            if (!_foreColor.IsEmpty)
                control.ForeColor = _foreColor;
            if (_font != null)
                control.Font = _font;
        }
    }
}
