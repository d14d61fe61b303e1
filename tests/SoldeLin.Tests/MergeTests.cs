/*
 * Tests the letter-merge feature against a live test session. Templates are read through the
 * reporting service proxy, merged blind to RTF or text, opened in the MergeIMS editor, saved as
 * MergedLetter rows, sent to notes or queued e-mails, uploaded as Word documents and run through
 * Word's own windows. Each test drives forms by clicking their bar items and answering the dialogs
 * they raise with DialogCloser blocks. Results are checked by querying the server's tables
 * directly through Db. Saved rows pile up across tests, so most checks first record existing UIDs
 * or use a fresh name and then look only at rows added afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entities;
using Entities.Merge;
using Proxies;
using ReportEntities.ReportViews;
using Reports.Merge.Classes;
using Reports.Merge.Controls;
using Reports.Merge.Forms;
using SystemShared;
using Xunit;
using MergeAction = Entities.Merge.MergeAction;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Letters merged from templates: blind merges to RTF and text, the merge editor and the
    /// merged letters it saves, sending merged text to notes and e-mails, and templates.
    /// </summary>
    public class MergeTests
    {
        /// <summary>
        /// Fixed identities of templates and records that the session's data holds; tests find rows
        /// by these values and compare them with EntityUID and TemplateUID columns.
        /// </summary>
        internal static readonly Guid CustomerTemplateUID = Guid.Parse("9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d11");
        internal static readonly Guid AgencyRecordTemplateUID = Guid.Parse("9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d12");
        internal static readonly Guid RobertUID = Guid.Parse("c1000000-0000-4000-8000-000000000001");
        internal static readonly Guid SusanUID = Guid.Parse("c1000000-0000-4000-8000-000000000002");
        internal static readonly Guid BankUID = Guid.Parse("a1000000-0000-4000-8000-000000000001");

        /// <summary>
        /// Reads the non-public instance field Db from the object
        /// ProxyManager.ReportingServiceProxy holds, so tests can query, count and alter tables
        /// directly. This works only while that proxy is a Server.ReportingService; otherwise the
        /// lookup or the cast throws.
        /// </summary>
        internal static Server.Db Db
        {
            get { return (Server.Db)typeof(Server.ReportingService).GetField("Db", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ProxyManager.ReportingServiceProxy); }
        }

        /// <summary>Saves the editor's letters (as its Save button, naming them as the template) and gives the letters there were before.</summary>
        internal static List<Guid> SaveLetters(MergeIMS form)
        {
            // The main window is up, as in the program: the merge works on its thread.
            IntPtr mainWindow = SystemGlobals.MainForm.Handle;
            // Every existing letter UID is recorded before the click, so callers can tell this
            // save's rows from rows earlier tests left; that list, not the new letters, is what
            // gets returned.
            List<Guid> before = Db.Query<MergedLetter>("SELECT UID FROM MergedLetter").Select(l => l.UID).ToList();
            // The save raises a MergeSaveAs dialog, and the closer invokes its OK handler so the
            // proposed name is kept and the click does not wait on the dialog.
            using (new DialogCloser(f => f is MergeSaveAs, f => Reach.Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty)))
                Reach.Field<DevExpress.XtraBars.BarItem>(form, "fileSaveItem1").PerformClick();
            return before;
        }

        /// <summary>The text of Word's newest document window, once Word (on its own thread) has shown more than the given windows.</summary>
        internal static string WordWindow(int after = 0)
        {
            // Polls at most 100 times at 50 ms, about five seconds, until more than after windows
            // are open. If none appears it falls through and Last throws on an empty list, so the
            // test fails instead of hanging.
            for (int i = 0; i < 100 && WordWindows().Count <= after; i++)
                System.Threading.Thread.Sleep(50);
            Form window = WordWindows().Last();
            // The RichEditControl belongs to Word's thread, so its text is read through Invoke on
            // the window. Single requires exactly one such control directly on the form.
            return (string)window.Invoke(new Func<string>(() => window.Controls.OfType<DevExpress.XtraRichEdit.RichEditControl>().Single().Text));
        }

        /// <summary>
        /// Word's windows are found by the type name DocumentWindow. An InvalidOperationException
        /// means the open-forms collection changed mid-read, and the read is simply retried; any
        /// other exception still escapes.
        /// </summary>
        internal static List<Form> WordWindows()
        {
            // Word's own thread opens and closes its windows while the open forms are read here.
            while (true)
                try { return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DocumentWindow").ToList(); }
                catch (InvalidOperationException) { }
        }

        /// <summary>Clicks a menu item of Word's window (File or Mailings), or closes it.</summary>
        internal static void InWord(Form window, string item) => window.Invoke(new Action(() =>
        {
            // Runs on the window's thread through Invoke. Other items are searched across every
            // top menu's drop-down items with access-key ampersands removed, so "&Edit Individual
            // Documents" matches "Edit Individual Documents". First throws when nothing matches.
            if (item == "Close")
                window.Close();
            else
                window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text.Replace("&", "") == item).PerformClick();
        }));

        /// <summary>
        /// xUnit builds a new instance for each test, so the session start and the loading of
        /// report system types run before every test.
        /// </summary>
        public MergeTests()
        {
            TestSession.Start();
            SystemTypes.GetReportSystemTypes();
        }

        [Fact]
        public void BlindMergeFillsTheTemplatesFieldsFromTheRecord()
        {
            // The template comes from the server, but the record is built in memory, so only the
            // merge itself is under test.
            string template = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(CustomerTemplateUID);
            var record = new CustomerResultReport { EntityUID = RobertUID, EntityName = "Robert Miller" };

            string rtf = MergeLetterHandler.GetBlindMergeRtf(template, new List<object> { record });

            // Both forms of the result are checked: the plain text must carry the record's
            // EntityName after the greeting, and the RTF must hold no MERGEFIELD code, so every
            // field was replaced by its value.
            Assert.Contains("Dear Robert Miller,", MergeLetterHandler.GetTextFromRtf(rtf));
            Assert.DoesNotContain("MERGEFIELD", rtf);
        }

        [Fact]
        public void TextFromTemplateMergesTheRecordsReadFromTheServer()
        {
            // The template argument is Guid.Empty because the template view is passed to
            // GetTextFromTemplate below. Only the bank's UID is given, so its name must come from
            // the server; the user's display name comes from the session.
            var handler = new MergeLetterHandler(Guid.Empty, new List<Guid> { BankUID }, "ARRR");

            string text = handler.GetTextFromTemplate(MergeMethods.GetMergeTemplateView(AgencyRecordTemplateUID));

            Assert.Contains("First Prairie Bank - Loss Payee Dept.", text);
            Assert.Contains("Dear ", text);
            Assert.Contains(SystemGlobals.User.DisplayName, text);
        }
    
        [Fact]
        public void AgencyRecordLetterOpensTheMergeEditorAndSaveStoresALetterPerRecord()
        {
            // The single-record constructor takes the bank and section AREC but no template, so
            // OpenLetter asks for one through MergeTemplateSelectionForm. The closer accepts its
            // current choice, which the later query expects to be the agency record template.
            var handler = new MergeLetterHandler(BankUID, "AREC");
            using (new DialogCloser(f => f is MergeTemplateSelectionForm, f => Reach.Call(f, "Accept")))
                handler.OpenLetter();
            // OpenLetter leaves the editor open, so the newest MergeIMS is taken from the open
            // forms. The finally block disposes it so a later test's Last() cannot pick up this
            // one.
            MergeIMS form = Application.OpenForms.OfType<MergeIMS>().Last();
            try
            {
                // Before the toggle the editor shows field names in guillemets; after it, the
                // bank's merged name stands in their place.
                Assert.Contains("«EntityName»", form.REC.Text);
                Reach.Field<DevExpress.XtraBars.BarItem>(form, "toggleViewMergedDataItem1").PerformClick();
                Assert.Contains("First Prairie Bank - Loss Payee Dept.", form.REC.Text);

                List<Guid> before = SaveLetters(form);

                // Single, after the before filter, demands exactly one new letter for this bank
                // and template. A save that stored none, or two, fails here.
                MergedLetter saved = Db.Query<MergedLetter>("SELECT * FROM MergedLetter WHERE EntityUID = @p0 AND TemplateUID = @p1", BankUID, AgencyRecordTemplateUID).Single(l => !before.Contains(l.UID));
                Assert.Equal("Agency Record Notice", saved.DisplayName);
                Assert.Contains("First Prairie Bank - Loss Payee Dept.", MergeLetterHandler.GetTextFromRtf(saved.RTF));
            }
            finally
            {
                form.Dispose();
            }
        }
    
        [Fact]
        public void SavingAMergeOfSeveralRecordsStoresEachRecordsLetter()
        {
            // Two records with the template given, so the editor merges both and a save should
            // store one letter for each.
            var handler = new MergeLetterHandler(CustomerTemplateUID, new List<Guid> { RobertUID, SusanUID }, "CUSRR");
            handler.OpenLetter();
            MergeIMS form = Application.OpenForms.OfType<MergeIMS>().Last();
            try
            {
                List<Guid> before = SaveLetters(form);

                List<MergedLetter> saved = Db.Query<MergedLetter>("SELECT * FROM MergedLetter WHERE TemplateUID = @p0", CustomerTemplateUID).Where(l => !before.Contains(l.UID)).ToList();
                // Ordering the saved UIDs makes the check independent of save order. The expected
                // array is already in ascending Guid order, Robert before Susan.
                Assert.Equal(new[] { RobertUID, SusanUID }, saved.Select(l => l.EntityUID.Value).OrderBy(u => u));
                Assert.Contains("Dear Susan Miller,", MergeLetterHandler.GetTextFromRtf(saved.Single(l => l.EntityUID == SusanUID).RTF));
            }
            finally
            {
                form.Dispose();
            }
        }
    
        [Fact]
        public void LettersOfARangeFromTheSecondRecordAreStoredAgainstTheirRecords()
        {
            var handler = new MergeLetterHandler(CustomerTemplateUID, new List<Guid> { RobertUID, SusanUID }, "CUSRR");
            handler.OpenLetter();
            MergeIMS form = Application.OpenForms.OfType<MergeIMS>().Last();
            try
            {
                // The range a print of the second record saves, as the merge form's print hands it on.
                var second = (IEntityInfo)((System.Collections.IList)Reach.Field<BindingSource>(form, "_bindingSource1").DataSource)[1];
                // Same main-window precondition as in SaveLetters, followed by the same snapshot
                // of existing letter UIDs.
                IntPtr mainWindow = SystemGlobals.MainForm.Handle;
                List<Guid> before = Db.Query<MergedLetter>("SELECT UID FROM MergedLetter").Select(l => l.UID).ToList();

                ((MergeManager)form.OnPrintDocument.Target).RunBlindMergeInIMS(new List<object> { second }, "Printed", "", true);

                // The editor's OnPrintDocument delegate targets its MergeManager. Running the
                // blind merge on just the second binding item must store one letter tied to that
                // item's EntityUID, not to the first record's.
                MergedLetter saved = Db.Query<MergedLetter>("SELECT * FROM MergedLetter WHERE TemplateUID = @p0", CustomerTemplateUID).Single(l => !before.Contains(l.UID));
                Assert.Equal(second.EntityUID, saved.EntityUID);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void APrintedLetterTheServerFailsToSaveIsNotLoggedAsPrinted()
        {
            var handler = new MergeLetterHandler(CustomerTemplateUID, new List<Guid> { RobertUID, SusanUID }, "CUSRR");
            handler.OpenLetter();
            MergeIMS form = Application.OpenForms.OfType<MergeIMS>().Last();
            try
            {
                IntPtr mainWindow = SystemGlobals.MainForm.Handle;
                // The count is kept as the object Scalar returns, so the later Assert.Equal
                // compares two results of the same query.
                object printed = Db.Scalar("SELECT COUNT(*) FROM Activity WHERE ActivityCode = 'PRINT'");
                // RAISE(ABORT) in a BEFORE INSERT trigger makes every insert into MergedLetter
                // fail with that message while the trigger exists.
                Db.Execute("CREATE TRIGGER RefuseLetter BEFORE INSERT ON MergedLetter BEGIN SELECT RAISE(ABORT, 'The server is down'); END");
                // The print's merge, up to the printer.
                using (var pages = new DevExpress.XtraRichEdit.RichEditControl())
                    Reach.Call(form, "BuildMergeRTF", pages);

                // The failed save's messages and the name dialog are answered by the closers. The
                // assertion then requires the PRINT count to be unchanged, so a letter that failed
                // to store must not be logged as printed.
                using (DialogCloser.MessageBoxes())
                using (new DialogCloser(f => f is MergeSaveAs, f => Reach.Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty)))
                    form.OnPrintDocument(null, null);

                Assert.Equal(printed, Db.Scalar("SELECT COUNT(*) FROM Activity WHERE ActivityCode = 'PRINT'"));
            }
            finally
            {
                // Dropped in finally so a failed assertion cannot leave every later letter save
                // refused. IF EXISTS keeps the drop quiet when the creation itself failed.
                Db.Execute("DROP TRIGGER IF EXISTS RefuseLetter");
                form.Dispose();
            }
        }

        [Fact]
        public void MergedLetterListViewsClonesRenamesAndDeletesALetter()
        {
            // A letter is seeded through the service so the grid holds one known row. Its RTF is a
            // real blind merge for Robert.
            var letter = new MergedLetter { UID = Guid.NewGuid(), TemplateUID = CustomerTemplateUID, EntityUID = RobertUID, UserUID = SystemGlobals.User.UID, DisplayName = "Welcome" };
            letter.RTF = MergeLetterHandler.GetBlindMergeRtf(ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(CustomerTemplateUID), new List<object> { new CustomerResultReport { EntityName = "Robert Miller" } });
            ProxyManager.ReportingServiceProxy.SaveMergedLetter(letter, false);
            var list = new MergedLetterGridControl { DataSource = Db.Query<MergedLetterView>("SELECT * FROM MergedLetterView WHERE UID = @p0", letter.UID) };
            // The row menu is filled by calling the grid's PopupMenuShowing handler with a fresh
            // GridViewMenu, and the item lookup below reads captions from that menu.
            var menu = new DevExpress.XtraGrid.Views.Grid.GridViewMenu(Reach.Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gridView"));
            Reach.Call(list, "gridView_PopupMenuShowing", null, new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs(DevExpress.XtraGrid.Views.Grid.GridMenuType.Row, menu, null, System.Drawing.Point.Empty));
            Func<string, DevExpress.Utils.Menu.DXMenuItem> item = caption => menu.Items.Single(i => i.Caption == caption);

            // With a single row in the DataSource, that row is the letter the viewer opens.
            list.ViewSelectedLetter();
            MergeIMS viewer = Application.OpenForms.OfType<MergeIMS>().Last();
            Assert.Contains("Dear Robert Miller,", viewer.REC.Text);
            viewer.Dispose();

            item("Clone and Edit Document").PerformClick();
            MergeIMS clone = Application.OpenForms.OfType<MergeIMS>().Last();
            // Cloning opens a second editor; its save dialog is given the name Welcome Copy before
            // OK.
            using (new DialogCloser(f => f is MergeSaveAs, f => { Reach.Field<DevExpress.XtraEditors.TextEdit>(f, "nameTextEdit").Text = "Welcome Copy"; Reach.Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); }))
                Reach.Field<DevExpress.XtraBars.BarItem>(clone, "fileSaveItem1").PerformClick();
            clone.Dispose();
            // The copy is found by name, excluding the seed and taking the newest DateRan first,
            // since earlier runs may have left rows with that name.
            MergedLetter copy = Db.QueryOne<MergedLetter>("SELECT * FROM MergedLetter WHERE DisplayName = 'Welcome Copy' AND UID <> @p0 ORDER BY DateRan DESC", letter.UID);
            Assert.Contains("Dear Robert Miller,", MergeLetterHandler.GetTextFromRtf(copy.RTF));

            // Renaming reuses the MergeSaveAs dialog; the stored DisplayName must change on the
            // original letter's UID.
            using (new DialogCloser(f => f is MergeSaveAs, f => { Reach.Field<DevExpress.XtraEditors.TextEdit>(f, "nameTextEdit").Text = "Welcome Letter"; Reach.Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); }))
                item("Edit Letter Name & Description").PerformClick();
            Assert.Equal("Welcome Letter", MergeMethods.GetMergeLetter(letter.UID).DisplayName);

            // The confirmation is matched by a type name containing MessageBox and answered with
            // its first Yes button. A null from GetMergeLetter then shows the row is gone.
            using (new DialogCloser(f => f.GetType().Name.Contains("MessageBox"), f => f.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick()))
                item("Delete").PerformClick();
            Assert.Null(MergeMethods.GetMergeLetter(letter.UID));
        }
    
        [Fact]
        public void SendToNoteSavesTheMergedNoteAndQueuesAnEmailPerRecord()
        {
            // The host's hooks: a note template for the section (taking the merge template and the
            // merged text), saved as a note.
            MergeMethods.CreateNoteTemplate = (section, dataSectionCode, isEmail, templateUID, entityUID, rtf) =>
            {
                // Builds a new note for the record, using Guid.Empty when there is no entity. Only
                // e-mails keep the merge template UID, and the merged RTF becomes the first note's
                // body.
                NoteHeader header = ProxyManager.ThinDataServiceProxy.NewNote(entityUID ?? Guid.Empty);
                header.Description = "Welcome";
                header.MergeTemplateUID = isEmail ? CustomerTemplateUID : (Guid?)null;
                header.Notes.First().RTF = rtf;
                return header;
            };
            // Ignores isNew; every note is passed to SaveNote with the given user.
            MergeMethods.SaveNoteFromTemplate = (header, userUID, isNew) => ProxyManager.ThinDataServiceProxy.SaveNote(header, userUID);
            var robert = new CustomerResultReport { UID = RobertUID, EntityUID = RobertUID, EntityName = "Robert Miller" };
            var susan = new CustomerResultReport { UID = SusanUID, EntityUID = SusanUID, EntityName = "Susan Miller" };
            string merged = MergeLetterHandler.GetBlindMergeRtf(ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(CustomerTemplateUID), new List<object> { robert });
            // Existing merge actions are recorded so only the ones this test queues are checked.
            List<Guid> queued = Db.Query<MergeAction>("SELECT UID FROM MergeAction").Select(a => a.UID).ToList();

            // Two overloads are used. The NOTE send passes one record with its template and
            // already merged RTF and saves a note. The EMAIL send passes the record list, and the
            // assertions expect one unsent MergeAction per record.
            MergeMethods.SendToNote("NOTE", "CUSRR", robert, CustomerTemplateUID, merged);
            MergeMethods.SendToNote("EMAIL", "CUSRR", new List<object> { robert, susan });

            Assert.Contains(ProxyManager.ThinDataServiceProxy.GetNoteHeadersViews(RobertUID), n => n.Description == "Welcome");
            List<MergeAction> emails = Db.Query<MergeAction>("SELECT * FROM MergeAction WHERE RecordType = 'EMAIL'").Where(a => !queued.Contains(a.UID)).ToList();
            Assert.Equal(new[] { RobertUID, SusanUID }, emails.Select(a => a.EntityUID).OrderBy(u => u));
            Assert.All(emails, a => Assert.False(a.Sent));
            // RecordData holds the queued note serialised as a DataContract byte array.
            // Deserialising Susan's shows that her e-mail was merged with her own name.
            var susansEmail = (NoteHeader)Common.Methods.DeserializeDataContractByteArrayToObject(typeof(NoteHeader), emails.Single(a => a.EntityUID == SusanUID).RecordData);
            Assert.Contains("Dear Susan Miller,", susansEmail.Notes.First().Text);
        }

        /// <summary>The merge editor for Robert and Susan with the merged data shown, its sends going to the program's note screens.</summary>
        private static MergeIMS OpenWelcomeWithPreview()
        {
            // Unlike the hook above, this one opens the program's note template form, which the
            // tests below catch with DialogCloser and read or fill in.
            MergeMethods.CreateNoteTemplate = (section, dataSectionCode, isEmail, template, uid, rtf) => SoldeLin.Notes.Classes.FormManager.NewNoteTemplate(section, dataSectionCode, isEmail, template, uid, rtf);
            new MergeLetterHandler(CustomerTemplateUID, new List<Guid> { RobertUID, SusanUID }, "CUSRR").OpenLetter();
            MergeIMS form = Application.OpenForms.OfType<MergeIMS>().Last();
            // Shows merged data, so the editor's current record is filled in rather than showing
            // field names.
            Reach.Field<DevExpress.XtraBars.BarItem>(form, "toggleViewMergedDataItem1").PerformClick();
            return form;
        }

        [Fact]
        public void SendToNoteAfterSaveTakesTheCurrentRecordsMergedText()
        {
            MergeIMS form = OpenWelcomeWithPreview();
            try
            {
                // Saving first is the case under test: after a save, the note button must still
                // hand on the current record's merged text.
                SaveLetters(form);
                string rtf = null;
                // The closer copies the first note's RTF and closes the form, so rtf stays null if
                // the form never opens. StartsWith Robert holds because the editor is still on its
                // first record.
                using (new DialogCloser(f => f is SoldeLin.Notes.Forms.NoteTemplateEditForm, f => { rtf = ((SoldeLin.Notes.Forms.NoteTemplateEditForm)f).NoteHeader.Notes[0].RTF; f.Close(); }))
                    Reach.Field<DevExpress.XtraBars.BarItem>(form, "noteBarButtonItem").PerformClick();

                Assert.StartsWith("Dear Robert Miller,", MergeLetterHandler.GetTextFromRtf(rtf));
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void MergeEmailsQueuedFromTheEditorAreSentFromTheMergeActionsTileToTheirTypedToWithEachRecordsText()
        {
            // A fresh subject per run keeps this run's merge actions apart from those left by
            // earlier runs.
            string subject = "Welcome " + Guid.NewGuid().ToString("N");
            MergeIMS form = OpenWelcomeWithPreview();
            try
            {
                // For each record in turn, the e-mail button opens the note form. The closer types
                // a distinct To and Subject, confirms and closes it. Next Record then moves on, so
                // Susan's e-mail is built from Susan's text.
                foreach (string record in new[] { "Robert", "Susan" })
                {
                    using (new DialogCloser(f => f is SoldeLin.Notes.Forms.NoteTemplateEditForm, f =>
                    {
                        var edit = (SoldeLin.Notes.Forms.NoteTemplateEditForm)f;
                        edit.NoteHeader.Description = subject;
                        Reach.Field<TextBox>(edit.EmailEditControl, "_toTextBox").Text = record + "@typed.example";
                        Reach.Field<TextBox>(edit.EmailEditControl, "_subjectTextBox").Text = subject + " " + record;
                        Reach.Call(edit, "okCancelControl1_OkClick", null, null);
                        edit.Close();
                    }))
                        Reach.Field<DevExpress.XtraBars.BarItem>(form, "emailBarButtonItem").PerformClick();
                    Reach.Field<DevExpress.XtraBars.BarItem>(form, "btnNextRecord").PerformClick();
                }
            }
            finally
            {
                form.Dispose();
            }

            // The tile loads its controls and then its data. Each action with this subject is
            // located in the grid by UID so the send item acts on it, and it must be enabled for
            // that row.
            var tile = new Dashboards.Controls.MergeActions.MergeActionMaximizedControl();
            tile.LoadControls();
            tile.RefreshData();
            foreach (MergeActionView action in tile.MergeActions.Where(a => a.Description == subject).ToList())
            {
                Reach.Field<CustomControls.BaseGridControl>(tile, "mergeActionGridControl1").Locate("UID", action.UID);
                Assert.True(Reach.Field<DevExpress.XtraBars.BarItem>(tile, "sendBarSubItem").Enabled);
                // The send opens a note, which NotesTests.OpenNote returns and its presenter
                // saves, sending the mail.
                NotesTests.OpenNote(() => { Reach.Call(tile, "sendBarSubItem_ItemClick", null, null); return true; }).Presenter.Save();
            }

            // Mails are found by the per-record subject typed in the form, so what was typed, not
            // the template's defaults, must be what was sent. Afterwards every action with the
            // subject must be marked Sent.
            Assert.Contains("To: Robert@typed.example", NotesTests.SentMail(subject + " Robert"));
            Assert.Contains("Dear Robert Miller,", NotesTests.SentMail(subject + " Robert"));
            Assert.Contains("Dear Susan Miller,", NotesTests.SentMail(subject + " Susan"));
            Assert.All(Db.Query<MergeAction>("SELECT * FROM MergeAction WHERE Description = @p0", subject), a => Assert.True(a.Sent));
        }

        [Fact]
        public void SendingALettersTextOpensANewNoteOfTheRecordThatKeepsTheMergeTemplate()
        {
            // The arguments are section NOTE, an empty data section, not an e-mail, the bank as
            // record, the agency template and a short RTF body. The header the form builds must
            // keep both the record and the template UIDs.
            using (var form = new SoldeLin.Notes.Forms.NoteTemplateEditForm("NOTE", "", false, BankUID, AgencyRecordTemplateUID, @"{\rtf1 Dear Loss,}"))
            {
                Assert.Equal(BankUID, form.NoteHeader.EntityUID);
                Assert.Equal(AgencyRecordTemplateUID, form.NoteHeader.MergeTemplateUID);
            }
        }

        /// <summary>A Word document as Word writes it: a paragraph with a complex MERGEFIELD field.</summary>
        private static byte[] WordDocument(string before, string field, string after)
        {
            // Builds a minimal .docx in memory: a zip holding only word/document.xml with one
            // paragraph. Its MERGEFIELD is a complex field made of begin, instruction, separate,
            // shown result and end runs. The archive is opened with leaveOpen true and disposed
            // before ToArray, since the zip's directory is written on dispose. Arguments go into
            // the XML unescaped. For example ("Hello ", "EntityName", "!") shows Hello
            // «EntityName»!.
            using (var stream = new MemoryStream())
            {
                using (var zip = new System.IO.Compression.ZipArchive(stream, System.IO.Compression.ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(zip.CreateEntry("word/document.xml").Open()))
                {
                    writer.Write("<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p>"
                        + "<w:r><w:t xml:space=\"preserve\">" + before + "</w:t></w:r><w:r><w:fldChar w:fldCharType=\"begin\"/></w:r>"
                        + "<w:r><w:instrText xml:space=\"preserve\"> MERGEFIELD " + field + " </w:instrText></w:r><w:r><w:fldChar w:fldCharType=\"separate\"/></w:r>"
                        + "<w:r><w:t>«" + field + "»</w:t></w:r><w:r><w:fldChar w:fldCharType=\"end\"/></w:r>"
                        + "<w:r><w:t>" + after + "</w:t></w:r></w:p></w:body></w:document>");
                }
                return stream.ToArray();
            }
        }

        [Fact]
        public void AnUploadedWordDocumentBecomesATemplateThatMerges()
        {
            // The same bytes become a template two ways: once kept as the Word document, once
            // converted to RTF first.
            byte[] document = WordDocument("Hello ", "EntityName", "!");
            MergeTemplateCategory category = MergeMethods.CreateCategory();
            MergeTemplateView view = MergeMethods.CreateMergeTemplateView(category.UID);
            view.DisplayName = "Hello";

            MergeTemplate fromWord = MergeMethods.ProduceMergeTemplateFromView(view, document);
            view.RtfContent = MergeMethods.GetRtfFromUploadedDocument(document);
            MergeTemplate fromRtf = MergeMethods.ProduceMergeTemplateFromView(view, null);

            // The Word template carries the same byte array and no RTF, while the RTF one must
            // hold a MERGEFIELD code. Both must merge to the same text once trimmed.
            Assert.Equal(category.UID, fromWord.MergeTemplateCategoryUID);
            Assert.Same(document, fromWord.WordDocument);
            Assert.Null(fromWord.RTF);
            Assert.Contains("MERGEFIELD EntityName", fromRtf.RTF);
            var record = new List<object> { new CustomerResultReport { EntityName = "Susan Miller" } };
            Assert.Equal("Hello Susan Miller!", MergeLetterHandler.GetTextFromRtf(MergeLetterHandler.GetBlindMergeRtf(document, record)).Trim());
            Assert.Equal("Hello Susan Miller!", MergeLetterHandler.GetTextFromRtf(MergeLetterHandler.GetBlindMergeRtf(fromRtf.RTF, record)).Trim());
        }
    
        /// <summary>
        /// The Reports menu is matched by its text with the ampersand, and the item is matched with
        /// ampersands removed. Single throws if either is missing or repeated.
        /// </summary>
        private static void ClickReportsMenu(string item) =>
            Reach.Field<MenuStrip>(TestSession.MainForm, "mainMenuStrip").Items.Cast<ToolStripMenuItem>().Single(m => m.Text == "&Reports")
                .DropDownItems.Cast<ToolStripItem>().Single(i => i.Text.Replace("&", "") == item).PerformClick();

        /// <summary>
        /// Returned undisposed for the caller's using block. On the picker it filters the list to
        /// one template, sets the Word check box and accepts.
        /// </summary>
        private static DialogCloser PickTemplate(Guid templateUID, bool useWord = false) => new DialogCloser(f => f is MergeTemplateSelectionForm, f =>
        {
            Reach.Field<MergeTemplateSelectionControl>(f, "mergeTemplateSelectionControl1").FilterTemplates(templateUID);
            Reach.Field<DevExpress.XtraEditors.CheckEdit>(f, "useWordCheckEdit").Checked = useWord;
            Reach.Call(f, "Accept");
        });

        [Fact]
        public void AWordDocumentUploadedFromTheReportsMenuIsATemplateThatMergesForTwoRecords()
        {
            // Mono's Open dialog starts on the Desktop and stops on a message box where that folder is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
            // A unique file name and template name per run, so the Single below finds only this
            // upload.
            string file = Path.Combine(Path.GetTempPath(), "upload-" + Guid.NewGuid().ToString("N") + ".docx");
            File.WriteAllBytes(file, WordDocument("Hello ", "EntityName", "!"));
            string name = "Uploaded " + Guid.NewGuid().ToString("N");
            // The Open dialog's controls are searched recursively through nested containers. The
            // path goes into the one editable ComboBox of exactly that type, and then Open is
            // clicked.
            using (new DialogCloser(f => f.Text == "Open", f =>
            {
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(all(k)));
                all(f).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                all(f).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            }))
            using (PickTemplate(CustomerTemplateUID))
            using (new DialogCloser(f => f is MergeSaveAs, f => { Reach.Field<DevExpress.XtraEditors.TextEdit>(f, "nameTextEdit").Text = name; Reach.Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); }))
                ClickReportsMenu("Upload Merge Template...");

            // The upload must be stored as a Word template under the name typed into MergeSaveAs.
            MergeTemplateView uploaded = ProxyManager.ReportingServiceProxy.GetMergeTemplateViews().Single(t => t.DisplayName == name);
            Assert.True(uploaded.IsWordDoc);
            // One merge over both records must fill each record's own copy of the paragraph.
            string merged = MergeLetterHandler.GetTextFromRtf(new MergeLetterHandler(uploaded.UID, new List<Guid> { RobertUID, SusanUID }, "CUSRR").GetRtfFromTemplate(uploaded));
            Assert.Contains("Hello Robert Miller!", merged);
            Assert.Contains("Hello Susan Miller!", merged);
        }

        /// <summary>An RTF template picked with "Open in Word" is edited in the merge editor (Word saves only Word templates).</summary>
        [Fact]
        public void ATemplateEditedFromTheReportsMenuIsSavedAndMergesForTwoRecords()
        {
            // Copies the customer template under a new UID along with its RTF, so the edit below
            // leaves the template other tests merge unchanged.
            MergeTemplateView view = MergeMethods.GetMergeTemplateView(CustomerTemplateUID);
            view.UID = Guid.NewGuid();
            view.RtfContent = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(CustomerTemplateUID);
            ProxyManager.ReportingServiceProxy.SaveMergeTemplate(MergeMethods.ProduceMergeTemplateFromView(view, null));
            // The closer on MergeIMS appends a line, saves and closes the editor, and the Edit
            // menu item returns after that.
            using (PickTemplate(view.UID, true))
            using (new DialogCloser(f => f is MergeIMS, f =>
            {
                ((MergeIMS)f).REC.Document.AppendText("See you soon.");
                Reach.Field<DevExpress.XtraBars.BarItem>(f, "fileSaveItem1").PerformClick();
                f.Close();
            }))
                ClickReportsMenu("Edit Merge Template...");

            // The template is read back from the server, so the appended line must have been
            // stored and must still merge with both records.
            string merged = MergeLetterHandler.GetTextFromRtf(new MergeLetterHandler(view.UID, new List<Guid> { RobertUID, SusanUID }, "CUSRR").GetRtfFromTemplate(MergeMethods.GetMergeTemplateView(view.UID)));
            Assert.Contains("Dear Robert Miller,", merged);
            Assert.Contains("Dear Susan Miller,", merged);
            Assert.Contains("See you soon.", merged);
        }

        [Fact]
        public void BlindMergeInWordMergesTheExportedRecordsIntoTheTemplate()
        {
            var rows = new List<object> { new CustomerResultReport { UID = SusanUID, EntityUID = SusanUID, EntityName = "Susan Miller" } };
            var manager = new MergeManager(MergeMethods.GetMergeTemplateView(CustomerTemplateUID), rows);

            // The merged result is read from EditedRTF after the call.
            manager.RunBlindMergeInWord();

            Assert.Contains("Dear Susan Miller,", MergeLetterHandler.GetTextFromRtf(manager.EditedRTF));
        }

        [Fact]
        public void ABlindMergeInWordThatFailsReturnsNoTextAndRemovesItsTemporaryFiles()
        {
            // A Word template whose stored document can't be opened.
            MergeTemplateView template = MergeMethods.GetMergeTemplateView(CustomerTemplateUID);
            // Flags the template as Word and gives it bytes that are not a zip archive.
            template.IsWordDoc = true;
            template.WordDocumentData = System.Text.Encoding.ASCII.GetBytes("not a document");
            // The temp folder beside the executable is created if missing, and its current files
            // are recorded so only files this merge leaves behind count.
            string temp = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "temp");
            Directory.CreateDirectory(temp);
            string[] before = Directory.GetFiles(temp);

            var manager = new MergeManager(template, new List<object> { new CustomerResultReport { UID = SusanUID, EntityUID = SusanUID, EntityName = "Susan Miller" } });

            // A failed merge must return an empty string rather than throw, and must leave no new
            // files.
            Assert.Equal("", manager.RunBlindMergeInWord());
            Assert.Empty(Directory.GetFiles(temp).Except(before));
            // The envelope printed after the letters, from the same template.
            Reach.Call(manager, "RunBlindMergeInWordEnvelope", template);
            // The envelope step must leave no temporary files either.
            Assert.Empty(Directory.GetFiles(temp).Except(before));
        }
    
        [Fact]
        public void OpenInWordKeepsWordOpenWithTheTemplateAndItsMergeFillsEachRecord()
        {
            var rows = new List<object> { new CustomerResultReport { UID = RobertUID, EntityUID = RobertUID, EntityName = "Robert Miller" },
                new CustomerResultReport { UID = SusanUID, EntityUID = SusanUID, EntityName = "Susan Miller" } };
            // RunMergeInWord returns with Word open on the template, so the newest window still
            // shows the field name.
            new MergeManager(MergeMethods.GetMergeTemplateView(CustomerTemplateUID), rows).RunMergeInWord();
            Assert.Contains("Dear «EntityName»,", WordWindow());
            Form template = WordWindows().Last();

            // This item opens a second window with one document per record, and WordWindow(1)
            // waits for it.
            InWord(template, "Edit Individual Documents");

            string merged = WordWindow(1);
            Assert.Contains("Dear Robert Miller,", merged);
            Assert.Contains("Dear Susan Miller,", merged);
            // Every Word window is closed, so none is left for later tests' WordWindows to find.
            WordWindows().ForEach(w => InWord(w, "Close"));
        }

        [Fact]
        public void APolicysLetterTakesItsCustomersContactFields()
        {
            // A fixed policy record whose customer supplies the contact fields.
            Guid policyUID = Guid.Parse("d1000000-0000-4000-8000-000000000001");

            // The parameterless handler merges a single record by UID and section POLRR. The
            // expected text has the customer's name, street, city line, a blank line and a
            // greeting by first name, separated by \n.
            string rtf = new MergeLetterHandler().GetRtfFromRecord(AgencyRecordTemplateUID, policyUID, "POLRR");

            Assert.StartsWith("Robert Miller\n42 Oak Lane\nSpringfield, IL\n\nDear Robert,", MergeLetterHandler.GetTextFromRtf(rtf));
        }
    }
}
