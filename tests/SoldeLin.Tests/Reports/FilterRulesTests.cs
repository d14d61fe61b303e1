/*
 * Checks the SQL that the filter layer writes without a panel. It covers how FilterMethods adds a
 * user's agency and section rights to a query. It also covers how FiltersToSQL turns DevExpress
 * criteria into T-SQL with numbered @___P parameters, which it collects in a dictionary of
 * strings. The constructor signs in the seeded administrator before each test. The rights test
 * swaps SystemGlobals.User for a narrower user and puts the administrator back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering;
using Entities;
using ReportEntities.ReportViews;
using Reports;
using Reports.Filters.Classes;
using Reports.Shared.Classes;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests.Reports
{
    [Collection("Program")]
    public class FilterRulesTests
    {
        public FilterRulesTests()
        {
            FilterPanel.SignIn();
        }

        /// <summary>
        /// Runs the CUSRR dataset with no where text, parameters or order. The result is therefore
        /// every customer the current user's rights let through.
        /// </summary>
        private static List<CustomerResultReport> Customers() =>
            (List<CustomerResultReport>)DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode("CUSRR"), string.Empty, new List<ReportEntities.ParameterItem>(), string.Empty, false, null);

        [Fact]
        public void RightsLimitResultsToTheUsersAgenciesAndSections()
        {
            // The administrator first sees a seeded customer, so the later empty result comes from
            // the rights and not from missing data.
            Assert.Contains("Baker Hardware LLC", Customers().Select(c => c.EntityName));

            User admin = SystemGlobals.User;
            // The narrower user has customer rights and a single agency with a fresh UID that no
            // seeded record carries, so every customer falls outside it.
            var user = new User { Profile = new Profile { HasCustomerRights = true, CustomerRights = new CustomerRights { ShowFileCenter = true, ShowPolicies = true, ShowAcord = true, ShowAccounting = true } } };
            Guid otherAgency = Guid.NewGuid();
            user.Agencies.Add(new Agency { UID = otherAgency });
            SystemGlobals.User = user;
            try
            {
                // The agency clause is ANDed after the existing WHERE condition and placed before
                // ORDER BY. It limits rows to the user's agency UIDs and leaves out entities
                // listed in AgencyRecords.
                string sql = FilterMethods.InsertUserAgencyRightsQuerySection("SELECT DISTINCT CUSRR.* FROM CustomerResultReport CUSRR WHERE (CUSRR.EntityUID is not null) ORDER BY CUSRR.EntityName", "CUSRR", user);

                Assert.Equal($"SELECT DISTINCT CUSRR.* FROM CustomerResultReport CUSRR WHERE (CUSRR.EntityUID is not null) AND (CUSRR.AgencyUID in ('{otherAgency}') AND (CUSRR.EntityUID NOT IN (SELECT EntityUID FROM AgencyRecords)))  ORDER BY CUSRR.EntityName", sql);
                Assert.Empty(Customers());
                // For ACTSR with no text to add to, AppendUserRightsSection writes a WHERE of its
                // own. Besides leaving out agency records, it keeps customers' TASK and NOTE rows
                // out.
                Assert.Equal("WHERE  (EntityUID not in (Select EntityUID from AgencyRecords)) AND (EntityUID not in (Select EntityUID from Customers) OR (Section <> 'TASK' AND Section <> 'NOTE'))",
                    FilterMethods.AppendUserRightsSection(string.Empty, "ACTSR"));
            }
            finally
            {
                SystemGlobals.User = admin;
            }
        }

        [Fact]
        public void CriteriaBecomeTSqlWithBetweenDatesWidenedToTheWholeDay()
        {
            // ConvertToSQL appends to the builder and fills this dictionary with parameter names
            // and values as strings; the fourth argument is passed empty.
            var query = new StringBuilder();
            var parameters = new Dictionary<string, string>();
            CriteriaOperator criteria = new GroupOperator(GroupOperatorType.And,
                new BetweenOperator("EntryStamp", new DateTime(2024, 3, 5, 14, 30, 0), new DateTime(2024, 3, 9, 9, 0, 0)),
                new InOperator("State", new[] { "IL", "MO" }),
                new UnaryOperator(UnaryOperatorType.IsNull, "City"),
                new UnaryOperator(UnaryOperatorType.Not, new BinaryOperator("Owner.Name", "Smith", BinaryOperatorType.Like)));

            // Parameters are numbered from 1 in the order operands are met: the two BETWEEN
            // bounds, the two IN values, then the LIKE value. IsNull becomes an ISNULL compare
            // with the empty string, a dotted property becomes bracketed parts, and Not wraps its
            // operand in NOT ( ).
            new FiltersToSQL().ConvertToSQL(query, criteria, parameters, new Dictionary<string, string>());

            Assert.Equal(" ( [EntryStamp] BETWEEN @___P1 AND @___P2 AND [State] IN ( @___P3,  @___P4) AND ISNULL( [City], '') = '' AND NOT ( [Owner].[Name] LIKE @___P5))", query.ToString());
            // Inside a BETWEEN, the 14:30 start is taken back to 00:00:00 and the 09:00 end is
            // pushed to 23:59:59, so both end days are wholly included.
            Assert.Equal("03/05/2024 00:00:00", parameters["@___P1"]);
            Assert.Equal("03/09/2024 23:59:59", parameters["@___P2"]);
            Assert.Equal(new[] { "IL", "MO", "Smith" }, new[] { parameters["@___P3"], parameters["@___P4"], parameters["@___P5"] });
        }

        [Fact]
        public void ARelativeDateIntervalComparesItsDateField()
        {
            var query = new StringBuilder();
            CriteriaOperator criteria = new GroupOperator(GroupOperatorType.And,
                new BinaryOperator("State", "IL", BinaryOperatorType.Equal),
                new FunctionOperator(FunctionOperatorType.IsOutlookIntervalPriorThisYear, new OperandProperty("EntryStamp")));

            // The interval function becomes a comparison of the date field with the first day of
            // the current year, worked out in SQL from GETDATE. It takes no parameter, so only the
            // State value uses @___P1.
            new FiltersToSQL().ConvertToSQL(query, criteria, new Dictionary<string, string>(), new Dictionary<string, string>());

            Assert.Equal(" ( [State] = @___P1 AND [EntryStamp] < DATEADD(DAY, -DATEPART(DAYOFYEAR, GETDATE())+1, CONVERT(DATETIME, CONVERT(DATE, GETDATE()))))", query.ToString());
        }

        [Fact]
        public void ADateOutsideABetweenKeepsItsTime()
        {
            var parameters = new Dictionary<string, string>();
            // Outside a BETWEEN the date keeps its 14:30 time.
            new FiltersToSQL().ConvertToSQL(new StringBuilder(), new BinaryOperator("EntryStamp", new DateTime(2024, 3, 5, 14, 30, 0), BinaryOperatorType.Greater), parameters, new Dictionary<string, string>());

            // The value is stored as Convert.ToString writes it under the current culture, so the
            // expected text is built the same way.
            Assert.Equal(Convert.ToString(new DateTime(2024, 3, 5, 14, 30, 0)), parameters.Values.Single());
        }
    }
}
