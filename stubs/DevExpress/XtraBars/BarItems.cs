// Stand-in for DevExpress: bar items (DevExpress.XtraBars), shown as Windows Forms tool-strip and menu items that raise ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarStaticItemSize { None, Content, Spring }
    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16, Visible = 32 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class BarItemImageOptions
    {
        private readonly BarItem _owner;
        private Image _image, _largeImage;
        private int _imageIndex = -1, _largeImageIndex = -1;

        internal BarItemImageOptions(BarItem owner)
        {
            _owner = owner;
        }

        public Image Image { get { return _image; } set { _image = value; _owner.UpdateViews(); } }
        public Image LargeImage { get { return _largeImage; } set { _largeImage = value; _owner.UpdateViews(); } }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; _owner.UpdateViews(); } }
        public int LargeImageIndex { get { return _largeImageIndex; } set { _largeImageIndex = value; _owner.UpdateViews(); } }
        /// <summary>
        /// Stored only: UpdateView never draws it, where DevExpress shows the SVG image on the
        /// item.
        /// </summary>
        public object SvgImage { get; set; }
    }

    /// <summary>
    /// A command shown by each of its links. Every link makes its own ToolStripItem; property changes
    /// update all of them.
    /// </summary>
    public partial class BarItem : Component
    {
        private string _caption = string.Empty;
        private bool _enabled = true;
        private BarItemVisibility _visibility = BarItemVisibility.Always;
        private readonly List<ToolStripItem> _views = new List<ToolStripItem>();

        public BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
            Links = new BarItemLinkCollection(null);
        }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        /// <summary>
        /// Never raised in this stub, unlike DevExpress, which raises it on a double click.
        /// </summary>
        public event ItemClickEventHandler ItemDoubleClick;

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public int Width { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItemImageOptions ImageOptions { get; private set; }

        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public int LargeImageIndex { get { return ImageOptions.LargeImageIndex; } set { ImageOptions.LargeImageIndex = value; } }

        /// <summary>The places (bars, sub items, menus) this item is shown in.</summary>
        public BarItemLinkCollection Links { get; private set; }

        public virtual string Caption { get { return _caption; } set { _caption = value ?? string.Empty; UpdateViews(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get { return _visibility; } set { _visibility = value; UpdateViews(); } }

        public void PerformClick()
        {
            OnClick(null);
        }

        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!Enabled)
                return;
            ItemEventArgsRaise(link);
        }

        private void ItemEventArgsRaise(BarItemLink link)
        {
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            // Raised here on the click, together with ItemClick, unlike DevExpress, which raises
            // ItemPress when the mouse button goes down.
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(this, e);
        }

        /// <summary>Creates the item that shows this bar item in a tool strip or, when inMenu, in a drop-down menu.</summary>
        protected internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => OnClick(link);
            return view;
        }

        internal ToolStripItem MakeView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = CreateView(link, inMenu);
            view.Tag = link;
            _views.Add(view);
            view.Disposed += (s, e) => _views.Remove(view);
            UpdateView(view, inMenu);
            return view;
        }

        internal void UpdateViews()
        {
            foreach (ToolStripItem view in _views.ToList())
                UpdateView(view, view.Owner is ToolStripDropDown);
        }

        protected virtual void UpdateView(ToolStripItem view, bool inMenu)
        {
            view.Text = Caption;
            view.Enabled = Enabled;
            view.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            view.ToolTipText = string.IsNullOrEmpty(Hint) ? Caption : Hint;
            Image image = ImageOptions.Image ?? ImageOptions.LargeImage ?? ImageFromList();
            view.Image = image;
            if (!inMenu)
            {
                bool large = ImageOptions.LargeImage != null || this is BarLargeButtonItem;
                view.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
                    : (PaintStyle == BarItemPaintStyle.Standard && !large && !string.IsNullOrEmpty(Caption) && Links.Count > 0 && Links[0].Bar != null && !Links[0].Bar.IsStatusBar) ? ToolStripItemDisplayStyle.Image
                    : ToolStripItemDisplayStyle.ImageAndText;
                if (large && image != null)
                {
                    view.TextImageRelation = TextImageRelation.ImageAboveText;
                    view.ImageScaling = ToolStripItemImageScaling.None;
                }
            }
            view.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        private Image ImageFromList()
        {
            if (Manager == null)
                return null;
            ImageList list = (ImageOptions.LargeImageIndex >= 0 ? Manager.LargeImages : Manager.Images) as ImageList;
            int index = ImageOptions.LargeImageIndex >= 0 ? ImageOptions.LargeImageIndex : ImageOptions.ImageIndex;
            if (list == null && Manager.Images is ImageList) { list = (ImageList)Manager.Images; index = ImageOptions.ImageIndex; }
            return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }

        internal BarItemLink NewLink(IBarLinkOwner owner)
        {
            BarItemLink link = this is BarButtonItem ? new BarButtonItemLink(this, owner) : new BarItemLink(this, owner);
            Links.AddLink(link);
            return link;
        }
    }

    public partial class BarBaseButtonItem : BarItem
    {
        private bool _down;

        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }

        public event ItemClickEventHandler DownChanged;

        public virtual bool Down
        {
            get { return _down; }
            set
            {
                if (_down == value)
                    return;
                _down = value;
                if (value)
                    ReleaseGroup();
                UpdateViews();
                DownChanged?.Invoke(this, new ItemClickEventArgs(this, null));
                OnDownChanged();
            }
        }

        protected virtual void OnDownChanged() { }

        /// <summary>Items sharing a non-zero GroupIndex behave as radio buttons: pressing one releases the others.</summary>
        private void ReleaseGroup()
        {
            if (GroupIndex == 0)
                return;
            IEnumerable<BarItem> siblings = Links.Select(l => l.Owner).Where(o => o != null).SelectMany(o => o.ItemLinks.Select(l => l.Item));
            if (Manager != null)
                siblings = siblings.Concat(Manager.Items);
            foreach (BarBaseButtonItem other in siblings.OfType<BarBaseButtonItem>().Distinct().ToList())
            {
                if (other != this && other.GroupIndex == GroupIndex)
                    other.Down = false;
            }
        }

        protected override void UpdateView(ToolStripItem view, bool inMenu)
        {
            base.UpdateView(view, inMenu);
            if (view is ToolStripButton) ((ToolStripButton)view).Checked = _down;
            if (view is ToolStripMenuItem) ((ToolStripMenuItem)view).Checked = _down;
        }
    }

    public partial class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }

        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupControl DropDownControl { get; set; }
        /// <summary>
        /// Ignored by CreateView, which builds the drop-down whatever this says, unlike DevExpress,
        /// where false disables the drop-down part.
        /// </summary>
        public bool DropDownEnabled { get; set; } = true;

        protected internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
            {
                if (!Down || AllowAllUp || GroupIndex == 0)
                    Down = !Down;
            }
            base.OnClick(link);
        }

        protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            // Only a PopupMenu gives a drop-down here. Any other DropDownControl, such as a
            // PopupControlContainer that DevExpress accepts, leaves the button plain.
            PopupMenu menu = DropDownControl as PopupMenu;
            if (menu == null || ButtonStyle != BarButtonStyle.DropDown && !ActAsDropDown)
                return base.CreateView(link, inMenu);
            if (inMenu)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDownOpening += (s, e) => menu.Fill(item.DropDownItems);
                if (!ActAsDropDown) item.Click += (s, e) => OnClick(link);
                return item;
            }
            ToolStripDropDownItem view = ActAsDropDown ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripSplitButton();
            view.DropDownItems.Add(new ToolStripSeparator());
            view.DropDownOpening += (s, e) => menu.Fill(view.DropDownItems);
            if (view is ToolStripSplitButton)
                ((ToolStripSplitButton)view).ButtonClick += (s, e) => OnClick(link);
            return view;
        }
    }

    public partial class BarLargeButtonItem : BarButtonItem
    {
        public BarLargeButtonItem() { }

        public BarLargeButtonItem(BarManager manager, string caption) : base(manager, caption) { }

        public int CaptionAlignment { get; set; }
        public Size MinSize { get; set; }
    }

    public partial class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem() { }

        public BarCheckItem(BarManager manager, bool isChecked)
        {
            Manager = manager;
            manager?.Items.Add(this);
            Checked = isChecked;
        }

        public event ItemClickEventHandler CheckedChanged;

        public DevExpress.XtraBars.CheckBoxVisibility CheckBoxVisibility { get; set; }

        public bool Checked { get { return Down; } set { Down = value; } }

        protected override void OnDownChanged()
        {
            CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
        }

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled)
                return;
            if (!Checked || GroupIndex == 0 || AllowAllUp)
                Checked = !Checked;
            base.OnClick(link);
        }
    }

    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public partial class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public StringAlignment TextAlignment { get; set; }
        public bool AllowRightClickInMenu { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }

        protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (inMenu)
                return base.CreateView(link, inMenu);
            ToolStripLabel label = new ToolStripLabel();
            label.Click += (s, e) => OnClick(link);
            return label;
        }
    }

    public partial class BarHeaderItem : BarStaticItem
    {
    }

    /// <summary>Items that hold their own list of links (sub menus).</summary>
    public interface IBarLinkOwner
    {
        BarItemLinkCollection ItemLinks { get; }
    }

    public partial class BarCustomContainerItem : BarItem, IBarLinkOwner
    {
        public BarCustomContainerItem()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(this);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; private set; }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
                ItemLinks.Add(item);
        }

        public BarItemLink InsertItem(BarItemLink before, BarItem item)
        {
            BarItemLink link = item.NewLink(this);
            int index = before == null ? ItemLinks.Count : Math.Max(0, ItemLinks.IndexOf(before));
            ItemLinks.InsertLink(index, link);
            return link;
        }

        public void ClearLinks()
        {
            ItemLinks.Clear();
        }

        public void RemoveLink(BarItemLink link)
        {
            ItemLinks.Remove(link);
        }

        protected internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            view.DropDownItems.Add(new ToolStripSeparator());
            view.DropDownOpening += (s, e) =>
            {
                Popup?.Invoke(this, EventArgs.Empty);
                BarItemLinkCollection.Fill(ItemLinks, view.DropDownItems);
            };
            view.DropDownClosed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return view;
        }
    }

    public partial class BarSubItem : BarCustomContainerItem
    {
        public BarSubItem() { }

        public BarSubItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }

        public BarMenuAppearance MenuAppearance { get; } = new BarMenuAppearance();
    }

    public partial class BarMenuAppearance
    {
        public AppearanceObject HeaderItemAppearance { get; } = new AppearanceObject();
        public AppearanceObject SideStrip { get; } = new AppearanceObject();
        public AppearanceObject Menu { get; } = new AppearanceObject();
    }

    public partial class BarItemLink
    {
        internal BarItemLink(BarItem item, IBarLinkOwner owner)
        {
            Item = item;
            Owner = owner;
        }

        public BarItem Item { get; private set; }
        public IBarLinkOwner Owner { get; private set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemPaintStyle PaintStyle { get; set; }

        /// <summary>The bar the link is on, when it is on a bar.</summary>
        public Bar Bar { get { return Owner as Bar; } }

        public string Caption { get { return Item.Caption; } }
        public object Data { get; set; }
    }

    public partial class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> _links = new List<BarItemLink>();
        private readonly IBarLinkOwner _owner;

        internal BarItemLinkCollection(IBarLinkOwner owner)
        {
            _owner = owner;
        }

        internal event EventHandler Changed;

        public int Count { get { return _links.Count; } }
        public BarItemLink this[int index] { get { return _links[index]; } }

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item.NewLink(_owner);
            _links.Add(link);
            Changed?.Invoke(this, EventArgs.Empty);
            return link;
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = Add(item);
            link.BeginGroup = beginGroup;
            return link;
        }

        internal void AddLink(BarItemLink link)
        {
            _links.Add(link);
        }

        internal void InsertLink(int index, BarItemLink link)
        {
            _links.Insert(index, link);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public int IndexOf(BarItemLink link) { return _links.IndexOf(link); }

        public void Remove(BarItemLink link)
        {
            if (_links.Remove(link))
                link.Item.Links._links.Remove(link);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void Clear()
        {
            foreach (BarItemLink link in _links)
                link.Item.Links._links.Remove(link);
            _links.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator<BarItemLink> GetEnumerator() { return _links.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return _links.GetEnumerator(); }

        /// <summary>Replaces the items of a drop-down with the views of these links.</summary>
        internal static void Fill(BarItemLinkCollection links, ToolStripItemCollection target)
        {
            foreach (ToolStripItem old in target.Cast<ToolStripItem>().ToList())
                old.Dispose();
            target.Clear();
            foreach (BarItemLink link in links)
            {
                if (!link.Visible)
                    continue;
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(link.Item.MakeView(link, true));
            }
        }
    }

    /// <summary>The links a designer lists for a bar, sub item or popup menu.</summary>
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup) : this(item, beginGroup) { }

        /// <summary>
        /// The userDefine and caption arguments are dropped, so the link shows the item's caption,
        /// unlike DevExpress, where a user-defined caption shows on the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup) : this(item, beginGroup) { }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) : this(item, beginGroup)
        {
            PaintStyle = paintStyle;
        }

        /// <summary>
        /// Only beginGroup, visible and paintStyle are kept here. The caption, width and glyph that
        /// DevExpress applies to the link when userDefine names them are dropped.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(item, beginGroup)
        {
            PaintStyle = paintStyle;
            Visible = visible;
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; private set; } = true;
        public BarItemPaintStyle PaintStyle { get; private set; }
    }

    public partial class LinksInfo : List<LinkPersistInfo>
    {
        private readonly IBarLinkOwner _owner;

        internal LinksInfo(IBarLinkOwner owner)
        {
            _owner = owner;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            base.AddRange(infos);
            foreach (LinkPersistInfo info in infos)
            {
                BarItemLink link = _owner.ItemLinks.Add(info.Item, info.BeginGroup);
                link.Visible = info.Visible;
                link.PaintStyle = info.PaintStyle;
            }
        }
    }
}
