// Stand-in for DevExpress: namespaces the program imports and the language info of characters and the spell checker's culture.
using System.Globalization;

namespace DevExpress.XtraRichEdit.Model
{
    public struct LangInfo
    {
        public LangInfo(CultureInfo latin, CultureInfo bidi, CultureInfo eastAsia)
        {
            Latin = latin;
            Bidi = bidi;
            EastAsia = eastAsia;
        }

        public CultureInfo Latin { get; }
        public CultureInfo Bidi { get; }
        public CultureInfo EastAsia { get; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public partial class CharacterProperties
    {
        public DevExpress.XtraRichEdit.Model.LangInfo? Language { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native.Implementation
{
    internal static class ImplementationNamespace { }
}

namespace DevExpress.XtraExport
{
    internal static class XtraExportNamespace { }
}

namespace DevExpress.Utils.Commands
{
    internal static class CommandsNamespace { }
}

namespace DevExpress.XtraReports.Services
{
    internal static class ServicesNamespace { }
}

namespace DevExpress.Office.Model
{
    internal static class ModelNamespace { }
}

namespace DevExpress.XtraSpellChecker
{
    public partial class SpellChecker
    {
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
    }
}

namespace DevExpress.Utils
{
    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null)
                throw new System.ArgumentNullException(name);
        }
    }
}
