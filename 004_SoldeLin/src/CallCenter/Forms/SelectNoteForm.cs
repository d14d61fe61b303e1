/*
 * Shows the note headers of one entity and lets the user pick one. Call GetNotes with the entity's
 * UID before showing the form, then read SelectedUID after OK.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;

namespace SoldeLin.CallCenter.Forms
{
    /// <summary>
    /// Picks one of an entity's note threads (to append a call to it).
    /// </summary>
    public partial class SelectNoteForm : FMCForm
    {
        public SelectNoteForm()
        {
            InitializeComponent();
        }

        public Guid? SelectedUID
        {
            // Null when no NoteHeadersView is selected, such as for an entity with no notes. OK
            // does not check for this, so callers must test for null even after DialogResult.OK.
            get { return (notesListBox.SelectedItem as NoteHeadersView)?.UID; }
        }

        public void GetNotes(Guid entityUID)
        {
            notesListBox.DisplayMember = "Description";
            notesListBox.DataSource = ProxyManager.ThinDataServiceProxy.GetNoteHeadersViews(entityUID);
        }

        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
