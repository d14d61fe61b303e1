// Stand-in for DevExpress: the LinkPersistInfo constructor that the designer writes for a link with a width.
namespace DevExpress.XtraBars
{
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(userDefine, item, caption, beginGroup, visible, mostRecentlyUsed, width, null, BarItemPaintStyle.Standard)
        {
        }
    }
}
