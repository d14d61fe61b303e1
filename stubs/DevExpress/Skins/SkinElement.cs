// Stand-in for DevExpress: SkinElement, a part of a look-and-feel skin; the filter panel only holds a field of this type.
namespace DevExpress.Skins
{
    public class SkinElement
    {
        public string ElementName { get; set; }
    }
}
