using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// A combo box whose typed text has no leading or trailing blanks: it is trimmed when the
    /// editor is left.
    /// </summary>
    public class TrimComboBoxEdit : ComboBoxEdit
    {
        protected override void OnEditorLeave()
        {
            string trimmed = Text == null ? string.Empty : Text.Trim();
            if (SelectedIndex < 0 && trimmed != Text)
            {
                Text = trimmed;
            }

            base.OnEditorLeave();
        }
    }
}
