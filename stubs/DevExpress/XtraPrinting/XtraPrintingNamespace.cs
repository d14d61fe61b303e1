// Stand-in for DevExpress: the DevExpress.XtraPrinting namespace, which the report utilities import; members are added where they are called.
namespace DevExpress.XtraPrinting
{
    internal static class XtraPrintingNamespace { }
}
