using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using SoldeLin.Notes.Classes;

namespace SoldeLin.Email.Controls
{
    /// <summary>
    /// The files attached to a note (its file headers), with a notice when some could not be added.
    /// </summary>
    public class EmailAttachmentsGridControl : BaseGridControl
    {
        private readonly Label _errorLabel;

        public EmailAttachmentsGridControl()
        {
            _errorLabel = new Label
            {
                Dock = DockStyle.Top,
                Height = 20,
                Visible = false,
                ForeColor = System.Drawing.Color.DarkRed,
                Text = "Some attachments were not added because of their size or your rights."
            };
            Controls.Add(_errorLabel);
        }

        /// <summary>
        /// The name of the layout the grid would save its columns under.
        /// </summary>
        public string ParentName { get; set; }

        public void BindEmailAttachments(NoteEditPresenter presenter)
        {
            DataSource = presenter.NoteHeader.FileHeaders.ToList();
        }

        public void ShowErrorPanel()
        {
            _errorLabel.Visible = true;
        }

        /// <summary>
        /// Every attached file needs a description.
        /// </summary>
        public bool ValidateData()
        {
            var headers = DataSource as System.Collections.Generic.IEnumerable<FileHeader>;
            return headers == null || headers.All(h => !string.IsNullOrWhiteSpace(h.Description));
        }
    }
}
