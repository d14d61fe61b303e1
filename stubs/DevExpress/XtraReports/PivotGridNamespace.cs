// Stand-in for DevExpress: the DevExpress.XtraReports.UI.PivotGrid namespace, which the report utilities import; members are added where they are called.
namespace DevExpress.XtraReports.UI.PivotGrid
{
    internal static class PivotGridNamespace { }
}
