/*
 * Lays out in code, without a designer, a control bound to an Entities.Email through the base
 * bindingSource. It has five text rows (To, CC, BCC, Subject, attachment paths) with their Primary
 * boxes and three option checks. Code may merge more files or addresses into the bound e-mail, and
 * ResetCurrentItem then refreshes the boxes. GetDetails reads the entered values back as template
 * details, and ValidateData marks a missing recipient, any malformed address or a missing subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using ActionsShared.Classes;
using CustomControls;
using Entities;

namespace SoldeLin.Email.Controls
{
    /// <summary>
    /// The e-mail of a note: recipients, subject, files to attach (';'-separated paths) and the
    /// sending options. A send needs a recipient, valid addresses and a subject.
    /// </summary>
    public class EmailEditControl : BaseDataContainerControl
    {
        private readonly TextBox _toTextBox;
        private readonly TextBox _ccTextBox;
        private readonly TextBox _bccTextBox;
        private readonly TextBox _subjectTextBox;
        private readonly TextBox _attachmentsTextBox;
        /// <summary>
        /// The Primary boxes are not bound to the e-mail; only GetDetails reads them.
        /// </summary>
        private readonly CheckBox _toPrimaryCheckBox;
        private readonly CheckBox _ccPrimaryCheckBox;
        private readonly CheckBox _highPriorityCheckBox;
        private readonly CheckBox _readReceiptCheckBox;
        private readonly CheckBox _deliveryReceiptCheckBox;
        private readonly ErrorProvider _errorProvider;
        private bool _disableEmailAddressBoxes;

        public EmailEditControl()
        {
            // AddRow always creates a Primary box; the rows other than To and CC hide theirs.
            _toTextBox = AddRow("To", 0, "SendTo", out _toPrimaryCheckBox);
            _ccTextBox = AddRow("CC", 1, "CCTo", out _ccPrimaryCheckBox);
            CheckBox unused;
            _bccTextBox = AddRow("BCC", 2, "BCCTo", out unused);
            unused.Visible = false;
            _subjectTextBox = AddRow("Subject", 3, "Subject", out unused);
            unused.Visible = false;
            _attachmentsTextBox = AddRow("Attach", 4, "Attachments", out unused);
            unused.Visible = false;
            _highPriorityCheckBox = AddCheck("High priority", 0, "IsHighPriority");
            _readReceiptCheckBox = AddCheck("Read receipt", 1, "RequestReadReceipt");
            _deliveryReceiptCheckBox = AddCheck("Delivery receipt", 2, "RequestDeliveryReceipt");
            _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            // The check row sits at top 133 (3 + 5 × 26), and 165 leaves room below it.
            Height = 165;
            FirstToFocus = _toTextBox;
            _subjectTextBox.KeyDown += (s, e) =>
            {
                // Tab in the subject jumps to TabToNext and the key is swallowed. Without
                // TabToNext, the normal tab order applies.
                if (e.KeyCode == Keys.Tab && TabToNext != null)
                {
                    TabToNext.Focus();
                    e.SuppressKeyPress = true;
                }
            };
        }

        /// <summary>
        /// The control the last field tabs on to.
        /// </summary>
        public Control TabToNext { get; set; }

        /// <summary>
        /// Locks the address boxes (a template sending to set addresses).
        /// </summary>
        public bool DisableEmailAddressBoxes
        {
            get { return _disableEmailAddressBoxes; }
            set
            {
                _disableEmailAddressBoxes = value;
                // BCC is locked along with To and CC; the subject and attachments stay editable.
                _toTextBox.ReadOnly = _ccTextBox.ReadOnly = _bccTextBox.ReadOnly = value;
            }
        }

        private Entities.Email Email
        {
            get { return DataSource as Entities.Email; }
        }

        /// <summary>
        /// The To box shows an address set on the e-mail after it was bound (the primary contact's).
        /// </summary>
        protected override void OnDataSourceAssigned(object sender, EventArgs e)
        {
            Entities.Email email = Email;
            if (email != null)
            {
                ((System.ComponentModel.INotifyPropertyChanged)email).PropertyChanged += (s, a) =>
                {
                    // The box's own binding writes SendTo on each keystroke, which raises this
                    // event again. The comparison (null treated as empty) skips that echo so the
                    // text is not reset while typing.
                    if (a.PropertyName == "SendTo" && _toTextBox.Text != (email.SendTo ?? string.Empty))
                        _toTextBox.Text = email.SendTo;
                };
            }
            base.OnDataSourceAssigned(sender, e);
        }

        public void AddFileAttachments(List<string> fileAttachments)
        {
            // Does nothing when there is no e-mail or the list is null or empty.
            if (Email == null || fileAttachments == null || !fileAttachments.Any())
                return;

            // Paths are deduplicated case-sensitively and joined with ';'. Example: "a.pdf; b.doc"
            // plus b.doc and c.txt gives "a.pdf;b.doc;c.txt".
            var files = SplitList(Email.Attachments).Concat(fileAttachments).Distinct();
            Email.Attachments = string.Join(";", files);
            // The e-mail was changed directly, so the bound boxes are told to reread it.
            bindingSource.ResetCurrentItem();
        }

        public void AddAdditionalEmails(List<EmailTo> additionalEmails)
        {
            if (Email == null || additionalEmails == null || !additionalEmails.Any())
                return;

            var addresses = SplitList(Email.SendTo).Concat(additionalEmails.Select(a => a.EmailAddress)).Distinct(StringComparer.OrdinalIgnoreCase);
            Email.SendTo = string.Join("; ", addresses);
            bindingSource.ResetCurrentItem();
        }

        /// <summary>
        /// The control's values as a template's e-mail details.
        /// </summary>
        public EmailDetails GetDetails()
        {
            // Takes the text from the boxes rather than from the e-mail.
            return new EmailDetails
            {
                ToAddress = new EmailAddressDetails { CustomerEmail = _toPrimaryCheckBox.Checked, SpecificEmail = _toTextBox.Text },
                CcAddress = new EmailAddressDetails { CustomerEmail = _ccPrimaryCheckBox.Checked, SpecificEmail = _ccTextBox.Text },
                HighPriority = _highPriorityCheckBox.Checked,
                ReadReceipt = _readReceiptCheckBox.Checked,
                DeliveryReceipt = _deliveryReceiptCheckBox.Checked
            };
        }

        public override bool ValidateData()
        {
            base.ValidateData();
            // Clears the previous marks so that each run shows only the current errors.
            _errorProvider.Clear();

            bool valid = true;
            // The recipient rule checks the bound SendTo, while the format check below reads the
            // box text.
            if (Email == null || string.IsNullOrWhiteSpace(Email.SendTo))
            {
                _errorProvider.SetError(_toTextBox, "A recipient is required.");
                valid = false;
            }
            foreach (TextBox box in new[] { _toTextBox, _ccTextBox, _bccTextBox })
            {
                // Only the first bad address in each box is reported, and an empty box passes
                // because SplitList yields nothing for it.
                string bad = SplitList(box.Text).FirstOrDefault(a => !IsAddress(a));
                if (bad != null)
                {
                    _errorProvider.SetError(box, string.Format("'{0}' is not an e-mail address.", bad));
                    valid = false;
                }
            }
            if (Email == null || string.IsNullOrWhiteSpace(Email.Subject))
            {
                _errorProvider.SetError(_subjectTextBox, "A subject is required.");
                valid = false;
            }
            return valid;
        }

        private static IEnumerable<string> SplitList(string text)
        {
            return (text ?? string.Empty).Split(';', ',').Select(a => a.Trim()).Where(a => a.Length > 0);
        }

        private static bool IsAddress(string text)
        {
            try
            {
                return new MailAddress(text).Address == text;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private TextBox AddRow(string caption, int row, string field, out CheckBox primaryCheckBox)
        {
            // Rows are 26 pixels apart; row 2, for example, starts at top 55.
            int top = 3 + row * 26;
            Controls.Add(new Label { Text = caption, Left = 3, Top = top + 3, Width = 55 });
            var box = new TextBox { Left = 60, Top = top, Width = 330, Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right };
            box.DataBindings.Add("Text", bindingSource, field, true, DataSourceUpdateMode.OnPropertyChanged);
            primaryCheckBox = new CheckBox { Text = "Primary", Left = 395, Top = top, Width = 70, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Controls.Add(box);
            Controls.Add(primaryCheckBox);
            return box;
        }

        private CheckBox AddCheck(string caption, int column, string field)
        {
            // All checks share the row below the text rows (top 133), 120 pixels apart; column 2
            // starts at left 300.
            var check = new CheckBox { Text = caption, Left = 60 + column * 120, Top = 3 + 5 * 26, Width = 115 };
            check.DataBindings.Add("Checked", bindingSource, field, true, DataSourceUpdateMode.OnPropertyChanged);
            Controls.Add(check);
            return check;
        }
    }
}
