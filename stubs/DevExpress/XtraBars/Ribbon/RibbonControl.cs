// Stand-in for DevExpress: the ribbon, a tab control whose pages show their groups' bar items in a tool strip.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : IBarLinkOwner
    {
        public RibbonPageGroup()
        {
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => Page?.Rebuild();
        }

        public RibbonPageGroup(string text) : this() { Text = text; }

        private bool _visible = true;

        internal RibbonPage Page { get; set; }
        public string Name { get; set; }
        public bool Visible { get { return _visible; } set { _visible = value; Page?.Rebuild(); } }
        public string Text { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool AllowTextClipping { get; set; }
        public BarItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        private readonly RibbonPage _page;

        internal RibbonPageGroupCollection(RibbonPage page) { _page = page; }

        public new void Add(RibbonPageGroup group)
        {
            group.Page = _page;
            base.Add(group);
            _page.Rebuild();
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }
    }

    public class RibbonPage
    {
        private readonly ToolStrip _strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
            Tab = new TabPage();
            Tab.Controls.Add(_strip);
        }

        public RibbonPage(string text) : this() { Text = text; }

        internal TabPage Tab { get; }
        public string Name { get; set; }
        public string Text { get { return Tab.Text; } set { Tab.Text = value; } }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; }

        internal void Rebuild()
        {
            foreach (ToolStripItem old in _strip.Items.Cast<ToolStripItem>().ToList())
                old.Dispose();
            _strip.Items.Clear();
            foreach (RibbonPageGroup group in Groups.Where(g => g.Visible))
            {
                if (_strip.Items.Count > 0)
                    _strip.Items.Add(new ToolStripSeparator());
                foreach (BarItemLink link in group.ItemLinks)
                    _strip.Items.Add(link.Item.MakeView(link, false));
            }
        }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        private readonly Action _changed;

        internal RibbonPageCollection(Action changed) { _changed = changed; }

        public new void Add(RibbonPage page) { base.Add(page); _changed(); }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
                Add(page);
        }
    }

    public class RibbonPageCategory
    {
        private bool _visible = true;

        public RibbonPageCategory()
        {
            Pages = new RibbonPageCollection(() => Ribbon?.Arrange());
        }

        internal RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public System.Drawing.Color Color { get; set; }
        public RibbonPageCollection Pages { get; }
        public bool Visible { get { return _visible; } set { _visible = value; Ribbon?.Arrange(); } }
    }

    public class RibbonPageCategoryCollection : List<RibbonPageCategory>
    {
        private readonly RibbonControl _ribbon;

        internal RibbonPageCategoryCollection(RibbonControl ribbon) { _ribbon = ribbon; }

        public new void Add(RibbonPageCategory category)
        {
            category.Ribbon = _ribbon;
            base.Add(category);
            _ribbon.Arrange();
        }

        public void AddRange(RibbonPageCategory[] categories)
        {
            foreach (RibbonPageCategory category in categories)
                Add(category);
        }
    }

    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, Office2019 }

    public class RibbonControl : Control
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly BarManager _manager = new BarManager();

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            // The height is fixed at 80 pixels here, whereas the DevExpress ribbon works out its
            // own height from its style and content.
            Height = 80;
            Controls.Add(_tabs);
            Pages = new RibbonPageCollection(Arrange);
            Categories = new RibbonPageCategoryCollection(this);
            PageCategories = Categories;
        }

        public BarManagerItems Items => _manager.Items;
        public RibbonPageCollection Pages { get; }
        public RibbonPageCategoryCollection Categories { get; }
        public RibbonPageCategoryCollection PageCategories { get; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// RibbonStyle is only stored and changes nothing drawn here; in DevExpress it switches the
        /// ribbon's whole look between the listed styles.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public bool ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        /// <summary>
        /// ShowPageHeadersMode is a bool in this stub, but in DevExpress it is the
        /// ShowPageHeadersMode enum (Default, Show, Hide, ShowOnMultiplePages), so code assigning
        /// enum values will not build against this stub.
        /// </summary>
        public bool ShowPageHeadersMode { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        /// <summary>
        /// Images and LargeImages are only stored: the stub's tool strip shows no pictures from
        /// them, whereas DevExpress draws item glyphs from these collections.
        /// </summary>
        public object Images { get; set; }
        public object LargeImages { get; set; }

        public RibbonPage SelectedPage
        {
            get { return AllPages().FirstOrDefault(p => p.Tab == _tabs.SelectedTab); }
            set { if (value != null && _tabs.TabPages.Contains(value.Tab)) _tabs.SelectedTab = value.Tab; }
        }

        private IEnumerable<RibbonPage> AllPages() => Pages.Concat(Categories.Where(c => c.Visible).SelectMany(c => c.Pages));

        internal void Arrange()
        {
            TabPage selected = _tabs.SelectedTab;
            _tabs.TabPages.Clear();
            foreach (RibbonPage page in AllPages().Where(p => p.Visible))
                _tabs.TabPages.Add(page.Tab);
            if (selected != null && _tabs.TabPages.Contains(selected))
                _tabs.SelectedTab = selected;
        }
    }
}
