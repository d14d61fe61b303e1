// Stand-in for DevExpress: the look-and-feel settings; a skin name is kept but Windows Forms draws the controls.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string SkinName { get; set; } = string.Empty;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }
}
