/*
 * Tests the alert features against a live session. Helpers write customers and policies straight
 * into the server's database through a reflected Db field and save alerts through the data service
 * proxy. Grid tests then drive the alert grid's context menu by reflection and read the stored
 * alert back. File tests write a temporary XML or MIME file, run it through AlertProcessor and
 * query AlertsView for both activities by policy number. Each test makes its own policy with a
 * random number, so tests share one database without seeing each other's rows, and trigger checks
 * poll TriggerLog instead of reading it once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using Entities.PolicyAlerts;
using Proxies;
using SoldeLin.Core.Shared;
using SoldeLin.PolicyAlerts.Classes;
using SoldeLin.PolicyAlerts.Controls;
using SoldeLin.PolicyAlerts.Forms;
using SoldeLin.Policies.Forms;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The alerts: the alert grid's menu (assign, pin, hide, new task, go to) and filters, and the
    /// import of a carrier's alert file (XML or MIME with a PDF), each on a policy of its own.
    /// </summary>
    [Collection("Program")]
    public class PolicyAlertsTests
    {
        public PolicyAlertsTests()
        {
            // xUnit builds a new instance for each test, so the session is started before every
            // test; the Program collection keeps these tests from running in parallel with the
            // other tests of that collection.
            TestSession.Start();
        }

        #region Set-up through the server's data file

        internal static Server.Db Db
        {
            // Reads the non-public instance field Db of Server.ThinDataService from the object
            // ProxyManager.ThinDataServiceProxy holds, so the helpers reach the database object
            // that service uses; the cast requires the proxy to be that in-process service.
            get { return (Server.Db)typeof(Server.ThinDataService).GetField("Db", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ProxyManager.ThinDataServiceProxy); }
        }

        /// <summary>A customer with one policy of a new number; returns the policy's UID.</summary>
        internal static Guid NewPolicy(out Guid customerUID, out string policyNumber)
        {
            customerUID = Guid.NewGuid();
            Guid policyUID = Guid.NewGuid();
            // The number is "TP-" plus the first 8 hex digits of the policy UID in upper case, 11
            // characters in all; a UID whose "N" form starts "3f2a09bc" gives "TP-3F2A09BC".
            policyNumber = "TP-" + policyUID.ToString("N").Substring(0, 8).ToUpper();
            // The customer row goes in before the policy row that names it in EntityUID, and its
            // name carries the policy number so the row can be found by eye.
            Db.Execute("INSERT INTO Entity (UID, EntityName, EntityType, CustomerType, Active) VALUES (@p0, @p1, 'Customer', 'C', 1)", customerUID, "Alert Test " + policyNumber);
            Db.Execute("INSERT INTO Policy (UID, EntityUID, PolicyNumber, Active) VALUES (@p0, @p1, @p2, 1)", policyUID, customerUID, policyNumber);
            return policyUID;
        }

        /// <summary>An unread activity-note alert for the policy number, matched to no policy.</summary>
        private static Guid NewAlert(string policyNumber)
        {
            // The header comes back typed as an activity note, and its ActivityNoteTransaction is
            // filled in below.
            AlertHeader header = ProxyManager.ThinDataServiceProxy.CreateAlert("ACTNT");
            header.PolicyNumber = policyNumber;
            header.InsuredName = "Grid Test";
            header.UserUID = SystemShared.SystemGlobals.User.UID;
            header.ActivityNoteTransaction.ActivityNoteType = "PolicyTransaction";
            header.ActivityNoteTransaction.Text = "Endorsement processed.";
            // SaveAlerts is expected to return an empty string; any other text fails the test here
            // and is shown in the failure.
            Assert.Equal(string.Empty, AlertMethods.SaveAlerts(new List<AlertHeader> { header }));
            return header.UID;
        }

        /// <summary>
        /// Polls TriggerLog for a row of that code and record, and returns true as soon as the
        /// count is above zero.
        /// </summary>
        internal static bool TriggerFired(string triggerCode, Guid recordUID)
        {
            // 50 tries 100 ms apart give the row about five seconds to appear before the method
            // gives up and returns false.
            for (int i = 0; i < 50; i++)
            {
                if (Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM TriggerLog WHERE TriggerCode = @p0 AND RecordUID = @p1", triggerCode, recordUID)) > 0)
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>Answers the policy picker with the policy of that number.</summary>
        internal static DialogCloser PickPolicy(string policyNumber)
        {
            // The first lambda picks the policy picker among forms; the second puts the number
            // into its private search box and closes it with OK. Tests hold the closer in a using
            // block around the click that opens the picker.
            return new DialogCloser(f => f is SelectPolicyForm, f =>
            {
                Reach.Field<TextEdit>(f, "searchTextEdit").EditValue = policyNumber;
                f.DialogResult = DialogResult.OK;
                f.Close();
            });
        }

        private static AlertGridControl GridOn(Guid alertUID)
        {
            var grid = new AlertGridControl();
            // The true flag is passed here; the assign-and-hide test passes false to show that a
            // hidden alert is gone from that list.
            grid.DataSource = AlertMethods.GetAlertHeadersViews(new List<DashboardFilter>(), true);
            // Locate must find and focus the alert's row. The private UpdateMenuItems is then
            // called so the menu's texts and Available flags match that row, since the tests never
            // open the menu.
            Assert.True(grid.Locate("UID", alertUID));
            Reach.Call(grid, "UpdateMenuItems");
            return grid;
        }

        private static void Click(AlertGridControl grid, string menuItem)
        {
            Reach.Field<ToolStripMenuItem>(grid, menuItem).PerformClick();
            // The menu is refreshed after each click so later asserts on Text or Available see the
            // state the click left.
            Reach.Call(grid, "UpdateMenuItems");
        }

        private static AlertHeadersView Stored(Guid alertUID)
        {
            // Rereads the alert from the service, so asserts check stored values and not the
            // grid's copy.
            return ProxyManager.ThinDataServiceProxy.GetAlertHeadersView(alertUID);
        }

        #endregion

        #region Alert grid

        [Fact]
        public void Assign_links_the_alert_to_the_chosen_policy_and_fires_the_alert_trigger()
        {
            Guid policyUID = NewPolicy(out Guid customerUID, out string policyNumber);
            // The "UNKNOWN-" prefix keeps the alert from matching any policy, so it stays
            // unassigned until the menu links it.
            Guid alertUID = NewAlert("UNKNOWN-" + policyNumber);
            AlertGridControl grid = GridOn(alertUID);

            // The closer has to exist before the click, because the Assign item asks for the
            // policy through the picker.
            using (PickPolicy(policyNumber))
                Click(grid, "assignToolStripMenuItem");

            AlertHeadersView stored = Stored(alertUID);
            Assert.Equal(policyUID, stored.PolicyUID);
            Assert.Equal(customerUID, stored.CustomerUID);
            Assert.True(stored.Assigned);
            // Plain Assign leaves the alert unread; only the assign-and-hide item moves it to
            // READ.
            Assert.Equal("UNRD", stored.StatusCode);
            // The trigger is logged against the policy's UID, not the alert's.
            Assert.True(TriggerFired("ALERT", policyUID));
        }

        [Fact]
        public void Assign_and_hide_also_marks_the_alert_read()
        {
            Guid policyUID = NewPolicy(out Guid customerUID, out string policyNumber);
            Guid alertUID = NewAlert("UNKNOWN-" + policyNumber);
            AlertGridControl grid = GridOn(alertUID);

            using (PickPolicy(policyNumber))
                Click(grid, "assignClearFromListToolStripMenuItem");

            Assert.Equal(policyUID, Stored(alertUID).PolicyUID);
            Assert.Equal("READ", Stored(alertUID).StatusCode);
            // The list built with false leaves the hidden alert out.
            Assert.DoesNotContain(AlertMethods.GetAlertHeadersViews(new List<DashboardFilter>(), false), v => v.UID == alertUID);
        }

        [Fact]
        public void Pin_and_unpin_switch_the_stored_status_and_the_menu_text()
        {
            // The alert's number matches this policy, but it is not linked to it.
            NewPolicy(out Guid customerUID, out string policyNumber);
            Guid alertUID = NewAlert(policyNumber);
            AlertGridControl grid = GridOn(alertUID);

            Click(grid, "pinToolStripMenuItem");
            Assert.Equal("PIN", Stored(alertUID).StatusCode);
            Assert.Equal("Unpin", Reach.Field<ToolStripMenuItem>(grid, "pinToolStripMenuItem").Text);
            // While the alert is pinned, the hide item is not offered.
            Assert.False(Reach.Field<ToolStripMenuItem>(grid, "markAsReadToolStripMenuItem").Available);

            Click(grid, "pinToolStripMenuItem");
            Assert.Equal("UNRD", Stored(alertUID).StatusCode);
        }

        [Fact]
        public void Hide_and_unhide_switch_the_alert_between_read_and_unread()
        {
            NewPolicy(out Guid customerUID, out string policyNumber);
            Guid alertUID = NewAlert(policyNumber);
            AlertGridControl grid = GridOn(alertUID);

            Click(grid, "markAsReadToolStripMenuItem");
            Assert.Equal("READ", Stored(alertUID).StatusCode);
            Assert.Equal("Unhide", Reach.Field<ToolStripMenuItem>(grid, "markAsReadToolStripMenuItem").Text);

            Click(grid, "markAsReadToolStripMenuItem");
            Assert.Equal("UNRD", Stored(alertUID).StatusCode);
        }

        [Fact]
        public void New_task_opens_a_task_of_the_alerts_customer()
        {
            Guid policyUID = NewPolicy(out Guid customerUID, out string policyNumber);
            Guid alertUID = NewAlert(policyNumber);
            // Linking gives the alert a customer, which the new task is opened for.
            ProxyManager.ThinDataServiceProxy.LinkAlert(alertUID, policyUID);
            // Forms already open are noted, so Except(before).Single() finds the one new note
            // form; the test fails if the click opens none or more than one.
            var before = UpdateManager.FMC.GetFormsOfType<SoldeLin.Notes.Forms.NoteEditForm>();

            Click(GridOn(alertUID), "newTaskToolStripMenuItem");

            var opened = UpdateManager.FMC.GetFormsOfType<SoldeLin.Notes.Forms.NoteEditForm>().Except(before).Single();
            Assert.Equal(customerUID, ((Entities.NoteHeader)opened.Entity).EntityUID);
            // The new form is closed so it does not remain open for later tests.
            opened.Close();
        }

        [Fact]
        public void Go_to_customer_and_go_to_policy_show_only_for_assigned_alerts_and_open_them()
        {
            Guid policyUID = NewPolicy(out Guid customerUID, out string policyNumber);
            Guid alertUID = NewAlert(policyNumber);
            // Before linking, the go-to items are not offered.
            Assert.False(Reach.Field<ToolStripMenuItem>(GridOn(alertUID), "goToPolicyToolStripMenuItem").Available);
            ProxyManager.ThinDataServiceProxy.LinkAlert(alertUID, policyUID);
            AlertGridControl grid = GridOn(alertUID);
            Assert.True(Reach.Field<ToolStripMenuItem>(grid, "goToCustomerToolStripMenuItem").Available);
            Guid customer = Guid.Empty, policy = Guid.Empty;
            // PopOutEntity and PopOutPolicy are replaced by lambdas that only record the UID they
            // are given, so no form opens.
            grid.PopOutEntity = uid => customer = uid;
            grid.PopOutPolicy = uid => policy = uid;

            Click(grid, "goToCustomerToolStripMenuItem");
            Click(grid, "goToPolicyToolStripMenuItem");

            Assert.Equal(customerUID, customer);
            Assert.Equal(policyUID, policy);
        }

        [Fact]
        public void The_menu_does_not_open_on_an_empty_grid()
        {
            var grid = new AlertGridControl { DataSource = new List<AlertHeadersView>() };
            ContextMenuStrip menu = Reach.Field<ContextMenuStrip>(grid, "contextMenuStrip1");

            // The grid has no rows, and the assert expects the menu to stay hidden after Show.
            menu.Show(grid, System.Drawing.Point.Empty);

            Assert.False(menu.Visible);
        }

        [Fact]
        public void The_grid_filters_by_days_type_and_status_and_always_keeps_pinned_alerts()
        {
            DateTime today = DateTime.Now;
            var views = new List<AlertHeadersView>
            {
                new AlertHeadersView { UID = Guid.NewGuid(), AlertTypeCode = "ACTNT", StatusCode = "UNRD", ImportStamp = today },
                new AlertHeadersView { UID = Guid.NewGuid(), AlertTypeCode = "CLAIM", StatusCode = "UNRD", ImportStamp = today },
                new AlertHeadersView { UID = Guid.NewGuid(), AlertTypeCode = "ACTNT", StatusCode = "READ", ImportStamp = today.AddDays(-1) },
                new AlertHeadersView { UID = Guid.NewGuid(), AlertTypeCode = "ACTNT", StatusCode = "UNRD", ImportStamp = today.AddDays(-30) },
                new AlertHeadersView { UID = Guid.NewGuid(), AlertTypeCode = "CLAIM", StatusCode = "PIN", ImportStamp = today.AddDays(-60) },
            };
            var grid = new AlertGridControl();

            // With 7 days, ACTNT and UNRD, views[0] passes every filter and views[4] is kept for
            // being pinned though it fails all three; views[1] fails the type, views[2] the status
            // and views[3] is 30 days old.
            grid.FilterData(views, 7, "ACTNT", "UNRD");
            Assert.Equal(new[] { views[0], views[4] }, ((List<AlertHeadersView>)grid.DataSource).ToArray());

            // Null type and status leave only the day filter: views[0] to views[2] are within 7
            // days, views[3] is not, and pinned views[4] stays.
            grid.FilterData(views, 7, null, null);
            Assert.Equal(new[] { views[0], views[1], views[2], views[4] }, ((List<AlertHeadersView>)grid.DataSource).ToArray());

            // This overload works on the list passed last; with 0 days the whole list comes back
            // in order, views[3] included.
            grid.FilterData(0);
            Assert.Equal(views, (List<AlertHeadersView>)grid.DataSource);

            // No alert of the last 7 days: the status and type filters leave the older ones out too.
            grid.FilterData(views.Skip(3).ToList(), 7, "ACTNT", "UNRD");
            Assert.Equal(new[] { views[4] }, ((List<AlertHeadersView>)grid.DataSource).ToArray());
        }

        [Fact]
        public void An_alert_opens_in_its_display_form_with_its_text()
        {
            NewPolicy(out Guid customerUID, out string policyNumber);
            Guid alertUID = NewAlert(policyNumber);

            var form = new PolicyAlertDisplayForm();
            // Display loads the alert by its UID, and AlertText is expected to hold both the note
            // text and the policy number.
            form.Display(alertUID);

            Assert.Contains("Endorsement processed.", form.AlertText);
            Assert.Contains(policyNumber, form.AlertText);
            form.Dispose();
        }

        #endregion

        #region Carrier alert files

        private static string AlertXml(string rqUID, string policyNumber, string naic, string attachment)
        {
            // Builds one file with two activities. The first carries the given RqUID, policy
            // number, NAIC code and an optional attachment entry. The second is a
            // BillPendingCancel for "NOPE-" plus the number under a commercial name, so it matches
            // no policy. The second RqUID is 32 hex digits followed by "ABCD", 36 characters long.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<ACORD><CommonSvcRs><ActivityNoteRs>" +
                "<RqUID>" + rqUID + "</RqUID><TransactionResponseDt>2026-12-01T10:00:00</TransactionResponseDt>" +
                "<ActivityNoteTypeCd>PolicyTransaction</ActivityNoteTypeCd><RemarkText>Renewal issued</RemarkText>" +
                "<PartialPolicy><PolicyNumber>" + policyNumber + "</PolicyNumber><LOBCd>AUTOP</LOBCd><NAICCd>" + naic + "</NAICCd></PartialPolicy>" +
                "<InsuredOrPrincipal><GeneralPartyInfo><NameInfo><PersonName><Surname>DOE</Surname><GivenName>JOHN</GivenName></PersonName></NameInfo></GeneralPartyInfo></InsuredOrPrincipal>" +
                (attachment == null ? "" : "<FileAttachmentInfo><AttachmentDesc>Declarations</AttachmentDesc><AttachmentFilename>" + attachment + "</AttachmentFilename></FileAttachmentInfo>") +
                "</ActivityNoteRs><ActivityNoteRs><RqUID>" + Guid.NewGuid().ToString("N") + "ABCD</RqUID><ActivityNoteTypeCd>BillPendingCancel</ActivityNoteTypeCd>" +
                "<RemarkText>Payment due</RemarkText><PartialPolicy><PolicyNumber>NOPE-" + policyNumber + "</PolicyNumber></PartialPolicy>" +
                "<InsuredOrPrincipal><GeneralPartyInfo><NameInfo><CommlName><CommercialName>ACME INC</CommercialName></CommlName></NameInfo></GeneralPartyInfo></InsuredOrPrincipal>" +
                "</ActivityNoteRs></CommonSvcRs></ACORD>";
        }

        private static string TempFile(string name, string text)
        {
            // Each file goes into a new folder of its own, so tests can reuse a fixed file name
            // without clashing.
            string folder = Path.Combine(Path.GetTempPath(), "alerts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static List<AlertsView> ImportedAlerts(string policyNumber)
        {
            // The || joins strings in the SQL, so @p0 picks up both the matched activity and its
            // "NOPE-" twin from the same file.
            return Db.Query<AlertsView>("SELECT * FROM AlertsView WHERE PolicyNumber IN (@p0, 'NOPE-' || @p0)", policyNumber);
        }

        [Fact]
        public void An_xml_alert_file_makes_one_alert_per_activity_matched_to_its_policy_with_a_trigger()
        {
            Guid policyUID = NewPolicy(out Guid customerUID, out string policyNumber);
            Guid rqUID = Guid.NewGuid();
            // The file has the NAIC code "12345" and no attachment entry.
            var processor = new AlertProcessor(TempFile("alerts.xml", AlertXml(rqUID.ToString(), policyNumber, "12345", null)));

            Assert.True(processor.IsAlertFile());
            Assert.True(processor.ProcessAlerts());

            List<AlertsView> alerts = ImportedAlerts(policyNumber);
            // One alert is stored for each of the file's two activities.
            Assert.Equal(2, alerts.Count);
            AlertsView matched = alerts.Single(a => a.PolicyNumber == policyNumber);
            Assert.Equal(policyUID, matched.PolicyUID);
            Assert.Equal(customerUID, matched.CustomerUID);
            Assert.Equal("Renewal issued", matched.AlertText);
            // Names are stored in title case: given name JOHN with surname DOE becomes "John Doe",
            // and ACME INC becomes "Acme Inc".
            Assert.Equal("John Doe", matched.InsuredName);
            Assert.Equal("PolicyTransaction", matched.ClaimNoteType);
            Assert.Equal("Acme Inc", alerts.Single(a => a != matched).InsuredName);
            // The activity whose number matches no policy is still stored, with no policy UID.
            Assert.Null(alerts.Single(a => a != matched).PolicyUID);
            Assert.True(TriggerFired("ALERT", policyUID));
        }

        [Fact]
        public void A_mime_alert_file_puts_its_pdf_attachment_into_the_policy_customers_file_center()
        {
            Guid policyUID = NewPolicy(out Guid customerUID, out string policyNumber);
            // The bytes only begin like a PDF; the later compare is byte for byte.
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 declarations page " + policyNumber);
            // The part body is base64 of base64 text, and the last assert expects the stored
            // FileData to equal the raw bytes, so the import has to undo both layers.
            string doubleEncoded = Convert.ToBase64String(Encoding.ASCII.GetBytes(Convert.ToBase64String(pdf)));
            // A multipart/related file with boundary XYZ: the XML part first, then the PDF part,
            // whose name matches the AttachmentFilename in the XML.
            string mime = "MIME-Version: 1.0\nContent-Type: multipart/related; boundary=\"XYZ\"\n\n--XYZ\nContent-Type: text/xml\nContent-ID: <ACORD>\n\n" +
                AlertXml(Guid.NewGuid().ToString(), policyNumber, "12345", "dec-" + policyNumber + ".pdf") +
                "\n--XYZ\nContent-Type: application/pdf; name=\"dec-" + policyNumber + ".pdf\"\nContent-Transfer-Encoding: base64\n\n" + doubleEncoded + "\n--XYZ--\n";
            var processor = new AlertProcessor(TempFile("alerts.mim", mime));

            Assert.True(processor.IsAlertFile());
            Assert.True(processor.ProcessAlerts());

            AlertsView matched = ImportedAlerts(policyNumber).Single(a => a.PolicyNumber == policyNumber);
            Assert.True(matched.HasAttachment);
            Assert.NotNull(matched.FileHeaderUID);
            // The file header's EntityUID shows the attachment was filed under the policy's
            // customer.
            Entities.FileHeader file = ProxyManager.ThickDataServiceProxy.GetFileHeader(matched.FileHeaderUID.Value, false);
            Assert.Equal(customerUID, file.EntityUID);
            Assert.Equal(pdf, (byte[])Db.Scalar("SELECT FileData FROM FileHeader WHERE UID = @p0", matched.FileHeaderUID.Value));
        }

        [Fact]
        public void A_file_of_another_kind_is_not_an_alert_file()
        {
            // A plain text file with neither XML nor MIME content is rejected by IsAlertFile.
            Assert.False(new AlertProcessor(TempFile("notes.txt", "Just some notes\nnothing else")).IsAlertFile());
        }

        #endregion
    }
}
