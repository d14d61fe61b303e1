using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// A text editor whose value has no leading or trailing blanks: the text is trimmed when the
    /// editor is left.
    /// </summary>
    public class TrimEdit : TextEdit
    {
        protected override void OnEditorLeave()
        {
            string trimmed = Text == null ? string.Empty : Text.Trim();
            if (trimmed != Text)
            {
                Text = trimmed;
            }

            base.OnEditorLeave();
        }
    }
}
