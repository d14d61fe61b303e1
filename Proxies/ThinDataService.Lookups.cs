/*
 * Declares the code-list reads. Each is parameterless and returns a list, apart from
 * GetAdditionalFieldNames, which takes an entity type and returns a single AdditionalFieldNames.
 * They cover address, billing, payment, customer, task and policy types. They also include a long
 * run of AL3 code views for people, drivers, vehicles and coverages, plus NAICS codes.
 */
using System.Collections.Generic;
using Entities;
using Entities.Accounting;
using Entities.Actions;
using Entities.Admin;
using Entities.Risks;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The code lists that SystemTypes loads at the start.
    /// </summary>
    public partial interface IThinDataService
    {
        List<AddressType> GetAddressTypes();
        List<BillingCycle> GetBillingCycles();
        List<BillingMethod> GetBillingMethods();
        List<CreditMemoOption> GetCreditMemoOptions();
        List<CustomerLine> GetCustomerLines();
        List<CustomerType> GetCustomerTypes();
        List<EmailType> GetEmailTypes();
        List<MainEntityType> GetEntityTypes();
        List<InvoiceOption> GetInvoiceOptions();
        List<PaymentCycle> GetPaymentCycles();
        List<PhoneType> GetPhoneTypes();
        List<ProducerPaymentOption> GetProducerPaymentOptions();
        List<RateType> GetRateTypes();
        List<RiskType> GetRiskTypes();
        /// <summary>
        /// AL3 transaction codes come back as entity rows, while the AL3 lists that follow return
        /// view types.
        /// </summary>
        List<AL3TransactionCodes> GetAL3TransactionCodes();
        List<AccountingMethod> GetAccountingMethods();
        List<AL3ReasonCodesView> GetAL3Reasons();
        List<AL3RelationCodesView> GetAL3Relations();
        List<AL3MaritalStatusCodesView> GetAL3MaritalStatuses();
        List<AL3OccupationCodesView> GetAL3Occupations();
        List<AL3RaceCodesView> GetAL3RaceCodes();
        List<AL3CoverageCodesView> GetAL3CoverageCodes();
        List<AL3DeductibleTypeCodesView> GetAL3DeductibleTypeCodes();
        List<NAICSCodesView> GetNAICSCodes();
        List<AL3LegalEntityCodesView> GetAL3LegalEntityCodes();
        List<AL3FinancialInfoNumberCodesView> GetAL3FinancialInfoNumberCodes();
        List<AL3ResidenceOwnedCodesView> GetAL3ResidenceOwnedCodes();
        List<AL3EducationLevelCodesView> GetAL3EducationLevels();
        List<AL3DriverTypeCodesView> GetAL3DriverTypes();
        List<AL3DefensiveDriverCodesView> GetAL3DefensiveDriverCodes();
        List<AL3DriverTrainingCodesView> GetAL3DriverTrainingCodes();
        List<AL3GoodStudentCodesView> GetAL3GoodStudentCodes();
        List<AL3MultiLineDiscountCodesView> GetAL3MultiLineDiscountCodes();
        List<AL3GaragingCodesView> GetAL3GaragingCodes();
        List<AL3VehiclePerformanceCodesView> GetAL3VehiclePerformanceCodes();
        List<AL3VehicleUseCodesView> GetAL3VehicleUseCodes();
        List<AL3AntiTheftCodesView> GetAL3AntiTheftCodes();
        List<AL3EngineTypeCodesView> GetAL3EngineTypeCodes();
        List<AL3VehicleBodyTypeCodesView> GetAL3VehicleBodyTypeCodes();
        List<DriverViolationType> GetDriverViolationTypes();
        List<PolicyType> GetPolicyTypes();
        List<TaskPriority> GetTaskPriorities();
        List<TaskStatus> GetTaskStatuses();
        /// <summary>
        /// This call and GetLedgerEntryTypes both return LedgerEntryType lists; only the method
        /// name tells the two sets apart.
        /// </summary>
        List<LedgerEntryType> GetLineItemTypes();
        List<LedgerEntryType> GetLedgerEntryTypes();
        List<AcordSection> GetAcordSections();
        List<PaymentMethod> GetPaymentMethods();
        /// <summary>
        /// The one lookup keyed by an argument: it returns field names for the given entity type
        /// string.
        /// </summary>
        AdditionalFieldNames GetAdditionalFieldNames(string entityType);
        /// <summary>
        /// Returns generic Item rows rather than a dedicated type.
        /// </summary>
        List<Item> GetAcCampaignLists();
        List<ActionScheduleType> GetActionScheduleTypes();
        /// <summary>
        /// Stamp sections come back as StampSectionsView rows under the name GetSections.
        /// </summary>
        List<StampSectionsView> GetSections();
    }
}
