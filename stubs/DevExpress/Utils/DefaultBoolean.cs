// Stand-in for DevExpress: DevExpress.Utils.DefaultBoolean.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
