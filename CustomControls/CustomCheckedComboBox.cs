using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The multiple-choice list editor of the program's filters.
    /// </summary>
    public class CustomCheckedComboBox : CheckedComboBoxEdit
    {
    }
}
