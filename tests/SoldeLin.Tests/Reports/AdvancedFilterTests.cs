/*
 * Checks that the report filter panel turns DevExpress criteria trees into SQL WHERE text,
 * numbered parameters, extra joins and an English description. It also runs that SQL through
 * DatasourceMethods.ReturnDataSource against seeded rows. Most tests set up a FilterControl2 with
 * a category, switch the page to Advanced mode and assign FilterCriteria. They then call
 * GetSqlQuery and read GetParameterItems only after it. One test drives a bare FilterControl
 * through a FilterControlManager, which exposes SQLString, ListParameters and LinkTables after
 * ConvertFilterToSQL. Expected SQL and English strings are compared with their exact spacing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using Proxies;
using ReportEntities;
using ReportEntities.ReportViews;
using ReportEntities.Reports;
using Reports.Filters.Classes;
using Reports.Filters.Controls;
using Reports.Shared.Classes;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests.Reports
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, which matters here because
    /// sign-in writes static state in SystemGlobals and SystemTypes.
    /// </summary>
    [Collection("Program")]
    public class AdvancedFilterTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with the administrator
        /// signed in and both type lists loaded, as FilterPanel.SignIn does.
        /// </summary>
        public AdvancedFilterTests()
        {
            FilterPanel.SignIn();
        }

        [Fact]
        public void AFilterTreeBecomesSqlThatRunsAndEnglish()
        {
            using (var panel = new FilterControl2())
            {
                // A null report means no saved conditions. The category's section code becomes the
                // table alias seen in the expected SQL, for example CISR.State.
                panel.SetUpFilter(null, new ReportCategory { DisplayName = "Customers", AvailableSections = "CISR", DefaultSection = "CISR" }, ReportConstants.EntityScopeType.UserLinked, true);
                var page = panel.CurrentFilterPageControl;
                // Advanced mode makes the page read its conditions from AdvancedFilterControl
                // rather than from its simple editors.
                page.CurrentMode = FilterMethods.FilterMode.Advanced;
                // The tree is State = IL AND NOT (VIP tag OR City = Chatham) AND OpenTasks =
                // false.
                page.AdvancedFilterControl.FilterCriteria = new GroupOperator(GroupOperatorType.And,
                    new BinaryOperator("State", "IL", BinaryOperatorType.Equal),
                    new UnaryOperator(UnaryOperatorType.Not, new GroupOperator(GroupOperatorType.Or,
                        new BinaryOperator("EntityTagUID", FilterPanel.VipTagUID, BinaryOperatorType.Equal),
                        new BinaryOperator("City", "Chatham", BinaryOperatorType.Equal))),
                    new BinaryOperator("OpenTasks", false, BinaryOperatorType.Equal));

                // The WHERE text is built for the CUSRR dataset, whose alias appears in the
                // expected join.
                string where = panel.GetSqlQuery("CUSRR", false);

                // Parameters are numbered in the order they are emitted: State gets @Par0, City
                // @Par1, and the tag subquery @Par2. So the City clause is rendered before the tag
                // clause even though the tree lists the tag first. OpenTasks = false needs no
                // parameter and becomes TaskCount <= 0.
                Assert.Contains("(CISR.State = @Par0) And  Not ((CISR.City = @Par1) Or (CISR.EntityUID  in (select EntityUID FROM EntityTags WHERE TagUID  = @Par2))) And  ETCV.TaskCount <= 0", where);
                // The OpenTasks condition also adds this join so that ETCV.TaskCount can be
                // referenced.
                Assert.Contains("INNER JOIN EntityTaskCountView ETCV ON ETCV.EntityUID = CUSRR.EntityUID", where);
                // The tag condition is sent as a parameter holding the tag's UID, not inlined into
                // the SQL.
                Assert.Equal(FilterPanel.VipTagUID, panel.GetParameterItems().Single(p => p.Name == "Par2").Value);
                // The generated SQL is executed with the panel's parameters and the dataset's
                // default order, proving it is valid SQL and not just the expected text.
                var rows = (List<CustomerResultReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("CUSRR"), where, panel.GetParameterItems(), FilterMethods.ReturnDefaultOrderBy("CUSRR"), false, null);
                // Which seeded customers pass all three conditions depends on the seeded data. Two
                // must appear and two must be filtered out.
                Assert.Contains("Anderson, Paul", rows.Select(r => r.EntityName));
                Assert.Contains("Dunn, Robert", rows.Select(r => r.EntityName));
                Assert.DoesNotContain("Baker Hardware LLC", rows.Select(r => r.EntityName));
                Assert.DoesNotContain("Castillo, Maria", rows.Select(r => r.EntityName));
                // Trim removes surrounding padding. The text starts with the category display
                // name, shows the tag by its name rather than its UID, and writes the negated
                // group with NOT placed on each condition.
                Assert.Equal("Customers -  AND ( State Equals 'IL' ) AND (( Tag NOT Equals 'VIP' ) OR ( City NOT Equals 'Chatham' ) ) AND ( Open Tasks Equals 'False' )", page.GetEnglishText().Trim());

                // Two sibling groups inside a group close as many parentheses as they open.
                Func<string, CriteriaOperator> cityIL = city => new GroupOperator(GroupOperatorType.And, new BinaryOperator("City", city, BinaryOperatorType.Equal), new BinaryOperator("State", "IL", BinaryOperatorType.Equal));
                // The tree is State = IL AND ((City = Chatham AND State = IL) OR (City =
                // Springfield AND State = IL)).
                page.AdvancedFilterControl.FilterCriteria = new GroupOperator(GroupOperatorType.And,
                    new BinaryOperator("State", "IL", BinaryOperatorType.Equal), new GroupOperator(GroupOperatorType.Or, cityIL("Chatham"), cityIL("Springfield")));
                where = panel.GetSqlQuery("CUSRR", false);
                // Only the balance of parentheses is checked, not the exact text.
                Assert.Equal(where.Count(c => c == '('), where.Count(c => c == ')'));
                rows = (List<CustomerResultReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("CUSRR"), where, panel.GetParameterItems(), FilterMethods.ReturnDefaultOrderBy("CUSRR"), false, null);
                // Except returns the names missing from the result, so an empty set means all
                // three are listed; other rows may also appear.
                Assert.Empty(new[] { "Anderson, Paul", "Baker Hardware LLC", "Dunn, Robert" }.Except(rows.Select(r => r.EntityName)));
                Assert.DoesNotContain("Castillo, Maria", rows.Select(r => r.EntityName));
            }
        }

        /// <summary>
        /// The tree is a single OR of the VIP tag and OpenTasks = true, so a customer matching
        /// either condition qualifies.
        /// </summary>
        [Fact]
        public void ATagOrAnOpenTaskFindsTheCustomersWithEither()
        {
            using (var panel = new FilterControl2())
            {
                panel.SetUpFilter(null, new ReportCategory { DisplayName = "Customers", AvailableSections = "CISR", DefaultSection = "CISR" }, ReportConstants.EntityScopeType.UserLinked, true);
                var page = panel.CurrentFilterPageControl;
                page.CurrentMode = FilterMethods.FilterMode.Advanced;
                page.AdvancedFilterControl.FilterCriteria = new GroupOperator(GroupOperatorType.Or,
                    new BinaryOperator("EntityTagUID", FilterPanel.VipTagUID, BinaryOperatorType.Equal),
                    new BinaryOperator("OpenTasks", true, BinaryOperatorType.Equal));

                string where = panel.GetSqlQuery("CUSRR", false);
                var rows = (List<CustomerResultReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("CUSRR"), where, panel.GetParameterItems(), FilterMethods.ReturnDefaultOrderBy("CUSRR"), false, null);
                // Other tests may give more customers a task; each of the seeded ones must be listed.
                Assert.Empty(new[] { "Baker Hardware LLC", "Lakeside Bakery LLC", "Robert Miller" }.Except(rows.Select(r => r.EntityName)));
            }
        }

        /// <summary>
        /// Saves a Tasks report whose tree holds one AssignedToUID condition. The page is then
        /// given a different tree, and SetUpFilter loads the saved report. The English text and the
        /// single parameter must come from the saved tree.
        /// </summary>
        [Fact]
        public void ASavedReportsConditionTreeComesBackInPlaceOfTheOneThePageLastHeld()
        {
            Guid janeUID = Guid.Parse("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102");
            // Single requires exactly one category named Tasks among the report categories loaded
            // at sign-in.
            ReportCategory tasks = SystemTypes.ReportCategories.Single(c => c.DisplayName == "Tasks");
            using (var panel = new FilterControl2())
            {
                panel.SetUpFilter(null, tasks, ReportConstants.EntityScopeType.UserLinked, true);
                panel.CurrentFilterPageControl.AdvancedFilterControl.FilterCriteria = new BinaryOperator("AssignedToUID", janeUID, BinaryOperatorType.Equal);
                Report report = DatasourceMethods.CreateReport();
                // The "N" format is 32 hex digits without hyphens, which gives each run's report a
                // distinct name.
                report.DisplayName = "Jane " + Guid.NewGuid().ToString("N");
                report.CategoryUID = tasks.UID;
                // GetReportPieces stores the page's current tree in the report so that it can be
                // saved.
                report.ReportPieces.AddRange(panel.GetReportPieces(true));
                Guid uid = DatasourceMethods.SaveReport(report, true);
                // The tree is replaced with AdminUID so the assertions can tell the reloaded tree
                // apart from the one the page held last.
                panel.CurrentFilterPageControl.AdvancedFilterControl.FilterCriteria = new BinaryOperator("AssignedToUID", FilterPanel.AdminUID, BinaryOperatorType.Equal);

                panel.SetUpFilter(ProxyManager.ReportingServiceProxy.ReturnReport(uid), tasks, ReportConstants.EntityScopeType.UserLinked, true);

                // The report is deleted before the assertions, so a failing assertion leaves no
                // saved report behind.
                DatasourceMethods.DeleteReport(uid);
                Assert.Equal("Tasks -  AND ( Assigned To Equals 'Jane Carter' )", panel.CurrentFilterPageControl.GetEnglishText().Trim());
                // The SQL text is discarded; the call comes before GetParameterItems, as in the
                // other tests.
                panel.GetSqlQuery("TSKRR", false);
                // Single requires exactly one parameter, and it must be janeUID, not AdminUID.
                Assert.Equal(janeUID, panel.GetParameterItems().Single().Value);
            }
        }

        [Fact]
        public void NoteTextAndPolicyCountClausesBecomeSubqueries()
        {
            using (var notes = new FilterControl())
            using (var customers = new FilterControl())
            {
                // The manager binds the bare control to the NOTSR section's filter binding.
                // UpdateColumns loads the columns before any criteria are assigned.
                var noteManager = new FilterControlManager(notes, "NOTSR", FilterMethods.GetFilterBinding("NOTSR"));
                noteManager.UpdateColumns(true);
                // A Contains on NoteText becomes a LIKE with the value wrapped in percent signs,
                // so "deductible" is sent as "%deductible%". It also needs the BNTXT link table.
                notes.FilterCriteria = new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty("NoteText"), new OperandValue("deductible"));
                noteManager.ConvertFilterToSQL(0, false);
                // ConvertFilterToSQL fills SQLString, ListParameters and LinkTables. Its parameter
                // names start at @Par1 here, while GetSqlQuery started at @Par0.
                Assert.Equal(" AND  (BNTXT.Text   LIKE @Par1)", noteManager.SQLString);
                Assert.Equal("%deductible%", noteManager.ListParameters.Single().Value);
                Assert.Contains("BNTXT", noteManager.LinkTables);

                var customerManager = new FilterControlManager(customers, "CISR", FilterMethods.GetFilterBinding("CISR"));
                customerManager.UpdateColumns(true);
                // PolicyCount >= 2 becomes an IN subquery on the policy aggregate view, keyed by
                // ENT.UID, with 2 passed as @Par1.
                customers.FilterCriteria = new BinaryOperator("PolicyCount", 2, BinaryOperatorType.GreaterOrEqual);
                customerManager.ConvertFilterToSQL(0, false);
                Assert.Equal(" AND (ENT.UID  in (select entityUID FROM CustomerTotalPolicyAggragatesResultsReport WHERE  PolicyCount  >= @Par1 ))", customerManager.SQLString);
            }
        }

        [Fact]
        public void ANoteTextSearchFindsItsNotesAndARebuiltSearchPanelDropsIt()
        {
            var notes = new ReportCategory { DisplayName = "Notes", AvailableSections = "NOTSR", DefaultSection = "NOTSR" };
            using (var panel = new FilterControl2())
            {
                // This call to SetUpFilter has an extra fifth argument of true and uses
                // EntityScopeType.All.
                panel.SetUpFilter(null, notes, ReportConstants.EntityScopeType.All, true, true);
                var page = panel.CurrentFilterPageControl;
                page.CurrentMode = FilterMethods.FilterMode.Advanced;
                page.AdvancedFilterControl.FilterCriteria = new FunctionOperator(FunctionOperatorType.Contains, new OperandProperty("NoteText"), new OperandValue("deductible"));

                string where = panel.GetSqlQuery("NOTRR", false);
                var rows = (List<NoteSearchReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("NOTRR"), where, panel.GetParameterItems(), FilterMethods.ReturnDefaultOrderBy("NOTRR"), false, null);
                Assert.Contains("Renewal call", rows.Select(r => r.Description));
                Assert.Contains("Call back about the homeowners quote", rows.Select(r => r.Description));

                // The filter is set up again with the same category and no report. The page
                // captured earlier must then report that it holds no conditions.
                panel.SetUpFilter(null, notes, ReportConstants.EntityScopeType.All, true, true);
                Assert.False(page.ContentExists);
            }
        }
    }
}
