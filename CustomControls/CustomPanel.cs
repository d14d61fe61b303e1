using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The panel of the program's forms.
    /// </summary>
    public class CustomPanel : PanelControl
    {
    }
}
