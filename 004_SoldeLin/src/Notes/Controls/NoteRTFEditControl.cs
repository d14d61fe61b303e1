/*
 * Edits a Note assigned as DataSource in a RichTextBox. Content comes in through SetRtf, which
 * clears on empty input, loads RTF when the header is present and otherwise sets plain text.
 * Content goes back through WriteToNote, which copies both RTF and plain text to the note when the
 * editor is validated, on ValidateData, after a mail is filled in and after a stamp is inserted.
 * The right-click menu is rebuilt from Sections each time it opens. CreateSections fills Sections
 * with NOTE, adding CC for call-center notes. The editor's drag events are raised again from this
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CustomControls;
using Entities;
using SoldeLin.Core.Classes;
using SoldeLin.Notes.Classes;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SoldeLin.Notes.Controls
{
    /// <summary>
    /// The text of a note: a rich-text editor bound to a Note, with the stamps of its sections on
    /// the right-click menu. Validating writes the text back to the note; an empty note is refused.
    /// </summary>
    public class NoteRTFEditControl : BaseDataContainerControl
    {
        private readonly RichTextBox _editor;
        private readonly ContextMenuStrip _menu;
        private readonly ErrorProvider _errorProvider;

        public NoteRTFEditControl()
        {
            _editor = new RichTextBox { Dock = DockStyle.Fill, AllowDrop = true, BorderStyle = BorderStyle.None };
            // Raised again with this control as sender, so handlers receive the outer control
            // rather than the inner editor.
            _editor.DragDrop += (s, e) => RTFDragDrop?.Invoke(this, e);
            _editor.DragOver += (s, e) => RTFDragOver?.Invoke(this, e);
            // Leaving the editor writes its content to the note, so the note is current even if
            // ValidateData is never called.
            _editor.Validating += (s, e) => WriteToNote();
            _menu = new ContextMenuStrip();
            _menu.Opening += MenuOpening;
            _editor.ContextMenuStrip = _menu;
            _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            Controls.Add(_editor);
            FirstToFocus = _editor;
        }

        #region Properties

        public event DragEventHandler RTFDragDrop;

        public event DragEventHandler RTFDragOver;

        /// <summary>
        /// A call-center note: its stamps come from the CC section too.
        /// </summary>
        public bool CallCenter { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NoteEditPresenter ParentPresenter { get; set; }

        /// <summary>
        /// The stamp sections offered on the menu; null until CreateSections.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> Sections { get; set; }

        public string RTF
        {
            get { return _editor.Rtf; }
            set { SetRtf(value); }
        }

        /// <summary>
        /// Reading converts the editor's RTF to HTML. Writing keeps only the plain text of the
        /// given HTML, so its formatting is dropped.
        /// </summary>
        public string HtmlText
        {
            get { return CustomControlMethods.ConvertRTF(_editor.Rtf, DevExpress.XtraRichEdit.DocumentFormat.Html); }
            set
            {
                var server = new DevExpress.XtraRichEdit.RichEditDocumentServer { HtmlText = value };
                _editor.Text = server.Text;
            }
        }

        public override string Text
        {
            get { return _editor.Text; }
            set { _editor.Text = value; }
        }

        private Note Note
        {
            get { return DataSource as Note; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces any earlier list, and CC is included only if CallCenter is already true at the
        /// time of the call.
        /// </summary>
        public void CreateSections()
        {
            Sections = new List<string> { "NOTE" };
            if (CallCenter)
            {
                Sections.Add("CC");
            }
        }

        /// <summary>
        /// Unlike assigning the source, this reads only Note.RTF, and an empty RTF clears the
        /// editor.
        /// </summary>
        public void LoadRtfFromDataSource()
        {
            if (Note != null)
            {
                SetRtf(Note.RTF);
            }
        }

        protected override void OnDataSourceAssigned(object sender, EventArgs e)
        {
            // A note of text only (an action's e-mail or text message) shows its text.
            string content = Note == null ? null : string.IsNullOrEmpty(Note.RTF) ? Note.Text : Note.RTF;
            // A note with neither RTF nor text leaves the editor's existing content as it is
            // instead of clearing it.
            if (!string.IsNullOrEmpty(content))
            {
                SetRtf(content);
            }
            base.OnDataSourceAssigned(sender, e);
        }

        /// <summary>
        /// The mail's header lines and body become the note's text.
        /// </summary>
        public void FillFromEmail(Outlook.MailItem mailItem)
        {
            // SentOn is formatted by the current culture, and the mail text goes into the note
            // right away.
            _editor.Text = string.Format("From: {0}\nSent: {1}\nTo: {2}\nSubject: {3}\n\n{4}", mailItem.SenderName, mailItem.SentOn, mailItem.To, mailItem.Subject, mailItem.Body);
            WriteToNote();
        }

        public override bool ValidateData()
        {
            // The note is written first, so it matches the editor even when validation then fails;
            // whitespace-only text is refused.
            WriteToNote();
            bool valid = !string.IsNullOrWhiteSpace(_editor.Text);
            _errorProvider.SetError(this, valid ? string.Empty : "The note cannot be empty.");
            return valid;
        }

        /// <summary>
        /// Leading whitespace is ignored when looking for the {\rtf header, and anything without
        /// the header is taken as plain text, so a plain string is never parsed as RTF.
        /// </summary>
        private void SetRtf(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
            {
                _editor.Clear();
            }
            else if (rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                _editor.Rtf = rtf;
            }
            else
            {
                _editor.Text = rtf;
            }
        }

        private void WriteToNote()
        {
            if (Note != null)
            {
                // Both forms are stored because the HTML history in NoteDisplayControl renders
                // Text, so Text has to match the RTF.
                Note.RTF = _editor.Rtf;
                Note.Text = _editor.Text;
            }
        }

        private void MenuOpening(object sender, CancelEventArgs e)
        {
            // The menu is rebuilt on every opening so stamp changes show up. Sections is created
            // lazily if CreateSections was never called.
            _menu.Items.Clear();
            if (Sections == null)
            {
                CreateSections();
            }
            foreach (string section in Sections)
            {
                var item = new ToolStripMenuItem(section);
                Helpers.AddStampMenuItems(item, section, StampClick);
                _menu.Items.Add(item);
            }
        }

        private void StampClick(object sender, EventArgs e)
        {
            // Stamp items carry their Stamp in Tag, so a click on any other item does nothing. The
            // stamp text replaces the selection or goes in at the caret, and a null text counts as
            // empty, which deletes any selected text.
            Stamp stamp = (sender as ToolStripMenuItem)?.Tag as Stamp;
            if (stamp != null)
            {
                _editor.SelectedText = stamp.Text ?? string.Empty;
                WriteToNote();
            }
        }

        #endregion
    }
}
