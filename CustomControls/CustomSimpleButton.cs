using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The push button of the program's panels.
    /// </summary>
    public class CustomSimpleButton : SimpleButton
    {
    }
}
