/*
 * Hosts one NoteDisplayControl, filling the form, to show a note thread read-only.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Entities.Constants;
using SoldeLin.Notes.Controls;

namespace SoldeLin.Notes.Forms
{
    /// <summary>
    /// Shows a note thread read-only: given HTML, or the thread's notes loaded by its UID.
    /// </summary>
    public partial class NoteDisplayForm : FMCForm
    {
        public NoteDisplayForm()
        {
            InitializeComponent();
        }

        public NoteDisplayControl DisplayControl
        {
            get { return noteDisplayControl1; }
        }

        /// <summary>
        /// Shows HTML the caller already built and titles the form with the thread's description,
        /// so noteHeader must not be null.
        /// </summary>
        public void Display(NoteHeadersView noteHeader, string noteHtmlText)
        {
            Text = string.Format("Note - {0}", noteHeader.Description);
            noteDisplayControl1.Display(noteHtmlText);
        }

        /// <summary>
        /// Loads the thread by UID with its description as a heading and its newest note included,
        /// under a generic title.
        /// </summary>
        public void Display(Guid uid)
        {
            noteDisplayControl1.ShowLinks = true;
            noteDisplayControl1.Display(NoteLevel.Default, uid, true);
            Text = "Note";
        }
    }
}
