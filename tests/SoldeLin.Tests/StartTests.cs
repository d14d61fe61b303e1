/*
 * Checks program start-up and sign-in. It also checks that the system and report type lists are
 * loaded, with commission rate types narrowed to three transaction codes, and the token refresh
 * rule of MicrosoftAuthentication.
 */
using System.Linq;
using SoldeLin;
using SystemShared;
using Xunit;

namespace SoldeLin.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void StartSignsInTheConfiguredUserAndShowsTheMainWindow()
        {
            MainForm mainForm = TestSession.MainForm;
            mainForm.Show();
            Assert.Equal("Admin User", SystemGlobals.User.DisplayName);
            Assert.Same(mainForm, SystemGlobals.MainForm);
            // Start-up must have given the application a non-empty UID.
            Assert.NotEqual(System.Guid.Empty, SystemGlobals.ApplicationUID);
            Assert.True(mainForm.Visible);
            mainForm.Hide();
        }

        [Fact]
        public void SignInRefusesAUserThatIsNotThere()
        {
            // An unknown user name makes SignInUser throw InvalidOperationException rather than
            // return a user.
            Assert.Throws<System.InvalidOperationException>(() => SignIn.SignInUser("Nobody"));
        }

        [Fact]
        public void GetSystemTypesFillsEveryListAndKeepsOnlyNewAndRenewalRateTypes()
        {
            TestSession.Start();
            SystemTypes.GetSystemTypes();
            Assert.NotEmpty(SystemTypes.AddressTypes);
            Assert.NotEmpty(SystemTypes.AL3TransactionCodes);
            Assert.NotEmpty(SystemTypes.AL3VehicleBodyTypeCodes);
            Assert.NotEmpty(SystemTypes.TaskStatuses);
            Assert.NotEmpty(SystemTypes.RiskTypes);
            Assert.True(SystemTypes.CommissionRateTypes.Count > 0);
            // Every commission rate type carries one of these three codes.
            Assert.All(SystemTypes.CommissionRateTypes, c => Assert.Contains(c.AL3CodeValue, new[] { "NBS", "RWL", "REW" }));
            // Because the transaction code list is longer than the commission rate list, codes
            // outside the three were dropped rather than all kept.
            Assert.True(SystemTypes.AL3TransactionCodes.Count > SystemTypes.CommissionRateTypes.Count);
        }

        [Fact]
        public void GetReportSystemTypesLoadsTheReportLists()
        {
            TestSession.Start();
            SystemTypes.GetReportSystemTypes();
            Assert.NotEmpty(SystemTypes.ReportDatasets);
            Assert.NotEmpty(SystemTypes.ReportCategories);
            Assert.NotEmpty(SystemTypes.ReportDatasetCodes);
        }

        [Fact]
        public void TokenIsRefreshedOnlyOnceItHasExpired()
        {
            // A token that expired a minute ago must be refreshed; one expiring five minutes ahead
            // must not.
            var account = new Entities.Admin.Classes.IntegrationAccount { ApiKey = "tenant", TokenExpires = System.DateTime.UtcNow.AddMinutes(-1) };
            Assert.True(new SystemShared.Authentication.MicrosoftAuthentication(account).TimeToRefresh());
            account.TokenExpires = System.DateTime.UtcNow.AddMinutes(5);
            Assert.False(new SystemShared.Authentication.MicrosoftAuthentication(account).TimeToRefresh());
        }
    }
}
