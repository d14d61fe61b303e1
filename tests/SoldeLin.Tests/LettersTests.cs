/*
 * Tests the letter features end to end in a started test session. A LetterProcessor opens a stored
 * letter for a customer record, either in a LetterProcessingForm or in Word, and the tests reach
 * the form's private editor and buttons through Reach to merge, insert fields and save. Results
 * are checked against the database, read through the data service's non-public Db field, and
 * against LetterMethods, which also supplies the category, extended-field and filter rules tested
 * directly. Forms opened through OpenThankYouLetterFor are disposed in a finally block, so a
 * failed assertion does not leave them for later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using Entities;
using Proxies;
using ReportEntities.Reports;
using ReportEntities.ReportViews;
using Reports.Letters.Classes;
using Reports.Letters.Forms;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Letters of the older letter system: opening one for a record in the letter editor, merging
    /// it to a new document (logged as an activity), saving it back, the editor's commands, and
    /// the letter rules (categories by rights, extended fields, the record filter).
    /// </summary>
    public class LettersTests
    {
        /// <summary>
        /// Fixed UIDs of a stored letter and a letter category. The tests expect both to be present
        /// in the test data and look them up directly.
        /// </summary>
        private static readonly Guid ThankYouLetterUID = Guid.Parse("8a1c2d3e-4f50-4a6b-9c7d-0e1f2a3b4c01");
        private static readonly Guid CustomerLettersUID = Guid.Parse("5f2e8b3a-9c41-4d7e-b6a0-2e1f3c4d5b02");

        /// <summary>
        /// Gives tests direct SQL access to the database behind the data service, so they can count
        /// rows that the proxy API does not expose.
        /// </summary>
        internal static Server.Db ThinDb
        {
            // Reads the non-public instance field "Db" declared on Server.ThinDataService.
            // GetValue needs the proxy object to be that type or a subclass, otherwise it throws.
            get { return (Server.Db)typeof(Server.ThinDataService).GetField("Db", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ProxyManager.ThinDataServiceProxy); }
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so the session start and the report system
        /// type load run before every test.
        /// </summary>
        public LettersTests()
        {
            TestSession.Start();
            SystemTypes.GetReportSystemTypes();
        }

        private static LetterProcessingForm OpenThankYouLetterFor(Guid customerUID)
        {
            // OpenLetter's result is not used. The form it shows is found afterwards instead.
            new LetterProcessor(ThankYouLetterUID, customerUID, "CUST", "C").OpenLetter();
            // Takes the most recently added LetterProcessingForm. This assumes the form just
            // opened is last in Application.OpenForms.
            return Application.OpenForms.OfType<LetterProcessingForm>().Last();
        }

        [Fact]
        public void OpenLetterShowsTheLetterForTheRecordAndMergingMakesANewDocumentLoggedAsAnActivity()
        {
            LetterProcessingForm form = OpenThankYouLetterFor(MergeTests.RobertUID);
            try
            {
                RichEditControl editor = Reach.Field<RichEditControl>(form, "LetterTextRichEditControl");
                // Before merging, the editor still holds the merge-field placeholder rather than
                // the record's data.
                Assert.Contains("«EntityName»", editor.Text);
                // Baseline count of EXPRT activities for the record. The merge must raise it by
                // exactly one, which is checked below.
                int activities = ThinDb.Query<Activity>("SELECT UID FROM Activity WHERE EntityUID = @p0 AND ActivityCode = 'EXPRT'", MergeTests.RobertUID).Count;

                // Clicking the new-document button runs the merge and opens a second form holding
                // the merged document.
                Reach.Field<DevExpress.XtraBars.BarItem>(form, "NewDocumentButtonItem").PerformClick();

                LetterProcessingForm merged = Application.OpenForms.OfType<LetterProcessingForm>().Last();
                Assert.NotSame(form, merged);
                // The placeholder has been replaced by the record's name and address lines, with
                // "\n" separating them in the editor's text.
                Assert.StartsWith("Robert Miller\nSpringfield, IL", Reach.Field<RichEditControl>(merged, "LetterTextRichEditControl").Text);
                Assert.Equal(activities + 1, ThinDb.Query<Activity>("SELECT UID FROM Activity WHERE EntityUID = @p0 AND ActivityCode = 'EXPRT'", MergeTests.RobertUID).Count);
                merged.Dispose();
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void OpenInWordOpensTheLetterInWord()
        {
            // UseWord sends the letter to Word instead of the built-in editor, so no
            // LetterProcessingForm is looked for.
            new LetterProcessor(ThankYouLetterUID, MergeTests.RobertUID, "CUST", "C") { UseWord = true }.OpenLetter();

            // Word still shows the unmerged placeholder at the start of the letter.
            Assert.StartsWith("«EntityName»", MergeTests.WordWindow());
            // Opening in Word must leave no visible DevExpress wait form behind.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is DevExpress.XtraWaitForm.WaitForm && f.Visible);
            // Closes every Word window so later Word tests start from none.
            MergeTests.WordWindows().ForEach(w => MergeTests.InWord(w, "Close"));
        }

        [Fact]
        public void InsertMergeFieldOffersTheCustomersLetterFields()
        {
            LetterProcessingForm form = OpenThankYouLetterFor(MergeTests.RobertUID);
            try
            {
                // Collects the display names of the merge fields the editor offers for this
                // letter's dataset.
                List<string> offered = Reach.Field<RichEditControl>(form, "LetterTextRichEditControl").GetMergeFieldNames().Select(f => f.DisplayName).ToList();

                Assert.Contains("Customer Name", offered);
                Assert.Contains("Mailing Street", offered);
                Assert.Contains("Signing User", offered);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void TheEditorsSaveCommandGoesToTheFormWhichSavesTheLetterToTheSystem()
        {
            LetterProcessingForm form = OpenThankYouLetterFor(MergeTests.SusanUID);
            try
            {
                RichEditControl editor = Reach.Field<RichEditControl>(form, "LetterTextRichEditControl");
                // Edits the document so that the save has a visible change to verify.
                editor.Document.AppendText(" Kind regards.");

                // The editor's command factory is replaced, so FileSave produces the form's
                // CustomSaveCommand rather than the stock save.
                RichEditCommand command = editor.GetService<IRichEditCommandFactoryService>().CreateCommand(RichEditCommandId.FileSave);
                Assert.IsType<CustomSaveCommand>(command);
                // Executing the command opens a modal LetterOpenSaveForm. DialogCloser presses its
                // OK handler from a timer so that Execute can return.
                using (new DialogCloser(f => f is LetterOpenSaveForm, f => Reach.Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty)))
                    command.Execute();

                Letter saved = LetterMethods.GetLetter(ThankYouLetterUID);
                var reread = new RichEditDocumentServer();
                // The stored DocumentData is read back as OpenXml in a separate document server,
                // independent of the open form.
                reread.LoadDocument(new System.IO.MemoryStream(saved.DocumentData), DocumentFormat.OpenXml);
                Assert.EndsWith("Kind regards.", reread.Text.TrimEnd());
                // The merge field must survive the save as a MERGEFIELD code, not just as its
                // display text.
                Assert.Contains("MERGEFIELD EntityName", reread.RtfText);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ALetterSavedAsNewIsListedInItsCategoryUntilDeleted()
        {
            // Builds a new letter in the customer-letters category with dataset code CUSRR and a
            // minimal RTF body.
            Letter letter = LetterMethods.CreateNewLetter();
            letter.DisplayName = "Renewal Reminder";
            letter.CategoryUID = CustomerLettersUID;
            letter.DatasetCode = "CUSRR";
            letter.Body = "{\\rtf1 Your policy renews soon.\\par}";
            // The second argument is true for this saved-as-new case. The third records the
            // signed-in user as the one saving.
            LetterMethods.SaveLetter(letter, true, SystemGlobals.User.UID);

            LettersView listed = LetterMethods.GetLetterViews(CustomerLettersUID).Single(l => l.DisplayName == "Renewal Reminder");
            Assert.Equal("CUSRR", listed.DatasetCode);

            // After deletion, a fresh listing of the category no longer contains the letter's UID.
            LetterMethods.DeleteLetter(listed.UID);
            Assert.DoesNotContain(LetterMethods.GetLetterViews(CustomerLettersUID), l => l.UID == listed.UID);
        }

        [Fact]
        public void LetterCategoriesFollowTheUsersRights()
        {
            // A user whose profile grants only customer rights.
            var user = new User { Profile = new Profile { HasCustomerRights = true } };

            List<LetterCategory> categories = LetterMethods.ProcessCategoryUserRights(user);

            // With customer rights, the expected categories are exactly two in this order: one
            // without a dataset code, then CUSRR.
            Assert.Equal(new[] { null, "CUSRR" }, categories.Select(c => c.DatasetCode));
        }

        [Fact]
        public void ExtendedLetterFieldsComeFromTheRecordsPrimaryContact()
        {
            // Only EntityUID is set. The call must fill the remaining fields in place on the same
            // row object.
            var row = new AgencyRecordResultReport { EntityUID = MergeTests.RobertUID };

            // The row's first name, mailing street and date of birth are expected to come from the
            // record's primary contact.
            LetterMethods.AppendExtendedLetterInformation(new List<AgencyRecordResultReport> { row });

            Assert.Equal("Robert", row.FirstName);
            Assert.Equal("42 Oak Lane", row.MailingStreet1);
            Assert.Equal(new DateTime(1978, 6, 2), row.DOB);
        }

        [Fact]
        public void TheRecordFilterLimitsTheDatasetsKeyFieldToTheRecords()
        {
            // The UID list is turned into a string that BuildSQLToPopulateLetters then uses for
            // filtering.
            string guids = LetterMethods.BuildGuidStringForLetters(new List<Guid> { MergeTests.RobertUID, MergeTests.SusanUID });

            // For UIDs a and b, the expected filter is exactly "WHERE EntityUID in ('a', 'b')":
            // each UID is quoted and joined with ", ".
            Assert.Equal("WHERE EntityUID in ('" + MergeTests.RobertUID + "', '" + MergeTests.SusanUID + "')", LetterMethods.BuildSQLToPopulateLetters("CUSRR", guids));
        }

        /// <summary>
        /// Row type used only to count query results, so it maps just the UID column.
        /// </summary>
        private class Activity
        {
            public Guid UID { get; set; }
        }
    
        [Fact]
        public void APremiumMergeFieldIsInsertedWithItsCurrencyFormat()
        {
            LetterProcessingForm form = OpenThankYouLetterFor(MergeTests.RobertUID);
            try
            {
                RichEditControl editor = Reach.Field<RichEditControl>(form, "LetterTextRichEditControl");
                // The factory returns a CustomInsertMergeFieldCommand for InsertMailMergeField.
                // FieldArgument must be set before Execute.
                var command = (CustomInsertMergeFieldCommand)editor.GetService<IRichEditCommandFactoryService>().CreateCommand(RichEditCommandId.InsertMailMergeField);
                command.FieldArgument = "TotalPremium";

                command.Execute();

                // The C# literal "\\\\#" is two backslashes followed by #, which is RTF's escaped
                // form of the field switch \#. The premium field is therefore inserted with a
                // currency picture switch.
                Assert.Contains("MERGEFIELD TotalPremium\\\\# $#,##0.00;-$#,##0.00;$0", editor.RtfText);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
