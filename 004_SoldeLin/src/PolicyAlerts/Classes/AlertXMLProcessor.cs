/*
 * Parses the XML text of an alert file into unsaved AlertHeader objects. The constructor parses
 * the document, sets two format flags from plain substring tests on the raw text and locates the
 * repeating activity elements. GetPolicyAlertList then turns each of those elements into a header
 * created by the thin data service. Three layouts are handled: an older AlertSvcRs layout where
 * the alert fields sit one level deeper than the attachment fields, and CommonSvcRq and
 * CommonSvcRs layouts where one element holds everything. The private readers walk fixed element
 * paths through null-tolerant helpers, so a gap anywhere on a path yields an empty string, null or
 * a default.
 */
using Entities.PolicyAlerts;
using Proxies;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using SystemShared;

namespace SoldeLin.PolicyAlerts.Classes
{
    internal class AlertXMLProcessor
    {
        #region constuctor

        private XDocument _xmlDocument;
        /// <summary>
        /// Set when the raw text contains AlertSvcRs anywhere; it switches the element paths and
        /// field names used by several readers.
        /// </summary>
        private bool _oldAlertFormat;
        /// <summary>
        /// Set when both ActivityNoteNotify and CommonSvcRq appear in the raw text.
        /// </summary>
        private bool _notifyAlertFormat;
        /// <summary>
        /// Holds a deferred query over the document, which is evaluated again each time it is
        /// enumerated.
        /// </summary>
        private IEnumerable<XElement> _activityElements;

        public IEnumerable<XElement> ActivityElements
        {
            get { return _activityElements; }
        }

