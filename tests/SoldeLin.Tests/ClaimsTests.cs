/*
 * Puts claim downloads through ClaimProcessor and the claim windows through the Claims
 * FormManager. It checks the stored claims, adjusters, loss types and alerts with the data service
 * and with direct queries on PolicyAlertsTests.Db. ClaimFile writes one ACORD claim download to a
 * temporary file, filling in the policy number, claim number, adjuster's given name and any number
 * of payments. Each test makes its own policy with PolicyAlertsTests.NewPolicy and builds its
 * claim numbers and adjuster names from that policy number, so rows from other tests don't
 * collide. OpenedClaimForm finds the edit form an action opens by comparing the open forms before
 * and after it.
 */
using System;
using System.IO;
using System.Linq;
using Entities;
using Entities.PolicyAlerts;
using Proxies;
using SoldeLin.Claims.Classes;
using SoldeLin.Claims.Forms;
using SoldeLin.Core.Shared;
using SystemShared;
using Xunit;
using ClaimFormManager = SoldeLin.Claims.Classes.FormManager;

namespace SoldeLin.Tests
{
    /// <summary>
    /// Claims: the carrier's claim download (ACORD XML) and the claim windows (new, edit, move), each on a policy of its own.
    /// </summary>
    [Collection("Program")]
    public class ClaimsTests
    {
        public ClaimsTests()
        {
            TestSession.Start();
        }

