/*
 * Checks the HTML and text that the display views build from their properties. It covers the
 * entity summary sections before and after a customer summary is attached, the policy alert's
 * assign link and shortened description, and the alert's formatted text and description. Each test
 * builds a view in memory and compares its computed strings.
 */
using System;
using Entities.PolicyAlerts;
using Xunit;

namespace Entities.Tests
{
    public class DisplayTests
    {
        [Fact]
        public void EntitySummaryView_Sections()
        {
            // An inactive entity whose comments contain angle brackets, so the test can see the
            // comments HTML-encoded and the inactive banner shown.
            var summary = new EntitySummaryView { Comments = "Call <Bob>", Active = false };
            summary.EntityTagsViews.Add(new EntityTagsView { DisplayName = "VIP" });

            Assert.Contains("Comments:", summary.CommentsSection);
            Assert.Contains("Call &lt;Bob&gt;", summary.CommentsSection);
            Assert.Contains("<div class=\"tag\">VIP</div>", summary.CommentsSection);
            // With no CustomerSummaryView attached, the warning div is an empty string rather than
            // null.
            Assert.Equal(string.Empty, summary.WarningDiv);
            Assert.Contains("Inactive", summary.ActiveDiv);

            // Assigning the customer summary is expected to point its EntitySummaryView back at
            // this summary. From then on the warning, email and group strings come from it.
            summary.CustomerSummaryView = new CustomerSummaryView { Warning = true, AllowEmail = true, GroupCount = 3 };

            Assert.Same(summary, summary.CustomerSummaryView.EntitySummaryView);
            Assert.Equal("<div class=\"alertlevel\">Warning</div>", summary.WarningDiv);
            Assert.Equal("Yes", summary.EmailMessage);
            // The [#UID] placeholder stays in the link as literal text. Only the group count, 3
            // here, is filled in.
            Assert.Equal("<a href=\"GROUP:[#UID]\">3 Groups</a>", summary.CustomerGroupsHTML);
            // A summary with no comments and no tags gives an empty section, not a bare heading.
            Assert.Equal(string.Empty, new EntitySummaryView().CommentsSection);
        }

        [Fact]
        public void PolicyAlertsView_LinksAndTexts()
        {
            var uid = Guid.NewGuid();
            var policyUID = Guid.NewGuid();
            // 99 letters, a newline and two more letters make 102 characters, long enough to be
            // shortened.
            var alert = new PolicyAlertsView { UID = uid, AlertText = new string('a', 99) + "\nbc" };

            // With no PolicyUID the link offers assignment and targets the alert's own UID.
            Assert.Equal("<a href=\"POLICYALERTASSIGN:" + uid + "\">Assign to Policy</a>", alert.AssignedLink);
            // The description keeps the first 99 characters and appends " ...". The newline and
            // "bc" are dropped.
            Assert.Equal(new string('a', 99) + " ...", alert.Description);

            alert.PolicyUID = policyUID;
            alert.AssignedPolicyNumber = "HO-1";
            // Once a policy is set, the link switches to that policy and shows its number as the
            // link text.
            Assert.Equal("<a href=\"POLICY:" + policyUID + "\">HO-1</a>", alert.AssignedLink);
            Assert.Equal("No Description Provided", new PolicyAlertsView().Description);
        }

        [Fact]
        public void AlertsView_Texts()
        {
            var alert = new AlertsView { AlertText = "Renewal\n\t\t\tPremium up" };

            // The newline together with the tabs after it becomes a single <br>.
            Assert.Equal("Renewal<br>Premium up", alert.AlertTextFormatted);
            // Description replaces only the newline with a space; the three tabs stay.
            Assert.Equal("Renewal \t\t\tPremium up", alert.Description);
            // A null AlertText gives empty strings from both properties.
            Assert.Equal(string.Empty, new AlertsView().AlertTextFormatted);
            Assert.Equal(string.Empty, new AlertsView().Description);
        }
    }
}
