/*
 * Renders the policy summary and the x-date summary for seeded records, and checks that the HTML
 * each control produces names the record, its customer and its carrier or line. Each control is
 * created with its entity header on, given a UID, and its text is read from the first HtmlControl
 * found inside it.
 */
using System;
using Entities.Constants;
using IMSHtml.Controls;
using SoldeLin.Policies.Controls;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// The policy and x-date summaries: Robert Miller's policy GLM-PA-50001 and Daniel Ortiz's x-date.
    /// </summary>
    [Collection("Program")]
    public class PolicyDisplaysTests
    {
        [Fact]
        public void PolicyDisplayShowsThePolicyFromAnyOfItsLevels()
        {
            TestSession.Start();
            using (var control = new PolicyDisplayControl { ShowEntityHeader = true })
            {
                // The UID is a transaction's, passed with PolicyLevel.TRANSACTION, yet the output
                // must still show the policy it belongs to.
                control.Display(new Guid("d3000000-0000-4000-8000-000000000001"), PolicyLevel.TRANSACTION);

                string html = PoliciesTests.Find<HtmlControl>(control).DocumentText;
                Assert.Contains("GLM-PA-50001", html);
                Assert.Contains("Robert Miller", html);
                Assert.Contains("Personal Auto", html);
            }
        }

        [Fact]
        public void ExDateDisplayShowsTheXDate()
        {
            TestSession.Start();
            using (var control = new ExDateDisplayControl { ShowEntityHeader = true })
            {
                // Display takes the x-date record's UID alone, with no level.
                control.Display(new Guid("d5000000-0000-4000-8000-000000000001"));

                string html = PoliciesTests.Find<HtmlControl>(control).DocumentText;
                Assert.Contains("Daniel Ortiz", html);
                Assert.Contains("Prairie State Casualty", html);
            }
        }
    }
}
