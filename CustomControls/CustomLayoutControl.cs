using DevExpress.XtraLayout;

namespace CustomControls
{
    /// <summary>
    /// The layout control of the program's panels and forms, without the customization menu.
    /// </summary>
    public class CustomLayoutControl : LayoutControl
    {
        public CustomLayoutControl()
        {
            AllowCustomizationMenu = false;
        }
    }
}
