using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The number editor of the program's panels.
    /// </summary>
    public class CustomSpinEdit : SpinEdit
    {
    }
}
