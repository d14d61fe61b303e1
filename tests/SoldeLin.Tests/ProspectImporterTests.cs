/*
 * Drives the prospect import wizard in process against a test session. Each test writes a CSV to
 * the temp folder and opens it by setting the form's private fields directly, instead of going
 * through its file dialog. It then maps columns by writing grid cells, calls the form's handlers
 * through Reach, and checks what the data service proxy returns afterward. An Answers timer
 * handles the modal dialogs those handlers open: it records each dialog's caption and labels, then
 * presses a button or closes it. A random eight-character tag in file and display names keeps
 * earlier runs from breaking the Single lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommissionMapping.Classes;
using Entities;
using Entities.ProspectImport;
using Proxies;
using ReportEntities.ReportViews;
using Reports.Letters.Classes;
using SoldeLin.ProspectImporter.Classes;
using SoldeLin.ProspectImporter.Forms;
using Xunit;
using ProspectImporterForm = SoldeLin.ProspectImporter.Forms.ProspectImporter;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The prospect import wizard on a CSV file of its own: columns mapped to fields, a template
    /// saved and restored, the run into customers with their import keys, a saved import reopened,
    /// and a mapping that lacks what a run needs refused.
    /// </summary>
    [Collection("Program")]
    public class ProspectImporterTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the session is started before each one.
        /// </summary>
        public ProspectImporterTests()
        {
            TestSession.Start();
        }

        /// <summary>Answers every dialog the wizard opens, from a timer, as the given function says.</summary>
        private sealed class Answers : IDisposable
        {
            /// <summary>
            /// While a dialog's ShowDialog blocks the test, the dialog's message loop still
            /// dispatches WinForms timer ticks, so the answer function runs on the UI thread every
            /// 100 ms.
            /// </summary>
            private readonly Timer _timer = new Timer { Interval = 100 };
            /// <summary>
            /// A dialog still open on a later tick is recorded again, which is why tests check Seen
            /// only with Contains and StartsWith.
            /// </summary>
            public readonly List<string> Seen = new List<string>();

            public Answers(Func<Form, bool> answer)
            {
                _timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot because closing a form inside the loop changes
                    // Application.OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        // Each entry reads "caption: label texts joined by spaces", so a caption
                        // such as "Missing Format" is matched as a prefix.
                        Seen.Add(form.Text + ": " + string.Join(" ", AllControls(form).OfType<Label>().Select(l => l.Text)));
                        // False means the function did not recognise the dialog or could not find
                        // its button; closing the dialog keeps it from blocking the test.
                        if (!answer(form))
                            form.Close();
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                // After disposal, dialogs opened later get no answer, so each using block must
                // cover the whole call that opens them.
                _timer.Dispose();
            }
        }

        /// <summary>
        /// Walks depth first, yielding a parent before its children, so buttons and labels nested
        /// in panels are found too.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }

        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
        }

        private static bool Press(Form form, string button)
        {
            // Ampersands are stripped so mnemonic captions like "&Yes" match "Yes"; if several
            // buttons match, the first in walk order wins.
            Button found = AllControls(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
            found?.PerformClick();
            // Returning false makes Answers close the dialog.
            return found != null;
        }

        private static bool Question(Form form, string caption)
        {
            // Message boxes are recognised by a type name containing "MessageBox" together with an
            // exact caption.
            return form.GetType().Name.Contains("MessageBox") && form.Text == caption;
        }

        private static string CsvFile(string tag)
        {
            string path = Path.Combine(Path.GetTempPath(), "prospects-" + tag + ".csv");
            // The first data row has a quoted "Last, First Middle" name and an unquoted address
            // with no commas. The second has a quoted, comma-separated address and empty notes,
            // phone and email, so both address shapes go through the Full Address parse.
            File.WriteAllText(path, "Name,Address,Notes,Phone,Email\r\n\"Doe" + tag + ", John A\",12 Elm St Springfield IL 62701,Met at the fair,(217) 555-0150,jd@example.com\r\n" +
                "\"Roe" + tag + ", Jane\",\"400 Oak Ave, Peoria, IL 61602\",,,\r\n");
            return path;
        }

        /// <summary>The wizard, shown, with the CSV opened as its "Open from File" does and the defaults chosen.</summary>
        private static ProspectImporterForm Open(string path)
        {
            var form = new ProspectImporterForm();
            form.Show();
            var workbook = new ExcelWorkbook();
            workbook.ReadingCSVFile(path);
            SetField(form, "_currentWorkbook", workbook);
            Reach.Call(form, "BuildGrid");
            SetField(form, "_filePath", path);
            SetField(form, "_fileCreationDate", File.GetCreationTime(path));
            SetField(form, "_fileName", Path.GetFileName(path));
            // This text is name, a space, then creation time; the run tests pass it to
            // GetImportKeys as the table the keys are stored under.
            Reach.Field<TextBox>(form, "txtFile").Text = Path.GetFileName(path) + " " + File.GetCreationTime(path);
            foreach (string combo in new[] { "cmbCSR", "cmbProducer", "cmbAgencyLocation" })
                Reach.Field<ComboBox>(form, combo).SelectedIndex = 1;
            return form;
        }

        private static DataGridViewRow Row(ProspectImporterForm form, string fileColumn)
        {
            // Throws unless exactly one grid row carries this file column name.
            return Reach.Field<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["FileColumns"].Value == fileColumn);
        }

        private static void Map(ProspectImporterForm form, string fileColumn, string field, string format = null)
        {
            DataGridViewRow row = Row(form, fileColumn);
            row.Cells["IMSTableColumns"].Value = field;
            var button = (DataGridViewDisableButtonCell)row.Cells["Button"];
            // Only a DisplayName row gets an enabled format button; a null format is stored as an
            // empty string, which the refusal test relies on.
            button.Enabled = field == "DisplayName";
            button.SelectedValue = format ?? string.Empty;
        }

        private static void MapAll(ProspectImporterForm form)
        {
            // With LFM, "Doe…, John A" is expected to split into last name Doe…, first name John
            // and middle name A.
            Map(form, "Name", "DisplayName", "LFM");
            Map(form, "Address", "Full Address");
            Map(form, "Notes", "Append to Note");
            Map(form, "Phone", "MobilePhone");
            Map(form, "Email", "EmailAddress");
        }

        private static void WaitFor(Func<bool> done)
        {
            // DoEvents keeps the form's updates and the Answers ticks flowing while polling every
            // 20 ms for up to 30 seconds; the final assert fails the test if the condition never
            // came true.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        [Fact]
        public void A_run_imports_each_row_as_a_prospect_with_its_import_key_and_saves_the_import()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            ProspectImporterForm form = Open(CsvFile(tag));
            MapAll(form);
            string table = Reach.Field<TextBox>(form, "txtFile").Text;

            // The Save Template question is answered No, the verification dialog is answered
            // Import, and any other dialog is closed.
            using (new Answers(f => Question(f, "Save Template") ? Press(f, "No") : f is ProspectImportVerification ? Press(f, "Import") : false))
            {
                Reach.Call(form, "btnRun_Click", null, EventArgs.Empty);
                // The test waits for the completion message rather than treating the handler's
                // return as the end of the run.
                WaitFor(() => Reach.Field<Label>(form, "lblMessage").Text == "Import Complete!");
            }

            List<ImportKey> keys = ProxyManager.ThinDataServiceProxy.GetImportKeys(table);
            Assert.Equal(2, keys.Count);
            // The key whose customer's display name starts with "Doe" is John's; Roe is the other
            // of the two rows.
            Customer john = ProxyManager.ThinDataServiceProxy.GetCustomer(keys.Select(k => k.NewID).Single(uid => ProxyManager.ThinDataServiceProxy.GetCustomer(uid).DisplayName.StartsWith("Doe")));
            Assert.Equal("Doe" + tag + ", John A", john.DisplayName);
            Assert.Equal("P", john.CustomerType);
            Assert.Equal("John", john.PrimaryContact.FirstName);
            Assert.Equal("Doe" + tag, john.PrimaryContact.LastName);
            Assert.Equal("A", john.PrimaryContact.MiddleName);
            // "12 Elm St Springfield IL 62701" is expected to split into street "12 Elm St", city
            // Springfield and zip 62701.
            Assert.Equal("12 Elm St", john.PrimaryContact.BillingStreet1);
            Assert.Equal("Springfield", john.PrimaryContact.BillingCity);
            Assert.Equal("62701", john.PrimaryContact.BillingZip);
            Assert.Equal("(217) 555-0150", john.PrimaryContact.MobilePhoneNumber);
            Assert.Equal("jd@example.com", john.PrimaryContact.Email);
            Assert.Contains("Met at the fair", ProxyManager.ThinDataServiceProxy.GetNoteHeadersViews(john.UID).Single().Text);
            // Jane is the other key; her address "400 Oak Ave, Peoria, IL 61602" is expected to
            // yield city Peoria and state IL.
            Customer jane = ProxyManager.ThinDataServiceProxy.GetCustomer(keys.Select(k => k.NewID).Single(uid => uid != john.UID));
            Assert.Equal("Peoria", jane.PrimaryContact.BillingCity);
            Assert.Equal("IL", jane.PrimaryContact.BillingState);
            // The file name carries the tag, so exactly one saved import matches it.
            ProspectImport saved = ProxyManager.ThinDataServiceProxy.GetProspectImports().Single(i => i.FileName == "prospects-" + tag + ".csv");
            Assert.True(saved.IsComplete);

            form.Close();
        }

        [Fact]
        public void A_run_keeps_each_prospects_contact_columns_for_the_acord_forms_and_letters()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] fields = { "SSN", "Gender", "Employer", "OccupationDescription", "YearsEmployed", "LicenseNumber", "LicenseState", "HireDate", "ReferredBy" };
            string path = Path.Combine(Path.GetTempPath(), "prospects-" + tag + "-contacts.csv");
            File.WriteAllText(path, "Name," + string.Join(",", fields) + "\r\n\"Doe" + tag + ", John\",123-45-6789,M,Acme Mills,Machinist,12,D1234567,IL,2015-03-01,Pat Lee\r\n" +
                "\"Roe" + tag + ", Jane\",987-65-4321,F,City Hospital,Nurse,4,R7654321,MO,2021-06-15,Sam Fox\r\n");
            ProspectImporterForm form = Open(path);
            Map(form, "Name", "DisplayName", "LFM");
            // Each contact column is mapped to the field of the same name.
            foreach (string field in fields)
                Map(form, field, field);
            string table = Reach.Field<TextBox>(form, "txtFile").Text;

            using (new Answers(f => Question(f, "Save Template") ? Press(f, "No") : f is ProspectImportVerification ? Press(f, "Import") : false))
            {
                Reach.Call(form, "btnRun_Click", null, EventArgs.Empty);
                WaitFor(() => Reach.Field<Label>(form, "lblMessage").Text == "Import Complete!");
            }
            form.Close();

            // Customers are ordered by display name so Doe comes before Roe, matching the expected
            // order. ReferredBy is read from a letter record after AppendExtendedLetterInformation
            // fills it for the customer's UID.
            var kept = ProxyManager.ThinDataServiceProxy.GetImportKeys(table).Select(k => ProxyManager.ThinDataServiceProxy.GetCustomer(k.NewID)).OrderBy(c => c.DisplayName).Select(c =>
            {
                ContactSummaryView contact = ProxyManager.ThinDataServiceProxy.GetContactSummary(c.PrimaryContactUID.Value);
                var letter = new AgencyRecordResultReport { EntityUID = c.UID };
                LetterMethods.AppendExtendedLetterInformation(new List<AgencyRecordResultReport> { letter });
                return string.Join(" ", contact.SSN, contact.Gender, contact.Employer, contact.OccupationDescription, contact.YearsEmployed, contact.LicenseNumber, contact.LicenseState, contact.FormattedHireDate, letter.ReferredBy);
            });
            // The hire date given as 2015-03-01 is expected back as 03/01/2015 through
            // FormattedHireDate.
            Assert.Equal(new[] { "123-45-6789 M Acme Mills Machinist 12 D1234567 IL 03/01/2015 Pat Lee", "987-65-4321 F City Hospital Nurse 4 R7654321 MO 06/15/2021 Sam Fox" }, kept);
        }

        [Fact]
        public void A_template_saves_the_mapping_choosing_it_restores_the_mapping_and_warns_for_a_file_without_its_columns()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            ProspectImporterForm form = Open(CsvFile(tag));
            MapAll(form);

            // Save Template is answered Yes, and the template name dialog gets a tagged name and
            // OK, so the template can be found by description.
            using (new Answers(f => Question(f, "Save Template") ? Press(f, "Yes") : f is TempateName ? SetName(f, "Template " + tag) : false))
                Reach.Call(form, "btnSave_Click", null, EventArgs.Empty);

            Entities.ProspectImport.ProspectImportTemplate template = ProxyManager.ThinDataServiceProxy.GetProspectImportTemplates().Single(t => t.Description == "Template " + tag);
            Assert.Contains("Full Address", template.ColumnMapping);
            // Clearing the mapping first means the later restore can be seen in the grid.
            Reach.Call(form, "ClearMapping");
            Assert.Equal("", Row(form, "Address").Cells["IMSTableColumns"].Value);

            ComboBox templates = Reach.Field<ComboBox>(form, "cmbSelectTemplate");
            // Choosing the template's item by its UID string is what restores the mapping; the
            // test makes no other call.
            templates.SelectedItem = templates.Items.Cast<ProspectComboBoxClass>().Single(i => i.Value == template.UID.ToString());

            Assert.Equal("Full Address", Row(form, "Address").Cells["IMSTableColumns"].Value);
            Assert.Equal("LFM", ((DataGridViewDisableButtonCell)Row(form, "Name").Cells["Button"]).SelectedValue);
            form.Close();

            // Chosen for a file without the template's Address column, it warns.
            string path = Path.Combine(Path.GetTempPath(), "prospects-" + tag + "-short.csv");
            // This file has only Name and Notes, so the template's Address, Phone and Email
            // columns are missing.
            File.WriteAllText(path, "Name,Notes\r\n\"Doe, John\",Met at the fair\r\n");
            form = Open(path);
            templates = Reach.Field<ComboBox>(form, "cmbSelectTemplate");
            // Every dialog is closed unanswered; Seen keeps the warning's caption for the check.
            using (Answers answers = new Answers(f => false))
            {
                templates.SelectedItem = templates.Items.Cast<ProspectComboBoxClass>().Single(i => i.Value == template.UID.ToString());
                Assert.Contains(answers.Seen, d => d.StartsWith("Template Warning"));
            }
            form.Close();
        }

        private static bool SetName(Form form, string name)
        {
            ((TempateName)form).TemplateName = name;
            // Returns whether OK was found, so Answers closes the dialog if it was not.
            return Press(form, "OK");
        }

        [Fact]
        public void A_saved_import_reopens_with_its_file_and_mapping()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            ProspectImporterForm form = Open(CsvFile(tag));
            MapAll(form);
            // Because of the short-circuit, only the Save Template question is answered No; every
            // other dialog is closed.
            using (new Answers(f => Question(f, "Save Template") && Press(f, "No")))
                Reach.Call(form, "btnSave_Click", null, EventArgs.Empty);
            ProspectImport saved = ProxyManager.ThinDataServiceProxy.GetProspectImports().Single(i => i.FileName == "prospects-" + tag + ".csv");
            form.Close();

            // A fresh form with no file loaded, so everything checked below must come from the
            // saved import.
            ProspectImporterForm reopened = new ProspectImporterForm();
            reopened.Show();
            // This handler opens the import selection dialog, which Pick answers with the saved
            // import's UID.
            using (new Answers(f => f is ProspectImportSelect && Pick(f, saved.UID)))
                Reach.Call(reopened, "barButtonItem2_ItemClick", null, EventArgs.Empty);

            // The file box is expected to show the file name plus the creation date stored with
            // the import, not the date read from disk.
            Assert.Equal("prospects-" + tag + ".csv " + saved.FileCreateDate, Reach.Field<TextBox>(reopened, "txtFile").Text);
            Assert.Equal(2, Reach.Field<ExcelWorkbook>(reopened, "_currentWorkbook").ExcelTable.Rows.Count);
            Assert.Equal("Full Address", Row(reopened, "Address").Cells["IMSTableColumns"].Value);
            Assert.Equal("DisplayName", Row(reopened, "Name").Cells["IMSTableColumns"].Value);
            reopened.Close();
        }

        private static bool Pick(Form form, Guid importUID)
        {
            // The selection dialog is expected to hold exactly one list box.
            ListBox list = AllControls(form).OfType<ListBox>().Single();
            list.SelectedItem = list.Items.Cast<ProspectComboBoxClass>().Single(i => i.Value == importUID.ToString());
            return Press(form, "OK");
        }

        [Fact]
        public void A_run_whose_display_name_column_has_no_name_format_is_refused()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            ProspectImporterForm form = Open(CsvFile(tag));
            MapAll(form);
            // Remapping Name without a format leaves the format button's value empty.
            Map(form, "Name", "DisplayName");

            using (var answers = new Answers(f => false))
            {
                Reach.Call(form, "btnRun_Click", null, EventArgs.Empty);
                Assert.Contains(answers.Seen, s => s.StartsWith("Missing Format"));
            }

            // A refused run saves no import for this file and leaves Run enabled for another try.
            Assert.DoesNotContain(ProxyManager.ThinDataServiceProxy.GetProspectImports(), i => i.FileName == "prospects-" + tag + ".csv");
            Assert.True(Reach.Field<Control>(form, "btnRun").Enabled);
            form.Close();
        }
    }
}
