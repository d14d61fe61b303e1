// Stand-in for the missing server: the code lists that the program loads at the start.
using System.Collections.Generic;
using Entities;
using Entities.Accounting;
using Entities.Actions;
using Entities.Admin;
using Entities.Risks;

namespace Server
{
    public partial class ThinDataService
    {
        public List<AddressType> GetAddressTypes() => Db.Query<AddressType>("SELECT * FROM AddressType");
        public List<BillingCycle> GetBillingCycles() => Db.Query<BillingCycle>("SELECT * FROM BillingCycle");
        public List<BillingMethod> GetBillingMethods() => Db.Query<BillingMethod>("SELECT * FROM BillingMethod");
        public List<CreditMemoOption> GetCreditMemoOptions() => Db.Query<CreditMemoOption>("SELECT * FROM CreditMemoOption");
        public List<CustomerLine> GetCustomerLines() => Db.Query<CustomerLine>("SELECT * FROM CustomerLine");
        public List<CustomerType> GetCustomerTypes() => Db.Query<CustomerType>("SELECT * FROM CustomerType");
        public List<EmailType> GetEmailTypes() => Db.Query<EmailType>("SELECT * FROM EmailType");
        public List<MainEntityType> GetEntityTypes() => Db.Query<MainEntityType>("SELECT * FROM MainEntityType");
        public List<InvoiceOption> GetInvoiceOptions() => Db.Query<InvoiceOption>("SELECT * FROM InvoiceOption");
        public List<PaymentCycle> GetPaymentCycles() => Db.Query<PaymentCycle>("SELECT * FROM PaymentCycle");
        public List<PhoneType> GetPhoneTypes() => Db.Query<PhoneType>("SELECT * FROM PhoneType");
        public List<ProducerPaymentOption> GetProducerPaymentOptions() => Db.Query<ProducerPaymentOption>("SELECT * FROM ProducerPaymentOption");
        public List<RateType> GetRateTypes() => Db.Query<RateType>("SELECT * FROM RateType");
        public List<RiskType> GetRiskTypes() => Db.Query<RiskType>("SELECT * FROM RiskType");
        public List<AL3TransactionCodes> GetAL3TransactionCodes() => Db.Query<AL3TransactionCodes>("SELECT * FROM AL3TransactionCodes");
        public List<AccountingMethod> GetAccountingMethods() => Db.Query<AccountingMethod>("SELECT * FROM AccountingMethod");
        public List<AL3ReasonCodesView> GetAL3Reasons() => Db.Query<AL3ReasonCodesView>("SELECT * FROM AL3ReasonCodesView");
        public List<AL3RelationCodesView> GetAL3Relations() => Db.Query<AL3RelationCodesView>("SELECT * FROM AL3RelationCodesView");
        public List<AL3MaritalStatusCodesView> GetAL3MaritalStatuses() => Db.Query<AL3MaritalStatusCodesView>("SELECT * FROM AL3MaritalStatusCodesView");
        public List<AL3OccupationCodesView> GetAL3Occupations() => Db.Query<AL3OccupationCodesView>("SELECT * FROM AL3OccupationCodesView");
        public List<AL3RaceCodesView> GetAL3RaceCodes() => Db.Query<AL3RaceCodesView>("SELECT * FROM AL3RaceCodesView");
        public List<AL3CoverageCodesView> GetAL3CoverageCodes() => Db.Query<AL3CoverageCodesView>("SELECT * FROM AL3CoverageCodesView");
        public List<AL3DeductibleTypeCodesView> GetAL3DeductibleTypeCodes() => Db.Query<AL3DeductibleTypeCodesView>("SELECT * FROM AL3DeductibleTypeCodesView");
        public List<NAICSCodesView> GetNAICSCodes() => Db.Query<NAICSCodesView>("SELECT * FROM NAICSCodesView");
        public List<AL3LegalEntityCodesView> GetAL3LegalEntityCodes() => Db.Query<AL3LegalEntityCodesView>("SELECT * FROM AL3LegalEntityCodesView");
        public List<AL3FinancialInfoNumberCodesView> GetAL3FinancialInfoNumberCodes() => Db.Query<AL3FinancialInfoNumberCodesView>("SELECT * FROM AL3FinancialInfoNumberCodesView");
        public List<AL3ResidenceOwnedCodesView> GetAL3ResidenceOwnedCodes() => Db.Query<AL3ResidenceOwnedCodesView>("SELECT * FROM AL3ResidenceOwnedCodesView");
        public List<AL3EducationLevelCodesView> GetAL3EducationLevels() => Db.Query<AL3EducationLevelCodesView>("SELECT * FROM AL3EducationLevelCodesView");
        public List<AL3DriverTypeCodesView> GetAL3DriverTypes() => Db.Query<AL3DriverTypeCodesView>("SELECT * FROM AL3DriverTypeCodesView");
        public List<AL3DefensiveDriverCodesView> GetAL3DefensiveDriverCodes() => Db.Query<AL3DefensiveDriverCodesView>("SELECT * FROM AL3DefensiveDriverCodesView");
        public List<AL3DriverTrainingCodesView> GetAL3DriverTrainingCodes() => Db.Query<AL3DriverTrainingCodesView>("SELECT * FROM AL3DriverTrainingCodesView");
        public List<AL3GoodStudentCodesView> GetAL3GoodStudentCodes() => Db.Query<AL3GoodStudentCodesView>("SELECT * FROM AL3GoodStudentCodesView");
        public List<AL3MultiLineDiscountCodesView> GetAL3MultiLineDiscountCodes() => Db.Query<AL3MultiLineDiscountCodesView>("SELECT * FROM AL3MultiLineDiscountCodesView");
        public List<AL3GaragingCodesView> GetAL3GaragingCodes() => Db.Query<AL3GaragingCodesView>("SELECT * FROM AL3GaragingCodesView");
        public List<AL3VehiclePerformanceCodesView> GetAL3VehiclePerformanceCodes() => Db.Query<AL3VehiclePerformanceCodesView>("SELECT * FROM AL3VehiclePerformanceCodesView");
        public List<AL3VehicleUseCodesView> GetAL3VehicleUseCodes() => Db.Query<AL3VehicleUseCodesView>("SELECT * FROM AL3VehicleUseCodesView");
        public List<AL3AntiTheftCodesView> GetAL3AntiTheftCodes() => Db.Query<AL3AntiTheftCodesView>("SELECT * FROM AL3AntiTheftCodesView");
        public List<AL3EngineTypeCodesView> GetAL3EngineTypeCodes() => Db.Query<AL3EngineTypeCodesView>("SELECT * FROM AL3EngineTypeCodesView");
        public List<AL3VehicleBodyTypeCodesView> GetAL3VehicleBodyTypeCodes() => Db.Query<AL3VehicleBodyTypeCodesView>("SELECT * FROM AL3VehicleBodyTypeCodesView");
        public List<DriverViolationType> GetDriverViolationTypes() => Db.Query<DriverViolationType>("SELECT * FROM DriverViolationType");
        public List<PolicyType> GetPolicyTypes() => Db.Query<PolicyType>("SELECT * FROM PolicyType");
        public List<TaskPriority> GetTaskPriorities() => Db.Query<TaskPriority>("SELECT * FROM TaskPriority");
        public List<TaskStatus> GetTaskStatuses() => Db.Query<TaskStatus>("SELECT * FROM TaskStatus");
        public List<LedgerEntryType> GetLineItemTypes() => Db.Query<LedgerEntryType>("SELECT * FROM LedgerEntryType WHERE IsLineItem = 1");
        public List<LedgerEntryType> GetLedgerEntryTypes() => Db.Query<LedgerEntryType>("SELECT * FROM LedgerEntryType");
        public List<AcordSection> GetAcordSections() => Db.Query<AcordSection>("SELECT * FROM AcordSection");
        public List<PaymentMethod> GetPaymentMethods() => Db.Query<PaymentMethod>("SELECT * FROM PaymentMethod");
        public AdditionalFieldNames GetAdditionalFieldNames(string entityType) => Db.QueryOne<AdditionalFieldNames>("SELECT * FROM AdditionalFieldNames WHERE EntityType = @p0", entityType);
        public List<Item> GetAcCampaignLists() => Db.Query<Item>("SELECT Name AS Description, ListID AS Value FROM AcCampaignList ORDER BY Name");
        public List<ActionScheduleType> GetActionScheduleTypes() => Db.Query<ActionScheduleType>("SELECT * FROM ActionScheduleType");
        public List<StampSectionsView> GetSections() => Db.Query<StampSectionsView>("SELECT * FROM StampSectionsView");
    }
}