        public AlertXMLProcessor(string xmlContent)
        {
            // XDocument.Parse throws on malformed XML, so a bad file fails here before any alert
            // is built.
            _xmlDocument = XDocument.Parse(xmlContent);
            _oldAlertFormat = xmlContent.Contains("AlertSvcRs");
            _notifyAlertFormat = xmlContent.Contains("ActivityNoteNotify") && xmlContent.Contains("CommonSvcRq");
            // May be null when the root has none of the known service elements. GetPolicyAlertList
            // then returns an empty list.
            _activityElements = GetActivityElements();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Builds one header per activity element. Each header comes from a CreateAlert service
        /// call and is stamped with ACTNT, UNRD, the current user and the import time before the
        /// XML fields are copied in.
        /// </summary>
        public List<AlertHeader> GetPolicyAlertList()
        {
            var alertList = new List<AlertHeader>();
            foreach (var element in _activityElements ?? Enumerable.Empty<XElement>())
            {
                // In the old layout the alert fields sit inside AlertDownloadInfo while the
                // attachment info stays on the outer element; in the other layouts both are the
                // element itself.
                XElement alertElement = _oldAlertFormat ? GetElement(element, Constants.OldAlertParentName) : element;
                XElement attachmentElement = _oldAlertFormat ? element : alertElement;

                var alert = ProxyManager.ThinDataServiceProxy.CreateAlert("ACTNT");

                // Keeps the whole source element as text on the transaction.
                alert.ActivityNoteTransaction.XML = element.ToString();
                alert.ImportStamp = DateTime.Now;
                alert.Status = "UNRD";
                alert.AlertType = "ACTNT";
                alert.UserUID = SystemGlobals.User.UID;

                alert.ActivityNoteTransaction.ActivityNoteType = GetAlertType(alertElement);
                alert.ActivityNoteTransaction.AttachmentName = GetAttachmentName(attachmentElement);
                alert.ActivityNoteTransaction.AttachmentDescription = GetAttachmentDescription(attachmentElement);
                alert.ActivityNoteTransaction.Text = GetRemarkText(alertElement);
                alert.ActivityNoteTransaction.ClaimNumber = GetClaimNumber(alertElement);

                // Prefers the RqUID inside the alert element and falls back to the outer element's
                // RqUID, which differs only in the old layout.
                alert.ActivityNoteTransaction.RecordUID = GetAlertXmlUid(alertElement) ?? GetAlertXmlUid(element);

                alert.PolicyLOB = GetPolicyLine(alertElement);
                alert.PolicyNAIC = GetPolicyNaic(alertElement);
                alert.PolicyNumber = GetPolicyNumber(alertElement);

                // The transaction date is read from the outer element in every layout.
                alert.TransactionDate = GetTransactionDate(element);

                alert.InsuredName = GetInsuredName(alertElement);

                alertList.Add(alert);
            }
            return alertList;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Returns null when RqUID is missing or cannot be made into a Guid. A hyphen-free value
        /// longer than 32 characters keeps only its last 32 characters before a final parse; for
        /// example, a 40-character value drops its first 8, and if the remaining 32 are hex digits
        /// it parses in the no-hyphen form. Any parse exception is caught and becomes null.
        /// </summary>
        private Guid? GetAlertXmlUid(XElement alertElement)
        {
            try
            {
                var retValue = GetElementValue(alertElement, Constants.AlertUidName);
                if (retValue == null)
                {
                    return null;
                }
                else
                {
                    Guid retGuid = Guid.Empty;
                    if (Guid.TryParse(retValue.ToString(), out retGuid))
                    {
                        return retGuid;
                    }
                    else if (retValue.ToString().Length > 32 && !retValue.ToString().Contains("-"))
                    {
                        retValue = retValue.ToString().Remove(0, retValue.ToString().Length - 32);
                    }
                    return Guid.Parse(retValue.ToString());
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// alertElement must not be null; a missing PartialPolicy or PolicyNumber gives
        /// string.Empty. GetPolicyLine and GetPolicyNaic follow the same path for LOBCd and NAICCd.
        /// </summary>
        private string GetPolicyNumber(XElement alertElement)
        {
            var retValue = GetElementValue(alertElement.Element(Constants.PolicyParentElement), Constants.PolicyNumberElement);
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        private string GetPolicyLine(XElement alertElement)
        {
            var retValue = GetElementValue(alertElement.Element(Constants.PolicyParentElement), Constants.LobElement);
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        private string GetPolicyNaic(XElement alertElement)
        {
            var retValue = GetElementValue(alertElement.Element(Constants.PolicyParentElement), Constants.NaicElement);
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        /// <summary>
        /// Reads a date under PartialPolicy/ContractTerm; a missing value gives DateTime.Now, while
        /// a value that is present but unparsable throws from DateTime.Parse.
        /// </summary>
        private DateTime GetPolicyDate(XElement alertElement, string dateElementName)
        {
            XElement policyElement = GetElement(alertElement, Constants.PolicyParentElement);
            XElement termElement = GetElement(policyElement, Constants.PolicyContractTermElement);
            var retValue = GetElementValue(termElement, dateElementName);
            return retValue != null ? DateTime.Parse(retValue.ToString()) : DateTime.Now;
        }

        /// <summary>
        /// In the old layout the text joins AlertDesc1 and AlertDesc2 with a space and trims, so
        /// AlertDesc1 'Late' with no AlertDesc2 gives 'Late'. Other layouts read RemarkText alone.
        /// </summary>
        private string GetRemarkText(XElement alertElement)
        {
            if (_oldAlertFormat)
            {
                var elementValue1 = GetElementValue(alertElement, Constants.Description1Element);
                var elementValue2 = GetElementValue(alertElement, Constants.Description2Element);

                return string.Format("{0} {1}",
                    elementValue1 != null ? elementValue1.ToString() : string.Empty,
                    elementValue2 != null ? elementValue2.ToString() : string.Empty).Trim();
            }

            var retValue = GetElementValue(alertElement, Constants.RemarkTextElement);

            return retValue != null ? retValue.ToString() : string.Empty;
        }

        /// <summary>
        /// BusinessPurposeTypeCd wins when present; ActivityNoteTypeCd is read only when it is
        /// absent.
        /// </summary>
        private string GetAlertType(XElement alertElement)
        {
            var retValue = GetElementValue(alertElement, Constants.OldTypeElement);

            if (retValue == null)
            {
                retValue = GetElementValue(alertElement, Constants.NewTypeElement);
            }
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        /// <summary>
        /// Always empty for the old layout; otherwise read from ClaimsOccurrence/ClaimStatusCd.
        /// </summary>
        private string GetClaimStatus(XElement alertElement)
        {
            if (_oldAlertFormat)
            {
                return string.Empty;
            }

            XElement claimElement = GetElement(alertElement, Constants.NewClaimElement);
            var retValue = GetElementValue(claimElement, Constants.ClaimStatusElement);
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        /// <summary>
        /// Walks the claim element for the current layout, then ItemIdInfo, then InsurerId; each
        /// step tolerates a null parent, so any gap gives string.Empty.
        /// </summary>
        private string GetClaimNumber(XElement alertElement)
        {
            string claimElementName = _oldAlertFormat ? Constants.OldClaimElement : Constants.NewClaimElement;
            XElement claimElement = GetElement(alertElement, claimElementName);
            XElement itemElement = GetElement(claimElement, Constants.ItemIdInfoElement);
            var retValue = GetElementValue(itemElement, Constants.InsurerIdElement);
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        /// <summary>
        /// A missing TransactionResponseDt defaults to DateTime.Now. Parsing uses the current
        /// culture and throws on an unreadable value, which aborts GetPolicyAlertList.
        /// </summary>
        private DateTime GetTransactionDate(XElement alertElement)
        {
            var retValue = GetElementValue(alertElement, Constants.TransactionDate);
            return retValue != null ? DateTime.Parse(retValue.ToString()) : DateTime.Now;
        }

        /// <summary>
        /// Looks up LossDt under PartialClaimsOccurrence or ClaimsOccurrence depending on the
        /// layout; a missing date gives null.
        /// </summary>
        private DateTime? GetClaimLossDate(XElement alertElement)
        {
            if (_oldAlertFormat)
            {
                XElement claimElement = GetElement(alertElement, Constants.OldClaimElement);
                var retValue = GetElementValue(claimElement, Constants.ClaimLossDateElement);
                return retValue != null ? DateTime.Parse(retValue.ToString()) : new DateTime?();
            }

            XElement newClaimElement = GetElement(alertElement, Constants.NewClaimElement);
            var newClaimValue = GetElementValue(newClaimElement, Constants.ClaimLossDateElement);
            return newClaimValue != null ? DateTime.Parse(newClaimValue.ToString()) : new DateTime?();
        }

        /// <summary>
        /// Both attachment readers look in FileAttachmentInfo directly under the given element and
        /// return string.Empty when it or the field is missing.
        /// </summary>
        private string GetAttachmentName(XElement alertElement)
        {
            var retValue = GetElementValue(alertElement.Element(Constants.AttachmentInfoElement), Constants.AttachmentNameElement);
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        private string GetAttachmentDescription(XElement alertElement)
        {
            var retValue = GetElementValue(alertElement.Element(Constants.AttachmentInfoElement), Constants.AttachmentDescriptionElement);
            return retValue != null ? retValue.ToString() : string.Empty;
        }

        /// <summary>
        /// Appends each payment type with a ', ' separator and adds each TotalPaymentAmt/Amt to the
        /// running total. For payments A of 100 and B of 50.25 on an alert with no prior values,
        /// the type becomes 'A, B' and 150.25 is added. Convert.ToDecimal parses with the current
        /// culture.
        /// </summary>
        private void PopulateClaimPayments(XElement alertElement, PolicyAlert policyAlert)
        {
            IEnumerable<XElement> paymentElements = GetElements(alertElement, Constants.ClaimPaymentsElement);

            foreach (var paymentElement in paymentElements)
            {
                if (!string.IsNullOrEmpty(policyAlert.ClaimPaymentType))
                {
                    policyAlert.ClaimPaymentType += ", ";
                }
                policyAlert.ClaimPaymentType += GetElementValue(paymentElement, Constants.ClaimPaymentTypeElement)?.ToString();

                var amountValue = GetElementValue(GetElement(paymentElement, Constants.ClaimPaymentAmountElement), Constants.AmountElement);
                if (amountValue != null)
                {
                    policyAlert.ClaimPaymentAmount = policyAlert.ClaimPaymentAmount + Convert.ToDecimal(amountValue);
                }
            }
        }

        /// <summary>
        /// A commercial name, when its CommlName element exists, takes precedence over a person
        /// name. Values are lowercased and then title-cased with the current thread's culture, so
        /// 'BLUE RIVER LLC' becomes 'Blue River Llc'.
        /// </summary>
        private string GetInsuredName(XElement alertElement)
        {
            TextInfo textInfo = Thread.CurrentThread.CurrentCulture.TextInfo;

            XElement insuredElement = GetElement(alertElement.Element(Constants.InsuredOrPrincipalElement), Constants.GeneralPartyInfoElement);
            XElement nameElement = GetElement(insuredElement, Constants.NameInfoElement);

            if (nameElement == null)
            {
                return string.Empty;
            }

            XElement businessNameElement = GetElement(nameElement, Constants.CommlNameElement);
            if (businessNameElement != null)
            {
                var businessNameValue = GetElementValue(businessNameElement, Constants.CommercialNameElement);

                return businessNameValue != null ? textInfo.ToTitleCase(businessNameValue.ToString().ToLower()) : string.Empty;
            }

            if (GetElement(nameElement, Constants.PersonNameElement) == null)
            {
                return string.Empty;
            }

            var firstName = GetElementValue(GetElement(nameElement, Constants.PersonNameElement), Constants.GivenNameElement);
            var lastName = GetElementValue(GetElement(nameElement, Constants.PersonNameElement), Constants.SurnameElement);

            // A missing given name formats as empty, so Surname 'SMITH' alone gives ' SMITH',
            // which trims and title-cases to 'Smith'.
            string fullName = string.Format("{0} {1}",
                firstName,
                lastName);

            return textInfo.ToTitleCase(fullName.ToLower().Trim());
        }

        #endregion

        #region methods

        /// <summary>
        /// Child lookup that returns null for a null parent instead of throwing, which lets the
        /// readers chain lookups.
        /// </summary>
        private XElement GetElement(XElement parentElement, string elementName)
        {
            if (parentElement == null)
            {
                return null;
            }

            return parentElement.Element(elementName);
        }

        /// <summary>
        /// Returns the child's Value, which concatenates all of its descendant text, or null when
        /// the parent or child is missing; callers use null to pick their defaults.
        /// </summary>
        private object GetElementValue(XElement parentElement, string elementName)
        {
            if (parentElement == null)
            {
                return null;
            }

            XElement element = parentElement.Element(elementName);
            if (element != null)
            {
                return element.Value;
            }
            return null;
        }

        /// <summary>
        /// Searches the root's direct children for AlertSvcRs, then CommonSvcRq, then CommonSvcRs.
        /// Under the first one found, it looks for AlertDownloadRs, then ActivityNoteNotify, then
        /// ActivityNoteRs children. Returns null when no container exists, or an empty sequence
        /// when the container has none of those children.
        /// </summary>
        private IEnumerable<XElement> GetActivityElements()
        {
            if (_xmlDocument == null || _xmlDocument.Root == null)
            {
                return null;
            }

            XElement masterParentElement = _xmlDocument.Root.Element(Constants.OldAlertMasterParentName) ?? _xmlDocument.Root.Element(Constants.NotifyAlertMasterParentName);

            if (masterParentElement == null)
            {
                masterParentElement = _xmlDocument.Root.Element(Constants.NewAlertMasterParentName);
            }

            if (masterParentElement == null)
            {
                return null;
            }

            IEnumerable<XElement> parentElements = masterParentElement.Elements(Constants.OldAlertMiddleParentName);

            if (!parentElements.Any())
            {
                parentElements = masterParentElement.Elements(Constants.NotifyAlertParentName);
            }

            if (!parentElements.Any())
            {
                parentElements = masterParentElement.Elements(Constants.NewAlertParentName);
            }

            return parentElements;
        }

        /// <summary>
        /// Returns an empty list for a null parent so callers can iterate without a null check.
        /// </summary>
        private IEnumerable<XElement> GetElements(XElement parentElement, string elementName)
        {
            if (parentElement == null)
            {
                return new List<XElement>();
            }

            return parentElement.Elements(elementName);
        }

        #endregion
    }
}
