using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The date editor of the program's panels: Delete clears the date.
    /// </summary>
    public class CustomDateEdit : DateEdit
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!Properties.ReadOnly && e.KeyCode == Keys.Delete)
            {
                EditValue = null;
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }
    }
}
