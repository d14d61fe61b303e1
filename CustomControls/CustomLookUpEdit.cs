using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The list editor of the program's panels: Delete or Backspace clears the value.
    /// </summary>
    public class CustomLookUpEdit : LookUpEdit
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!Properties.ReadOnly && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                EditValue = null;
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }
    }
}
