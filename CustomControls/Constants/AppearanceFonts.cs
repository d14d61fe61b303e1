using System.Drawing;
using DevExpress.XtraBars;

namespace CustomControls.Constants
{
    /// <summary>
    /// The fonts the program's controls share.
    /// </summary>
    public static class AppearanceFonts
    {
        public static readonly Font Normal = SystemFonts.DefaultFont;
        public static readonly Font SystemBold = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
        public static readonly Font SystemLarge = new Font(SystemFonts.DefaultFont.FontFamily, 11F);
        public static readonly Font SystemBoldLarge = new Font(SystemFonts.DefaultFont.FontFamily, 11F, FontStyle.Bold);

        /// <summary>
        /// Gives a tool bar's items the shared font; large uses the larger one.
        /// </summary>
        public static void SetUpToolBarFonts(Bar bar, bool large)
        {
            if (bar.ToolStrip != null)
            {
                bar.ToolStrip.Font = large ? SystemLarge : Normal;
            }
        }
    }
}
