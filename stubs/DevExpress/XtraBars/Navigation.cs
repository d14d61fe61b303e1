// Stand-in for DevExpress: TabPane and its pages, on a Windows Forms tab control.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    public partial class NavigationPageBase : TabPage
    {
        public string Caption { get { return Text; } set { Text = value; } }
    }

    public partial class TabNavigationPage : NavigationPageBase
    {
    }

    public partial class TabPane : TabControl, ISupportInitialize
    {
        public TabPane()
        {
            Pages = new PageCollection(this);
        }

        public PageCollection Pages { get; private set; }

        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get { return SelectedTab as NavigationPageBase; }
            set { SelectedTab = value; }
        }

        public int SelectedPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        /// <summary>
        /// Empty here, so nothing waits for EndInit, unlike DevExpress, whose TabPane defers layout
        /// until then.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        public class PageCollection
        {
            private readonly TabPane _owner;

            public PageCollection(TabPane owner)
            {
                _owner = owner;
            }

            public int Count { get { return _owner.TabPages.Count; } }

            public NavigationPageBase this[int index] { get { return (NavigationPageBase)_owner.TabPages[index]; } }

            public void AddRange(NavigationPageBase[] pages)
            {
                foreach (NavigationPageBase page in pages)
                    if (!_owner.TabPages.Contains(page))
                        _owner.TabPages.Add(page);
            }
        }
    }
}
