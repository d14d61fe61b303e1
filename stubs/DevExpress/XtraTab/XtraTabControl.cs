// Stand-in for DevExpress: XtraTabControl and XtraTabPage, a Windows Forms tab control whose pages can be hidden.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage _selectedPage;

        public XtraTabControl()
        {
            Appearance = new AppearanceObject();
        }

        /// <summary>Raised when another page becomes the selected one.</summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new AppearanceObject Appearance { get; private set; }

        public BorderStyles BorderStyle { get; set; }

        public BorderStyles BorderStylePage { get; set; }

        /// <summary>
        /// ShowTabHeader is only stored in this stub, so the headers stay drawn when it is False,
        /// whereas DevExpress then hides them.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; }

        public TabHeaderLocation HeaderLocation
        {
            get { return (TabHeaderLocation)Enum.Parse(typeof(TabHeaderLocation), Alignment.ToString()); }
            set { Alignment = (TabAlignment)Enum.Parse(typeof(TabAlignment), value.ToString()); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage previous = _selectedPage;
            _selectedPage = SelectedTabPage;
            if (!ReferenceEquals(previous, _selectedPage))
            {
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, _selectedPage));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            _selectedPage = SelectedTabPage;
        }
    }

    public partial class XtraTabPage : TabPage
    {
        private XtraTabControl _owner;
        private int _index;
        private bool _pageVisible = true;

        /// <summary>
        /// A hidden page leaves its control's pages and comes back at its place when shown again.
        /// </summary>
        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value)
                    return;
                _pageVisible = value;
                if (!value && Parent is XtraTabControl owner)
                {
                    _owner = owner;
                    _index = owner.TabPages.IndexOf(this);
                    // A hidden page is taken out of TabPages here, so the collection's count and
                    // indexes shrink while it is hidden; DevExpress keeps hidden pages in TabPages
                    // and only stops showing them.
                    owner.TabPages.Remove(this);
                }
                else if (value && _owner != null)
                {
                    _owner.TabPages.Insert(Math.Min(_index, _owner.TabPages.Count), this);
                }
            }
        }
    }
}