        /// <summary>
        /// Payments is a params array: no values give a file without payment elements, two values
        /// give two payments.
        /// </summary>
        private static string ClaimFile(string policyNumber, string claimNumber, string adjuster, params string[] payments)
        {
            // RqUID is a fresh GUID plus a fixed suffix, so it differs on every file, even for the
            // same claim.
            string xml = "<?xml version=\"1.0\"?>\n<ACORD><ClaimsSvcRs><ClaimDownloadRs><RqUID>" + Guid.NewGuid().ToString("N") + "0000</RqUID>" +
                "<TransactionResponseDt>2026-12-02T08:30:00</TransactionResponseDt><BusinessPurposeTypeCd>PMT</BusinessPurposeTypeCd><RemarkText>Rear-end collision</RemarkText>" +
                "<Policy><PolicyNumber>" + policyNumber + "</PolicyNumber><NAICCd>12345</NAICCd><LOBCd>AUTOP</LOBCd></Policy>" +
                "<ClaimsOccurrence><ItemIdInfo><InsurerId>" + claimNumber + "</InsurerId></ItemIdInfo><ClaimTypeCd>Collision</ClaimTypeCd><ClaimStatusCd>C</ClaimStatusCd>" +
                "<ClaimStatusDt>2026-12-05</ClaimStatusDt><LossDt>2026-11-28 04:15 PM</LossDt><IncidentDesc>Rear-ended at a light</IncidentDesc>" +
                "<ClaimsReported><ReportedDt>2026-11-29</ReportedDt></ClaimsReported><ProbableIncurredAmt><Amt>2500.00</Amt></ProbableIncurredAmt></ClaimsOccurrence>" +
                "<InsuredOrPrincipal><GeneralPartyInfo><NameInfo><PersonName><GivenName>John</GivenName><Surname>Doe</Surname></PersonName></NameInfo></GeneralPartyInfo></InsuredOrPrincipal>" +
                "<AdjusterParty><GeneralPartyInfo><NameInfo><PersonName><GivenName>" + adjuster + "</GivenName><Surname>Lee</Surname></PersonName></NameInfo></GeneralPartyInfo></AdjusterParty>" +
                string.Concat(payments.Select(p => "<ClaimsPayment><PaymentTypeCd>IND</PaymentTypeCd><TotalPaymentAmt><Amt>" + p + "</Amt></TotalPaymentAmt>" +
                    "<PaymentDesc>Body shop</PaymentDesc><CheckNumber>5001</CheckNumber><PaymentDt>2026-12-01</PaymentDt></ClaimsPayment>")) +
                "</ClaimDownloadRs></ClaimsSvcRs></ACORD>";
            // A new file name in the temp folder on each call; these tests do not delete the
            // files.
            string path = Path.Combine(Path.GetTempPath(), "claims-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void A_claim_download_makes_a_claim_alert_and_fills_a_new_claim_on_the_matched_policy()
        {
            // Only the policy's UID and number are used here; the customer UID is discarded in
            // effect.
            Guid policyUID = PolicyAlertsTests.NewPolicy(out Guid customerUID, out string policyNumber);
            string claimNumber = "CLM-" + policyNumber;
            // Two payments, 1200.50 and 300, so the claim must get two payment rows.
            string file = ClaimFile(policyNumber, claimNumber, "Pat" + policyNumber, "1200.50", "300");
            Assert.True(ClaimProcessor.IsClaimFile(file));

            // ProcessClaims reports true for the processed file.
            Assert.True(new ClaimProcessor(SystemGlobals.User.UID).ProcessClaims(file));

            Claim claim = ProxyManager.ThinDataServiceProxy.GetClaimByID(claimNumber, policyUID);
            Assert.Equal("Rear-ended at a light", claim.Description);
            // The closed flag and closed date come from the file's claim status elements, and the
            // reported date from its reported element.
            Assert.True(claim.IsClosed);
            Assert.Equal(new DateTime(2026, 12, 5), claim.ClosedDate);
            Assert.Equal(new DateTime(2026, 11, 29), claim.DateReportedToCarrier);
            // Sorted descending so the comparison is 1200.50 then 300, whatever the stored order.
            Assert.Equal(new[] { 1200.50m, 300m }, claim.ClaimPayments.Select(p => p.PaymentAmount).OrderByDescending(a => a).ToArray());
            // The adjuster's display name is the given name and surname joined by a space.
            Assert.Contains(ProxyManager.ThinDataServiceProxy.GetAdjustors(), a => a.UID == claim.AdjustorUID && a.DisplayName == "Pat" + policyNumber + " Lee");
            Assert.Contains(ProxyManager.ThinDataServiceProxy.GetLossTypes(), l => l.UID == claim.LossType && l.Description == "Collision");
            // Read through a SQL query on AlertsView; Single requires exactly one alert for the
            // claim.
            AlertsView alert = PolicyAlertsTests.Db.Query<AlertsView>("SELECT * FROM AlertsView WHERE ClaimUID = @p0", claim.UID).Single();
            Assert.Equal("CLAIM", alert.AlertType);
            Assert.Equal(policyUID, alert.PolicyUID);
            // The loss time is dropped; the alert text shows the date in the current culture's
            // short date format.
            Assert.Contains("Loss Date: " + new DateTime(2026, 11, 28).ToShortDateString(), alert.AlertText);
        }

        [Fact]
        public void A_second_download_of_the_same_claim_reuses_the_claim_and_its_adjuster()
        {
            Guid policyUID = PolicyAlertsTests.NewPolicy(out Guid customerUID, out string policyNumber);
            string claimNumber = "CLM-" + policyNumber;
            // The first download creates the claim and adjuster; its result is not checked.
            new ClaimProcessor(SystemGlobals.User.UID).ProcessClaims(ClaimFile(policyNumber, claimNumber, "Sam" + policyNumber, "100"));

            // Same policy, claim number and adjuster, but a new file with a new RqUID.
            Assert.True(new ClaimProcessor(SystemGlobals.User.UID).ProcessClaims(ClaimFile(policyNumber, claimNumber, "Sam" + policyNumber, "100")));

            // COUNT comes back as a long, hence 1L: the claim is reused, while two distinct alert
            // headers show the second download still made a transaction and alert.
            Assert.Equal(1L, PolicyAlertsTests.Db.Scalar("SELECT COUNT(*) FROM Claim WHERE ClaimNumber = @p0", claimNumber));
            Assert.Equal(2L, PolicyAlertsTests.Db.Scalar("SELECT COUNT(DISTINCT AlertHeaderUID) FROM ClaimTransaction t JOIN Claim c ON c.UID = t.ClaimUID WHERE c.ClaimNumber = @p0", claimNumber));
            // The adjuster is matched by display name and not duplicated.
            Assert.Equal(1L, PolicyAlertsTests.Db.Scalar("SELECT COUNT(*) FROM Adjustor WHERE DisplayName = @p0", "Sam" + policyNumber + " Lee"));
        }

        [Fact]
        public void A_claim_whose_policy_is_unknown_stays_an_unassigned_alert()
        {
            // An eight-character random suffix gives a policy number no test policy uses.
            string policyNumber = "UNKNOWN-" + Guid.NewGuid().ToString("N").Substring(0, 8);

            // No payments passed; processing still reports true.
            Assert.True(new ClaimProcessor(SystemGlobals.User.UID).ProcessClaims(ClaimFile(policyNumber, "CLM-" + policyNumber, "Kim")));

            AlertsView alert = PolicyAlertsTests.Db.Query<AlertsView>("SELECT * FROM AlertsView WHERE PolicyNumber = @p0", policyNumber).Single();
            // Without a matched policy the alert carries neither a policy nor a claim.
            Assert.Null(alert.PolicyUID);
            Assert.Null(alert.ClaimUID);
        }

        /// <summary>
        /// Forms already open are excluded, and Single requires exactly one new edit form.
        /// </summary>
        private static ClaimEditForm OpenedClaimForm(Action open)
        {
            var before = UpdateManager.FMC.GetFormsOfType<ClaimEditForm>();
            open();
            return UpdateManager.FMC.GetFormsOfType<ClaimEditForm>().Except(before).Single();
        }

        [Fact]
        public void A_new_claim_is_saved_on_its_policy_and_an_edit_changes_it()
        {
            Guid policyUID = PolicyAlertsTests.NewPolicy(out Guid customerUID, out string policyNumber);
            // Set by the refresh callback to the UID it receives.
            object refreshed = null;
            Guid claimUID = Guid.Empty;
            // NewClaim returns the new claim's UID; the callback's argument is later compared with
            // it.
            ClaimEditForm form = OpenedClaimForm(() => claimUID = ClaimFormManager.NewClaim(policyUID, uid => refreshed = uid));
            Claim claim = (Claim)form.Entity;
            claim.ClaimNumber = "NEW-" + policyNumber;
            claim.Description = "Hail on the roof";
            claim.LossDate = new DateTime(2026, 10, 3);

            // Saving through the presenter fires the refresh callback, as the next assert checks.
            form.Presenter.Save();

            Assert.Equal(claimUID, refreshed);
            Claim saved = ProxyManager.ThinDataServiceProxy.GetClaim(claimUID);
            Assert.Equal(policyUID, saved.PolicyUID);
            Assert.Equal("Hail on the roof", saved.Description);
            // EntityUID is read raw from the Claim table as a string: the new claim takes the
            // policy's customer.
            Assert.Equal(customerUID.ToString(), PolicyAlertsTests.Db.Scalar("SELECT EntityUID FROM Claim WHERE UID = @p0", claimUID));

            // Null is passed as the refresh callback for the edit.
            ClaimEditForm edit = OpenedClaimForm(() => ClaimFormManager.EditClaim(claimUID, null));
            ((Claim)edit.Entity).IsClosed = true;
            edit.Presenter.Save();

            Assert.True(ProxyManager.ThinDataServiceProxy.GetClaim(claimUID).IsClosed);
        }

        [Fact]
        public void Moving_a_claim_puts_it_on_the_policy_picked()
        {
            Guid fromPolicy = PolicyAlertsTests.NewPolicy(out Guid fromCustomer, out string fromNumber);
            Guid toPolicy = PolicyAlertsTests.NewPolicy(out Guid toCustomer, out string toNumber);
            Claim claim = ProxyManager.ThinDataServiceProxy.NewClaim(fromPolicy);
            claim.ClaimNumber = "MOVE-" + fromNumber;
            // Saved straight through the proxy, with no form, before the move.
            ProxyManager.ThinDataServiceProxy.SaveClaim(claim, SystemGlobals.User.UID, false);
            bool refreshed = false;

            // PickPolicy is given the target policy's number and stays in scope only for the
            // MoveClaim call.
            using (PolicyAlertsTests.PickPolicy(toNumber))
                ClaimFormManager.MoveClaim(claim.UID, uid => refreshed = true);

            Assert.True(refreshed);
            Assert.Equal(toPolicy, ProxyManager.ThinDataServiceProxy.GetClaim(claim.UID).PolicyUID);
            // The moved claim's entity becomes the target policy's customer.
            Assert.Equal(toCustomer.ToString(), PolicyAlertsTests.Db.Scalar("SELECT EntityUID FROM Claim WHERE UID = @p0", claim.UID));
        }
    }
}
