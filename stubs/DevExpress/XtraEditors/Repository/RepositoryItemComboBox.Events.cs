// Stand-in for DevExpress: RepositoryItemComboBox.SelectedIndexChanged, raised by the combo box editors it makes (the editor is the sender).
using System;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox
    {
        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object editor)
        {
            SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
        }
    }
}
