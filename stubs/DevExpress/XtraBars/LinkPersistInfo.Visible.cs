// Stand-in for DevExpress: the designer's link form that says whether the linked item shows.
namespace DevExpress.XtraBars
{
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool visible, BarItem item, bool beginGroup) : this(item, beginGroup)
        {
            Visible = visible;
        }
    }
}
