// Stand-in for DevExpress: LabelControl, PanelControl, GroupControl, SimpleButton and DropDownButton on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public partial class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AutoSize = true;
            BackColor = Color.Transparent;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                // Vertical turns AutoSize off here, so the label keeps whatever size it has; in
                // DevExpress, Vertical wraps the text and grows the label's height to fit it.
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }

        /// <summary>
        /// Only stored: the text is drawn as it stands, tags included, whereas DevExpress formats
        /// HTML-like tags in the text when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public bool LineVisible { get; set; }
        public StyleController StyleController { get; set; }
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;

        public PanelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            LookAndFeel = new UserLookAndFeel();
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class GroupControl : PanelControl
    {
        public GroupControl()
        {
            Padding = new Padding(2, 20, 2, 2);
        }

        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The caption is plain text at a fixed point over the panel, whereas DevExpress paints
            // a skinned caption bar.
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 3), ForeColor);
        }
    }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public partial class SimpleButtonImageOptions
    {
        private readonly Button _owner;
        private ImageLocation _location;

        internal SimpleButtonImageOptions(Button owner)
        {
            _owner = owner;
        }

        public Image Image { get { return _owner.Image; } set { _owner.Image = value; if (value != null) _owner.TextImageRelation = TextImageRelation.ImageBeforeText; } }

        public ImageLocation Location
        {
            get { return _location; }
            set
            {
                _location = value;
                if (value == ImageLocation.MiddleCenter)
                    _owner.TextImageRelation = TextImageRelation.Overlay;
            }
        }

        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public partial class SimpleButton : Button
    {
        private StyleController _styleController;
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipText = string.Empty;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            LookAndFeel = new UserLookAndFeel();
            ImageOptions = new SimpleButtonImageOptions(this);
            UseVisualStyleBackColor = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SimpleButtonImageOptions ImageOptions { get; private set; }

        public StyleController StyleController
        {
            get { return _styleController; }
            // Only stored here; DevExpress applies the controller's appearance and look and feel
            // to the button.
            set { _styleController = value; }
        }

        public string ToolTip
        {
            get { return _toolTipText; }
            set { _toolTipText = value ?? string.Empty; _toolTip.SetToolTip(this, _toolTipText); }
        }

        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        public BorderStyles ButtonStyle { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Something a DropDownButton or a bar item can drop down (a PopupMenu).</summary>
    public interface IDXDropDownControl
    {
        void Show(Control owner, Point location);
        void Hide();
        bool Visible { get; }
    }

    public enum DropDownArrowStyle { Default, Hide, Show, SplitButton }

    /// <summary>A button with an arrow at its right; the arrow (or the whole button with ActAsDropDown) opens DropDownControl.</summary>
    public partial class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;

        public IDXDropDownControl DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }

        public event EventHandler ArrowButtonClick;

        private bool ShowsArrow { get { return DropDownControl != null && DropDownArrowStyle != DropDownArrowStyle.Hide; } }

        public void ShowDropDown()
        {
            if (DropDownControl != null)
                DropDownControl.Show(this, new Point(0, Height));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ShowsArrow && (ActAsDropDown || e.X >= Width - ArrowWidth))
            {
                ArrowButtonClick?.Invoke(this, EventArgs.Empty);
                ShowDropDown();
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!ShowsArrow)
                return;
            int x = Width - ArrowWidth / 2 - 4, y = Height / 2 - 1;
            using (SolidBrush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) });
        }
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Every overload forwards to the standard Windows Forms MessageBox, whereas DevExpress
        /// shows its own dialog drawn in the current skin.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }
}
