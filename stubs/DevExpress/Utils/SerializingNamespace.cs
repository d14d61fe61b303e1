// Stand-in for DevExpress: the Utils.Serializing namespace, imported by files that name nothing in it.
namespace DevExpress.Utils.Serializing
{
    internal static class UtilsSerializingNamespace { }
}
