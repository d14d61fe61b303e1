/*
 * Edits a NoteHeader assigned as DataSource. The description box is bound through bindingSource,
 * and the tags label is redrawn from the header's Tags whenever a header is assigned or the tags
 * change. ValidateData flags a blank description. A caller can title a blank call-center note from
 * its call data, show or hide the template button, and merge in tags. When the DataSource is not a
 * NoteHeader, these methods leave the header alone, and ValidateData reports invalid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;

namespace SoldeLin.Notes.Controls
{
    /// <summary>
    /// The heading of a note thread: its description (required) and its tags.
    /// </summary>
    public class NoteHeaderEditControl : BaseDataContainerControl
    {
        private readonly TextBox _descriptionTextBox;
        private readonly Label _tagsLabel;
        private readonly Button _tagsButton;
        private readonly Button _useTemplateButton;
        private readonly ErrorProvider _errorProvider;

        public NoteHeaderEditControl()
        {
            var label = new Label { Text = "Description", AutoSize = true, Left = 3, Top = 6 };
            _descriptionTextBox = new TextBox { Left = 80, Top = 3, Width = 300, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            // OnPropertyChanged pushes every keystroke into Description, so ValidateData sees the
            // typed text even while the box still has focus.
            _descriptionTextBox.DataBindings.Add("Text", bindingSource, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            _tagsButton = new Button { Text = "Tags...", Left = 3, Top = 30, Width = 70 };
            _tagsButton.Click += TagsClick;
            _tagsLabel = new Label { Left = 80, Top = 34, Width = 300, AutoEllipsis = true };
            _useTemplateButton = new Button { Text = "Use Template", Left = 390, Top = 30, Width = 90 };
            Controls.AddRange(new Control[] { label, _descriptionTextBox, _tagsButton, _tagsLabel, _useTemplateButton });
            _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            Height = 60;
            FirstToFocus = _descriptionTextBox;
        }

        private NoteHeader NoteHeader
        {
            get { return DataSource as NoteHeader; }
        }

        /// <summary>
        /// A call-center note is titled after its caller when it has no description yet.
        /// </summary>
        public void ShowCallCenter(bool show)
        {
            // Only a description that is empty or whitespace is filled, and only when call data
            // exists. The caller's name is used, falling back to the formatted phone number when
            // the name is blank, so a call with no name gives "Call from " followed by the number.
            if (show && NoteHeader != null && NoteHeader.CallData != null && string.IsNullOrWhiteSpace(NoteHeader.Description))
            {
                NoteHeader.Description = string.Format("Call from {0}", string.IsNullOrWhiteSpace(NoteHeader.CallData.CallerName) ? NoteHeader.CallData.FormattedPhoneNumber : NoteHeader.CallData.CallerName);
                // The description was set on the object rather than through the box, so the
                // binding is reset to show it.
                bindingSource.ResetCurrentItem();
            }
        }

        public void ShowUseTemp(bool show)
        {
            _useTemplateButton.Visible = show;
        }

        /// <summary>
        /// Adds the given tags to the thread, each once.
        /// </summary>
        public void SetTags(TrackableCollection<Tag> tags)
        {
            if (NoteHeader == null || tags == null)
                return;

            // Tags are matched by UID, so a tag already on the thread is skipped, and copies carry
            // only UID and DisplayName. The filter runs lazily against the growing list, so a UID
            // repeated in the input is still added only once.
            foreach (Tag tag in tags.Where(t => NoteHeader.Tags.All(n => n.UID != t.UID)))
            {
                NoteHeader.Tags.Add(new Tag { UID = tag.UID, DisplayName = tag.DisplayName });
            }
            ShowTags();
        }

        protected override void OnDataSourceAssigned(object sender, EventArgs e)
        {
            // Every newly assigned header gets its tags shown at once.
            ShowTags();
            base.OnDataSourceAssigned(sender, e);
        }

        public override bool ValidateData()
        {
            // The base result is ignored: only the description decides validity, and a missing
            // header counts as invalid.
            base.ValidateData();
            bool valid = NoteHeader != null && !string.IsNullOrWhiteSpace(NoteHeader.Description);
            _errorProvider.SetError(_descriptionTextBox, valid ? string.Empty : "A description is required.");
            return valid;
        }

        private void TagsClick(object sender, EventArgs e)
        {
            // The selector works on the header's own Tags collection, and the label is redrawn
            // only when it returns true.
            if (NoteHeader != null && Classes.FormManager.SelectTags(NoteHeader.Tags))
            {
                ShowTags();
            }
        }

        private void ShowTags()
        {
            // Tags are shown joined by "; ", and no header leaves the label empty.
            _tagsLabel.Text = NoteHeader == null ? string.Empty : Entities.Tag.GetTagsAsDelimitedString(NoteHeader.Tags, "; ");
        }
    }
}
