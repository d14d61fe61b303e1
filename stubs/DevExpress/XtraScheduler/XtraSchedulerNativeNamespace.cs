// Stand-in for DevExpress: the XtraScheduler.Native namespace, imported by files that name nothing in it.
namespace DevExpress.XtraScheduler.Native
{
    internal static class XtraSchedulerNativeNamespace { }
}
