/*
 * Tests notes, tasks, emails and texts through the real note forms. NoteFormManager opens a
 * NoteEditForm, OpenNote finds that new form in UpdateManager.FMC, Write fills its header and
 * text, and the form's presenter saves. Results are then read back through the data service proxy,
 * the database or the mail outbox. DialogCloser answers modal dialogs and message boxes that would
 * otherwise block a test, and Reach gets at private fields and handlers by name. SentMail finds a
 * sent message by its subject, so each mail test puts a fresh GUID in its subject.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entities;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.Links.Forms;
using SoldeLin.Notes.Forms;
using SoldeLin.Tasks.Controls;
using SystemShared;
using Xunit;
using NoteFormManager = SoldeLin.Notes.Classes.FormManager;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Closes (or answers) the first visible form that matches, from a timer: the modal loop of a
    /// dialog or a message box keeps the timer running.
    /// </summary>
    internal sealed class DialogCloser : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread's message loop. A modal ShowDialog or
        /// message box keeps pumping that loop, so ticks still arrive while the calling code is
        /// blocked.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 100 };

        public DialogCloser(Func<Form, bool> match, Action<Form> answer)
        {
            _timer.Tick += (s, e) =>
            {
                // Only visible forms count, so a hidden or already closed dialog of the same type
                // is never answered.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    // Stops first, so the answer runs once. Without this, a nested modal loop
                    // started by the answer could let the next tick answer again.
                    _timer.Stop();
                    answer(form);
                }
            };
            _timer.Start();
        }

        public static DialogCloser MessageBoxes()
        {
            // Matches by type name, because the message box form type is not referenced directly.
            // Each match is simply closed.
            return new DialogCloser(f => f.GetType().Name.Contains("MessageBox"), f => f.Close());
        }

        public void Dispose()
        {
            // Disposing stops the timer. If no matching form appeared by then, nothing is
            // answered.
            _timer.Dispose();
        }
    }

    internal static class Reach
    {
        /// <summary>
        /// Walks from the runtime type up through its base types. DeclaredOnly with NonPublic finds
        /// private methods declared on base classes, which a single GetMethod call on the derived
        /// type would miss.
        /// </summary>
        public static object Call(object target, string method, params object[] arguments)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                // GetMethod throws AmbiguousMatchException if one type declares several overloads
                // of this name. The params array is passed as the argument list, so callers pass
                // (sender, e) for event handlers.
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null)
                    return info.Invoke(target, arguments);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>
        /// Same base-class walk as Call, for fields. The value is cast to T, so a wrong T throws
        /// InvalidCastException.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null)
                    return (T)info.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }
    }

    public class NotesTests
    {
        /// <summary>
        /// Fixed UID of the customer record that most tests attach notes to.
        /// </summary>
        internal static readonly Guid Robert = Guid.Parse("c1000000-0000-4000-8000-000000000001");

        public NotesTests()
        {
            TestSession.Start();
        }

        /// <summary>
        /// Snapshots the open note forms, runs the opener and returns the one new form. Single
        /// throws if the opener added none or more than one.
        /// </summary>
        internal static NoteEditForm OpenNote(Func<bool> open)
        {
            var before = UpdateManager.FMC.GetFormsOfType<NoteEditForm>();
            Assert.True(open());
            return UpdateManager.FMC.GetFormsOfType<NoteEditForm>().Except(before).Single();
        }

        internal static NoteHeader Write(NoteEditForm form, string description, string text)
        {
            // The form's Entity is the NoteHeader being edited, so changes here go straight into
            // what the presenter saves.
            var header = (NoteHeader)form.Entity;
            header.Description = description;
            form.RTFControl.Text = text;
            return header;
        }

        [Fact]
        public void A_new_note_for_an_entity_is_saved_and_listed_with_the_entitys_notes()
        {
            NoteEditForm form = OpenNote(() => NoteFormManager.NewNote(Robert, null));
            NoteHeader header = Write(form, "Asked about flood cover", "Robert asked whether flood is covered.");

            form.Presenter.Save();

            NoteHeader saved = ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID);
            Assert.Equal("Asked about flood cover", saved.Description);
            Assert.Equal("Robert asked whether flood is covered.", saved.Notes.Single().Text);
            Assert.Equal(SystemGlobals.User.UID, saved.Notes.Single().EntryUserUID);
            Assert.Contains(ProxyManager.ThinDataServiceProxy.GetNoteHeadersViews(Robert), v => v.UID == header.UID && v.EnteredBy == SystemGlobals.User.DisplayName);
            // A successful save closes or hides the edit form.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void A_note_without_a_description_or_text_is_refused_and_stays_open()
        {
            NoteEditForm form = OpenNote(() => NoteFormManager.NewNote(Robert, null));
            NoteHeader header = Write(form, "", "Text without a heading.");

            // An empty description is refused: nothing is stored under the header's UID.
            form.Presenter.Save();
            Assert.Null(ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID));

            header.Description = "Heading";
            // Whitespace-only text is refused too, and the form stays open for correction.
            form.RTFControl.Text = "  ";
            form.Presenter.Save();
            Assert.Null(ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID));
            Assert.True(form.Visible);

            // Closing an unsaved note raises a message box, which DialogCloser closes so that
            // Close returns.
            using (DialogCloser.MessageBoxes())
            {
                form.Close();
            }
        }

        [Fact]
        public void Appending_to_a_thread_saves_a_second_note_and_keeps_the_first()
        {
            NoteEditForm first = OpenNote(() => NoteFormManager.NewNote(Robert, null));
            NoteHeader header = Write(first, "Renewal questions", "First call.");
            first.Presenter.Save();

            NoteEditForm append = OpenNote(() => NoteFormManager.AppendNote(header.UID, null));
            append.RTFControl.Text = "Second call.";
            append.Presenter.Save();

            // OrderBy makes the check independent of storage order. "First call." sorts before
            // "Second call.", matching the expected array.
            Assert.Equal(new[] { "First call.", "Second call." }, ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID).Notes.Select(n => n.Text).OrderBy(t => t));
        }

        [Fact]
        public void The_notes_window_lists_a_task_saved_from_the_main_window()
        {
            // The notes control is bound to the customer before the task is saved. The listing is
            // read afterwards without another Display call.
            using (var notes = new SoldeLin.Notes.Controls.NoteDesktopControl())
            {
                notes.Display(Robert, "C", SoldeLin.Notes.Controls.NoteSection.Entity);
                // UpdateTaskControls is passed as the new task's callback.
                NoteEditForm form = OpenNote(() => NoteFormManager.NewTask(Robert, UpdateManager.UpdateTaskControls));
                NoteHeader header = Write(form, "Call the adjuster", "Task text.");
                form.Presenter.Save();

                // Reads the private grid's data source to check the new task's header appears in
                // it.
                var listed = (List<NoteHeadersView>)Reach.Field<CustomControls.BaseGridControl>(notes, "_grid").DataSource;
                Assert.Contains(listed, v => v.UID == header.UID);
            }
        }

        [Fact]
        public void A_mandatory_note_cannot_be_closed_before_it_is_saved()
        {
            // Creates a header through the proxy and opens it as a prompt, the kind of note the
            // test expects to be mandatory.
            NoteHeader header = ProxyManager.ThinDataServiceProxy.NewNote(Robert);
            NoteFormManager.NewNoteForPrompt(header.Notes[0]);
            // The prompt form is found by reference equality of its Entity with this header.
            NoteEditForm form = UpdateManager.FMC.GetFormsOfType<NoteEditForm>().Single(f => f.Entity == header);

            using (DialogCloser.MessageBoxes())
            {
                // The close attempt raises a message box, which is dismissed. The form must still
                // be visible afterwards.
                form.Close();
            }
            Assert.True(form.Visible);

            Write(form, "Policy cancelled", "Told the customer about the cancellation.");
            // Once filled in and saved, the header is stored and the form no longer shows.
            form.Presenter.Save();
            Assert.NotNull(ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID));
            Assert.False(form.Visible);
        }

        [Fact]
        public void Marking_a_note_as_task_and_as_email_shows_their_pages_and_turns_save_into_send()
        {
            NoteEditForm form = OpenNote(() => NoteFormManager.NewNote(Robert, null));
            var header = (NoteHeader)form.Entity;

            // Handlers are called with null sender and args: the first turns the task on, the
            // second turns the email on.
            Reach.Call(form, "ToggleTaskClick", null, null);
            Reach.Call(form, "barButtonItem3_ItemClick", null, null);

            Assert.True(header.HasTask);
            Assert.True(header.Notes[0].HasEmail);
            // The email's recipient is filled from the customer's stored address.
            Assert.Equal("rmiller@example.com", header.Notes[0].Email.SendTo);
            // With an email attached, the save button's caption becomes "Send".
            Assert.Equal("Send", Reach.Field<DevExpress.XtraBars.BarItem>(form, "saveButtonItem").Caption);

            // A second toggle turns the task back off.
            Reach.Call(form, "ToggleTaskClick", null, null);
            Assert.False(header.HasTask);
            using (DialogCloser.MessageBoxes())
            {
                form.Close();
            }
        }

        [Fact]
        public void Unmarking_a_saved_task_removes_it_logs_the_removal_and_closes_the_note()
        {
            NoteEditForm first = OpenNote(() => NoteFormManager.NewTask(Robert, null));
            NoteHeader header = Write(first, "Task to drop", "No longer needed.");
            first.Presenter.Save();

            NoteEditForm form = OpenNote(() => NoteFormManager.EditNote(header.UID, null));
            // Toggling the task off on a saved task, then saving, removes it. The message box
            // raised during that save is dismissed.
            Reach.Call(form, "ToggleTaskClick", null, null);
            using (DialogCloser.MessageBoxes())
            {
                form.Presenter.Save();
            }

            Assert.Null(ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID).Task);
            // COUNT(*) comes back as a long, hence 1L. Exactly one TASK deletion activity must be
            // logged for the header.
            Assert.Equal(1L, LettersTests.ThinDb.Scalar("SELECT COUNT(*) FROM Activity WHERE RecordUID = @p0 AND Section = 'TASK' AND ActivityCode = 'D'", header.UID));
            Assert.False(form.Visible);
        }

        [Fact]
        public void A_task_ticked_off_and_on_again_in_one_edit_is_saved_once_with_the_edited_values()
        {
            NoteEditForm first = OpenNote(() => NoteFormManager.NewTask(Robert, null));
            NoteHeader header = Write(first, "Task ticked twice", "Call back.");
            first.Presenter.Save();

            NoteEditForm form = OpenNote(() => NoteFormManager.EditNote(header.UID, null));
            // Off then on within one edit: the save must not insert a second task row.
            Reach.Call(form, "ToggleTaskClick", null, null);
            Reach.Call(form, "ToggleTaskClick", null, null);
            // Sets the task's status combo to "IP" after re-ticking, so the saved task must carry
            // the edited value.
            Reach.Field<ComboBox>(Reach.Field<TaskEditControl>(form, "taskEditControl1"), "_statusComboBox").SelectedValue = "IP";
            form.Presenter.Save();

            Assert.Equal(1L, LettersTests.ThinDb.Scalar("SELECT COUNT(*) FROM Task WHERE NoteHeaderUID = @p0", header.UID));
            Assert.Equal("IP", ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID).Task.Status);
        }

        [Fact]
        public void An_email_ticked_off_and_on_again_sends_what_is_typed_after_and_a_note_left_off_stores_no_email()
        {
            string subject = "Renewal " + Guid.NewGuid().ToString("N");
            NoteEditForm form = OpenNote(() => NoteFormManager.NewNote(Robert, null));
            NoteHeader header = Write(form, "Renewal mail", "Your renewal.");
            // Three clicks toggle on, off, on, so the email ends up on.
            for (int i = 0; i < 3; i++)
                Reach.Call(form, "barButtonItem3_ItemClick", null, null);
            Reach.Field<TextBox>(form.EmailEditControl, "_subjectTextBox").Text = subject;
            Reach.Field<TextBox>(form.EmailEditControl, "_toTextBox").Text = "robert@miller.example";
            form.Presenter.Save();

            // The mail is sent to the address typed after re-ticking.
            Assert.Contains("To: robert@miller.example", SentMail(subject));
            Assert.Equal(subject, ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID).Notes.Single().Email.Subject);

            form = OpenNote(() => NoteFormManager.NewNote(Robert, null));
            header = Write(form, "Not a mail", "Kept as a note.");
            // Two clicks toggle on and off, so this note ends without an email.
            Reach.Call(form, "barButtonItem3_ItemClick", null, null);
            Reach.Call(form, "barButtonItem3_ItemClick", null, null);
            form.Presenter.Save();

            // Adds the header's IsEmail flag to the count of NoteEmail rows for its notes. For
            // example, a flag of 1 and one row would give 2, so 0 means neither is present.
            Assert.Equal(0L, LettersTests.ThinDb.Scalar("SELECT IsEmail + (SELECT COUNT(*) FROM NoteEmail e JOIN Note n ON n.UID = e.NoteUID WHERE n.NoteHeaderUID = @p0) FROM NoteHeader WHERE UID = @p0", header.UID));
        }

        [Fact]
        public void A_new_email_is_sent_with_its_attachment_and_saved_as_an_email_note()
        {
            // A uniquely named temp file stands in as the attachment, so its name can be searched
            // for in the sent mail.
            string file = Path.Combine(Path.GetTempPath(), "quote-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "Quote");
            string subject = "Your quote " + Guid.NewGuid().ToString("N");

            // NewEmail starts the note with the attachment list. The recipient is filled from the
            // customer record.
            NoteEditForm form = OpenNote(() => NoteFormManager.NewEmail(Robert, new List<string> { file }, null, null));
            NoteHeader header = Write(form, "Quote sent", "Please find the quote attached.");
            header.Notes[0].Email.Subject = subject;
            form.Presenter.Save();

            Note saved = ProxyManager.ThinDataServiceProxy.GetNoteHeader(header.UID).Notes.Single();
            // A note started as an email is stored with note type "EML".
            Assert.Equal("EML", saved.NoteType);
            Assert.Equal("rmiller@example.com", saved.Email.SendTo);
            string sent = SentMail(subject);
            Assert.Contains("To: rmiller@example.com", sent);
            Assert.Contains(Path.GetFileName(file), sent);
        }

        internal static string SentMail(string subject)
        {
            // Sent mails are written as .eml files to an Outbox folder under the temp path. Single
            // fails unless exactly one file contains the subject, which is why subjects carry a
            // GUID.
            string outbox = Path.Combine(Path.GetTempPath(), "SoldeLin", "Outbox");
            return Directory.GetFiles(outbox, "*.eml").Select(File.ReadAllText).Single(m => m.Contains(subject));
        }

        [Fact]
        public void Attached_items_are_linked_to_the_note_and_cancel_takes_them_back()
        {
            // The header is built in memory and never saved. Only its Contacts list is checked.
            NoteHeader header = ProxyManager.ThinDataServiceProxy.NewNote(Robert);
            using (var form = new ItemLinkForm())
            {
                form.PopulateItems(header);
                form.Show();
                // The form's private tree control holds a TreeView. The "Contact" node is expected
                // to have exactly one child for this customer.
                TreeView tree = Reach.Field<Control>(form, "itemLinkTreeControl1").Controls.OfType<TreeView>().Single();
                TreeNode contact = tree.Nodes["Contact"].Nodes.Cast<TreeNode>().Single();

                // Ticking the node links a contact whose UID matches the node's Tag.
                contact.Checked = true;
                Assert.Equal((Guid)contact.Tag, header.Contacts.Single().UID);

                // Cancel takes back the links made while the form was open.
                Reach.Call(form, "okCancelControl1_CancelClick", null, null);
                Assert.Empty(header.Contacts);
            }
        }

        [Fact]
        public void The_history_button_shows_and_hides_the_threads_notes_and_gives_the_task_page_back()
        {
            NoteEditForm first = OpenNote(() => NoteFormManager.NewTask(Robert, null));
            NoteHeader header = Write(first, "History", "Earlier entry.");
            first.Presenter.Save();

            NoteEditForm form = OpenNote(() => NoteFormManager.AppendNote(header.UID, null));
            var history = Reach.Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "historyLayoutControlGroup");
            var button = Reach.Field<DevExpress.XtraBars.BarItem>(form, "historyButtonItem");

            // The first click shows the history group and the thread's earlier notes, and switches
            // the caption to "Hide History".
            Reach.Call(form, "HistoryClick", null, null);
            Assert.True(history.Visible);
            Assert.Equal("Hide History", button.Caption);
            Assert.Contains("Earlier entry.", Reach.Field<Notes.Controls.NoteDisplayControl>(form, "noteDisplayControl1").HtmlText);

            // The second click hides history again and must make the task editor visible once
            // more.
            Reach.Call(form, "HistoryClick", null, null);
            Assert.False(history.Visible);
            Assert.Equal("Show History", button.Caption);
            Assert.True(Reach.Field<Control>(form, "taskEditControl1").Visible);
            TabControl tabs = form.Controls.OfType<CustomControls.CustomLayoutControl>().Single().Controls.OfType<TabControl>().Single();
            // Hit-tests the centre of the first tab's rectangle, e.g. X + Width / 2, converted
            // from tab to screen to parent coordinates.
            Rectangle task = tabs.GetTabRect(0);
            Assert.Equal("Task", tabs.TabPages[0].Text);
            // The TabControl must be the control found at that point, so nothing covers the task
            // tab after history is hidden.
            Assert.Same(tabs, tabs.Parent.GetChildAtPoint(tabs.Parent.PointToClient(tabs.PointToScreen(new Point(task.X + task.Width / 2, task.Y + task.Height / 2)))));
            using (DialogCloser.MessageBoxes())
            {
                form.Close();
            }
        }

        [Fact]
        public void A_note_is_displayed_with_its_text()
        {
            NoteEditForm form = OpenNote(() => NoteFormManager.NewNote(Robert, null));
            NoteHeader header = Write(form, "Display me", "Shown in the display window.");
            form.Presenter.Save();

            // DisplayNote opens a NoteDisplayForm, taken as the last one in the form manager.
            NoteFormManager.DisplayNote(header.UID);

            NoteDisplayForm display = UpdateManager.FMC.GetFormsOfType<NoteDisplayForm>().Last();
            Assert.Contains("Shown in the display window.", display.DisplayControl.HtmlText);
            display.Close();
        }

        [Fact]
        public void An_email_template_returns_its_heading_text_and_recipient()
        {
            NoteHeader template;
            // NewNoteTemplate shows its edit form modally. The closer fills the heading, text and
            // recipient, then presses OK so the call can return.
            using (new DialogCloser(f => f is NoteTemplateEditForm, f =>
            {
                var edit = (NoteTemplateEditForm)f;
                edit.NoteHeader.Description = "Welcome letter";
                Reach.Field<Notes.Controls.NoteRTFEditControl>(edit, "noteRTFEditControl1").Text = "Welcome to the agency.";
                Reach.Field<TextBox>(edit.EmailEditControl, "_toTextBox").Text = "new@customer.example";
                Reach.Call(edit, "okCancelControl1_OkClick", null, null);
            }))
            {
                template = NoteFormManager.NewNoteTemplate("EML", null, false, null, Robert);
            }

            Assert.Equal("Welcome letter", template.Description);
            Assert.Equal("EML", template.Notes[0].NoteType);
            Assert.Equal("Welcome to the agency.", template.Notes[0].Text);
            Assert.Equal("new@customer.example", template.Notes[0].Email.SendTo);
        }

        [Fact]
        public void A_customer_without_an_email_address_gets_no_email_button()
        {
            // A second test customer, expected to have no email address on record.
            NoteEditForm form = OpenNote(() => NoteFormManager.NewNote(Guid.Parse("c1000000-0000-4000-8000-000000000004"), null));
            // Without an address, the email button is never shown.
            Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, Reach.Field<DevExpress.XtraBars.BarItem>(form, "emailBarLargeButtonItem").Visibility);
            form.Close();
        }

        /// <summary>
        /// A user with separate mail and text hosts, logins, return addresses and a text signature,
        /// so tests can tell which set a send used.
        /// </summary>
        private static User Sender()
        {
            return new User
            {
                UID = Guid.NewGuid(),
                EmailHost = new EmailHost { Host = "mail.mainstreetins.example", Port = 587, Timeout = 30, Authenticate = true },
                EmailLogin = "admin",
                EmailPassword = "secret",
                ReturnEmail = "admin@mainstreetins.example",
                TextHost = new EmailHost { Host = "texts.mainstreetins.example", Port = 587, Timeout = 30, Authenticate = true },
                TextLogin = "texts",
                TextPassword = "secret",
                TextReturnEmail = "texts@mainstreetins.example",
                TextSignature = "Main Street Insurance"
            };
        }

        private static Entities.Email Mail(string noteType, string subject, string attachments = null)
        {
            // The text to send is set as the note's RTF before the email is created.
            var note = new Note { UID = Guid.NewGuid(), NoteType = noteType, RTF = "Your policy renews next month." };
            // The toggle gives the note its Email object, so it must come before the Email
            // properties are set.
            note.ToggleEmailAssigned();
            note.Email.SendTo = "rmiller@example.com";
            note.Email.Subject = subject;
            note.Email.Attachments = attachments;
            return note.Email;
        }

        [Fact]
        public void An_email_carries_the_signature_and_only_the_files_that_exist()
        {
            string file = Path.Combine(Path.GetTempPath(), "renewal-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "Renewal");
            string subject = "Renewal " + Guid.NewGuid().ToString("N");
            User user = Sender();
            user.EmailSignature = @"{\rtf1 Best regards, Admin}";

            // Attachments are a ";"-separated list. The second path does not exist and must be
            // left out while the first is sent.
            Assert.True(new SoldeLin.Email.Classes.Email(Mail("EML", subject, file + ";" + file + ".missing"), user).Send());

            string sent = SentMail(subject);
            Assert.Contains("From: admin@mainstreetins.example", sent);
            // The email signature is read from RTF and appears in the sent mail as plain text.
            Assert.Contains("Best regards, Admin", sent);
            Assert.Contains(Path.GetFileName(file), sent);
            Assert.DoesNotContain(Path.GetFileName(file) + ".missing", sent);
        }

        [Fact]
        public void A_text_message_goes_out_from_the_text_address_with_the_text_signature()
        {
            string subject = "Text " + Guid.NewGuid().ToString("N");
            User user = Sender();
            // A text-enabled user sending an "SMS" note goes through the text settings.
            user.UseTextEmail = true;
            user.EmailSignature = @"{\rtf1 Not for texts}";

            Assert.True(new SoldeLin.Email.Classes.Email(Mail("SMS", subject), user).Send());

            string sent = SentMail(subject);
            // The mail uses the text return address and the text signature, and the email
            // signature is left out.
            Assert.Contains("From: texts@mainstreetins.example", sent);
            Assert.Contains("Main Street Insurance", sent);
            Assert.DoesNotContain("Not for texts", sent);
        }

        [Fact]
        public void An_account_signed_in_by_OAuth_sends_through_its_host_with_its_token()
        {
            string subject = "OAuth " + Guid.NewGuid().ToString("N");
            User user = Sender();
            // An integration account with an access token valid for one more hour.
            var account = new Entities.Admin.Classes.IntegrationAccount { UID = Guid.NewGuid(), AccountId = "admin@gmail.example", AccessToken = "token", TokenExpires = DateTime.UtcNow.AddHours(1) };
            user.IntegrationAccounts.Add(account);
            // The account is set as the user's mail account and a different host is chosen. The
            // password is cleared, so this send cannot rely on stored password login.
            user.GmailEmailAccount = account;
            user.EmailHostUID = Guid.Parse("85385765-9271-4b4c-ad29-53aaf3709f51");
            user.EmailHost = new EmailHost { Host = "smtp.gmail.example", Port = 587 };
            user.EmailPassword = null;

            Assert.True(new SoldeLin.Email.Classes.Email(Mail("EML", subject), user).Send());

            Assert.Contains("To: rmiller@example.com", SentMail(subject));
            // EmailLog.txt under the temp path records which host each send connected to.
            Assert.Contains("Connecting to smtp.gmail.example", File.ReadAllText(Globals.TempPath + "EmailLog.txt"));

            // With an account but a plain SMTP host, the stored server and password are used.
            User plain = Sender();
            // The account is only added to the list, not set as the mail account, and the original
            // host and password stay in place.
            plain.IntegrationAccounts.Add(account);
            subject = "Plain " + Guid.NewGuid().ToString("N");
            // Message boxes raised during this send are closed so that Send can return.
            using (DialogCloser.MessageBoxes())
                Assert.True(new SoldeLin.Email.Classes.Email(Mail("EML", subject), plain).Send());
            Assert.Contains("To: rmiller@example.com", SentMail(subject));
            // This send connects to the stored SMTP host, not the account's.
            Assert.Contains("Connecting to mail.mainstreetins.example", File.ReadAllText(Globals.TempPath + "EmailLog.txt"));
        }

        [Fact]
        public void The_notes_tab_of_an_entity_lists_its_threads()
        {
            using (var desktop = new Notes.Controls.NoteDesktopControl())
            {
                desktop.Display(Robert, "C", Notes.Controls.NoteSection.Entity);
                // The desktop control is expected to hold exactly one grid, whose data source
                // lists the entity's note threads.
                var grid = desktop.Controls.OfType<CustomControls.BaseGridControl>().Single();
                Assert.Contains((List<NoteHeadersView>)grid.DataSource, v => v.Description == "Call back about the homeowners quote");
            }
        }
    }
}
