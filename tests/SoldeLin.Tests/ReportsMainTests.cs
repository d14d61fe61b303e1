/*
 * Drives the report forms as a user would, over the proxies and the seeded data file. It covers
 * the search form, the report builder, field and sort choice, layout previews, completed,
 * favourite and action-launched reports, report storage, the bulk clean-up form and the SQL
 * editor. Private handlers and designer fields are reached by reflection through Call and Field. A
 * modal dialog blocks its caller in its own message loop, so before the call that opens one, a
 * test arms Answer. Answer's WinForms timer ticks inside that loop, finds the dialog and acts on
 * it. Dispose closes the Reports forms after each test, so the next test's Single lookups see only
 * its own grid or preview.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using Proxies;
using ReportEntities.Classes;
using ReportEntities.Reports;
using ReportEntities.ReportViews;
using Reports.Filters.Classes;
using Reports.Filters.Controls;
using Reports.Filters.Controls.Base;
using Reports.Filters.Controls.Page;
using Reports.Main.Forms;
using Reports.Shared.Classes;
using Reports.Shared.Controls;
using Reports.Shared.Forms;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The report screens of part 003 on the server replacement's seed: the search screen, the
    /// report builder, saved, complete, favourite and captured reports, the bulk clean-up and
    /// the SQL console. Modal dialogs are answered as a user would, from a timer that runs in
    /// their message loop.
    /// </summary>
    public class ReportsMainTests : IDisposable
    {
        /// <summary>
        /// UIDs of seeded rows the tests look up: the administrator, three saved reports, a
        /// customer and a carrier. They must match the seed data.
        /// </summary>
        private static readonly Guid AdminUID = Guid.Parse("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101");
        private static readonly Guid CustomersByStateUID = Guid.Parse("4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b01");
        private static readonly Guid CustomerListUID = Guid.Parse("4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b02");
        private static readonly Guid ActivePoliciesUID = Guid.Parse("4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b03");
        private static readonly Guid BakerHardwareUID = Guid.Parse("9c8d7e6f-5a4b-4c3d-8e2f-1a0b9c8d7e02");
        private static readonly Guid GreatLakesMutualUID = Guid.Parse("2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c01");

        /// <summary>
        /// xUnit creates the class for every test; report system types are loaded only while
        /// ReportCategories is still null.
        /// </summary>
        public ReportsMainTests()
        {
            TestSession.Start();
            if (SystemTypes.ReportCategories == null)
            {
                SystemTypes.GetReportSystemTypes();
            }
        }

        public void Dispose()
        {
            // The forms are copied with ToList first, because disposing a form removes it from
            // Application.OpenForms while the loop would still be enumerating it.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace.StartsWith("Reports.")).ToList())
            {
                form.Dispose();
            }
        }

        [Fact]
        public void SearchScreenFindsTheSectionsRecordsAndPrintsThem()
        {
            SearchForm form = new SearchForm();
            form.Open("CUST", null, null);
            // TypeCity fills the city box, and the find handler is invoked directly with the
            // arguments a button event would pass.
            TypeCity(Field<FilterControl2>(form, "filterControl1"), "Spring");
            Call(form, "filterControl1_FindButtonClicked", null, EventArgs.Empty);

            // Every found row must start with the typed city, and all of them belong to the same
            // seeded agency.
            ReportGridControl grid = Field<ReportGridControl>(form, "reportGridControl1");
            Assert.True(grid.RecordCount > 0);
            Assert.All((List<CustomerResultReport>)grid.DataSource, r => Assert.StartsWith("Spring", r.City));
            Assert.All((List<CustomerResultReport>)grid.DataSource, r => Assert.Equal("Main Street Insurance", r.AgencyName));

            bool previewed = false;
            // Mono's preview says "No printers are installed" in a message box on a machine without
            // one, when it first draws (which may be after it is shown, and after it is told to close):
            // every such box is answered until printing returns, and the preview is closed.
            Timer timer = new Timer { Interval = 50 };
            // Each tick first answers every visible message box with OK. Only when none is left
            // does it close the last visible preview, recording whether that preview had a
            // document.
            timer.Tick += (s, e) =>
            {
                foreach (Form box in OpenForms().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm"))
                    box.DialogResult = DialogResult.OK;
                PrintPreviewDialog preview = OpenForms().OfType<PrintPreviewDialog>().LastOrDefault(f => f.Visible);
                if (preview != null && !OpenForms().Any(f => f.Visible && f.GetType().Name == "MessageBoxForm"))
                {
                    // Once true, previewed stays true, since a later tick may meet the preview
                    // again before printing returns.
                    previewed = previewed || preview.Document != null;
                    preview.Close();
                }
            };
            timer.Start();
            try
            {
                // Printing shows the preview modally, so this call returns only after the timer
                // has closed it. The finally block stops the timer even if printing throws.
                Call(form, "PrintExportBarButtonItem_ItemClick", null, null);
            }
            finally
            {
                timer.Dispose();
            }
            Assert.True(previewed);
        }

        [Fact]
        public void SearchScreenGoesToTheFoundCustomer()
        {
            Guid opened = Guid.Empty;
            // The customer pop-out hook is swapped for one that records the UID and reports
            // success, so no customer window opens. The finally block puts the original back.
            var hook = PopOutObjectManager.PopOutCustomer;
            PopOutObjectManager.PopOutCustomer = uid => { opened = uid; return true; };
            try
            {
                // This test uses the program's shared search form, created by SetupSearchForm,
                // instead of a new one.
                SoldeLin.Core.Shared.Globals.SetupSearchForm();
                SearchForm form = SoldeLin.Core.Shared.Globals.SearchForm;
                form.Open("CUST", null, null);
                TypeCity(Field<FilterControl2>(form, "filterControl1"), "Spring");
                Call(form, "filterControl1_FindButtonClicked", null, EventArgs.Empty);

                Call(form, "GoToEntityButtonItem_ItemClick", null, null);

                // The opened UID must be the grid's current row and must not be empty, which would
                // mean the hook was never called.
                Assert.Equal(Field<ReportGridControl>(form, "reportGridControl1").CurrentEntityUID, opened);
                Assert.NotEqual(Guid.Empty, opened);
            }
            finally
            {
                PopOutObjectManager.PopOutCustomer = hook;
            }
        }

        [Fact]
        public void SearchScreenOpenedForACustomerFindsOnlyItsRecords()
        {
            Guid andersonUID = Guid.Parse("9c8d7e6f-5a4b-4c3d-8e2f-1a0b9c8d7e01");
            SearchForm form = new SearchForm();
            // The third Open argument ties the form to one customer, so the result holds that
            // customer's UID alone.
            form.Open("CUST", null, andersonUID);
            TypeCity(Field<FilterControl2>(form, "filterControl1"), "Spring");
            Call(form, "filterControl1_FindButtonClicked", null, EventArgs.Empty);

            Assert.Equal(new List<Guid> { andersonUID }, Field<ReportGridControl>(form, "reportGridControl1").EntityUIDList);
        }

        [Fact]
        public void SearchScreenOpenedFromAnAgencyRecordSearchesAgencyRecords()
        {
            SearchForm form = new SearchForm();
            // Opening with AREC selects a category whose default section is ARSR.
            form.Open("AREC", null, null);

            Assert.Equal("ARSR", Field<SearchOptionsControl>(form, "searchOptionsControl1").SelectedCategory.DefaultSection);
        }

        [Fact]
        public void SearchScreenSavesAsSavesOverAndDeletesASearch()
        {
            SearchForm form = new SearchForm();
            form.Open("CUST", null, null);
            TypeCity(Field<FilterControl2>(form, "filterControl1"), "Spring");
            // A fresh GUID in the name keeps it unique, so Single finds this report and no other
            // kept in the store.
            string name = "Search " + Guid.NewGuid().ToString("N");

            // The answer is armed before Save As because the save dialog is modal; the handler
            // types the name and presses OK.
            Answer<SaveReportForm>(f => { Field<TextBox>(f, "nameTextBox").Text = name; Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); });
            Call(form, "SaveAsMenuBarButtonItem_ItemClick", null, null);

            Report saved = ProxyManager.ReportingServiceProxy.ReturnAllReports().Single(r => r.DisplayName == name);
            // Saved from the search screen, the report is marked IsFind and filed under the
            // category of the CUST section.
            Assert.True(saved.IsFind);
            Assert.Equal(UtilityMethods.GetCategoryFromSection("CUST").UID, saved.CategoryUID);

            TypeCity(Field<FilterControl2>(form, "filterControl1"), "Chatham");
            // Saving over the report still shows the dialog, answered with OK as it stands. The
            // changed city must then appear in the stored piece's serialized bytes read as UTF-8.
            Answer<SaveReportForm>(f => Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty));
            Call(form, "SaveMenuBarButtonItem_ItemClick", null, null);
            Assert.Contains("Chatham", System.Text.Encoding.UTF8.GetString(ProxyManager.ReportingServiceProxy.ReturnReport(saved.UID).ReportPieces.Single().SerializedData));

            // Delete asks for confirmation in a message box, answered Yes; afterwards the proxy
            // returns null for the UID.
            AnswerMessageBox(DialogResult.Yes);
            Call(form, "deleteBarButtonItem_ItemClick", null, null);

            Assert.Null(ProxyManager.ReportingServiceProxy.ReturnReport(saved.UID));
        }

        [Fact]
        public void SearchScreenFindsAFileInTheUsersFolders()
        {
            SearchForm form = new SearchForm();
            form.Open("FILE", null, null);
            FilterControl2 panel = Field<FilterControl2>(form, "filterControl1");
            // The FILE page's first simple control is a text box, and exactly one seeded file
            // description matches the typed word.
            Field<TextEdit>(FilterMethods.GetBaseFilterControls(panel.CurrentFilterPageControl.SimpleFilterControl)[0], "trimEdit1").Text = "Driver";
            Call(form, "filterControl1_FindButtonClicked", null, EventArgs.Empty);

            Assert.Equal(new[] { "Driver list" }, ((List<FileResultReport>)Field<ReportGridControl>(form, "reportGridControl1").DataSource).Select(r => r.Description));
        }

        [Fact]
        public void SearchScreenClearEmptiesTheResults()
        {
            SearchForm form = new SearchForm();
            form.Open("CUST", null, null);
            TypeCity(Field<FilterControl2>(form, "filterControl1"), "Spring");
            Call(form, "filterControl1_FindButtonClicked", null, EventArgs.Empty);

            // Clear empties the grid, so RecordCount drops to zero.
            Call(form, "ClearButtonItem_ItemClick", null, null);

            Assert.Equal(0, Field<ReportGridControl>(form, "reportGridControl1").RecordCount);
        }

        [Fact]
        public void SearchScreenFindsTheClosedTasksByCompletedTrueAndTheOpenOnesByFalse()
        {
            Guid closedUID = Guid.NewGuid();
            // A completed task is inserted straight into the data file through Server.Db with
            // positional @p parameters. It is tied to a seeded customer and the administrator and
            // is due today.
            new Server.Db(ProxyManager.DataFile).Execute("INSERT INTO Task (UID, EntityUID, EntityType, AssignedToUID, DueDate, Description, Completed) VALUES (@p0, @p1, 'C', @p2, @p3, 'Closed task', 1)", closedUID, BakerHardwareUID, AdminUID, DateTime.Today);
            SearchForm form = new SearchForm();
            form.Open("TASK", null, null);
            BaseFilterPageControl page = Field<FilterControl2>(form, "filterControl1").CurrentFilterPageControl;
            // The advanced filter compares Completed with a boolean. The loop runs it for true and
            // then for false, and the inserted task may appear only in the true run.
            page.CurrentMode = FilterMethods.FilterMode.Advanced;

            foreach (bool completed in new[] { true, false })
            {
                page.AdvancedFilterControl.FilterCriteria = new BinaryOperator("Completed", completed, BinaryOperatorType.Equal);
                Call(form, "filterControl1_FindButtonClicked", null, EventArgs.Empty);

                var rows = (List<TaskSearchReport>)Field<ReportGridControl>(form, "reportGridControl1").DataSource;
                // NotEmpty keeps the All check from passing on an empty result.
                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.Equal(completed, r.Completed));
                Assert.Equal(completed, rows.Any(r => r.UID == closedUID));
            }
        }

        [Fact]
        public void AgencyRecordSearchFindsTheCurrentRecord()
        {
            Guid greatLakesUID = Guid.Parse("a1000000-0000-4000-8000-000000000002");
            SearchForm form = new SearchForm();
            form.Open("AREC", null, greatLakesUID);
            FilterControl2 panel = Field<FilterControl2>(form, "filterControl1");
            // The city box is picked by its private _description field instead of by position.
            object city = FilterMethods.GetBaseFilterControls(panel.CurrentFilterPageControl.SimpleFilterControl).First(c => Field<string>(c, "_description") == "City");
            Field<TextEdit>(city, "trimEdit1").Text = "Chicago";
            Call(form, "filterControl1_FindButtonClicked", null, EventArgs.Empty);

            // Opened for one agency record, the search returns only that record while the city
            // filter also applies.
            Assert.Equal(new List<Guid> { greatLakesUID }, Field<ReportGridControl>(form, "reportGridControl1").EntityUIDList);
        }

        [Fact]
        public void ReportBuilderOpensWithTheSelectedReportLoaded()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();

            // Open already selects a report, and the status caption shows its display name.
            Assert.Equal(Field<ReportSelectionControl>(form, "reportSelectionControl1").SelectedReport.DisplayName,
                Field<DevExpress.XtraBars.BarStaticItem>(form, "nameBarStaticItem").Caption);
        }

        [Fact]
        public void ReportBuilderRunsTheSelectedReportAsAGrid()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            // ResetControl selects a saved report by UID and loads its filter into the panel.
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomersByStateUID);

            // Find opens a GridForm. Single needs it to be the only one, which Dispose between
            // tests keeps true.
            Call(form, "filterControl21_FindButtonClicked", null, EventArgs.Empty);

            GridForm grid = Application.OpenForms.OfType<GridForm>().Single();
            Assert.True(grid.RecordCount > 0);
            var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(Field<ReportGridControl>(grid, "reportGridControl1"), "gridView");
            // The grid shows only the report's display fields, in their saved order.
            Assert.Equal(new[] { "EntityName", "State" }, view.VisibleColumns.Select(c => c.FieldName));
        }

        [Fact]
        public void FieldSelectionAddsTheChosenFieldAfterTheOthers()
        {
            List<string> fields = null;
            // The handler runs inside the dialog's own loop. It adds AgencyName from the available
            // list, reads DisplayFields while the form is still open, then cancels.
            Answer<FieldSelectionForm>(f =>
            {
                ListBox available = Field<ListBox>(f, "availableListBox");
                available.SelectedItem = available.Items.Cast<Entities.Item>().First(i => i.Value.ToString() == "AgencyName");
                Call(f, "addButton_Click", null, EventArgs.Empty);
                fields = f.DisplayFields.Select(d => d.FieldName).ToList();
                Call(f, "okCancelControl1_CancelClick", null, EventArgs.Empty);
            });

            // Open shows the field dialog modally for the stored report, with an empty list as the
            // second argument.
            new FieldSelectionForm().Open(ProxyManager.ReportingServiceProxy.ReturnReport(CustomersByStateUID), new List<string>());

            // The report's existing fields stay first and the added field comes last.
            Assert.Equal("EntityName", fields.First());
            Assert.Equal("AgencyName", fields.Last());
        }

        [Fact]
        public void ReportBuilderSavesAReportAsANewOneAndDeletesIt()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            ReportSelectionControl selection = Field<ReportSelectionControl>(form, "reportSelectionControl1");
            selection.ResetControl(CustomersByStateUID);
            string name = "Report " + Guid.NewGuid().ToString("N");

            // Save As shows the field dialog and then the name dialog. Both answers are armed
            // before the call, and each timer waits for its own dialog type.
            Answer<FieldSelectionForm>(f => Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty));
            Answer<SaveReportForm>(f => { Field<TextBox>(f, "nameTextBox").Text = name; Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); });
            Call(form, "saveAsBarButtonItem_ItemClick", null, null);

            Report saved = ProxyManager.ReportingServiceProxy.ReturnAllReports().Single(r => r.DisplayName == name);
            // Save As stores a copy with a new UID that keeps display fields, and the selection
            // moves to the copy.
            Assert.NotEqual(CustomersByStateUID, saved.UID);
            Assert.NotEmpty(saved.ReportDisplayFields);
            Assert.Equal(saved.UID, selection.SelectedReport.UID);

            AnswerMessageBox(DialogResult.Yes);
            Call(form, "deleteBarButtonItem_ItemClick", null, null);

            Assert.Null(ProxyManager.ReportingServiceProxy.ReturnReport(saved.UID));
        }

        [Fact]
        public void ReportBuilderRunsATaskReportSavedFromACustomerReport()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomersByStateUID);
            string name = "Tasks " + Guid.NewGuid().ToString("N");
            Answer<FieldSelectionForm>(f => Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty));
            Answer<SaveReportForm>(f =>
            {
                Field<TextBox>(f, "nameTextBox").Text = name;
                ComboBox category = Field<ComboBox>(f, "categoryComboBox");
                // Picking the Tasks category files the copy under a different category from the
                // customer report it came from.
                category.SelectedItem = category.Items.Cast<ReportCategory>().Single(c => c.DisplayName == "Tasks");
                Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty);
            });
            Call(form, "saveAsBarButtonItem_ItemClick", null, null);

            // The customer filter saved with it has no tab in the Tasks category: the task tab shows.
            FilterControl2 panel = Field<FilterControl2>(form, "filterControl21");
            Assert.IsType<TaskFilterPageControl>(panel.CurrentFilterPageControl);
            // A Contains criterion on Description narrows the run to one seeded task.
            panel.CurrentFilterPageControl.AdvancedFilterControl.FilterCriteria =
                new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty("Description"), new OperandValue("homeowners"));
            Call(form, "filterControl21_FindButtonClicked", null, EventArgs.Empty);

            // The customer fields saved with it are not the task dataset's: it runs with the task fields.
            ReportGridControl grid = Field<ReportGridControl>(Application.OpenForms.OfType<GridForm>().Single(), "reportGridControl1");
            Assert.Equal(new[] { "Call back about the homeowners quote" }, ((List<TaskSearchReport>)grid.DataSource).Select(r => r.Description));
            Assert.Contains("Description", Field<DevExpress.XtraGrid.Views.Grid.GridView>(grid, "gridView").VisibleColumns.Select(c => c.FieldName));
            // The saved copy is deleted at the end so no later test lists it.
            DatasourceMethods.DeleteReport(ProxyManager.ReportingServiceProxy.ReturnAllReports().Single(r => r.DisplayName == name).UID);
        }

        [Fact]
        public void ReportBuilderListsTheCustomersWhosePoliciesMatchThePoliciesTab()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomersByStateUID);
            Control policies = Field<PolicyFilterPageControl>(Field<FilterControl2>(form, "filterControl21"), "policyFilterPageControl1").SimpleFilterControl;
            // The first choice of the active yes/no box is set together with one carrier, so only
            // customers whose policies match both are listed.
            Field<CustomControls.TrimComboBoxEdit>(Field<YesNoFilterControl>(policies, "activeYesNoFilterControl"), "trimComboBoxEdit1").SelectedIndex = 0;
            Field<ComboBoxFilterControl>(policies, "carrierComboBoxFilterControl").CheckOffItems(new List<object> { GreatLakesMutualUID });

            Call(form, "filterControl21_FindButtonClicked", null, EventArgs.Empty);

            var names = ((List<CustomerResultReport>)Field<ReportGridControl>(Application.OpenForms.OfType<GridForm>().Single(), "reportGridControl1").DataSource).Select(r => r.EntityName).ToList();
            // One seeded customer with such a policy is listed, and two without one are not.
            Assert.Contains("Anderson, Paul", names);
            Assert.DoesNotContain("Lakeside Bakery LLC", names);
            Assert.DoesNotContain("Dunn, Robert", names);
        }

        [Fact]
        public void ReportBuilderShowsEachRangeAndAdditionalConditionWholeOnItsTab()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            var tabs = Field<DevExpress.XtraLayout.TabbedControlGroup>(Field<FilterControl2>(form, "filterControl21"), "tabbedControlGroup1");
            // Each tab that offers simple mode is made visible and selected, so its page is laid
            // out before any bounds are measured.
            foreach (DevExpress.XtraLayout.LayoutControlGroup tab in tabs.TabPages)
            {
                var page = (BaseFilterPageControl)((DevExpress.XtraLayout.LayoutControlItem)tab.Items[0]).Control;
                if (!page.SimpleModeAvailable)
                    continue;
                tab.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                tabs.SelectedTabPage = tab;
                page.CurrentMode = FilterMethods.FilterMode.Simple;
                // Only date ranges, money ranges and additional-field conditions are measured, and
                // the assert message names the tab and the control.
                foreach (Control condition in FilterMethods.GetBaseFilterControls(page.SimpleFilterControl).OfType<Control>().Where(c => c is DateTimeRangeFilterControl || c is MonetaryRangeFilterControl || c is AdditionalFieldsFilterControl))
                {
                    // The operator, from, "to" and To boxes (or the field and value boxes) lie side by side inside the page.
                    List<Control> boxes = condition.Controls.Cast<Control>().ToList();
                    // Holds when the condition lies inside the page, every child box lies inside
                    // the condition, and no two boxes overlap.
                    Assert.True(page.ClientRectangle.Contains(page.RectangleToClient(condition.RectangleToScreen(condition.ClientRectangle)))
                        && boxes.All(b => condition.ClientRectangle.Contains(b.Bounds) && boxes.All(o => o == b || !o.Bounds.IntersectsWith(b.Bounds))), tab.Text + ": " + condition.Name);
                }
            }
        }

        [Fact]
        public void ReportBuilderReopenedOnAPoliciesReportKeepsItsPageTabsWorking()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomersByStateUID);
            // An empty city clears the customer filter, so the saved report filters on the
            // policies tab alone.
            TypeCity(Field<FilterControl2>(form, "filterControl21"), "");
            Control policies = Field<PolicyFilterPageControl>(Field<FilterControl2>(form, "filterControl21"), "policyFilterPageControl1").SimpleFilterControl;
            Field<ComboBoxFilterControl>(policies, "carrierComboBoxFilterControl").CheckOffItems(new List<object> { GreatLakesMutualUID });
            string name = "Carrier customers " + Guid.NewGuid().ToString("N");
            Answer<FieldSelectionForm>(f => Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty));
            Answer<SaveReportForm>(f => { Field<TextBox>(f, "nameTextBox").Text = name; Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); });
            Call(form, "saveAsBarButtonItem_ItemClick", null, null);
            Guid saved = ProxyManager.ReportingServiceProxy.ReturnAllReports().Single(r => r.DisplayName == name).UID;
            form.Dispose();

            // As after a restart: the builder opens on the saved report (listed first), on its Policies page.
            form = new ReportMainForm();
            form.Open();
            FilterControl2 panel = Field<FilterControl2>(form, "filterControl21");
            TabControl tabs = Field<Control>(panel, "customLayoutControl1").Controls.OfType<TabControl>().Single();
            // Selecting another report and then the saved one reloads the saved one into the panel
            // that already exists.
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomerListUID);
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(saved);
            // DoEvents lets queued window messages run, so the tab pages get their final bounds
            // before they are measured.
            Application.DoEvents();

            // The shown page lies in the page area below the tabs, not where it was placed before
            // the strip had a window, over the tabs.
            Assert.IsType<PolicyFilterPageControl>(panel.CurrentFilterPageControl);
            // A selected page that fills the display rectangle lies below the tab strip rather
            // than over it.
            Assert.Equal(tabs.DisplayRectangle, tabs.SelectedTab.Bounds);
            tabs.SelectedIndex = 0; // the Customers tab, as a click picks it
            // The customer city filter is added on top of the saved carrier filter, so a listed
            // customer must match both.
            TypeCity(panel, "Springfield");
            Call(form, "filterControl21_FindButtonClicked", null, EventArgs.Empty);

            var names = ((List<CustomerResultReport>)Field<ReportGridControl>(Application.OpenForms.OfType<GridForm>().Single(), "reportGridControl1").DataSource).Select(r => r.EntityName).ToList();
            Assert.Contains("Anderson, Paul", names);
            Assert.DoesNotContain("Castillo, Maria", names);
            // The saved report is deleted so it does not stay first in the list for later tests.
            DatasourceMethods.DeleteReport(saved);
        }

        [Fact]
        public void ReportBuilderOptionsShowTheQueryAndTheFiltersInWords()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomersByStateUID);

            // Both viewers open as forms, so the query text and the summary can be read back from
            // their text boxes.
            Call(form, "queryViewerBarButtonItem_ItemClick", null, null);
            Call(form, "summaryViewerBarButtonItem_ItemClick", null, null);

            // The seeded report's filter is a Like on CISR.City, and its summary mentions the city
            // value.
            Assert.Contains("CISR.City Like @Par0", Field<TextBox>(Application.OpenForms.OfType<QueryDisplayForm>().Single(), "queryMemoEdit").Text);
            Assert.Contains("Spring", Field<TextBox>(Application.OpenForms.OfType<EnglishDisplayForm>().Single(), "summaryMemoEdit").Text);
        }

        [Fact]
        public void ReportBuilderSortsTheGridByTheChosenColumn()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomersByStateUID);
            // With the order-by check set, Find first shows the sort dialog, which is answered by
            // adding EntityType.
            Field<DevExpress.XtraBars.BarCheckItem>(form, "orderByBarCheckItem").Checked = true;

            Answer<OrderByForm>(f =>
            {
                ListBox available = Field<ListBox>(f, "availableListBox");
                available.SelectedItem = available.Items.Cast<Entities.Item>().Single(i => i.Value.ToString() == "EntityType");
                Call(f, "addButton_Click", null, EventArgs.Empty);
                Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty);
            });
            Call(form, "filterControl21_FindButtonClicked", null, EventArgs.Empty);

            var rows = (List<CustomerResultReport>)Field<ReportGridControl>(Application.OpenForms.OfType<GridForm>().Single(), "reportGridControl1").DataSource;
            // Rows must follow EntityType in ordinal order. Their names must not also be in sorted
            // order, which shows the chosen column, not the name, decided the order.
            Assert.Equal(rows.Select(r => r.EntityType).OrderBy(t => t, StringComparer.Ordinal), rows.Select(r => r.EntityType));
            Assert.NotEqual(rows.Select(r => r.EntityName).OrderBy(n => n, StringComparer.Ordinal), rows.Select(r => r.EntityName));
        }

        [Fact]
        public void ReportBuilderKeepsTheSortOrderForALetterAndClearsItForALayout()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            Field<ReportSelectionControl>(form, "reportSelectionControl1").ResetControl(CustomersByStateUID);
            var orderBy = Field<DevExpress.XtraBars.BarCheckItem>(form, "orderByBarCheckItem");
            // PerformClick runs the item's click handling as a user's click does.
            orderBy.PerformClick();

            // Choosing the letter output leaves sorting on, and choosing the layout output turns
            // it off.
            Field<DevExpress.XtraBars.BarCheckItem>(form, "letterBarCheckItem").PerformClick();
            Assert.True(orderBy.Checked);
            Field<DevExpress.XtraBars.BarCheckItem>(form, "layoutBarCheckItem").PerformClick();
            Assert.False(orderBy.Checked);
        }

        [Fact]
        public void RunningALayoutReportPreviewsItsLayout()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();

            // Running a layout report first asks for a layout; OK keeps the dialog's default
            // choice.
            Answer<LayoutSelectionForm>(f => Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty));
            form.RunReport(CustomerListUID);

            ReportPreview preview = Application.OpenForms.OfType<ReportPreview>().Single();
            // PreviewText holds the rendered text, which includes the report's title and seeded
            // city values.
            Assert.Contains("Customer List", preview.PreviewText);
            Assert.Contains("Springfield", preview.PreviewText);
        }

        [Fact]
        public void ReportBuilderSetsUpAReportSelectedAfterARun()
        {
            ReportMainForm form = new ReportMainForm();
            form.Open();
            Answer<LayoutSelectionForm>(f => Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty));
            form.RunReport(CustomerListUID);

            ReportSelectionControl selection = Field<ReportSelectionControl>(form, "reportSelectionControl1");
            // After a run, choosing another report must still work: the selection stays enabled
            // and the caption follows the new report.
            selection.ResetControl(CustomersByStateUID);

            Assert.True(selection.Enabled);
            Assert.Equal("Customers by State", Field<DevExpress.XtraBars.BarStaticItem>(form, "nameBarStaticItem").Caption);
        }

        [Fact]
        public void CompletedReportRerunsItsSavedQueryWithinTheUsersAgencies()
        {
            Report report = ProxyManager.ReportingServiceProxy.ReturnReport(ActivePoliciesUID);

            // ExecuteCompletedReport runs the stored query again and opens a grid. Every row must
            // be an active policy of one of the signed-in user's agencies.
            new ReportHelper(report, null).ExecuteCompletedReport();

            var rows = (List<PolicyResultReport>)Field<ReportGridControl>(Application.OpenForms.OfType<GridForm>().Single(), "reportGridControl1").DataSource;
            Assert.NotEmpty(rows);
            Assert.All(rows, r => Assert.True(r.PolicyActive && SystemGlobals.User.Agencies.Any(a => a.UID == r.AgencyUID)));
        }

        [Fact]
        public void FavouriteTilesRunTheirReportsOnClick()
        {
            TileGroup group = new TileGroup();

            // The administrator has two seeded favourites, and each tile carries its
            // ReportFavoritesView in Tag.
            DisplayMethods.SetUpFavoriteTiles(AdminUID, group);

            Assert.Equal("User Favorites", group.Text);
            Assert.Equal(2, group.Items.Count);
            group.Items.Single(i => ((ReportFavoritesView)i.Tag).ReportUID == ActivePoliciesUID).PerformItemClick();
            Assert.Single(Application.OpenForms.OfType<GridForm>());

            // The second favourite shows the field dialog before its grid, so that dialog is
            // answered before the click. The first favourite goes straight to a grid.
            Answer<FieldSelectionForm>(f => Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty));
            group.Items.Single(i => ((ReportFavoritesView)i.Tag).ReportUID == CustomersByStateUID).PerformItemClick();
            Assert.Equal(2, Application.OpenForms.OfType<GridForm>().Count());
        }

        [Fact]
        public void ReportFromAnActionShowsItsCapturedData()
        {
            var rows = new List<CustomerResultReport> { new CustomerResultReport { UID = Guid.NewGuid(), EntityName = "Captured Customer", State = "IL" } };
            // The action carries its rows as a GZip-compressed data contract serialization
            // together with the list type's assembly-qualified name.
            var action = new ReportActionForDisplayingReport
            {
                Report = ProxyManager.ReportingServiceProxy.ReturnReport(CustomersByStateUID),
                Type = rows.GetType().AssemblyQualifiedName,
                Data = Compress(Methods.SerializeDataContractObjectToByteArray(rows)),
                ReportDisplayFields = ProxyManager.ReportingServiceProxy.ReturnDisplayFields(CustomersByStateUID)
            };

            ReportHelper.ExecuteReportFromAction(action);

            // Exactly the one captured row is shown, rather than rows from a fresh query.
            Assert.Equal(1, Application.OpenForms.OfType<GridForm>().Single().RecordCount);
        }

        [Fact]
        public void ReportStorageKeepsASavedReportWithItsSortOrderUntilDeleted()
        {
            Report report = DatasourceMethods.CreateReport();
            report.DisplayName = "Stored " + Guid.NewGuid().ToString("N");
            report.CategoryUID = Guid.Parse("c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e11");
            report.ReportOrderBys.Add(new ReportOrderBy { UID = Guid.NewGuid(), ReportUID = report.UID, FieldName = "City" });

            Guid uid = DatasourceMethods.SaveReport(report, false);
            // RefreshReports reloads the cached report list for that UID, so GetReports sees the
            // saved sort order. After deletion, the call with true drops the report from the
            // cache.
            DatasourceMethods.RefreshReports(uid);

            Assert.Equal("City", DatasourceMethods.GetReports().Single(r => r.UID == uid).ReportOrderBys.Single().FieldName);
            DatasourceMethods.DeleteReport(uid);
            DatasourceMethods.RefreshReports(uid, true);
            Assert.DoesNotContain(DatasourceMethods.GetReports(), r => r.UID == uid);
        }

        [Fact]
        public void BulkCleanupMakesThePickedCustomersInactive()
        {
            // The confirmation box opens from within the clean-up dialog's OK handler, so its
            // answer is armed inside the dialog's answer before OK is pressed.
            Answer<AdminCleanupForm>(f => { AnswerMessageBox(DialogResult.Yes); Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); });

            DialogResult result = new AdminCleanupForm().Open("CUSRR", "Make Inactive", new List<Guid> { BakerHardwareUID });

            Assert.Equal(DialogResult.OK, result);
            // Active reads back as "0" for the picked customer and is then set back to 1 for later
            // tests.
            Assert.Equal("0", ProxyManager.ReportingServiceProxy.ExecuteSQL("SELECT Active FROM Entity WHERE UID = '" + BakerHardwareUID + "'").Tables[0].Rows[0][0].ToString());
            ProxyManager.ReportingServiceProxy.ExecuteSQL("UPDATE Entity SET Active = 1 WHERE UID = '" + BakerHardwareUID + "'");
        }

        [Fact]
        public void BulkCleanupSetsThePickedTasksDueDate()
        {
            Guid taskUID = Guid.Parse("d3000000-0000-4000-8000-000000000001");
            Answer<AdminCleanupForm>(f =>
            {
                // The date box supplies the new due date, and the stored value reads back as text
                // that starts with year, month and day.
                Field<CustomControls.CustomDateEdit>(f, "dateCustomDateEdit").DateTime = new DateTime(2027, 3, 4);
                AnswerMessageBox(DialogResult.Yes);
                Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty);
            });

            new AdminCleanupForm().Open("TSKRR", "Change Due Date", new List<Guid> { taskUID });

            Assert.StartsWith("2027-03-04", ProxyManager.ReportingServiceProxy.ExecuteSQL("SELECT DueDate FROM Task WHERE UID = '" + taskUID + "'").Tables[0].Rows[0][0].ToString());
        }

        [Fact]
        public void BulkCleanupClosesThePickedTasksAsCompletedAndASaveKeepsThemClosed()
        {
            // A task is written and saved through the notes forms, using the helpers in
            // NotesTests.
            SoldeLin.Notes.Forms.NoteEditForm first = NotesTests.OpenNote(() => SoldeLin.Notes.Classes.FormManager.NewTask(NotesTests.Robert, null));
            var header = NotesTests.Write(first, "Task to close " + Guid.NewGuid().ToString("N"), "Close it.");
            first.Presenter.Save();
            Answer<AdminCleanupForm>(f => { AnswerMessageBox(DialogResult.Yes); Call(f, "okCancelControl1_OkClick", null, EventArgs.Empty); });
            new AdminCleanupForm().Open("TSKRR", "Close Tasks", new List<Guid> { header.Task.UID });

            SoldeLin.Notes.Forms.NoteEditForm form = NotesTests.OpenNote(() => SoldeLin.Notes.Classes.FormManager.EditNote(header.UID, null));
            // Reopened after the clean-up, the task shows status CM. Saving it again must leave
            // Completed at 1.
            Assert.Equal("CM", Field<SoldeLin.Tasks.Controls.TaskEditControl>(form, "taskEditControl1").Status);
            form.Presenter.Save();

            Assert.Equal("1", ProxyManager.ReportingServiceProxy.ExecuteSQL("SELECT Completed FROM Task WHERE UID = '" + header.Task.UID + "'").Tables[0].Rows[0][0].ToString());
        }

        [Fact]
        public void ACoverPageComesBeforeTheReportWhosePagesNumberFromOne()
        {
            var report = DisplayMethods.ReturnReport("CustomerList");
            // Sixty rows span two pages of the report after the cover page.
            report.DataSource = Enumerable.Range(0, 60).Select(i => new CustomerResultReport { EntityName = "Customer " + i }).ToList();

            DisplayMethods.DisplayReport(report, true, false, false, null, "City starts with Spring");

            string text = Application.OpenForms.OfType<ReportPreview>().Single().PreviewText;
            Assert.True(text.IndexOf("Prepared by: Admin User") < text.IndexOf("Customer 0"));
            // The footers read 1 on the cover, then 1 and 2 on the report's pages, so the cover
            // does not count toward the report's numbering.
            Assert.Equal(new[] { "- 1 -", "- 1 -", "- 2 -" }, text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith("- ")).ToArray());
        }

        [Fact]
        public void CustomerRightsAloneLimitSearchesToTheUsersOwnRecords()
        {
            var user = new Entities.User { Profile = new Entities.Profile { HasCustomerRights = true } };

            // Customer rights alone give the UserOnly scope, and adding agency record rights
            // widens it to All.
            Assert.Equal(ReportEntities.ReportConstants.EntityScopeType.UserOnly, UtilityMethods.ReturnEntityScopeFromUserRights(user));
            user.Profile.HasAgencyRecordRights = true;
            Assert.Equal(ReportEntities.ReportConstants.EntityScopeType.All, UtilityMethods.ReturnEntityScopeFromUserRights(user));
        }

        [Fact]
        public void SqlConsoleShowsEachResultTableAndRefusesDrop()
        {
            SQLEditor editor = new SQLEditor();
            RichTextboxSyntax text = Field<RichTextboxSyntax>(editor, "richTextboxSyntax1");
            FlowLayoutPanel results = Field<FlowLayoutPanel>(editor, "flowLayoutPanel1");

            // Two statements separated by a semicolon give two result tables, each shown as one
            // control in the flow panel.
            text.Text = "SELECT * FROM Report; SELECT * FROM ReportLayout";
            editor.Run();
            Assert.Equal(2, results.Controls.Count);

            string refusal = null;
            // The refusal arrives in a message box whose text is captured for the assert, and the
            // Report table still has rows afterwards.
            AnswerMessageBox(DialogResult.OK, m => refusal = m);
            text.Text = "drop table Report";
            editor.Run();
            Assert.Contains("not allowed", refusal);
            Assert.NotEmpty(ProxyManager.ReportingServiceProxy.ReturnAllReports());
        }

        /// <summary>
        /// Types into the city box of the customer section's simple filter.
        /// </summary>
        private static void TypeCity(FilterControl2 panel, string city)
        {
            // The city box is the fifth simple control, so this helper expects the customer page
            // to be the current one.
            object control = FilterMethods.GetBaseFilterControls(panel.CurrentFilterPageControl.SimpleFilterControl)[4];
            Field<TextEdit>(control, "trimEdit1").Text = city;
        }

        /// <summary>
        /// The GZipStream is disposed before ToArray so that its last block and footer are written
        /// to the MemoryStream.
        /// </summary>
        private static byte[] Compress(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Answers the next modal form of type T once it is shown.
        /// </summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // Matches by type, so a dialog of a derived type is answered too.
            Answer(f => f is T, f => answer((T)f));
        }

        private static void AnswerMessageBox(DialogResult result, Action<string> read = null)
        {
            // The read callback gets the box's control texts and its private msgbox_text, joined
            // by spaces. The result is set after that, which closes the box.
            Answer(f => f.GetType().Name == "MessageBoxForm", f => { read?.Invoke(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + " " + Field<string>(f, "msgbox_text")); f.DialogResult = result; });
        }

        private static void Answer(Func<Form, bool> match, Action<Form> answer)
        {
            // The 50 ms WinForms timer ticks on the UI thread, including inside a modal loop, so
            // it can act while the code that opened the dialog is blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible matching form is taken, which is the newest one if several
                // match.
                Form form = OpenForms().LastOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    // The timer is disposed before the answer runs, so each call handles one
                    // dialog and no later tick answers the same form again.
                    timer.Dispose();
                    try
                    {
                        answer(form);
                    }
                    catch (Exception)
                    {
                        // A failed answer still closes the dialog, so the test fails instead of waiting.
                        form.DialogResult = DialogResult.Cancel;
                        throw;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The open forms at this moment, copied before they are read.
        /// </summary>
        private static Form[] OpenForms()
        {
            // The forms are copied into an array, because answers open and close forms, which
            // changes Application.OpenForms while a query reads it.
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            return forms;
        }

        private static object Call(object target, string method, params object[] arguments)
        {
            // Looks up a public or non-public instance method by name alone and invokes it with
            // the given arguments.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, arguments);
        }

        private static T Field<T>(object owner, string name) where T : class
        {
            // Walks up the base types, because GetField does not return private fields declared on
            // a base class. The result is null when no type in the chain has the field or the
            // value is not a T.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(owner) as T;
                }
            }
            return null;
        }
    }
}
