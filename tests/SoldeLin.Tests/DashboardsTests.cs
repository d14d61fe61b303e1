/*
 * Exercises the dashboards against the seeded database: the tiles and their managers, the full
 * views, saved filters, the refresh queue, pop-outs, and reports built from in-memory data. Most
 * tests start the session and reach the shared managers and views in DashboardGlobals; others
 * build a new view with its own manager. The class is in the "Program" collection, so its tests do
 * not run in parallel with that collection's other tests, but session, database file and global
 * flags carry over between them. That is why tests restore the flags they change and why Reseed
 * puts changed seeded rows back before a test relies on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Dashboards.Classes;
using Dashboards.Controls.Activities;
using Dashboards.Controls.Base;
using Dashboards.Controls.Claims;
using Dashboards.Controls.Customers;
using Dashboards.Controls.Hidden;
using Dashboards.Controls.Pending;
using Dashboards.Controls.ReportActions;
using Dashboards.Controls.Retention.Reports;
using Dashboards.Controls.Sales;
using Dashboards.Controls.Shared;
using Dashboards.Controls.Tasks;
using Dashboards.Controls.XDates;
using Proxies;
using SoldeLin.Activities.Controls;
using SoldeLin.Entity.Forms;
using ReportEntities.Classes;
using SystemShared;
using Xunit;
using DashboardGlobals = Dashboards.Classes.Globals;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Dashboards: the admin's tiles (tasks open first), the tile area and full views,
    /// the full-view filters, and tiles' own work on the seed.
    /// </summary>
    [Collection("Program")]
    public class DashboardsTests
    {
        /// <summary>
        /// Admin is the user whose tiles, filters and report statuses the tests read back as the
        /// session's user; Jane is a second seeded user.
        /// </summary>
        private static readonly Guid Admin = new Guid("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101");
        private static readonly Guid Jane = new Guid("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102");
        /// <summary>
        /// Seeded rows that tests change, and Reseed puts back.
        /// </summary>
        private static readonly Guid SeededPendingChange = new Guid("df000000-0000-4000-8000-000000000001");
        private static readonly Guid SeededConversation = new Guid("dc000000-0000-4000-8000-000000000001");

        /// <summary>Puts a seeded row back as the seed has it, for a test that changes it.</summary>
        private static void Reseed(string sql, Guid uid)
        {
            // Writes straight to the data file, bypassing the proxies; the SQL takes the UID as
            // @p0.
            new Server.Db(ProxyManager.DataFile).Execute(sql, uid);
        }

        /// <summary>
        /// Depth-first: each child is tested, then its own subtree, before the next sibling; the
        /// first match is returned, or null when none is found.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                var found = control as T ?? Find<T>(control);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static DashboardControl ShownDashboard()
        {
            TestSession.Start();
            var dashboard = Find<DashboardControl>(TestSession.MainForm);
            // LoadControls builds the tiles before the tests read them.
            dashboard.LoadControls();
            return dashboard;
        }

        [Fact]
        public void TheUsersTilesShowAndTheDefaultOpens()
        {
            var dashboard = ShownDashboard();
            // Setting up the control for the current user opens that user's default tile, seen
            // below as MaximizedCode.
            Find<MainDashboardControl>(TestSession.MainForm).SetupControl(SystemGlobals.User);

            // Each visible item's Value is a dashboard code.
            var shown = dashboard.GetVisibleControls().Select(i => (string)i.Value).ToList();
            Assert.Contains("TASK", shown);
            Assert.Contains("NBS", shown);
            Assert.DoesNotContain("CLAIM", shown);
            Assert.Equal("TASK", dashboard.MaximizedCode);
        }

        [Fact]
        public void EditingTheTilesSavesThemForTheUser()
        {
            var dashboard = ShownDashboard();
            var userBar = Find<UserEditControl>(TestSession.MainForm);
            userBar.Edit();
            var claims = dashboard.PreviewControls.Single(p => p.Code == "CLAIM");
            // Editing happens between Edit and Save; the changed tile settings are written for the
            // user on Save.
            claims.Visibility = true;
            claims.Default = true;
            userBar.Save();

            var saved = ProxyManager.ReportingServiceProxy.GetUserDashboards(Admin);
            Assert.Contains(saved, d => d.DashboardCode == "CLAIM" && d.UserDefault == true);
            // Making the claims tile the default takes the default away from the tasks tile, so
            // only one default is saved.
            Assert.Contains(saved, d => d.DashboardCode == "TASK" && d.UserDefault == false);

            // Undoes the change so later tests see the tasks tile as the default again.
            userBar.Edit();
            claims.Visibility = false;
            claims.Default = false;
            dashboard.PreviewControls.Single(p => p.Code == "TASK").Default = true;
            userBar.Save();
            Assert.DoesNotContain(ProxyManager.ReportingServiceProxy.GetUserDashboards(Admin), d => d.DashboardCode == "CLAIM");
        }

        [Fact]
        public void ATileOpensInFullAndBackRestoresTheTiles()
        {
            var dashboard = ShownDashboard();
            dashboard.DisplayDefault("NBS");
            Assert.Equal("NBS", dashboard.MaximizedCode);
            Assert.True(DashboardGlobals.DashboardManagers.Single(m => m.Code == "NBS").DisplayData);

            dashboard.RestoreAll();
            Assert.Null(dashboard.MaximizedCode);
            // RestoreAll clears both MaximizedCode and the tile's DisplayData flag.
            Assert.False(DashboardGlobals.DashboardManagers.Single(m => m.Code == "NBS").DisplayData);
        }

        [Fact]
        public void AnotherUsersTilesFollowThatUsersRights()
        {
            var dashboard = ShownDashboard();
            var userBar = Find<UserEditControl>(TestSession.MainForm);
            var jane = ProxyManager.ThickDataServiceProxy.GetUser(Jane);
            userBar.SelectUser(Jane);
            // The expected rights come from the user's profile instead of fixed values, so the
            // assertions hold for whatever rights the seed gives.
            Assert.Equal(jane.Profile.HasAdminRights || jane.Profile.HasAccountingRights, dashboard.PreviewControls.Single(p => p.Code == "INVOP").UserHasRights);
            Assert.Equal(jane.Profile.HasAdminRights || jane.Profile.HasAL3Rights, dashboard.PreviewControls.Single(p => p.Code == "PNDTR").UserHasRights);
            Assert.True(dashboard.PreviewControls.Single(p => p.Code == "TASK").UserHasRights);
            // Back to Admin, whose tiles the other tests expect.
            userBar.SelectUser(Admin);
            Assert.True(dashboard.PreviewControls.Single(p => p.Code == "INVOP").UserHasRights);
        }

        [Fact]
        public void UnhideAllShowsTheHiddenPoliciesAgain()
        {
            TestSession.Start();
            var policy = ProxyManager.ReportingServiceProxy.GetLatestNewBusinessPolicies(new List<DashboardFilter>()).First();
            ProxyManager.ThinDataServiceProxy.HidePolicy(policy.UID, true);
            var view = new HiddenPolicyMaximizedControl();
            view.LoadControls();
            view.RefreshData(ProxyManager.ReportingServiceProxy.GetHiddenPolicies(new List<DashboardFilter>()));
            Assert.Contains(view.HiddenPolicies, p => p.UID == policy.UID);

            // The private click handler is called by reflection with a null sender and null event
            // args.
            typeof(HiddenPolicyMaximizedControl).GetMethod("barButtonItem2_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, null });
            Assert.DoesNotContain(ProxyManager.ReportingServiceProxy.GetHiddenPolicies(new List<DashboardFilter>()), p => p.UID == policy.UID);
        }

        [Fact]
        public void ManualRefreshPutsTheShownCountOnTheTile()
        {
            TestSession.Start();
            var manager = DashboardGlobals.DashboardManagers.Single(m => m.Code == "TASK");
            manager.RefreshData(true, true);
            // The tile's count text is the full view's DataCount, which equals the number of tasks
            // loaded.
            Assert.Equal(DashboardGlobals.TaskMaximizedControl.DataCount.ToString(), manager.PreviewControl.CountText);
            Assert.Equal(DashboardGlobals.TaskMaximizedControl.Tasks.Count, DashboardGlobals.TaskMaximizedControl.DataCount);
        }

        [Fact]
        public void ASavedTaskReachesTheVisibleTasksTile()
        {
            TestSession.Start();
            bool visible = DashboardGlobals.Visible, done = DashboardGlobals.InitialRefreshDone;
            // Both flags are set so that the update acts on the tile at once instead of going to
            // the refresh queue; the old values are put back at the end.
            DashboardGlobals.Visible = DashboardGlobals.InitialRefreshDone = true;
            Guid note = Guid.NewGuid();
            // A task for Admin, due today, tied to a new note UID; UpdateTaskControls below is
            // keyed on that note.
            new Server.Db(ProxyManager.DataFile).Execute("INSERT INTO Task (UID, NoteHeaderUID, EntityUID, EntityType, AssignedToUID, DueDate, Description, Completed, Verified) VALUES (@p0, @p1, 'c1000000-0000-4000-8000-000000000001', 'C', @p2, @p3, 'Live task', 0, 0)", Guid.NewGuid(), note, Admin, DateTime.Today);

            SoldeLin.Core.Shared.UpdateManager.UpdateTaskControls(note);

            Assert.Contains(DashboardGlobals.TaskMaximizedControl.Tasks, t => t.NoteHeaderUID == note);
            DashboardGlobals.Visible = visible;
            DashboardGlobals.InitialRefreshDone = done;
        }

        [Fact]
        public void AHiddenDashboardQueuesOneUpdatePerSection()
        {
            TestSession.Start();
            bool visible = DashboardGlobals.Visible;
            // With the dashboard hidden, two updates for the same section leave a single queue
            // entry.
            DashboardGlobals.Visible = false;
            DashboardMethods.AddRefreshQueueItem("TASK", Guid.NewGuid());
            DashboardMethods.AddRefreshQueueItem("TASK", Guid.NewGuid());
            Assert.Single(DashboardGlobals.RefreshQueue, i => i.Description == "TASK");
            DashboardMethods.ClearQueue("TASK");
            Assert.DoesNotContain(DashboardGlobals.RefreshQueue, i => i.Description == "TASK");
            DashboardGlobals.Visible = visible;
        }

        [Fact]
        public void SavedFiltersComeBackAndRevertClearsThem()
        {
            TestSession.Start();
            var view = new TaskMaximizedControl();
            view.LoadControls();
            var filters = new List<DashboardFilter> { new DashboardFilter { FilterName = "CustomerType", FilterValue = "Prospects" } };
            // The filters are saved as serialized XML, the form the view reads back when loaded.
            ProxyManager.ReportingServiceProxy.SaveUserDashboardFilters(Admin, "TASK", Entities.Methods.SerializeObjectToXML(filters));

            var reopened = new TaskMaximizedControl();
            reopened.LoadControls();
            // The saved CustomerType value Prospects shows up in the new view as AssignedToFilter
            // "P".
            Assert.Equal("P", reopened.AssignedToFilter);

            // The private handler run here clears the saved filter, and the view falls back to
            // "All".
            typeof(BaseMaximizedControl).GetMethod("barButtonItem3_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(reopened, new object[] { null, null });
            Assert.Null(ProxyManager.ReportingServiceProxy.GetUserDashboard(Admin, "TASK").DashboardFilter);
            Assert.Equal("All", reopened.AssignedToFilter);
        }

        [Fact]
        public void AdvancingAPendingTransactionTakesItOffTheList()
        {
            TestSession.Start();
            // Pending is set again first, since an earlier run of this test cleared it.
            Reseed("UPDATE PolicyTransaction SET Pending = 1 WHERE UID = @p0", SeededPendingChange);
            Assert.Contains(ProxyManager.ReportingServiceProxy.GetPendingTransactions(new List<DashboardFilter>()), p => p.TransactionUID == SeededPendingChange);
            ProxyManager.ThinDataServiceProxy.RemovePendingStatusesFromList(new List<Guid> { SeededPendingChange });
            Assert.DoesNotContain(ProxyManager.ReportingServiceProxy.GetPendingTransactions(new List<DashboardFilter>()), p => p.TransactionUID == SeededPendingChange);
        }

        /// <summary>The Reports tile's full view, refreshed with a new unread report action for each UID.</summary>
        private static ReportMaximizedControl ReportsFullView(Guid[] uids, out ReportManager manager, out ReportFromActionGridControl grid, out ToolStripMenuItem hide)
        {
            TestSession.Start();
            var db = new Server.Db(ProxyManager.DataFile);
            // Each UID gets a ReportAction for the same report, run now, with no ReportActionUser
            // row.
            foreach (Guid uid in uids)
                db.Execute("INSERT INTO ReportAction (UID, ReportUID, RunDate) VALUES (@p0, '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b01', @p1)", uid, DateTime.Now);
            var view = new ReportMaximizedControl();
            manager = new ReportManager(view, new ReportPreviewControl { Visibility = true });
            // RefreshData(true) loads the new rows into the view.
            manager.RefreshData(true);
            grid = Find<ReportFromActionGridControl>(view);
            // The tests call this menu item hide; with viewed reports included, the same click
            // marks rows unread again.
            hide = Reach.Field<ToolStripMenuItem>(grid, "markAsReadToolStripMenuItem");
            return view;
        }

        [Fact]
        public void HideMarksTheTickedReportsReadAndUnhideOnTheTickedAndTheFocusedRowMarksThemUnreadAgain()
        {
            Guid first = Guid.NewGuid(), second = Guid.NewGuid();
            var view = ReportsFullView(new[] { first, second }, out var manager, out var grid, out var hide);
            grid.CheckedRows.SelectRow(0, true);
            grid.CheckedRows.SelectRow(1, true);

            // Both ticked rows leave the list, and their status for Admin becomes READ.
            hide.PerformClick();

            Assert.DoesNotContain(view.ReportActions, a => a.UID == first || a.UID == second);
            Assert.Equal(new[] { "READ", "READ" }, ProxyManager.ReportingServiceProxy.GetReportActionsForViewing(new List<DashboardFilter>()).Where(a => a.UserUID == Admin && (a.UID == first || a.UID == second)).Select(a => a.Status));

            // Include Viewed Reports lists them; Unhide on a ticked row, then on the focused row with none ticked.
            var include = Reach.Field<DevExpress.XtraBars.BarItem>(view, "includeBarCheckItem");
            // Include on, then refresh, so the read rows are listed again.
            include.PerformClick();
            manager.RefreshData(true);
            grid.CheckedRows.SelectRow(0, true);
            hide.PerformClick();
            grid.Locate("Status", "READ");
            // The second click has no ticked row and acts on the focused one; two unread rows at
            // the end show that the first click's tick was not carried over to it.
            hide.PerformClick();
            // Include off again, leaving the view as it was.
            include.PerformClick();

            Assert.Equal(2, view.ReportActions.Count(a => (a.UID == first || a.UID == second) && a.Status == "UNRD"));
        }

        [Fact]
        public void ATickOnARowThatARefreshReplacedIsNotCountedSoUnhideActsOnTheFocusedRow()
        {
            Guid ticked = Guid.NewGuid(), focused = Guid.NewGuid();
            var view = ReportsFullView(new[] { ticked, focused }, out var manager, out var grid, out var hide);
            // Marked read directly, so only the focused row shows once read rows are included; the
            // ticked row stays unread.
            ProxyManager.ReportingServiceProxy.UpdateReportActionStatus(focused, Admin, "READ");
            // The tick is set before the refresh, which replaces the rows it was set on.
            grid.CheckRowsFromCollection(view.ReportActions.Where(a => a.UID == ticked), "UID");

            // Include Viewed Reports and Refresh bring new rows, with no tick drawn; Unhide on the focused read row.
            var include = Reach.Field<DevExpress.XtraBars.BarItem>(view, "includeBarCheckItem");
            include.PerformClick();
            manager.RefreshData(true);
            grid.Locate("UID", focused);
            hide.PerformClick();
            include.PerformClick();

            Assert.Equal("UNRD", ProxyManager.ReportingServiceProxy.GetReportActionsForViewing(new List<DashboardFilter>()).Single(a => a.UserUID == Admin && a.UID == focused).Status);
            // The ticked row never got a ReportActionUser row, so it was not touched; Scalar
            // returns a boxed long, and 0L must match its type for Assert.Equal to pass.
            Assert.Equal(0L, new Server.Db(ProxyManager.DataFile).Scalar("SELECT COUNT(*) FROM ReportActionUser WHERE ReportActionUID = @p0", ticked));
        }

        [Fact]
        public void ViewAndRemoveAreDisabledWhileTheReportsListIsEmptyAndEnabledWhenRowsAreShownAgain()
        {
            var view = ReportsFullView(new[] { Guid.NewGuid() }, out var manager, out var grid, out var hide);
            // Every listed row is marked read, so after the refresh the grid is empty.
            foreach (var action in view.ReportActions.ToList())
                ProxyManager.ReportingServiceProxy.UpdateReportActionStatus(action.UID, Admin, "READ");
            manager.RefreshData(true);
            var viewItem = Reach.Field<DevExpress.XtraBars.BarItem>(view, "viewBarSubItem");
            var remove = Reach.Field<DevExpress.XtraBars.BarItem>(view, "removeBarButtonItem");

            Assert.True(grid.IsEmpty());
            Assert.False(viewItem.Enabled || remove.Enabled);

            var include = Reach.Field<DevExpress.XtraBars.BarItem>(view, "includeBarCheckItem");
            include.PerformClick();
            manager.RefreshData(true);
            // Including read rows fills the grid again, and both items are enabled once more;
            // include is then switched off.
            Assert.True(viewItem.Enabled && remove.Enabled);
            include.PerformClick();
        }

        [Fact]
        public void TheXDatesToolBarOffersEditOnlyWhileXDatesAreListed()
        {
            TestSession.Start();
            var view = new XDateMaximizedControl();
            var edit = Reach.Field<DevExpress.XtraBars.BarItem>(view, "editButtonItem");
            // Counts as shown only when the edit item is linked into the toolbar and its
            // Visibility is Always.
            Func<bool> shown = () => Reach.Field<DevExpress.XtraBars.Bar>(view, "toolBar").ItemLinks.Any(l => l.Item == edit) && edit.Visibility == DevExpress.XtraBars.BarItemVisibility.Always;

            view.RefreshData(new List<Entities.Policies.ExDatesView>());
            Assert.False(shown());
            view.RefreshData(new List<Entities.Policies.ExDatesView> { new Entities.Policies.ExDatesView() });
            Assert.True(shown());
        }

        [Fact]
        public void CustomersSnapshotCountsByPolicyCountAndPremiumBand()
        {
            TestSession.Start();
            // Three customers: two with one policy each, and one with seven.
            var report = new CustomerPolicyInfo(true)
            {
                DataSource = new List<SnapshotCustomer>
                {
                    new SnapshotCustomer { PolicyCount = 1, FullTermPremium = 900m },
                    new SnapshotCustomer { PolicyCount = 1, FullTermPremium = 1000.50m },
                    new SnapshotCustomer { PolicyCount = 7, FullTermPremium = 30000m }
                }
            };
            report.CreateDocument();
            string text = report.PrintingSystem.GetText();
            // The two one-policy customers add up to 900 + 1000.50 = 1,900.50 over a count of 2,
            // and seven policies fall in "More Than Five".
            Assert.Contains("One Policy  2  $1,900.50", text);
            Assert.Contains("More Than Five  1  $30,000.00", text);
            // 1000.50 lands in the $1,001 - $2,500 band, so anything above 1,000 counts there.
            Assert.Contains("$1,001 - $2,500  1  $1,000.50", text);
        }

        [Fact]
        public void RetentionReportsPercentRetainedPerCarrier()
        {
            var report = new RetentionReport
            {
                DataSource = new List<PolicyRetention>
                {
                    new PolicyRetention { Renewed = true, FullTermPremium = 300m },
                    new PolicyRetention { Renewed = false, FullTermPremium = 100m }
                }
            };
            // Carrier totals are set directly on the report, not derived from its DataSource.
            report._carrierPolicyRetention = new List<CarrierPolicyRetention> { new CarrierPolicyRetention { CarrierName = "Acme", TotalRetained = 3, TotalLost = 1, PremiumRetained = 900m, PremiumLost = 100m } };
            report.CreateDocument();
            string text = report.PrintingSystem.GetText();
            // The overall rate is by policy count: 1 renewed of 2 gives 50.0%, although premiums
            // of 300 against 100 would give 75%.
            Assert.Contains("All policies: 1 retained, 1 lost (50.0%)", text);
            // For the carrier: 3 / (3 + 1) = 75.0%.
            Assert.Contains("Acme: 3 retained, 1 lost (75.0%)", text);
        }

        [Fact]
        public void IncludeSentActionsListsTheSentMergeActionsAndLeavesThemOutWhenOff()
        {
            TestSession.Start();
            var sent = new Entities.Merge.MergeAction { UID = Guid.NewGuid(), EntityUID = MergeTests.RobertUID, MergeActionSection = "EMAIL", Description = "Sent notice", RunDate = DateTime.Now };
            // Saved for Admin, with the third argument true; the view below must list it with Sent
            // set.
            ProxyManager.ReportingServiceProxy.SaveMergeAction(sent, Admin, true);
            var view = new Dashboards.Controls.MergeActions.MergeActionMaximizedControl();
            view.LoadControls();
            var include = Reach.Field<DevExpress.XtraBars.BarItem>(view, "includeBarCheckItem");

            include.PerformClick();
            view.RefreshData();
            // With include on, the sent action is listed; with it off, it is left out.
            Assert.Contains(view.MergeActions, a => a.UID == sent.UID && a.Sent);
            include.PerformClick();
            view.RefreshData();
            Assert.DoesNotContain(view.MergeActions, a => a.UID == sent.UID);
        }

        [Fact]
        public void GoToCustomerOnAnActivityOpensItsCustomersOrAgencyRecordsPopOut()
        {
            TestSession.Start();
            Guid robert = new Guid("c1000000-0000-4000-8000-000000000001"), bank = new Guid("a1000000-0000-4000-8000-000000000001");
            var view = new ActivitiesMaximizedControl();
            view.RefreshData(ProxyManager.ThinDataServiceProxy.GetEntityActivities(robert).Concat(ProxyManager.ThinDataServiceProxy.GetEntityActivities(bank)).ToList());
            foreach (var entity in new Dictionary<Guid, string> { { robert, "Robert Miller - Pop Out" }, { bank, "First Prairie Bank - Loss Payee Dept. - Pop Out" } })
            {
                // Focuses the first activity row of the entity, then runs the go-to handler on it.
                Find<ActivityGridControl>(view).Locate("EntityUID", entity.Key);
                Reach.Call(view, "goToEntityBarButtonItem_ItemClick", null, null);
                EntityPopoutForm popOut = Application.OpenForms.OfType<EntityPopoutForm>().Last();
                // Closed before the assertion, so a failing check does not leave the pop-out open.
                popOut.Close();
                Assert.Equal(entity.Key + " " + entity.Value, popOut.EntityUID + " " + popOut.Text);
            }
        }

        [Fact]
        public void AnOfflineMessageOpensAndIsThenRead()
        {
            TestSession.Start();
            // IsRead is set back to 0 first, so the admin has exactly one unread conversation, as
            // Single below requires.
            Reseed("UPDATE OfflineConversation SET IsRead = 0 WHERE UID = @p0", SeededConversation);
            var conversation = ProxyManager.ThinDataServiceProxy.GetConversations(Admin).Single();
            using (var form = InstantMessenger.Classes.InstantMessageMethods.OpenOfflineMessage(ProxyManager.ThinDataServiceProxy.GetConversationMessages(conversation.uid), conversation.UserUID))
                Assert.Contains("They asked for you.", Find<TextBox>(form).Text);
            ProxyManager.ThinDataServiceProxy.UpdateOfflineConversation(conversation.uid);
            // Once the conversation is marked read, the admin has none listed.
            Assert.Empty(ProxyManager.ThinDataServiceProxy.GetConversations(Admin));
        }

        [Fact]
        public void TheMemosViewListsTheUsersMemos()
        {
            TestSession.Start();
            Guid memo = Guid.NewGuid();
            var db = new Server.Db(ProxyManager.DataFile);
            // Inserted as read, loaded into the view, then deleted at once so the database stays
            // as seeded; the view keeps the rows it had already loaded.
            db.Execute("INSERT INTO DashboardMemo (UID, UserUID, Subject, SentDate, IsRead) VALUES (@p0, @p1, 'Staff meeting Monday', @p2, 1)", memo, Admin, DateTime.Today);
            DashboardGlobals.DisplayData("MEMOS");
            db.Execute("DELETE FROM DashboardMemo WHERE UID = @p0", memo);
            Assert.Contains(DashboardGlobals.MemoMaximizedControl.Memos, m => m.Subject == "Staff meeting Monday");
            Assert.DoesNotContain(DashboardGlobals.MemoMaximizedControl.Memos, m => m.Subject == "Office closed Friday");
        }

        [Fact]
        public void AFreshTasksTileShowsItsTasksOnTheFirstDisplay()
        {
            TestSession.Start();
            var view = new TaskMaximizedControl();
            var manager = new TaskManager(view, new TaskPreviewControl());
            manager.RefreshData(false);
            // A first refresh with false and a second with true; the tasks must be in the view
            // after the second.
            manager.RefreshData(true);
            Assert.Contains(view.Tasks, t => t.Description == "Call back about the homeowners quote");
        }

        [Fact]
        public void AFreshSalesViewShowsItsSalesOnTheFirstDisplay()
        {
            TestSession.Start();
            var view = new SalesMaximizedControl();
            // SalesManager is not public, so it is found by name and built with the view and a new
            // preview control.
            var manager = (BaseDashboardManager)Activator.CreateInstance(typeof(SalesMaximizedControl).Assembly.GetType("Dashboards.Controls.Sales.SalesManager"), view, new SalesPreviewControl());
            manager.RefreshData(true);
            Assert.NotEmpty(view.SalesRecords);
        }

        [Fact]
        public void TheSalesViewTakesInOnlyTheSavedProducersSales()
        {
            TestSession.Start();
            Guid producer = new Guid("8b7c6d5e-4f3a-4b2c-9d1e-0f1a2b3c4d01");
            var filters = new List<DashboardFilter> { new DashboardFilter { FilterName = "Producer", FilterValue = producer } };
            // The saved Producer filter is read back by LoadSavedDefaults before the refresh.
            ProxyManager.ReportingServiceProxy.SaveUserDashboardFilters(Admin, "SALES", Entities.Methods.SerializeObjectToXML(filters));
            var view = DashboardGlobals.SalesMaximizedControl;
            view.LoadSavedDefaults();
            DashboardGlobals.DashboardManagers.Single(m => m.Code == "SALES").RefreshData(true, true);
            typeof(BaseMaximizedControl).GetMethod("barButtonItem3_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, null });

            Assert.NotEmpty(view.SalesRecords);
            // After the refresh and the handler run, every listed sale still belongs to the saved
            // producer.
            Assert.All(view.SalesRecords, r => Assert.Equal(producer, r.ProducerUID));
        }

        [Fact]
        public void TheClaimsTilesTodayFilterCountsAClaimLostAtATimeOfDayToday()
        {
            TestSession.Start();
            var view = new ClaimsMaximizedControl();
            var manager = new ClaimsManager(view, new ClaimsPreviewControl());
            // The loss is at ten in the morning today, in the user's first agency, so an agency
            // filter keeps it.
            view.RefreshData(new List<Entities.Claims.ClaimsView> { new Entities.Claims.ClaimsView { UID = Guid.NewGuid(), LossDate = DateTime.Today.AddHours(10), AgencyUID = SystemGlobals.User.Agencies[0].UID } });
            // The view starts with DaysFilter -1, which the test takes as the today filter.
            Assert.Equal(-1, view.DaysFilter);

            Reach.Call(manager, "FilterData", view);

            // The claim counts as today despite its time of day, so the tile shows 1.
            Assert.Equal("1", manager.PreviewControl.CountText);
        }

        [Fact]
        public void APoppedOutViewShowsTheTilesRows()
        {
            TestSession.Start();
            var manager = DashboardGlobals.DashboardManagers.Single(m => m.Code == "TASK");
            manager.RefreshData(true, true);
            // Popping out adds another maximized control to the manager's list; Last() is that
            // one.
            DashboardGlobals.TaskMaximizedControl.PopOutClicked(DashboardGlobals.TaskMaximizedControl);
            var popped = (TaskMaximizedControl)manager.MaximizedControls.Last();
            // Closed before the assertions, so a failure does not leave the window open.
            popped.FindForm().Close();
            Assert.True(popped.DataCount > 0);
            Assert.Equal(DashboardGlobals.TaskMaximizedControl.DataCount, popped.DataCount);
            Assert.Equal(popped.DataCount.ToString(), manager.PreviewControl.CountText);
        }

        [Fact]
        public void TheCustomersSnapshotCountsCustomersHoldingAPolicyAndItsTileTakesInANewOne()
        {
            TestSession.Start();
            var manager = DashboardGlobals.DashboardManagers.Single(m => m.Code == "CUST");
            // The tile's visibility and the two global flags are saved, then forced on so the
            // refresh below reaches this tile; all three are put back before the final assertion.
            bool shown = manager.PreviewControl.Visibility, visible = DashboardGlobals.Visible, done = DashboardGlobals.InitialRefreshDone;
            manager.PreviewControl.Visibility = true;
            DashboardGlobals.Visible = DashboardGlobals.InitialRefreshDone = true;
            var view = DashboardGlobals.CustomersMaximizedControl;
            manager.RefreshData(true, true);
            // The snapshot lists only customers that hold at least one policy.
            Assert.DoesNotContain(view.SnapshotContainer.SnapshotCustomerContainer.CurrentCustomers, c => c.PolicyCount == 0);
            int before = view.DataCount;

            Guid customer = Guid.NewGuid(), policy = Guid.NewGuid();
            var db = new Server.Db(ProxyManager.DataFile);
            // A new active customer with one active policy and a term around today with a premium
            // of 500, so it must add 1 to the count.
            db.Execute("INSERT INTO Entity (UID, EntityName, EntityType, CustomerType, Active) VALUES (@p0, 'Snapshot Test', 'Customer', 'C', 1)", customer);
            db.Execute("INSERT INTO Policy (UID, EntityUID, PolicyNumber, Active) VALUES (@p0, @p1, 'SNAP-1', 1)", policy, customer);
            db.Execute("INSERT INTO PolicyTerm (UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium) VALUES (@p0, @p1, @p2, @p3, 500)", Guid.NewGuid(), policy, DateTime.Today.AddMonths(-1), DateTime.Today.AddMonths(11));
            // The view is given a time ten minutes ago, earlier than the rows just inserted,
            // before the refresh with false.
            view.RefreshTimeChanged(DateTime.Now.AddMinutes(-10));
            manager.RefreshData(false);
            DashboardGlobals.Visible = visible;
            DashboardGlobals.InitialRefreshDone = done;
            manager.PreviewControl.Visibility = shown;
            Assert.Equal((before + 1).ToString(), manager.PreviewControl.CountText);
        }
    }
}
