/*
 * Holds application-wide lookup lists as static properties that other code reads after they are
 * loaded, among them address, billing, policy, task, ledger, AL3 and NAICS code tables.
 * GetSystemTypes fills most of them from the thin data service proxy, derives CommissionRateTypes
 * from the transaction codes, resets Reports and builds CloudVendors locally. GetReportSystemTypes
 * separately fills the report lists from the reporting service proxy. Both methods need
 * ProxyManager's proxies to be usable, and each list stays null until its loader has assigned it.
 */
using Entities;
using Entities.Accounting;
using Entities.Actions;
using Entities.Admin;
using Entities.Risks;
using Proxies;
using ReportEntities.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SystemShared
	{
	/// <summary>
	/// Every property is public static with a setter, so any code can replace a list; each
	/// assignment swaps the whole reference, and code still holding an older reference keeps seeing
	/// the old list.
	/// </summary>
	public static class SystemTypes
		{
		/// <summary>
		/// Filled by GetSystemTypes from the thin data service proxy, and null until that call has
		/// run past its assignment without an exception.
		/// </summary>
		public static List<AddressType> AddressTypes { get; set; }
		public static List<BillingCycle> BillingCycles { get; set; }
		public static List<BillingMethod> BillingMethods { get; set; }
		public static List<CreditMemoOption> CreditMemoOptions { get; set; }
		public static List<CustomerLine> CustomerLines { get; set; }
		public static List<CustomerType> CustomerTypes { get; set; }
		public static List<EmailType> EmailTypes { get; set; }
		public static List<MainEntityType> EntityTypes { get; set; }

		public static List<FolderType> FolderTypes { get; set; }

		public static List<InvoiceOption> InvoiceOptions { get; set; }
		public static List<PaymentCycle> PaymentCycles { get; set; }
		public static List<PhoneType> PhoneTypes { get; set; }
		public static List<ProducerPaymentOption> ProducerPaymentOptions { get; set; }
		public static List<RateType> RateTypes { get; set; }
        public static List<AL3TransactionCodes> AL3TransactionCodes { get; set; }
		/// <summary>
		/// Not fetched separately: GetSystemTypes fills it with a filtered subset of
		/// AL3TransactionCodes, which is why it has the same element type.
		/// </summary>
		public static List<AL3TransactionCodes> CommissionRateTypes { get; set; }
        public static List<AccountingMethod> AccountingMethods { get; set; }
        public static List<AL3ReasonCodesView> AL3Reasons { get; set; }
        public static List<AL3RelationCodesView> AL3Relations { get; set; }
        public static List<AL3MaritalStatusCodesView> AL3MaritalStatuses { get; set; }
        public static List<AL3OccupationCodesView> AL3Occupations { get; set; }
        public static List<AL3RaceCodesView> AL3Races { get; set; }
        public static List<NAICSCodesView> NAICSCodes { get; set; }
        public static List<AL3LegalEntityCodesView> AL3LegalEntityCodes { get; set; }
        public static List<AL3FinancialInfoNumberCodesView> AL3FinancialNumberCodes { get; set; }
        public static List<AL3ResidenceOwnedCodesView> AL3ResidenceOwnedCodes { get; set; }
        public static List<AL3EducationLevelCodesView> AL3EducationLevels { get; set; }
        public static List<AL3DriverTypeCodesView> AL3DriverTypes { get; set; }
        public static List<AL3DefensiveDriverCodesView> AL3DefensiveDriverCodes { get; set; }
        public static List<AL3DriverTrainingCodesView> AL3DriverTrainingCodes { get; set; }
        public static List<AL3GoodStudentCodesView> AL3GoodStudentCodes { get; set; }
        public static List<AL3CoverageCodesView> AL3CoverageCodes { get; set; }
        public static List<AL3DeductibleTypeCodesView> AL3DeductibleTypeCodes { get; set; }
        public static List<AL3GaragingCodesView> AL3GaragingCodes { get; set; }
        public static List<AL3MultiLineDiscountCodesView> AL3MultiLineDiscountCodes { get; set; }
        public static List<AL3VehiclePerformanceCodesView> AL3VehiclePerformanceCodes { get; set; }
        public static List<AL3VehicleUseCodesView> AL3VehicleUseCodes { get; set; }
        public static List<AL3AntiTheftCodesView> AL3AntiTheftCodes { get; set; }
        public static List<AL3EngineTypeCodesView> AL3EngineTypeCodes { get; set; }
        public static List<AL3VehicleBodyTypeCodesView> AL3VehicleBodyTypeCodes { get; set; }
        public static List<DriverViolationType> DriverViolationTypes { get; set; }
		public static List<PolicyType> PolicyTypes { get; set; }
		public static List<TaskPriority> TaskPriorities { get; set; }
		public static List<TaskStatus> TaskStatuses { get; set; }
		/// <summary>
		/// LineItemTypes and LedgerEntryTypes share an element type but are loaded by two different
		/// service calls, so their contents can differ.
		/// </summary>
		public static List<LedgerEntryType> LineItemTypes { get; set; }
		public static List<LedgerEntryType> LedgerEntryTypes { get; set; }
		public static List<AcordSection> AcordSections { get; set; }
		public static List<RiskType> RiskTypes { get; set; }
		/// <summary>
		/// ReportDatasets, ReportDatasetCodes, ReportCustomFields, ReportCustomSourceFields,
		/// LetterCategories, ReportCategories and ReportTableLinks are filled by
		/// GetReportSystemTypes, not GetSystemTypes, so they stay null until that method runs.
		/// </summary>
		public static List<ReportDataset> ReportDatasets { get; set; }
		public static List<ReportDatasetCode> ReportDatasetCodes { get; set; }
		public static List<ReportCustomField> ReportCustomFields { get; set; }
		public static List<ReportCustomSourceField> ReportCustomSourceFields { get; set; }
		public static List<ReportLayout> ReportLayouts { get; set; }
        public static List<LetterCategory> LetterCategories { get; set; }
		public static List<ReportCategory> ReportCategories { get; set; }
		public static List<ReportTableLink> ReportTableLinks { get; set; }

		/// <summary>
		/// GetSystemTypes sets this to a new empty list on every call, dropping any reports added
		/// before a reload.
		/// </summary>
		public static List<Report> Reports { get; set; }

		public static List<PaymentMethod> PaymentMethods { get; set; }

		public static AdditionalFieldNames CustomerAdditionalFieldNames { get; set; }
		public static GeneralSetting GeneralSettings { get; set; }
		public static List<DashboardCode> DashboardCodes { get; set; }

		/// <summary>
		/// Built in code by GetSystemTypes as four fixed code and description pairs instead of
		/// being fetched from a service.
		/// </summary>
		public static List<CodeListItem> CloudVendors { get; set; }
		public static List<Item> ActiveCampaignLists { get; set; }
		public static List<ActionScheduleType> ActionScheduleTypes { get; set; }
        public static List<StampSectionsView> StampSectionsViews { get; set; }

		/// <summary>
		/// Fetches each lookup list in turn and stores it in its property. All calls share one try
		/// block: if any call throws, the exception is logged and the rest are skipped. Properties
		/// assigned before the failure hold new data, while those after it keep their previous
		/// values, which are null on a first load. Nothing is rethrown, so a caller cannot tell
		/// from the return that loading stopped partway.
		/// </summary>
		public static void GetSystemTypes()
			{
			try
				{
                AddressTypes = ProxyManager.ThinDataServiceProxy.GetAddressTypes();
                BillingCycles = ProxyManager.ThinDataServiceProxy.GetBillingCycles();
                BillingMethods = ProxyManager.ThinDataServiceProxy.GetBillingMethods();
                CreditMemoOptions = ProxyManager.ThinDataServiceProxy.GetCreditMemoOptions();
                CustomerLines = ProxyManager.ThinDataServiceProxy.GetCustomerLines();
                CustomerTypes = ProxyManager.ThinDataServiceProxy.GetCustomerTypes();
                EmailTypes = ProxyManager.ThinDataServiceProxy.GetEmailTypes();
                EntityTypes = ProxyManager.ThinDataServiceProxy.GetEntityTypes();

                InvoiceOptions = ProxyManager.ThinDataServiceProxy.GetInvoiceOptions();
                PaymentCycles = ProxyManager.ThinDataServiceProxy.GetPaymentCycles();
                PhoneTypes = ProxyManager.ThinDataServiceProxy.GetPhoneTypes();
                ProducerPaymentOptions = ProxyManager.ThinDataServiceProxy.GetProducerPaymentOptions();
                RateTypes = ProxyManager.ThinDataServiceProxy.GetRateTypes();
                RiskTypes = ProxyManager.ThinDataServiceProxy.GetRiskTypes();
                AL3TransactionCodes = ProxyManager.ThinDataServiceProxy.GetAL3TransactionCodes();
                // Must come after the AL3TransactionCodes assignment because it filters that list,
                // keeping entries whose AL3CodeValue exactly matches one of the three codes;
                // matching is case-sensitive. If the service returned null, Where would throw and
                // end the load here.
                CommissionRateTypes = AL3TransactionCodes.Where(t => t.AL3CodeValue == "NBS" || t.AL3CodeValue == "RWL" || t.AL3CodeValue == "REW").ToList();
                AccountingMethods = ProxyManager.ThinDataServiceProxy.GetAccountingMethods();
                AL3Reasons = ProxyManager.ThinDataServiceProxy.GetAL3Reasons();
                AL3Relations = ProxyManager.ThinDataServiceProxy.GetAL3Relations();
                AL3MaritalStatuses = ProxyManager.ThinDataServiceProxy.GetAL3MaritalStatuses();
                AL3Occupations = ProxyManager.ThinDataServiceProxy.GetAL3Occupations();
                AL3Races = ProxyManager.ThinDataServiceProxy.GetAL3RaceCodes();
                AL3CoverageCodes = ProxyManager.ThinDataServiceProxy.GetAL3CoverageCodes();
                AL3DeductibleTypeCodes = ProxyManager.ThinDataServiceProxy.GetAL3DeductibleTypeCodes();
                NAICSCodes = ProxyManager.ThinDataServiceProxy.GetNAICSCodes();
                AL3LegalEntityCodes = ProxyManager.ThinDataServiceProxy.GetAL3LegalEntityCodes();
                AL3FinancialNumberCodes = ProxyManager.ThinDataServiceProxy.GetAL3FinancialInfoNumberCodes();
                AL3ResidenceOwnedCodes = ProxyManager.ThinDataServiceProxy.GetAL3ResidenceOwnedCodes();
                AL3EducationLevels = ProxyManager.ThinDataServiceProxy.GetAL3EducationLevels();
                AL3DriverTypes = ProxyManager.ThinDataServiceProxy.GetAL3DriverTypes();
                AL3DefensiveDriverCodes = ProxyManager.ThinDataServiceProxy.GetAL3DefensiveDriverCodes();
                AL3DriverTrainingCodes = ProxyManager.ThinDataServiceProxy.GetAL3DriverTrainingCodes();
                AL3GoodStudentCodes = ProxyManager.ThinDataServiceProxy.GetAL3GoodStudentCodes();
                AL3MultiLineDiscountCodes = ProxyManager.ThinDataServiceProxy.GetAL3MultiLineDiscountCodes();
                AL3GaragingCodes = ProxyManager.ThinDataServiceProxy.GetAL3GaragingCodes();
                AL3VehiclePerformanceCodes = ProxyManager.ThinDataServiceProxy.GetAL3VehiclePerformanceCodes();
                AL3VehicleUseCodes = ProxyManager.ThinDataServiceProxy.GetAL3VehicleUseCodes();
                AL3AntiTheftCodes = ProxyManager.ThinDataServiceProxy.GetAL3AntiTheftCodes();
                AL3EngineTypeCodes = ProxyManager.ThinDataServiceProxy.GetAL3EngineTypeCodes();
                AL3VehicleBodyTypeCodes = ProxyManager.ThinDataServiceProxy.GetAL3VehicleBodyTypeCodes();
                DriverViolationTypes = ProxyManager.ThinDataServiceProxy.GetDriverViolationTypes();
                PolicyTypes = ProxyManager.ThinDataServiceProxy.GetPolicyTypes();
                TaskPriorities = ProxyManager.ThinDataServiceProxy.GetTaskPriorities();
                TaskStatuses = ProxyManager.ThinDataServiceProxy.GetTaskStatuses();
                LineItemTypes = ProxyManager.ThinDataServiceProxy.GetLineItemTypes();
                LedgerEntryTypes = ProxyManager.ThinDataServiceProxy.GetLedgerEntryTypes();
                AcordSections = ProxyManager.ThinDataServiceProxy.GetAcordSections();
                Reports = new List<Report>();
                PaymentMethods = ProxyManager.ThinDataServiceProxy.GetPaymentMethods();

                // Additional field names are requested only for the "CUST" key and stored as a
                // single object rather than a list.
                CustomerAdditionalFieldNames = ProxyManager.ThinDataServiceProxy.GetAdditionalFieldNames("CUST");

                // The only list in this method loaded through the reporting proxy; every other
                // fetch here goes through the thin data service proxy.
                DashboardCodes = ProxyManager.ReportingServiceProxy.GetDashboardCodes();

                ActiveCampaignLists = ProxyManager.ThinDataServiceProxy.GetAcCampaignLists();
                ActionScheduleTypes = ProxyManager.ThinDataServiceProxy.GetActionScheduleTypes();
                StampSectionsViews = ProxyManager.ThinDataServiceProxy.GetSections();
                // A new list is created on each call before the four entries are added, so
                // reloading does not duplicate them.
                CloudVendors = new List<CodeListItem>();
                CloudVendors.Add(new CodeListItem() { Code = "", Description = "None (off)" });
                CloudVendors.Add(new CodeListItem() { Code = "NXTVA", Description = "Nextiva" });
                CloudVendors.Add(new CodeListItem() { Code = "RNGCN", Description = "Ring Central" });
                CloudVendors.Add(new CodeListItem() { Code = "LTSPD", Description = "LightSpeed Voice" });
                }
			catch (Exception ex)
				{
				// The exception is logged with the current method's reflection info and then
				// swallowed, so execution continues after the catch block.
				SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), ex, true);
				}
			}


		/// <summary>
		/// Loads the report lookup lists from the reporting proxy. Unlike GetSystemTypes it has no
		/// try block, so a failing call propagates to the caller and leaves the properties after it
		/// at their old values. Callers that need these lists must call this method in addition to
		/// GetSystemTypes.
		/// </summary>
		public static void GetReportSystemTypes()
            {
            ReportCustomFields = ProxyManager.ReportingServiceProxy.ReturnFilterChangeFields();
            ReportCustomSourceFields = ProxyManager.ReportingServiceProxy.GetSourceFields();
            ReportDatasetCodes = ProxyManager.ReportingServiceProxy.GetDatasetCodes();
            ReportDatasets = ProxyManager.ReportingServiceProxy.ReturnDatasets();
            LetterCategories=ProxyManager.ReportingServiceProxy.ReturnLetterCategories();
            ReportCategories = ProxyManager.ReportingServiceProxy.ReturnReportCategories();
            ReportTableLinks = ProxyManager.ReportingServiceProxy.ReturnTableLinks();
            }
		}
    }
