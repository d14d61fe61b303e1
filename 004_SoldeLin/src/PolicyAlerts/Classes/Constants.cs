/*
 * Shared string names for the element paths, content ID and type codes the alert import reads,
 * plus three callback delegate types. The element names are XML local names with no namespace, so
 * XElement.Element lookups that use them only match documents whose elements carry no namespace.
 */
namespace SoldeLin.PolicyAlerts.Classes
{
    public class Constants
    {
        /// <summary>
        /// Three callback signatures, each taking a single Guid and returning nothing.
        /// </summary>
        public delegate void DelegatePopOutEntity(System.Guid entityUID);
        public delegate void DelegatePopOutPolicy(System.Guid policyUID);
        public delegate void DelegatePopOutAlert(System.Guid recordUID);

        /// <summary>
        /// Content-ID of the MIME part that holds the XML; GetAttachmentByName skips that part when
        /// it looks for PDFs.
        /// </summary>
        public const string AcordContentId = "ACORD";
        /// <summary>
        /// GetActivityElements tries these root-level containers in the order old, notify, new; the
        /// names of the repeating child elements follow.
        /// </summary>
        public const string OldAlertMasterParentName = "AlertSvcRs";
        public const string NewAlertMasterParentName = "CommonSvcRs";
        public const string NotifyAlertMasterParentName = "CommonSvcRq";
        public const string OldAlertMiddleParentName = "AlertDownloadRs";
        public const string OldAlertParentName = "AlertDownloadInfo";
        public const string NewAlertParentName = "ActivityNoteRs";
        public const string NotifyAlertParentName = "ActivityNoteNotify";
        /// <summary>
        /// Read from the alert element first and the outer element second to fill RecordUID.
        /// </summary>
        public const string AlertUidName = "RqUID";
        public const string TransactionDate = "TransactionResponseDt";
        public const string PolicyParentElement = "PartialPolicy";
        public const string PolicyNumberElement = "PolicyNumber";
        public const string LobElement = "LOBCd";
        public const string NaicElement = "NAICCd";
        public const string PolicyContractTermElement = "ContractTerm";
        public const string PolicyEffectiveDateElement = "EffectiveDt";
        public const string PolicyExpirationDateElement = "ExpirationDt";
        public const string RemarkTextElement = "RemarkText";
        public const string Description1Element = "AlertDesc1";
        public const string Description2Element = "AlertDesc2";
        /// <summary>
        /// Old and new type-code element names; GetAlertType prefers the old one.
        /// </summary>
        public const string OldTypeElement = "BusinessPurposeTypeCd";
        public const string NewTypeElement = "ActivityNoteTypeCd";
        public const string NewClaimElement = "ClaimsOccurrence";
        /// <summary>
        /// PartialClaimsOccurrence is the claim container in the old layout, and ClaimsOccurrence
        /// in the others.
        /// </summary>
        public const string OldClaimElement = "PartialClaimsOccurrence";
        public const string ClaimStatusElement = "ClaimStatusCd";
        public const string ClaimLossDateElement = "LossDt";
        public const string ClaimPaymentsElement = "ClaimsPayment";
        public const string ClaimPaymentTypeElement = "PaymentTypeCd";
        public const string ClaimPaymentAmountElement = "TotalPaymentAmt";
        public const string AmountElement = "Amt";
        public const string ItemIdInfoElement = "ItemIdInfo";
        public const string InsurerIdElement = "InsurerId";
        public const string BillPendingType = "BillPendingCancel";
        public const string PolicyTransactionType = "PolicyTransaction";
        public const string PolicyChangeRequestType = "PolicyChangeAgentRequest";
        public const string ClaimActivityType = "ClaimActivity";
        public const string ClaimFnolType = "ClaimFNOL";
        public const string AttachmentInfoElement = "FileAttachmentInfo";
        public const string AttachmentDescriptionElement = "AttachmentDesc";
        public const string AttachmentNameElement = "AttachmentFilename";
        public const string InsuredOrPrincipalElement = "InsuredOrPrincipal";
        public const string GeneralPartyInfoElement = "GeneralPartyInfo";
        public const string NameInfoElement = "NameInfo";
        public const string CommlNameElement = "CommlName";
        public const string CommercialNameElement = "CommercialName";
        public const string PersonNameElement = "PersonName";
        public const string SurnameElement = "Surname";
        public const string GivenNameElement = "GivenName";
    }
}
