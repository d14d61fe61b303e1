// Stand-in for DevExpress: BarManager, Bar, BarDockControl and PopupMenu, built on Windows Forms ToolStrip, StatusStrip and ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Imitates the DevExpress bar classes on Windows Forms. Setting Form, or ending
    /// initialization, makes each Bar create a StatusStrip, MenuStrip or ToolStrip and place it in
    /// the BarDockControl for its side, or on the form when there is none; a Changed event from a
    /// bar's link collection then rebuilds that strip's items. PopupMenuBase fills a
    /// ContextMenuStrip from its links when shown. BarEditItem hosts the editor made by its
    /// repository item and keeps EditValue the same across the editors it has made.
    /// </summary>
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public partial class BarManager : Component, ISupportInitialize
    {
        private Control _form;
        private bool _initializing;

        public BarManager() : this(null) { }

        public BarManager(IContainer container)
        {
            container?.Add(this);
            Items = new BarManagerItems(this);
            Bars = new Bars(this);
            DockControls = new BarDockControls();
            RepositoryItems = new RepositoryItemCollection();
        }

        public event ItemClickEventHandler ItemClick;

        public BarManagerItems Items { get; private set; }
        public Bars Bars { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public BarAndDockingController Controller { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool ShowFullMenus { get; set; }
        public bool CloseButtonAffectAllTabs { get; set; }
        public bool TransparentEditors { get; set; }

        /// <summary>The form or user control the bars are docked on.</summary>
        public Control Form
        {
            get { return _form; }
            set
            {
                _form = value;
                if (!_initializing)
                    BuildBars();
            }
        }

        internal void RaiseItemClick(BarItem item, ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            BuildBars();
        }

        public void BeginUpdate() { _initializing = true; }
        public void EndUpdate() { EndInit(); }

        /// <summary>Puts a tool strip for each bar on the form, in the dock control of its side when there is one.</summary>
        internal void BuildBars()
        {
            if (_form == null || _initializing)
                return;
            foreach (Bar bar in Bars)
                bar.Attach(this, _form);
        }

        internal BarDockControl DockControlFor(DockStyle dock)
        {
            return DockControls.FirstOrDefault(d => d.Dock == dock);
        }
    }

    public partial class BarManagerItems : List<BarItem>
    {
        private readonly BarManager _manager;

        internal BarManagerItems(BarManager manager)
        {
            _manager = manager;
        }

        public new void Add(BarItem item)
        {
            item.Manager = _manager;
            if (!Contains(item))
                base.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }

        /// <summary>Takes the item off the manager together with its links on bars and menus.</summary>
        public new bool Remove(BarItem item)
        {
            foreach (BarItemLink link in item.Links.ToList())
                link.Owner?.ItemLinks.Remove(link);
            return base.Remove(item);
        }

        public BarItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
    }

    public partial class Bars : List<Bar>
    {
        private readonly BarManager _manager;

        internal Bars(BarManager manager)
        {
            _manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
                Add(bar);
        }

        public new void Add(Bar bar)
        {
            bar.Manager = _manager;
            base.Add(bar);
        }

        public Bar this[string barName] { get { return this.FirstOrDefault(b => b.BarName == barName); } }
    }

    public partial class BarDockControls : List<BarDockControl>
    {
    }

    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool AllowRename { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawBorder { get; set; } = true;
    }

    /// <summary>A toolbar, main menu or status bar: a ToolStrip (StatusStrip at the bottom) holding its links.</summary>
    public partial class Bar : IBarLinkOwner
    {
        private ToolStrip _strip;
        private bool _visible = true;

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => Rebuild();
            LinksPersistInfo = new LinksInfo(this);
            OptionsBar = new BarOptions();
            BarAppearance = new BarAppearance();
        }

        public Bar(BarManager manager) : this()
        {
            manager?.Bars.Add(this);
        }

        public Bar(BarManager manager, string name) : this(manager)
        {
            BarName = name;
            Text = name;
        }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public int Offset { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarOptions OptionsBar { get; private set; }

        public BarAppearance BarAppearance { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (_strip != null) _strip.Visible = value; }
        }

        internal bool IsStatusBar { get { return (Manager != null && Manager.StatusBar == this) || DockStyle == BarDockStyle.Bottom; } }

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
                ItemLinks.Add(item);
        }

        public void ClearLinks()
        {
            ItemLinks.Clear();
        }

        /// <summary>The tool strip that shows this bar, once the manager has a form.</summary>
        public ToolStrip ToolStrip { get { return _strip; } }

        internal void Attach(BarManager manager, Control form)
        {
            Manager = manager;
            if (_strip == null)
            {
                _strip = IsStatusBar ? new StatusStrip { SizingGrip = false } : (Manager.MainMenu == this ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden });
                _strip.Visible = _visible;
                _strip.Dock = DockStyle == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom
                    : DockStyle == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left
                    : DockStyle == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right
                    : System.Windows.Forms.DockStyle.Top;
                _strip.Stretch = true;
                if (DockStyle == BarDockStyle.Top && !(_strip is MenuStrip))
                {
                    _strip.ImageScalingSize = new Size(16, 16);
                }
            }
            Control host = (Control)manager.DockControlFor(_strip.Dock) ?? form;
            if (_strip.Parent != host)
            {
                host.Controls.Add(_strip);
                if (host is BarDockControl)
                    ((BarDockControl)host).Arrange();
            }
            Rebuild();
        }

        /// <summary>Rebuilds the tool strip items from the links.</summary>
        internal void Rebuild()
        {
            if (_strip == null)
                return;
            _strip.SuspendLayout();
            foreach (ToolStripItem old in _strip.Items.Cast<ToolStripItem>().ToList())
                old.Dispose();
            _strip.Items.Clear();
            foreach (BarItemLink link in ItemLinks)
            {
                if (!link.Visible)
                    continue;
                if (link.BeginGroup && _strip.Items.Count > 0)
                    _strip.Items.Add(new ToolStripSeparator());
                _strip.Items.Add(link.Item.MakeView(link, false));
            }
            _strip.ResumeLayout();
        }
    }

    public partial class BarAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>The strip along one side of the form that holds the bars docked there.</summary>
    public partial class BarDockControl : Control
    {
        private BarManager _manager;

        public BarDockControl()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        public BarManager Manager
        {
            get { return _manager; }
            set
            {
                _manager = value;
                if (value != null && !value.DockControls.Contains(this))
                    value.DockControls.Add(this);
            }
        }

        /// <summary>Sizes the dock control to the bars it holds.</summary>
        internal void Arrange()
        {
            // Hidden, every bar reads as hidden: keep the sizes until shown.
            if (!Visible)
                return;
            int extent = 0;
            foreach (Control child in Controls)
            {
                if (!child.Visible) continue;
                extent += (Dock == DockStyle.Left || Dock == DockStyle.Right) ? child.PreferredSize.Width : child.PreferredSize.Height;
            }
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                Width = extent;
            else
                Height = extent;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.VisibleChanged += (s, a) => Arrange();
            Arrange();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange();
        }
    }

    public partial class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() : this(null) { }

        public BarAndDockingController(IContainer container)
        {
            container?.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BarPropertiesBar PropertiesBar { get; } = new BarPropertiesBar();
        public BarAppearances AppearancesBar { get; } = new BarAppearances();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BarAppearances
    {
    }

    public partial class BarPropertiesBar
    {
        public bool AllowLinkLighting { get; set; } = true;
        public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
        public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
        public bool LargeIcons { get; set; }
    }

    /// <summary>Something a bar button drops down.</summary>
    public partial class PopupControl : Component
    {
    }

    public partial class PopupMenuBase : PopupControl, IBarLinkOwner, ISupportInitialize, IDXDropDownControl
    {
        private ContextMenuStrip _menu;

        public PopupMenuBase() : this(null) { }

        public PopupMenuBase(IContainer container)
        {
            container?.Add(this);
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(this);
        }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; private set; }

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
                ItemLinks.Add(item);
        }

        public void ClearLinks()
        {
            ItemLinks.Clear();
        }

        /// <summary>Fills a drop-down (of a bar button) with this menu's items.</summary>
        internal void Fill(ToolStripItemCollection target)
        {
            CancelEventArgs e = new CancelEventArgs();
            // In this stub the Cancel flag a BeforePopup handler sets is not checked here, so
            // Popup is raised and the drop-down is filled anyway; in DevExpress, setting Cancel in
            // BeforePopup stops the menu from opening.
            BeforePopup?.Invoke(this, e);
            Popup?.Invoke(this, EventArgs.Empty);
            BarItemLinkCollection.Fill(ItemLinks, target);
        }

        public bool Visible { get { return _menu != null && _menu.Visible; } }

        public void ShowPopup(Point screenPoint)
        {
            CancelEventArgs e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel)
                return;
            EnsureMenu();
            Popup?.Invoke(this, EventArgs.Empty);
            BarItemLinkCollection.Fill(ItemLinks, _menu.Items);
            _menu.Show(screenPoint);
        }

        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            Manager = manager;
            ShowPopup(screenPoint);
        }

        public void Show(Control owner, Point location)
        {
            ShowPopup(owner.PointToScreen(location));
        }

        public void HidePopup()
        {
            if (_menu != null)
                _menu.Close();
        }

        public void Hide()
        {
            HidePopup();
        }

        private void EnsureMenu()
        {
            if (_menu != null)
                return;
            _menu = new ContextMenuStrip();
            _menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _menu != null)
                _menu.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }

        public PopupMenu(IContainer container) : base(container) { }

        public PopupMenu(BarManager manager)
        {
            Manager = manager;
        }
    }

    /// <summary>An editor on a bar: the editor made by its repository item, hosted in the tool strip.</summary>
    public partial class BarEditItem : BarItem
    {
        private object _editValue;
        private RepositoryItem _edit;

        public event EventHandler EditValueChanged;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;

        public RepositoryItem Edit { get { return _edit; } set { _edit = value; } }
        public int EditWidth { get; set; } = 100;
        public int EditHeight { get; set; }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                foreach (BaseEdit editor in _editors.ToList())
                    if (!Equals(editor.EditValue, value)) editor.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private readonly List<BaseEdit> _editors = new List<BaseEdit>();

        protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (_edit == null)
                return base.CreateView(link, inMenu);
            BaseEdit editor = _edit.CreateEditor();
            editor.EditValue = _editValue;
            editor.Width = EditWidth;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            editor.Enter += (s, e) => ShownEditor?.Invoke(this, EventArgs.Empty);
            editor.Leave += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
            _editors.Add(editor);
            editor.Disposed += (s, e) => _editors.Remove(editor);
            ToolStripControlHost host = new ToolStripControlHost(editor) { AutoSize = false, Width = EditWidth };
            return host;
        }

        protected override void UpdateView(ToolStripItem view, bool inMenu)
        {
            if (view is ToolStripControlHost)
            {
                view.Enabled = Enabled;
                view.Visible = Visibility != BarItemVisibility.Never;
                return;
            }
            base.UpdateView(view, inMenu);
        }
    }
}
