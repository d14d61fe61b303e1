// Stand-in for DevExpress: LayoutControl and its items (DevExpress.XtraLayout); each item places its control
// where the designer put it, scaled to the control's size, with the item's caption as a label beside it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutType { Horizontal, Vertical }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { set { Left = Right = Top = Bottom = value; } }

        public static Padding Empty { get { return new Padding(0); } }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextLocation { Default, Left, Top, Right, Bottom }
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public partial class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
        public bool ShowPropertyGrid { get; set; }
        public bool AllowHandleDeleteKey { get; set; }
    }

    public partial class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool AllowItemSkinning { get; set; }
        public bool DrawItemBorders { get; set; }
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool UseParentAutoScaleFactor { get; set; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
    }

    public partial class OptionsItemText
    {
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
    }

    public partial class LayoutAppearance
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ControlReadOnly { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
    }

    /// <summary>The container: it lays out Root's tree of items over its client area.</summary>
    public partial class LayoutControl : ContainerControl, ISupportInitialize
    {
        private LayoutControlGroup _root;
        private bool _initializing;
        private readonly Dictionary<BaseLayoutItem, Control> _chrome = new Dictionary<BaseLayoutItem, Control>();

        public LayoutControl()
        {
            OptionsCustomizationForm = new OptionsCustomizationForm();
            // None of the option objects made here (customization form, view, item text,
            // appearance) is read by this stub's layout or drawing, so setting them changes
            // nothing on screen, unlike DevExpress, where they change behaviour and look.
            OptionsView = new OptionsView();
            OptionsItemText = new OptionsItemText();
            Appearance = new LayoutAppearance();
            HiddenItems = new List<BaseLayoutItem>();
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get { return _root; }
            set
            {
                _root = value;
                if (value != null)
                    value.OwnerControl = this;
                PerformLayout();
            }
        }

        public bool AllowCustomizationMenu { get; set; } = true;
        public OptionsCustomizationForm OptionsCustomizationForm { get; private set; }
        public OptionsView OptionsView { get; private set; }
        public OptionsItemText OptionsItemText { get; private set; }
        public LayoutAppearance Appearance { get; private set; }
        public List<BaseLayoutItem> HiddenItems { get; private set; }
        public object StyleController { get; set; }

        public void BeginInit() { _initializing = true; }

        public void EndInit()
        {
            _initializing = false;
            PerformLayout();
        }

        /// <summary>
        /// BeginUpdate and BeginInit set one shared flag rather than counting calls, so the first
        /// EndUpdate or EndInit ends every pending update and lays out at once; DevExpress counts
        /// nested BeginUpdate calls and relays out only when the last one ends.
        /// </summary>
        public void BeginUpdate() { _initializing = true; }

        public void EndUpdate()
        {
            _initializing = false;
            PerformLayout();
        }

        /// <summary>
        /// BestFit only runs the layout again here, with no resizing of items to their content as
        /// the DevExpress method does.
        /// </summary>
        public void BestFit() { PerformLayout(); }

        /// <summary>All items of the tree, groups included.</summary>
        public IEnumerable<BaseLayoutItem> Items
        {
            get { return _root == null ? Enumerable.Empty<BaseLayoutItem>() : _root.Flatten(); }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_initializing || _root == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            // Every item's designer rectangle is scaled by the ratio of the client size to Root's
            // design size. For example, a 400-wide Root in an 800-wide control doubles every x.
            // DevExpress instead gives spare space to items according to their size constraints
            // and does not stretch the whole design evenly.
            Size design = _root.Size;
            float scaleX = design.Width > 0 ? (float)ClientSize.Width / design.Width : 1f;
            float scaleY = design.Height > 0 ? (float)ClientSize.Height / design.Height : 1f;
            _root.Arrange(this, Point.Empty, scaleX, scaleY, true);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PerformLayout();
        }

        /// <summary>The caption label or group box shown for an item, made on first use.</summary>
        internal Control ChromeFor(BaseLayoutItem item, bool create)
        {
            // Captions and group frames are real Label and GroupBox child controls added to the
            // layout and kept per item, whereas DevExpress paints item text and group borders
            // itself without extra child controls.
            Control chrome;
            if (_chrome.TryGetValue(item, out chrome) || !create)
                return chrome;
            if (item is LayoutControlGroup)
            {
                chrome = new GroupBox { Text = item.Text };
                Controls.Add(chrome);
                chrome.SendToBack();
            }
            else
            {
                chrome = new Label { Text = item.Text, AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
                Controls.Add(chrome);
            }
            _chrome[item] = chrome;
            return chrome;
        }
    }

    public partial class BaseLayoutItem : Component, ISupportInitialize
    {
        private string _text = string.Empty;
        private bool _textVisible = true;
        private LayoutVisibility _visibility = LayoutVisibility.Always;

        public BaseLayoutItem()
        {
            AppearanceItemCaption = new AppearanceObject();
        }

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(5);
        public Utils.Padding Spacing { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextLocation TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public AppearanceObject AppearanceItemCaption { get; private set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public object Tag { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }

        /// <summary>The group this item is in.</summary>
        public LayoutGroup Parent { get; internal set; }

        public virtual string Text { get { return _text; } set { _text = value ?? string.Empty; Relayout(); } }
        public bool TextVisible { get { return _textVisible; } set { _textVisible = value; Relayout(); } }

        public LayoutVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Relayout(); }
        }

        /// <summary>Whether the item shows at run time (its own setting and its groups').</summary>
        public bool Visible
        {
            get { return IsShown && (Parent == null || Parent.Visible); }
        }

        internal bool IsShown { get { return _visibility == LayoutVisibility.Always || _visibility == LayoutVisibility.OnlyInRuntime; } }

        /// <summary>The width of hidden items to the item's right on its row, which the item takes over.</summary>
        internal int ExtraWidth { get; set; }

        /// <summary>The width of hidden items that start the item's row on its left, which the item takes over.</summary>
        internal int ExtraLeft { get; set; }

        public LayoutControl Owner
        {
            get
            {
                BaseLayoutItem item = this;
                while (item.Parent != null)
                    item = item.Parent;
                LayoutControlGroup root = item as LayoutControlGroup;
                return root == null ? null : root.OwnerControl;
            }
        }

        protected void Relayout()
        {
            LayoutControl owner = Owner;
            if (owner != null)
                owner.PerformLayout();
        }

        /// <summary>Places the item at its designer location under origin, scaled.</summary>
        internal virtual void Arrange(LayoutControl owner, Point origin, float scaleX, float scaleY, bool shown)
        {
        }

        internal static Rectangle Scale(Point origin, Point location, Size size, float scaleX, float scaleY)
        {
            int x = (int)Math.Round((origin.X + location.X) * scaleX);
            int y = (int)Math.Round((origin.Y + location.Y) * scaleY);
            int right = (int)Math.Round((origin.X + location.X + size.Width) * scaleX);
            int bottom = (int)Math.Round((origin.Y + location.Y + size.Height) * scaleY);
            return Rectangle.FromLTRB(x, y, right, bottom);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { Relayout(); }
    }

    public partial class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;

        public Control Control
        {
            get { return _control; }
            set { _control = value; Relayout(); }
        }

        public ContentAlignment ControlAlignment { get; set; }

        internal override void Arrange(LayoutControl owner, Point origin, float scaleX, float scaleY, bool shown)
        {
            bool visible = shown && IsShown;
            Rectangle bounds = Scale(origin, new Point(Location.X - ExtraLeft, Location.Y), new Size(Size.Width + ExtraWidth + ExtraLeft, Size.Height), scaleX, scaleY);
            Utils.Padding pad = Padding;
            Rectangle inner = Rectangle.FromLTRB(bounds.Left + pad.Left, bounds.Top + pad.Top, bounds.Right - pad.Right, bounds.Bottom - pad.Bottom);
            bool hasText = TextVisible && !string.IsNullOrEmpty(Text);
            Control label = owner.ChromeFor(this, hasText);
            if (label != null)
            {
                label.Visible = visible && hasText;
                label.Text = Text;
                if (!AppearanceItemCaption.ForeColor.IsEmpty) label.ForeColor = AppearanceItemCaption.ForeColor;
                if (AppearanceItemCaption.Font != null) label.Font = AppearanceItemCaption.Font;
            }
            int lineHeight = LineHeight(_control);
            if (hasText && visible)
            {
                int textWidth = TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, label.Font).Width + 2;
                // Only Top moves the caption above the control; Right and Bottom are laid out like
                // Left here, while DevExpress puts the text on the right of or below the control.
                // TextAlignMode is not consulted either: a TextSize width above 0 always fixes the
                // caption width.
                if (TextLocation == TextLocation.Top)
                {
                    int textHeight = TextSize.Height > 0 ? TextSize.Height : label.Font.Height + 2;
                    label.Bounds = new Rectangle(inner.Left, inner.Top, inner.Width, textHeight);
                    inner = Rectangle.FromLTRB(inner.Left, inner.Top + textHeight + 2, inner.Right, inner.Bottom);
                }
                else
                {
                    label.Bounds = new Rectangle(inner.Left, inner.Top, textWidth, Math.Max(lineHeight > 0 ? Math.Min(inner.Height, Math.Max(lineHeight, TextRenderer.MeasureText(Text, label.Font, new Size(textWidth, int.MaxValue), TextFormatFlags.WordBreak).Height)) : inner.Height, 1));
                    inner = Rectangle.FromLTRB(inner.Left + textWidth + TextToControlDistance, inner.Top, inner.Right, inner.Bottom);
                }
            }
            if (_control == null)
                return;
            if (_control.Parent != owner)
                owner.Controls.Add(_control);
            _control.Visible = visible;
            if (!visible)
                return;
            // ControlAlignment, MinSize, MaxSize and SizeConstraintsType are ignored: the control
            // fills the area left beside its caption, and only a one-line control is capped at its
            // line height and kept at the top.
            int height = lineHeight > 0 ? Math.Min(inner.Height, lineHeight) : inner.Height;
            _control.Bounds = new Rectangle(inner.Left, inner.Top, Math.Max(inner.Width, 1), Math.Max(height, 1));
        }

        /// <summary>The height of a one-line editor or one-row layout, or of a control holding only such (and labels), 0 for anything else.</summary>
        private static int LineHeight(Control control)
        {
            if (control is TextBoxBase && !((TextBoxBase)control).Multiline || control is ComboBox || control is DevExpress.XtraEditors.BaseEdit && !(control is DevExpress.XtraEditors.MemoEdit))
                return Math.Max(control.PreferredSize.Height, 20);
            LayoutControl layout = control as LayoutControl;
            if (layout != null && layout.Root != null && layout.Root.Size.Height > 0 && layout.Root.Size.Height <= 24)
                return Math.Max(layout.Root.Size.Height, 20);
            Func<Control, int> height = c => c is Label ? c.Height : LineHeight(c);
            if (control == null || control.Controls.Count == 0 || control.Controls.Cast<Control>().Any(c => height(c) == 0))
                return 0;
            return control.Controls.Cast<Control>().Max(c => c.Top + height(c));
        }
    }

    public partial class EmptySpaceItem : BaseLayoutItem
    {
        /// <summary>
        /// Empty space, separator and splitter items have no Arrange of their own, so nothing is
        /// drawn for them and a splitter cannot be dragged, unlike DevExpress, where separators
        /// draw a line and splitters let the user resize neighbouring items.
        /// </summary>
        public EmptySpaceItem() { TextVisible = false; }
    }

    public partial class SimpleSeparator : BaseLayoutItem
    {
    }

    public partial class SplitterItem : BaseLayoutItem
    {
    }

    public partial class SimpleLabelItem : BaseLayoutItem
    {
        internal override void Arrange(LayoutControl owner, Point origin, float scaleX, float scaleY, bool shown)
        {
            Control label = owner.ChromeFor(this, true);
            label.Text = Text;
            label.Visible = shown && IsShown;
            label.Bounds = Scale(origin, Location, Size, scaleX, scaleY);
        }
    }

    public partial class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        private readonly LayoutGroup _group;

        internal LayoutGroupItemCollection(LayoutGroup group)
        {
            _group = group;
        }

        public new void Add(BaseLayoutItem item)
        {
            item.Parent = _group;
            base.Add(item);
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
                Add(item);
        }

        public new bool Remove(BaseLayoutItem item)
        {
            item.Parent = null;
            return base.Remove(item);
        }

        public BaseLayoutItem FindByName(string name) { return this.FirstOrDefault(i => i.Name == name); }
    }

    public partial class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; private set; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get; set; } = true;
        public LayoutType DefaultLayoutType { get; set; }
        public AppearanceGroup AppearanceGroup { get; } = new AppearanceGroup();
        public AppearanceTabPage AppearanceTabPage { get; } = new AppearanceTabPage();

        public event EventHandler Shown;
        public event EventHandler Hidden;

        internal IEnumerable<BaseLayoutItem> Flatten()
        {
            yield return this;
            foreach (BaseLayoutItem item in Items)
            {
                LayoutGroup group = item as LayoutGroup;
                if (group != null)
                    foreach (BaseLayoutItem inner in group.Flatten()) yield return inner;
                else
                    yield return item;
            }
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            LayoutControlItem item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }

        private bool _lastShown = true;

        /// <summary>The offset of the children inside the group: what the group's size leaves around them.</summary>
        protected Point ClientOffset()
        {
            int right = 0, bottom = 0;
            foreach (BaseLayoutItem item in Items)
            {
                right = Math.Max(right, item.Location.X + item.Size.Width);
                bottom = Math.Max(bottom, item.Location.Y + item.Size.Height);
            }
            if (right == 0 && bottom == 0)
                return Point.Empty;
            int side = Math.Max(0, (Size.Width - right) / 2);
            int top = Math.Max(0, Size.Height - bottom - side);
            return new Point(side, top);
        }

        internal override void Arrange(LayoutControl owner, Point origin, float scaleX, float scaleY, bool shown)
        {
            bool visible = shown && IsShown;
            if (visible != _lastShown)
            {
                _lastShown = visible;
                (visible ? Shown : Hidden)?.Invoke(this, EventArgs.Empty);
            }
            Point location = Parent == null || Parent is TabbedGroup ? Point.Empty : Location;
            Point groupOrigin = new Point(origin.X + location.X, origin.Y + location.Y);
            bool framed = GroupBordersVisible && Parent != null && !(Parent is TabbedGroup);
            Control box = owner.ChromeFor(this, framed);
            if (box != null)
            {
                box.Visible = visible && framed;
                box.Text = TextVisible ? Text : string.Empty;
                box.Bounds = Scale(origin, location, Size, scaleX, scaleY);
            }
            Point offset = ClientOffset();
            Point childOrigin = new Point(groupOrigin.X + offset.X, groupOrigin.Y + offset.Y);
            foreach (BaseLayoutItem item in Items)
            {
                // A hidden item on the same row leaves its space to the shown item on its left.
                item.ExtraWidth = 0;
                BaseLayoutItem next;
                while (item.IsShown && (next = Items.FirstOrDefault(i => !i.IsShown && i.Location.X == item.Location.X + item.Size.Width + item.ExtraWidth
                    && i.Location.Y == item.Location.Y && i.Size.Height == item.Size.Height)) != null)
                    item.ExtraWidth += next.Size.Width;
                item.ExtraLeft = 0;
                while (item.IsShown && (next = Items.FirstOrDefault(i => !i.IsShown && i.Location.X + i.Size.Width == item.Location.X - item.ExtraLeft
                    && i.Location.Y == item.Location.Y && i.Size.Height == item.Size.Height
                    && !Items.Any(o => o.IsShown && o.Location.X + o.Size.Width == i.Location.X && o.Location.Y == i.Location.Y))) != null)
                    item.ExtraLeft += next.Size.Width;
                item.Arrange(owner, childOrigin, scaleX, scaleY, visible);
            }
        }
    }

    public partial class AppearanceGroup
    {
    }

    public partial class AppearanceTabPage
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public partial class LayoutControlGroup : LayoutGroup
    {
        internal LayoutControl OwnerControl { get; set; }
    }

    /// <summary>A group of pages of which only the selected one shows; a tab strip picks the page.</summary>
    public partial class TabbedGroup : LayoutGroup
    {
        private LayoutGroup _selected;
        private TabControl _tabs;
        private bool _syncing;

        public TabbedGroup()
        {
            TabPages = new TabbedGroupPages(this);
        }

        public TabbedGroupPages TabPages { get; private set; }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;

        public LayoutGroup SelectedTabPage
        {
            // A hidden page hands the selection to the first shown one.
            get { return _selected != null && _selected.IsShown ? _selected : TabPages.FirstOrDefault(p => p.IsShown) ?? _selected ?? TabPages.FirstOrDefault(); }
            set
            {
                LayoutGroup previous = SelectedTabPage;
                _selected = value;
                Relayout();
                if (previous != value)
                    SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(previous, value));
            }
        }

        public int SelectedTabPageIndex
        {
            get { return TabPages.IndexOf(SelectedTabPage); }
            set { SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
        }

        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;

        internal override void Arrange(LayoutControl owner, Point origin, float scaleX, float scaleY, bool shown)
        {
            bool visible = shown && IsShown;
            // A width of 0 leaves the width to the layout: the rest of the parent's row.
            Size size = new Size(Size.Width > 0 || Parent == null ? Size.Width : Parent.Size.Width - Location.X, Size.Height);
            Rectangle bounds = Scale(origin, Location, size, scaleX, scaleY);
            if (_tabs == null)
            {
                // Tab headers come from a WinForms TabControl with a fixed header height of 24
                // pixels, unscaled, instead of headers painted by the layout as in DevExpress. The
                // pages are positioned under the headers and are not placed inside the tab pages.
                _tabs = new TabControl();
                _tabs.SelectedIndexChanged += (s, e) =>
                {
                    if (_syncing) return;
                    List<LayoutGroup> pages = TabPages.Where(p => p.IsShown).ToList();
                    if (_tabs.SelectedIndex >= 0 && _tabs.SelectedIndex < pages.Count) SelectedTabPage = pages[_tabs.SelectedIndex];
                };
                owner.Controls.Add(_tabs);
                _tabs.SendToBack();
            }
            _syncing = true;
            try
            {
                List<LayoutGroup> shownPages = TabPages.Where(p => p.IsShown).ToList();
                while (_tabs.TabPages.Count > shownPages.Count) _tabs.TabPages.RemoveAt(_tabs.TabPages.Count - 1);
                while (_tabs.TabPages.Count < shownPages.Count) _tabs.TabPages.Add(new TabPage());
                for (int i = 0; i < shownPages.Count; i++) _tabs.TabPages[i].Text = shownPages[i].Text;
                int selected = shownPages.IndexOf(SelectedTabPage);
                if (selected >= 0 && _tabs.SelectedIndex != selected) _tabs.SelectedIndex = selected;
            }
            finally { _syncing = false; }
            bool headers = ShowTabHeader != DefaultBoolean.False;
            _tabs.Visible = visible && headers;
            int headerHeight = headers ? 24 : 0;
            // A little taller than the tabs, so its pages keep a page area: Mono leaves an empty
            // page's window where it was first placed, over the tabs, and shows it there again.
            _tabs.Bounds = new Rectangle(bounds.Left, bounds.Top, bounds.Width, headerHeight + 4);
            foreach (LayoutGroup page in TabPages)
            {
                Point pageOrigin = new Point(origin.X + Location.X, origin.Y + Location.Y + (int)(headerHeight / Math.Max(scaleY, 0.01f)));
                page.Arrange(owner, pageOrigin, scaleX, scaleY, visible && page == SelectedTabPage);
            }
        }
    }

    public partial class TabbedGroupPages : List<LayoutGroup>
    {
        private readonly TabbedGroup _group;

        internal TabbedGroupPages(TabbedGroup group)
        {
            _group = group;
        }

        public new void Add(LayoutGroup page)
        {
            page.Parent = _group;
            base.Add(page);
        }

        public void AddRange(BaseLayoutItem[] pages)
        {
            foreach (BaseLayoutItem page in pages)
                Add((LayoutGroup)page);
        }
    }

    public partial class TabbedControlGroup : TabbedGroup
    {
        public new LayoutControlGroup SelectedTabPage
        {
            get { return base.SelectedTabPage as LayoutControlGroup; }
            set { base.SelectedTabPage = value; }
        }
    }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutGroup prevPage, LayoutGroup page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public LayoutGroup PrevPage { get; private set; }
        public LayoutGroup Page { get; private set; }
    }

    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);
}
