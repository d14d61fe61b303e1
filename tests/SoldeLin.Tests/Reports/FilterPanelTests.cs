/*
 * Drives the report filter panel, FilterControl2, through its public methods and its private
 * designer fields. The tests check that a category's sections show or hide by the user's rights,
 * and that typed or ticked values become SQL text plus named parameters. They also check that
 * report pieces read from one panel restore the same filter in a fresh panel. Each test signs in
 * through the shared fixture in its constructor, builds a panel with SetUpFilter and disposes it
 * with using. Several tests run the produced SQL against the seeded data and check the returned
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using ReportEntities;
using ReportEntities.ReportViews;
using ReportEntities.Reports;
using Reports.Filters.Classes;
using Reports.Filters.Controls;
using Reports.Filters.Controls.Base;
using Reports.Filters.Controls.Page;
using Reports.Shared.Classes;
using Reports.Shared.Controls;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests.Reports
{
    /// <summary>
    /// Shares the "Program" collection with the other report tests, so xUnit runs none of them in
    /// parallel against shared globals such as SystemGlobals.User.
    /// </summary>
    [Collection("Program")]
    public class FilterPanelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the sign-in and the report list loading
        /// run again before every test.
        /// </summary>
        public FilterPanelTests()
        {
            FilterPanel.SignIn();
        }

        /// <summary>
        /// A category with a fresh UID on each call. sections is the comma-separated list of
        /// section codes the panel may offer, and defaultSection is the one it opens on.
        /// </summary>
        private static ReportCategory Category(string sections, string defaultSection) => new ReportCategory { UID = Guid.NewGuid(), DisplayName = "Test", AvailableSections = sections, DefaultSection = defaultSection };

        /// <summary>
        /// Sets up a new panel with no saved report, the user-linked scope and true as the last
        /// argument, and the caller owns and disposes it. With the default CISR the panel opens on
        /// the customer page, as the first test asserts.
        /// </summary>
        private static FilterControl2 Panel(string sections, string defaultSection = "CISR")
        {
            var panel = new FilterControl2();
            panel.SetUpFilter(null, Category(sections, defaultSection), ReportConstants.EntityScopeType.UserLinked, true);
            return panel;
        }

        /// <summary>
        /// Sets the text of the simple filter control at this index through its private trimEdit1
        /// editor. Index 0 is the name box, whose SQL compares CISR.EntityName, as the next test
        /// shows.
        /// </summary>
        private static void Type(BaseFilterPageControl page, int index, string text)
        {
            var control = FilterMethods.GetBaseFilterControls(page.SimpleFilterControl)[index];
            FilterPanel.Field<DevExpress.XtraEditors.TextEdit>(control, "trimEdit1").Text = text;
        }

        [Fact]
        public void SetUpFilterShowsTheCategorysSectionsThatTheUserMayOpen()
        {
            // Notes rights are switched off before the panel is built, so NOTSR must stay hidden
            // even though the category lists it. The finally block sets the flag back to true
            // because the same user object serves the later tests.
            SystemGlobals.User.Profile.HasNoteRights = false;
            try
            {
                using (FilterControl2 panel = Panel("CISR,POLSR,APLSR,NOTSR"))
                {
                    // The listed customer and policies groups show, the notes group is hidden by
                    // the rights change and the claim group is hidden as well. The current page is
                    // the customer one, chosen by the CISR default.
                    Assert.Equal(LayoutVisibility.Always, FilterPanel.Field<LayoutControlGroup>(panel, "customerLayoutControlGroup").Visibility);
                    Assert.Equal(LayoutVisibility.Always, FilterPanel.Field<LayoutControlGroup>(panel, "policiesLayoutControlGroup").Visibility);
                    Assert.Equal(LayoutVisibility.Never, FilterPanel.Field<LayoutControlGroup>(panel, "notesLayoutControlGroup").Visibility);
                    Assert.Equal(LayoutVisibility.Never, FilterPanel.Field<LayoutControlGroup>(panel, "claimLayoutControlGroup").Visibility);
                    Assert.IsType<CustomerFilterPageControl>(panel.CurrentFilterPageControl);
                }
            }
            finally
            {
                SystemGlobals.User.Profile.HasNoteRights = true;
            }
        }

        [Fact]
        public void ASimpleFilterBecomesSqlThatFindsTheMatchingCustomers()
        {
            using (FilterControl2 panel = Panel("CISR,POLSR"))
            {
                // Text in the name box becomes a Like comparison on CISR.EntityName. Its parameter
                // is wrapped in % on both sides, so the typed text matches anywhere in a name.
                Type(panel.CurrentFilterPageControl, 0, "Anderson");

                // GetSqlQuery takes the alias of the result view, CUSRR, and joins the section's
                // view to it on EntityUID. The values come separately from GetParameterItems,
                // under the names used in the text, here Par0.
                string where = panel.GetSqlQuery("CUSRR", false);
                List<ParameterItem> parameters = panel.GetParameterItems();

                Assert.Contains("INNER JOIN CustomerSearchReport CISR ON CISR.EntityUID = CUSRR.EntityUID", where);
                Assert.Contains("(CISR.EntityName Like @Par0)", where);
                Assert.Equal("%Anderson%", parameters.Single(p => p.Name == "Par0").Value);
                // The where text and parameters run on the CUSRR dataset with its default order
                // and the panel's extra filters. A seeded name must be found, and no returned name
                // may lack the typed text.
                var rows = (List<CustomerResultReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("CUSRR"), where, parameters, FilterMethods.ReturnDefaultOrderBy("CUSRR"), false, panel.GetExtraFilters());
                Assert.Contains("Anderson, Paul", rows.Select(r => r.EntityName));
                Assert.DoesNotContain(rows, r => !r.EntityName.Contains("Anderson"));
            }
        }

        [Fact]
        public void InactiveChoicesAreOfferedAfterTheListsWereLoadedActiveOnly()
        {
            // RefreshData is set before FillReportLists, and FillReportLists reloads the report
            // lists the panel reads its choices from.
            DatasourceMethods.RefreshData = true;
            DatasourceMethods.FillReportLists();
            using (var panel = new FilterControl2())
            {
                // Unlike the Panel helper, this passes false as the last SetUpFilter argument.
                panel.SetUpFilter(null, Category("CISR,NOTSR", "CISR"), ReportConstants.EntityScopeType.UserLinked, false);

                var user = FilterPanel.Field<ComboBoxFilterControl>(FilterPanel.Field<NoteFilterPageControl>(panel, "noteFilterPageControl1").SimpleFilterControl, "userComboBoxFilterControl");
                // A user UID is ticked in the notes page's user box, which must resolve it to
                // exactly one description from the reloaded lists.
                user.CheckOffItems(new List<object> { Guid.Parse("1f0e2d3c-4b5a-4968-8776-a5b4c3d2e104") });
                Assert.Equal(new List<string> { "Linda Moss" }, user.GetSelectedDescriptions());
            }
        }

        [Fact]
        public void ASavedReportPieceIsReadBackIntoTheSimpleFilter()
        {
            ReportPiece piece;
            using (FilterControl2 panel = Panel("CISR"))
            {
                Type(panel.CurrentFilterPageControl, 0, "Baker");
                // With only the name box filled, the panel yields one piece for the CISR section;
                // Single throws if there are none or more.
                piece = panel.GetReportPieces(false).Single();
            }

            // SaveReport returns the new UID, and the report is loaded back through the reporting
            // proxy, so the second panel reads what the store kept.
            Guid reportUID = DatasourceMethods.SaveReport(new Report { Name = "Baker search", ReportPieces = new List<ReportPiece> { piece } }, true);
            Report report = Proxies.ProxyManager.ReportingServiceProxy.ReturnReport(reportUID);
            using (var panel = new FilterControl2())
            {
                panel.SetUpFilter(report, Category("CISR", "CISR"), ReportConstants.EntityScopeType.UserLinked, true);

                // GetSectionsWithContent lists only the sections that hold a filter.
                // GetEnglishText renders the simple filter with its operator in parentheses and
                // the value quoted.
                Assert.Equal(new List<string> { "CISR" }, panel.GetSectionsWithContent());
                Assert.Contains("Name: (Contains) 'Baker'", panel.CurrentFilterPageControl.GetEnglishText());
            }
        }

        [Fact]
        public void ASavedCheckListShowsItsTicksInTheBoxAndTheSummary()
        {
            ReportPiece piece;
            using (FilterControl2 panel = Panel("CISR,POLSR"))
            {
                var policies = FilterPanel.Field<PolicyFilterPageControl>(panel, "policyFilterPageControl1");
                // Two carrier UIDs are ticked on the policies page, so the only piece belongs to
                // POLSR.
                FilterPanel.Field<ComboBoxFilterControl>(policies.SimpleFilterControl, "carrierComboBoxFilterControl").CheckOffItems(new List<object> { FilterPanel.GreatLakesMutualUID, FilterPanel.ErieInsuranceUID });
                piece = panel.GetReportPieces(false).Single();
            }

            using (var panel = new FilterControl2())
            {
                // This report is built in memory and never saved, so only the panel's reading of
                // pieces is checked.
                panel.SetUpFilter(new Report { ReportPieces = new List<ReportPiece> { piece } }, Category("CISR,POLSR", "CISR"), ReportConstants.EntityScopeType.UserLinked, true);

                var carrier = FilterPanel.Field<ComboBoxFilterControl>(FilterPanel.Field<PolicyFilterPageControl>(panel, "policyFilterPageControl1").SimpleFilterControl, "carrierComboBoxFilterControl");
                // The box shows the ticked carriers' names joined by a comma and a space, in a
                // different order from the one they were ticked in. The summary memo prefixes the
                // tab and field and joins the names with ", or".
                Assert.Equal("Erie Insurance, Great Lakes Mutual", FilterPanel.Field<CustomControls.CustomCheckedComboBox>(carrier, "selectionCustomCheckedComboBox").Text);
                Assert.Contains("Policies - Carrier: (one of) Erie Insurance, or Great Lakes Mutual", panel.MemoText);
            }
        }

        [Fact]
        public void ASavedPremiumComparisonComesBackAsAComparison()
        {
            ReportPiece piece;
            using (FilterControl2 panel = Panel("POLSR", "POLSR"))
            {
                var premium = FilterPanel.Field<MonetaryRangeFilterControl>(panel.CurrentFilterPageControl.SimpleFilterControl, "premiumMonetaryRangeFilterControl");
                // The operator is set to >= and only the from value 3000 is given, so the piece
                // holds a one-sided comparison rather than a range.
                FilterPanel.Field<FilterRangeComboBoxControl>(premium, "filterRangeComboBoxControl1").FilterOperator = ">=";
                FilterPanel.Field<CustomControls.CustomSpinEdit>(premium, "fromCustomSpinEdit").Value = 3000;
                piece = panel.GetReportPieces(false).Single();
            }

            Guid reportUID = DatasourceMethods.SaveReport(new Report { Name = "Premium search", ReportPieces = new List<ReportPiece> { piece } }, true);
            using (var panel = new FilterControl2())
            {
                panel.SetUpFilter(Proxies.ProxyManager.ReportingServiceProxy.ReturnReport(reportUID), Category("POLSR", "POLSR"), ReportConstants.EntityScopeType.UserLinked, true);

                Assert.Contains("Premium: Greater Than/Equal To", panel.CurrentFilterPageControl.GetEnglishText());
                // The stored report's SQL runs with no order and no extra filters. Exactly two
                // seeded customers have a policy premium of at least 3000, compared after sorting
                // by name.
                var rows = (List<CustomerResultReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("CUSRR"), panel.GetSqlQuery("CUSRR", false), panel.GetParameterItems(), string.Empty, false, null);
                Assert.Equal(new[] { "Baker Hardware LLC", "Lakeside Bakery LLC" }, rows.Select(r => r.EntityName).OrderBy(n => n));
            }
        }

        [Fact]
        public void ChangesRewriteTheSummaryAndMarkTheirTab()
        {
            using (FilterControl2 panel = Panel("CISR,POLSR"))
            {
                // Typing alone, with no other call, rewrites MemoText and appends an asterisk to
                // the changed section's tab caption. The untouched policies tab keeps its caption
                // without one.
                Type(panel.CurrentFilterPageControl, 0, "Castillo");

                Assert.Contains("Customers - Name: (Contains) 'Castillo'", panel.MemoText);
                Assert.EndsWith("*", FilterPanel.Field<LayoutControlGroup>(panel, "customerLayoutControlGroup").Text);
                Assert.DoesNotContain("*", FilterPanel.Field<LayoutControlGroup>(panel, "policiesLayoutControlGroup").Text);
            }
        }

        [Fact]
        public void ValidationStopsAtTheFirstIncompleteSection()
        {
            using (FilterControl2 panel = Panel("CISR,POLSR"))
            {
                Type(panel.CurrentFilterPageControl, 0, "Anderson");
                var policies = FilterPanel.Field<PolicyFilterPageControl>(panel, "policyFilterPageControl1");
                // The policies page is put in advanced mode with a criterion that compares
                // PolicyNumber with null, which DoValidation treats as incomplete.
                policies.CurrentMode = FilterMethods.FilterMode.Advanced;
                policies.AdvancedFilterControl.FilterCriteria = new BinaryOperator("PolicyNumber", null, BinaryOperatorType.Equal);

                // The customer page before it holds a valid name. Validation fails on the policies
                // page, the panel switches to that page, and IsValidated stays false.
                Assert.False(panel.DoValidation(false));
                Assert.Same(policies, panel.CurrentFilterPageControl);
                Assert.False(panel.IsValidated);

                // Giving the comparison a value makes the whole panel pass.
                policies.AdvancedFilterControl.FilterCriteria = new BinaryOperator("PolicyNumber", "GLM-AU-1001", BinaryOperatorType.Equal);
                Assert.True(panel.DoValidation(false));
            }
        }

        [Fact]
        public void TheOrphanFilterKeepsCustomersWithAnActivePolicyOfTheLine()
        {
            using (FilterControl2 panel = Panel("CISR,APLSR"))
            {
                var orphan = FilterPanel.Field<OrphanFilterPageControl>(panel, "orphanFilterPageControl1");
                // Ticking a policy line on the orphan page adds a subquery on
                // ActivePolicySearchReport. It keeps only those CUSRR rows whose EntityUID has an
                // active policy of that line.
                FilterPanel.Field<ComboBoxFilterControl>(orphan.SimpleFilterControl, "hasPoliciesComboBoxFilterControl").CheckOffItems(new List<object> { FilterPanel.PersonalAutoUID });

                string where = panel.GetSqlQuery("CUSRR", false);

                Assert.Contains("(CUSRR.EntityUID IN (SELECT EntityUID FROM ActivePolicySearchReport WHERE (PolicyLineUID in (@Par0))))", where);
                // Of the seeded customers, one with an active policy of the line is kept and two
                // without one are left out.
                var rows = (List<CustomerResultReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("CUSRR"), where, panel.GetParameterItems(), string.Empty, false, null);
                Assert.Contains("Anderson, Paul", rows.Select(r => r.EntityName));
                Assert.DoesNotContain("Castillo, Maria", rows.Select(r => r.EntityName));
                Assert.DoesNotContain("Baker Hardware LLC", rows.Select(r => r.EntityName));
            }
        }
    }
}
