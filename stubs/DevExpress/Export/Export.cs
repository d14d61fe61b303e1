// Stand-in for DevExpress: the DevExpress.Export namespace, which the date range filter imports but uses nothing from.
namespace DevExpress.Export
{
    internal static class ExportNamespace { }
}
