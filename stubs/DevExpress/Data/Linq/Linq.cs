// Stand-in for DevExpress: the DevExpress.Data.Linq namespaces, which the filter code imports but uses nothing from.
namespace DevExpress.Data.Linq
{
    internal static class LinqNamespace { }
}

namespace DevExpress.Data.Linq.Helpers
{
    internal static class LinqHelpersNamespace { }
}
