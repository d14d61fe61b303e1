using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The label of the program's panels.
    /// </summary>
    public class CustomLabel : LabelControl
    {
    }
}
