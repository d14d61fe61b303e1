using System.Drawing;

namespace CustomControls.Constants
{
    /// <summary>
    /// The colours the program's controls share for an active, an inactive and a warning state.
    /// </summary>
    public static class AppearanceColor
    {
        public static readonly Color ActiveColor = Color.FromArgb(198, 239, 206);
        public static readonly Color InactiveColor = Color.FromArgb(128, 128, 128);
        public static readonly Color WarningColor = Color.Red;
    }
}
