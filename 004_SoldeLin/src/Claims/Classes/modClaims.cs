/*
 * Turns claim download XML into claim alerts, links each alert to a policy and a claim record, and
 * opens the claim forms. ClaimProcessor.ProcessClaims loads a file and builds one alert per
 * ClaimDownloadRs element. It saves all of them in one call through the thin data service, and
 * only after that save succeeds does it run AssignClaim on each alert. AssignClaim reparses the
 * transaction XML kept on the alert, finds or creates the claim, fills a claim that has no number
 * through PopulateClaim and its helpers, and saves. Every single-element XML lookup goes through
 * GetElement, which returns an empty element in place of a missing one, so missing data reads as
 * empty strings. FormManager wraps the claim edit and policy selection forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;

using SystemShared;

using Entities;
using Entities.PolicyAlerts;
using Proxies;
using Proxies.ThickDataServiceProxy;


namespace SoldeLin.Claims.Classes
{
    public class ClaimProcessor
    {
        #region Instance Variables

        /// <summary>
        /// Set by each ProcessClaims call and kept afterwards: the loaded document and its
        /// ClaimDownloadRs elements.
        /// </summary>
        private XDocument _claimXML;
        private IEnumerable<XElement> _claimElements;
        /// <summary>
        /// User recorded on claims saved by AssignClaim; alerts built in ProcessClaims take
        /// SystemGlobals.User.UID instead.
        /// </summary>
        private System.Guid _userUID;

        #endregion

        #region Constructor(s)

        public ClaimProcessor(System.Guid userUID)
        {
            _userUID = userUID;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true only when SaveAlerts returns a null or empty string. Every alert in the
        /// file is built before anything is saved. An exception from loading the XML or parsing a
        /// date propagates to the caller rather than producing false.
        /// </summary>
        public bool ProcessClaims(string fileName)
        {
            _claimXML = XDocument.Load(fileName);
            // The // axis picks ClaimDownloadRs elements at any depth, in document order.
            _claimElements = _claimXML.XPathSelectElements("//ClaimDownloadRs");

            List<AlertHeader> alerts = new List<AlertHeader>();

            XElement policyElement = null;
            XElement claimsOccurrenceElement = null;
            XElement insuredElement = null;

            foreach (XElement element in _claimElements)
            {
                AlertHeader alert = ProxyManager.ThinDataServiceProxy.CreateAlert("CLAIM");

                // Each lookup searches all descendants, so a Policy nested anywhere in the
                // response is found. A missing section comes back as an empty element, and values
                // read from it below are empty strings.
                policyElement = GetElement(element, "Policy");
                claimsOccurrenceElement = GetElement(element, "ClaimsOccurrence");
                insuredElement = GetElement(element, "InsuredOrPrincipal");
                XElement adjustorElement = GetElement(element, "AdjusterParty");

                alert.ImportStamp = System.DateTime.Now;
                alert.UserUID = SystemGlobals.User.UID;
                alert.Status = "UNRD";
                alert.AlertType = "CLAIM";

                alert.PolicyNumber = GetElement(policyElement, "PolicyNumber").Value;
                alert.PolicyNAIC = GetElement(policyElement, "NAICCd").Value;
                alert.PolicyLOB = GetElement(policyElement, "LOBCd").Value;

                // DateTime.Parse throws on an empty or unparseable TransactionResponseDt, ending
                // the whole call with an exception instead of false.
                alert.TransactionDate = DateTime.Parse(GetElement(element, "TransactionResponseDt").Value);
                alert.InsuredName = GetName(GetElement(insuredElement, "GeneralPartyInfo"));
                alert.ClaimTransaction.AdjustorName = GetName(GetElement(adjustorElement, "GeneralPartyInfo"));
                alert.ClaimTransaction.LossType = GetElement(claimsOccurrenceElement, "ClaimTypeCd").Value;
                // The full response is stored as text so AssignClaim can rebuild the claim from it
                // without the source file.
                alert.ClaimTransaction.XML = element.ToString();
                alert.ClaimTransaction.Assigned = false;
                alert.ClaimTransaction.ClaimNumber = GetClaimID(claimsOccurrenceElement);

                string claimUID = GetElement(element, "RqUID").Value;

                System.Guid transactionGUID = System.Guid.Empty;

                // RqUID becomes the record UID. Forms that Guid.TryParse accepts are used as is.
                // Otherwise an undashed value longer than 32 characters keeps only its last 32,
                // e.g. a 40-character string loses its first 8, and the remainder must then parse.
                if (System.Guid.TryParse(claimUID, out transactionGUID))
                {
                    alert.ClaimTransaction.RecordUID = transactionGUID;
                }
                else
                {
                    if (claimUID.Length > 32 && claimUID.Contains("-") == false)
                    {
                        claimUID = claimUID.Remove(0, (claimUID.Length - 32));
                    }

                    try
                    {
                        alert.ClaimTransaction.RecordUID = System.Guid.Parse(claimUID);
                    }
                    catch (Exception)
                    {
                        // Returning here abandons the alerts built so far; none of them are saved.
                        return false;
                    }
                }

                alert.ClaimTransaction.Text = BuildClaimText(element);

                alerts.Add(alert);
            }

            // One save call covers the whole batch. Any text returned by the proxy is treated as
            // failure, and then no claims are assigned.
            bool result = string.IsNullOrEmpty(ProxyManager.ThinDataServiceProxy.SaveAlerts(alerts));

            if (result == true)
            {
                foreach (AlertHeader alertHeader in alerts)
                {
                    // Accepting changes before AssignClaim lets its state check, which skips
                    // Unchanged alerts, tell whether linking altered the alert.
                    alertHeader.AcceptChanges();
                    alertHeader.ClaimTransaction.AcceptChanges();

                    AssignClaim(alertHeader, true);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the plain-text summary stored on the alert, one line per field: loss type, loss
        /// date and reported date when present, amount and remark. AM/PM markers are stripped
        /// before parsing, and dates are printed with ToShortDateString, so the time of day is
        /// dropped and the format follows the current culture. RemarkText is looked up anywhere in
        /// the response, not just under ClaimsOccurrence.
        /// </summary>
        private string BuildClaimText(XElement claimElement)
        {
            XElement claimOccurenceElement = GetElement(claimElement, "ClaimsOccurrence");

            StringBuilder claimTextBuilder = new StringBuilder();

            claimTextBuilder.AppendLine(string.Format("Loss Type: {0}", GetElement(claimOccurenceElement, "ClaimTypeCd").Value));

            string dateTime = GetElement(claimOccurenceElement, "LossDt").Value;

            if (string.IsNullOrEmpty(dateTime) == false)
            {
                claimTextBuilder.AppendLine(string.Format("Loss Date: {0}", DateTime.Parse(dateTime.Replace("AM", "").Replace("PM", "")).ToShortDateString()));
            }
            
            // Reads the first ReportedDt under the first ClaimsReported. If ClaimsReported is
            // absent, the inner lookup runs on an empty element and yields an empty string, which
            // skips the line.
            dateTime = GetElement(GetElement(claimOccurenceElement, "ClaimsReported"), "ReportedDt").Value;

            if (string.IsNullOrEmpty(dateTime) == false)
            {
                claimTextBuilder.AppendLine(string.Format("Reported Date: {0}", DateTime.Parse(dateTime.Replace("AM", "").Replace("PM", "")).ToShortDateString()));
            }

            // The amount is copied as raw text with no number formatting; an absent amount prints
            // as the label with nothing after it.
            claimTextBuilder.AppendLine(string.Format("Amount: {0}", GetElement(GetElement(claimOccurenceElement, "ProbableIncurredAmt"), "Amt").Value));
            claimTextBuilder.AppendLine(string.Format("Text: {0}", GetElement(claimElement, "RemarkText").Value));

            return claimTextBuilder.ToString();
        }

        /// <summary>
        /// Copies claim number, status, dates, description, adjustor, payments, parties and loss
        /// type from one response onto a claim entity. AssignClaim calls it only for a claim whose
        /// ClaimNumber is empty, so a claim is filled once rather than merged with later
        /// transactions.
        /// </summary>
        private void PopulateClaim(Entities.Claim claim, XElement claimElement)
        {
            XElement claimOccurenceElement = GetElement(claimElement, "ClaimsOccurrence");

            claim.ClaimNumber = GetClaimID(claimOccurenceElement);

            string lossType = GetElement(claimOccurenceElement, "ClaimTypeCd").Value;

            // Only the status code C counts as closed. ClosedDate is set only when the claim is
            // closed and ClaimStatusDt is non-empty; otherwise it keeps its current value.
            claim.IsClosed = (GetElement(claimOccurenceElement, "ClaimStatusCd").Value == "C");

            if (claim.IsClosed == true)
            {
                if (string.IsNullOrEmpty(GetElement(claimOccurenceElement, "ClaimStatusDt").Value) == false)
                {
                    claim.ClosedDate = DateTime.Parse(GetElement(claimOccurenceElement, "ClaimStatusDt").Value);
                }
            }
            
            // One ReportedDt feeds both report dates. Without it the agency date falls back to
            // now, and the carrier date is left as is.
            if (string.IsNullOrEmpty(GetElement(GetElement(claimOccurenceElement, "ClaimsReported"), "ReportedDt").Value) == false)
            {
                claim.DateReportedToAgency = DateTime.Parse(GetElement(GetElement(claimOccurenceElement, "ClaimsReported"), "ReportedDt").Value);
                claim.DateReportedToCarrier = DateTime.Parse(GetElement(GetElement(claimOccurenceElement,"ClaimsReported"), "ReportedDt").Value);
            }
            else
            {
                claim.DateReportedToAgency = System.DateTime.Now;
            }

            // LossDt is parsed only when present; a claim with no loss date keeps its current value.
            if (string.IsNullOrEmpty(GetElement(claimOccurenceElement, "LossDt").Value) == false)
            {
                claim.LossDate = DateTime.Parse(GetElement(claimOccurenceElement, "LossDt").Value);
            }

            string description = GetElement(claimOccurenceElement, "IncidentDesc").Value.ToString();

            // Descriptions over 100 characters are cut to 75 plus an ellipsis, e.g. 120 characters
            // become 78, while one of exactly 100 is kept whole. Note holds the full text in every
            // case.
            claim.Description = (description.Length > 100) ? description.Substring(0, 75) + "..." : description;
            claim.Note = description;

            string amount = GetElement(GetElement(claimOccurenceElement, "ProbableIncurredAmt"), "Amt").Value;

            // PopulateAdjustors and PopulateLossType skip work when the claim already has a value,
            // and PopulatePayments compares against the claim's existing payments.
            PopulateAdjustors(claim, claimElement);
            PopulatePayments(claim, claimElement);
            PopulateClaimParties(claim, claimElement);
            PopulateLossType(claim, claimOccurenceElement);
        }

        /// <summary>
        /// Loads a saved claim alert by its transaction UID and links it. A supplied policyUID
        /// replaces the alert's own, which skips the policy search in the other overload.
        /// </summary>
        public Entities.Claim AssignClaim(System.Guid transactionUID, System.Guid? policyUID = null, bool save = true)
        {
            AlertHeader alert = ProxyManager.ThinDataServiceProxy.GetAlert(transactionUID, "CLAIM");

            if (policyUID != null)
            {
                alert.PolicyUID = policyUID;
            }

            return AssignClaim(alert, save);
        }

        /// <summary>
        /// Links an alert to a claim and returns the claim, or null when the alert has no policy
        /// UID and none matches. With save false nothing is written here.
        /// </summary>
        public Entities.Claim AssignClaim(AlertHeader alert, bool save = true)
        {
            Entities.Claim claim = null;

            XElement claimElement = XElement.Parse(alert.ClaimTransaction.XML);

            if (alert.PolicyUID == null)
            {
                // Matches on policy number, line of business and NAIC code. The result may stay
                // null, in which case no claim is found or made.
                alert.PolicyUID = ProxyManager.ThickDataServiceProxy.FindMatchingPolicy(alert.PolicyNumber, alert.PolicyLOB, alert.PolicyNAIC, string.Empty, null, true, false);
            }

            if (alert.PolicyUID != null)
            {
                // Without a linked claim, an existing claim on the policy with the same InsurerId
                // number is reused, or else a new one is created. A linked claim is loaded by its
                // UID.
                if (alert.ClaimTransaction.ClaimUID == null)
                {
                    Entities.Claim tempClaim = ProxyManager.ThinDataServiceProxy.GetClaimByID(alert.ClaimTransaction.ClaimNumber, (Guid)alert.PolicyUID);

                    if (tempClaim == null)
                    {
                        tempClaim = ProxyManager.ThinDataServiceProxy.NewClaim((Guid)alert.PolicyUID);
                    }

                    claim = tempClaim;
                }
                else
                {
                    if (alert.ClaimTransaction.ClaimUID != null)
                    {
                        claim = ProxyManager.ThinDataServiceProxy.GetClaim((Guid)alert.ClaimTransaction.ClaimUID);
                    }
                }
            }
            
            if (claim != null)
            {
                // Only a claim with no number, such as a new one, is filled from the XML. A reused
                // claim that already has a number is linked but not updated.
                if (string.IsNullOrEmpty(claim.ClaimNumber) == true)
                {
                    PopulateClaim(claim, claimElement);

                    if (save == true)
                    {
                        ProxyManager.ThinDataServiceProxy.SaveClaim(claim, _userUID, true);
                    }
                }

                // The alert changes only when the claim UID differs, so an already-linked alert
                // stays unchanged and is not re-saved below.
                if (alert.ClaimTransaction.ClaimUID != claim.UID)
                {
                    alert.ClaimTransaction.ClaimUID = claim.UID;
                }
            }

            // Failures saving the alert are logged and not rethrown, and the claim is still
            // returned. SaveClaim above is outside this try, so its exceptions reach the caller.
            try
            {
                if (save == true)
                {
                    if (alert.ChangeTracker.State != ObjectState.Unchanged)
                    {
                        ProxyManager.ThinDataServiceProxy.SaveAlert(alert);
                    }
                }
            }
            catch (Exception e)
            {
                SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, false);
            }       

            return claim;
        }

        /// <summary>
        /// Detection is a case-sensitive substring test over the whole file text, so the marker
        /// matches wherever it appears, and the file is read in full on each call.
        /// </summary>
        public static bool IsClaimFile(string fileName)
        {
            return (File.ReadAllText(fileName).Contains("ClaimsSvcRs"));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the CommercialName text when CommlName has non-empty text. Otherwise it joins
        /// GivenName and Surname with a space, so a party with no name at all yields a single
        /// space.
        /// </summary>
        private string GetName(XElement generalPartyElement)
        {
            XElement nameInfoElement = GetElement(generalPartyElement, "NameInfo");
            XElement commName = GetElement(nameInfoElement, "CommlName");

            if (commName != null && string.IsNullOrEmpty(commName.Value) == false)
            {
                return GetElement(commName, "CommercialName").Value;
            }
            else
            {
                XElement personName = GetElement(nameInfoElement, "PersonName");

                return string.Format("{0} {1}", GetElement(personName, "GivenName").Value, GetElement(personName, "Surname").Value);
            }
        }

        /// <summary>
        /// Keeps the current adjustor only when both the navigation and the UID are set. Otherwise
        /// it matches the adjuster's display name exactly against all known adjustors and links the
        /// first match by UID. With no match it attaches a new Adjustor with a fresh UID.
        /// </summary>
        private void PopulateAdjustors(Entities.Claim claim, XElement claimElement)
        {
            // if there is an adjustor that we know then return
            if (claim.Adjustor != null)
            {
                if (claim.AdjustorUID != null)
                {
                    return;
                }
            }

            Entities.Adjustor adjustor = new Entities.Adjustor();
            XElement adjusterElement = GetElement(claimElement, "AdjusterParty");
            XElement generalPartyElement = GetGeneralPartyElement(adjusterElement);

            adjustor.UID = System.Guid.NewGuid();
            adjustor.DisplayName = GetName(generalPartyElement);
            
            // try to find the adjustor
            List<Entities.AdjustorsView> adjustors = ProxyManager.ThinDataServiceProxy.GetAdjustors();

            if (adjustors.Any(a => a.DisplayName == adjustor.DisplayName))
            {
                claim.AdjustorUID = adjustors.FirstOrDefault(a => a.DisplayName == adjustor.DisplayName).UID;
            }
            else
            {
                claim.Adjustor = adjustor;
            }
        }

        /// <summary>
        /// A non-empty LossType UID means the claim already has a loss type. Otherwise the
        /// ClaimTypeCd text is matched exactly against loss type descriptions. With no match, a new
        /// system loss type using the code as its description is attached through LossType1; an
        /// absent code gives an empty description.
        /// </summary>
        private void PopulateLossType(Entities.Claim claim, XElement claimsOccurrenceElement)
        {
            if (claim.LossType != Guid.Empty)
            {
                return;
            }

            string lossType = GetElement(claimsOccurrenceElement, "ClaimTypeCd").Value;

            List<Entities.LossTypesView> lossTypes = ProxyManager.ThinDataServiceProxy.GetLossTypes();

            if (lossTypes.Any(l => l.Description == lossType))
            {
                claim.LossType = lossTypes.FirstOrDefault(l => l.Description == lossType).UID;
            }
            else
            {
                Entities.LossType newLossType = ProxyManager.ThinDataServiceProxy.NewLossType();

                newLossType.SystemType = true;
                newLossType.Description = lossType;

                claim.LossType1 = newLossType;
            }
        }

        /// <summary>
        /// Adds one payment per ClaimsPayment found anywhere under the response. The business
        /// purpose code is read from the whole response, so every payment in one call takes the
        /// same branch. PMT adds all of them. Any other code, whether or not the claim started with
        /// payments, adds a payment only when no payment on the claim, including ones added earlier
        /// in this loop, has the same amount; e.g. two payments of 500 yield one.
        /// </summary>
        private void PopulatePayments(Entities.Claim claim, XElement claimElement)
        {
            bool hasPayments = claim.ClaimPayments.Any();

            foreach (XElement paymentElement in GetElements(claimElement, "ClaimsPayment"))
            {
                string paymentTypeCodeKey = GetBusinessPurposeType(claimElement);
                string paymentTypeCode = GetElement(paymentElement, "PaymentTypeCd").Value;
                string amount = GetElement(GetElement(paymentElement, "TotalPaymentAmt"), "Amt").Value;
                string paymentDescription = GetElement(paymentElement, "PaymentDesc").Value;
                string checkNumber = GetElement(paymentElement, "CheckNumber").Value;
                string paymentDate = GetElement(paymentElement, "PaymentDt").Value;

                Entities.ClaimPayment claimPayment = new Entities.ClaimPayment();

                claimPayment.UID = System.Guid.NewGuid();
                // An empty PaymentDt falls back to now. PayeeName is PaymentDesc cut to 100
                // characters. An empty or non-numeric Amt makes Convert.ToDecimal throw, which
                // aborts PopulateClaim.
                claimPayment.PaymentDate = (string.IsNullOrEmpty(paymentDate)) ? System.DateTime.Now : Convert.ToDateTime(paymentDate);
                claimPayment.PayeeName = (paymentDescription.Length > 100) ? paymentDescription.Substring(0, 100) : paymentDescription;
                claimPayment.PaymentAmount = Convert.ToDecimal(amount);

                if (paymentTypeCodeKey == "PMT")
                {
                    claim.ClaimPayments.Add(claimPayment);
                }
                else
                {
                    if (hasPayments == true)
                    {
                        if (claim.ClaimPayments.Any(p => p.PaymentAmount == claimPayment.PaymentAmount) == false)
                        {
                            claim.ClaimPayments.Add(claimPayment);
                        }
                    }
                    else
                    {
                        if (claim.ClaimPayments.Any(p => p.PaymentAmount == claimPayment.PaymentAmount) == false)
                        {
                            claim.ClaimPayments.Add(claimPayment);
                        }
                    }
                }
            }
        }

        private void PopulateClaimParties(Entities.Claim claim, XElement claimElement)
        {
            XElement claimsParty = GetElement(claimElement, "ClaimsParty");

            XElement generalParty = GetGeneralPartyElement(claimsParty);

            foreach (XElement phoneElement in GetElements(GetElement(claimsParty, "Communications"), "PhoneInfo"))
            {

            }
        }

        private string GetBusinessPurposeType(XElement claimElement)
        {
            return GetElement(claimElement, "BusinessPurposeTypeCd").Value;
        }

        private System.Guid GetPolicyUID(XElement policyElement)
        {
            string policyNumber = GetElement(policyElement, "PolicyNumber").Value;
            string naicCode = GetElement(policyElement, "NAICCd").Value;
            string lOBCode = GetElement(policyElement, "LOBCd").Value;

            return System.Guid.Empty;
        }

        private Entities.Claim GetClaim(string claimID, System.Guid policyUID)
        {
            return new Entities.Claim();
        }

        /// <summary>
        /// Returns the InsurerId text under the first ItemIdInfo, or an empty string when either
        /// element is missing. AssignClaim uses this number to find an existing claim.
        /// </summary>
        private string GetClaimID(XElement claimOccurrenceElement)
        {
            XElement itemIdInfo = GetElement(claimOccurrenceElement, "ItemIdInfo");

            if (itemIdInfo != null)
            {
                XElement insurerIdElement = GetElement(itemIdInfo, "InsurerId");

                if (insurerIdElement != null)
                {
                    return insurerIdElement.Value;
                }
            }

            return string.Empty;
        }

        private XElement GetGeneralPartyElement(XElement parentElement)
        {
            return GetElement(parentElement, "GeneralPartyInfo");
        }

        /// <summary>
        /// Looks up a named part under the first Addr descendant, with the same empty-element
        /// fallback.
        /// </summary>
        private XElement GetAddressPieceElement(XElement parentElement, string addressPieceName)
        {
            return GetElement(GetAddressElement(parentElement), addressPieceName);
        }

        private XElement GetAddressElement(XElement parentElement)
        {
            return GetElement(parentElement, "Addr");
        }

        /// <summary>
        /// Searches every descendant, not just children, and returns the first match in document
        /// order. The parent is reparsed from its text, so the result is a detached copy and edits
        /// to it never reach the source document. A missing element becomes a new empty element of
        /// that name, so callers chain lookups and read Value without null checks. The unprefixed
        /// XPath name matches only elements in no namespace.
        /// </summary>
        private XElement GetElement(System.Xml.Linq.XElement parentElement, string elementName)
        {
            System.Xml.Linq.XElement returnElement = XElement.Parse(parentElement.ToString()).XPathSelectElement(string.Format(".//{0}", elementName));

            if (returnElement == null)
            {
                returnElement = new XElement(elementName, string.Empty);
            }

            return returnElement;
        }

        /// <summary>
        /// Unlike GetElement, this returns live elements from the tree with no fallback. An absent
        /// name gives an empty sequence, so loops over it do nothing.
        /// </summary>
        private IEnumerable<XElement> GetElements(XElement parentElement, string elementName)
        {
            return parentElement.XPathSelectElements(string.Format(".//{0}", elementName));
        }

        #endregion
    }

    /// <summary>
    /// Opens claim forms and moves claims between policies, passing each form the shared form
    /// manager control and a refresh callback.
    /// </summary>
    public static class FormManager
    {
        // property that will make my life so much easier
        public static CustomControls.FormManagerControl FMC
        {
            // Read from UpdateManager on every access, so each form gets whatever control is
            // current when it opens.
            get
            {
                return (SoldeLin.Core.Shared.UpdateManager.FMC);
            }
        }

        public static System.Guid NewClaim(System.Guid policyUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            Claims.Forms.ClaimEditForm f = new Claims.Forms.ClaimEditForm();

            // set the FMC
            f.FMC = FMC;
            f.RefreshCallbackMethod = refreshMethod;

            // The UID comes from New before the form is shown. Show is modeless, so this method
            // returns while the user is still editing.
            System.Guid claimUID = f.New(policyUID);

            f.Show();

            return claimUID;
        }

        public static bool EditClaim(System.Guid claimUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            Claims.Forms.ClaimEditForm f = new Claims.Forms.ClaimEditForm();

            // set the FMC
            f.FMC = FMC;
            f.RefreshCallbackMethod = refreshMethod;
            f.Edit(claimUID);

            f.Show();

            // Returns true in every case, as soon as the modeless form is shown.
            return true;
        }

        public static void MoveClaim(System.Guid claimUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            Policies.Forms.SelectPolicyForm selectPolicyForm = new Policies.Forms.SelectPolicyForm();

            selectPolicyForm.Text = "[Link Claim to Policy]";
            // The dialog is modal, so the result and the selection are read after it closes. The
            // claim is loaded, moved and saved under the current user only on OK with a selected
            // policy, and the refresh callback then gets null.
            selectPolicyForm.ShowDialog(false);

            if (selectPolicyForm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (selectPolicyForm.SelectedPolicyUID != null)
                {
                    // need to get the claim and change the policyUID
                    Entities.Claim claim = Proxies.ProxyManager.ThinDataServiceProxy.GetClaim(claimUID);

                    // set the policyUID
                    claim.PolicyUID = (System.Guid)selectPolicyForm.SelectedPolicyUID;

                    // save the claim
                    Proxies.ProxyManager.ThinDataServiceProxy.SaveClaim(claim, SystemGlobals.User.UID, true);

                    // invoke the refresh
                    refreshMethod(null);
                }
            }
            
            // dispose of the form
            selectPolicyForm.Dispose();
        }
    }
}
