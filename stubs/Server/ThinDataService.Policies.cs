// Stand-in for the missing server: policies, x-dates, quotes, risks, drivers and the customer schedules.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Constants;
using Entities.Policies;
using Entities.Quotes;
using Entities.Risks;
using Entities.Risks.Views;

namespace Server
{
    public partial class ThinDataService
    {
        /// <summary>
        /// Reads and writes policies, their terms, transactions and AL3 downloads, x-dates, quotes,
        /// risks with vehicles and drivers, violations and customer schedules through direct SQL on
        /// Db. Loaded entity graphs are marked unchanged and then tracked. Saves either insert a
        /// bare row and then update it, or insert-or-replace the whole row; installments, producers
        /// and vehicle drivers are deleted and written again. The userUID and logActivity arguments
        /// are accepted but not used anywhere in this stub.
        /// </summary>
        private const string PolicyColumns = "UID, EntityUID AS CustomerUID, PolicyNumber, PolicyLineUID, WritingCompanyUID, CSRUID, AgencyUID, IsBinder, TermLength, BinderLength, Active, Hidden";

        public AL3Transaction GetAL3Transaction(Guid al3TransactionUID) => Db.QueryOne<AL3Transaction>("SELECT * FROM AL3Transaction WHERE UID = @p0", al3TransactionUID);

        public List<AL3Transaction> GetAL3Transactions() => Db.Query<AL3Transaction>("SELECT * FROM AL3Transaction ORDER BY EffectiveDate DESC");

        /// <summary>
        /// A new policy built from a downloaded AL3 transaction: one term and one transaction of the download's type.
        /// </summary>
        public PolicyTransaction NewPolicyFromAL3Transaction(Guid al3TransactionUID)
        {
            AL3Transaction al3 = GetAL3Transaction(al3TransactionUID);
            if (al3 == null)
                return null;
            var policy = new Policy { UID = Guid.NewGuid(), PolicyNumber = al3.PolicyNumber, PolicyLineUID = al3.PolicyLineUID.GetValueOrDefault(), WritingCompanyUID = al3.WritingCompanyUID, TermLength = 12, Active = true };
            PolicyTransaction transaction = NewTermTransaction(policy, al3);
            transaction.AL3Transactions.Add(al3);
            return transaction;
        }

        /// <summary>
        /// A new term and transaction of an existing policy, from a downloaded AL3 transaction.
        /// </summary>
        public PolicyTransaction NewPolicyTransactionFromAL3Transaction(Guid al3TransactionUID, Guid policyUID)
        {
            AL3Transaction al3 = GetAL3Transaction(al3TransactionUID);
            Policy policy = GetPolicy(policyUID, false);
            if (al3 == null || policy == null)
                return null;
            PolicyTransaction transaction = NewTermTransaction(policy, al3);
            transaction.AL3Transactions.Add(al3);
            return transaction;
        }

        private static PolicyTransaction NewTermTransaction(Policy policy, AL3Transaction al3)
        {
            var term = new PolicyTerm { UID = Guid.NewGuid(), PolicyUID = policy.UID, FullTermPremium = al3.Premium.GetValueOrDefault(), OriginalPremium = al3.Premium.GetValueOrDefault(), BillingMethod = "D", BillingCycle = "M" };
            policy.PolicyTerms.Add(term);
            term.EffectiveDate = al3.EffectiveDate.GetValueOrDefault(DateTime.Today);
            term.ExpirationDate = al3.ExpirationDate.GetValueOrDefault(term.EffectiveDate.AddMonths(policy.TermLength));
            var transaction = new PolicyTransaction { UID = Guid.NewGuid(), PolicyTermUID = term.UID, TransactionType = al3.TransactionType ?? "SYN", EffectiveDate = term.EffectiveDate, ChangeInPremium = term.FullTermPremium };
            term.PolicyTransactions.Add(transaction);
            return transaction;
        }

        public PolicyTransaction GetLatestPolicyTransaction(Guid policyUID) =>
            LoadTransaction(Db.QueryOne<PolicyTransaction>("SELECT tx.UID, tx.PolicyTermUID, tx.TransactionType, tx.EffectiveDate, tx.ChangeInPremium FROM PolicyTransaction tx JOIN PolicyTerm t ON t.UID = tx.PolicyTermUID" +
                " WHERE t.PolicyUID = @p0 ORDER BY t.EffectiveDate DESC, tx.EffectiveDate DESC, tx.EntryStamp DESC LIMIT 1", policyUID));

        public PolicyTransaction GetPolicyTermTransaction(Guid policyTermUID) =>
            LoadTransaction(Db.QueryOne<PolicyTransaction>("SELECT UID, PolicyTermUID, TransactionType, EffectiveDate, ChangeInPremium FROM PolicyTransaction WHERE PolicyTermUID = @p0" +
                " ORDER BY EffectiveDate DESC, EntryStamp DESC LIMIT 1", policyTermUID));

        /// <summary>
        /// The transaction with its term, policy, customer, producers and risks, all unchanged and tracked.
        /// </summary>
        private PolicyTransaction LoadTransaction(PolicyTransaction transaction)
        {
            if (transaction == null)
                return null;
            PolicyTerm term = Db.QueryOne<PolicyTerm>("SELECT UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium, FullTermPremium AS OriginalPremium, BillingMethod, BillingCycle, NumberOfInstallments, DownPayment FROM PolicyTerm WHERE UID = @p0", transaction.PolicyTermUID);
            Policy policy = GetPolicy(term.PolicyUID, false);
            policy.Customer = GetThinCustomer(policy.CustomerUID);
            policy.PolicyTerms.Add(term);
            term.PolicyTransactions.Add(transaction);
            foreach (PolicyTermProducer producer in Db.Query<PolicyTermProducer>("SELECT * FROM PolicyTermProducer WHERE PolicyTermUID = @p0", term.UID))
                term.PolicyTermProducers.Add(producer);
            foreach (PolicyTermInstallment installment in Db.Query<PolicyTermInstallment>("SELECT * FROM PolicyTermInstallment WHERE PolicyTermUID = @p0 ORDER BY BillingDate", term.UID))
                term.PolicyTermInstallments.Add(installment);
            foreach (Risk risk in LoadRisks<Risk>("r.PolicyTermUID = @p0", term.UID))
                term.Risks.Add(risk);
            foreach (IObjectWithChangeTracker item in new IObjectWithChangeTracker[] { policy, term, transaction }.Concat(term.PolicyTermProducers).Concat(term.PolicyTermInstallments).Concat(term.Risks))
                Track(item);
            return transaction;
        }

        private static void Track(IObjectWithChangeTracker item)
        {
            item.AcceptChanges();
            item.StartTracking();
        }

        private List<T> LoadRisks<T>(string where, object value) where T : Risk, new()
        {
            List<T> risks = Db.Query<T>("SELECT r.UID, r.PolicyTermUID, r.CustomerUID, r.RiskType, r.Description, r.LocationUID FROM Risk r WHERE " + where, value);
            foreach (T risk in risks)
            {
                risk.Vehicle = Db.QueryOne<Vehicle>("SELECT RiskUID, VIN, Year, Make, Model, PlateNumber, BodyType, CompanyVehicleNumber, CostNew FROM Vehicle WHERE RiskUID = @p0", risk.UID);
                if (risk.Vehicle == null)
                    continue;
                foreach (VehicleDriver driver in Db.Query<VehicleDriver>("SELECT * FROM VehicleDriver WHERE RiskUID = @p0", risk.UID))
                {
                    risk.Vehicle.VehicleDrivers.Add(driver);
                    Track(driver);
                }
                Track(risk.Vehicle);
            }
            return risks;
        }

        /// <summary>
        /// True when another term of the same policy covers part of the transaction's term.
        /// </summary>
        public bool CheckIfTermOverlaps(PolicyTransaction policyTransaction)
        {
            PolicyTerm term = policyTransaction.PolicyTerm;
            return Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM PolicyTerm WHERE PolicyUID = @p0 AND UID <> @p1 AND EffectiveDate < @p2 AND ExpirationDate > @p3",
                term.Policy.UID, term.UID, term.ExpirationDate, term.EffectiveDate)) > 0;
        }

        /// <summary>
        /// Writes the policy (its carrier is its writing company's, else the one it has), the term, the transaction, the term's producers and its risks; the latest term's dates and premium go on the policy row.
        /// </summary>
        public void SavePolicyTransaction(object policyTransaction, Guid userUID)
        {
            var transaction = (PolicyTransaction)policyTransaction;
            PolicyTerm term = transaction.PolicyTerm;
            Policy policy = term.Policy;
            Db.Execute("INSERT OR IGNORE INTO Policy (UID, EntityUID) VALUES (@p0, @p1)", policy.UID, policy.CustomerUID);
            Db.Execute("UPDATE Policy SET EntityUID = @p1, PolicyNumber = @p2, PolicyLineUID = @p3, WritingCompanyUID = @p4, CSRUID = @p5, AgencyUID = @p6, IsBinder = @p7, TermLength = @p8," +
                " BinderLength = @p9, Active = @p10, CarrierUID = COALESCE((SELECT CarrierUID FROM WritingCompany WHERE UID = @p4), CarrierUID) WHERE UID = @p0",
                policy.UID, policy.CustomerUID, policy.PolicyNumber, policy.PolicyLineUID, policy.WritingCompanyUID, policy.CSRUID, policy.AgencyUID, policy.IsBinder, policy.TermLength,
                policy.BinderLength, policy.Active);
            Db.Execute("INSERT OR REPLACE INTO PolicyTerm (UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium, BillingMethod, BillingCycle, NumberOfInstallments, DownPayment)" +
                " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                term.UID, policy.UID, term.EffectiveDate, term.ExpirationDate, term.FullTermPremium, term.BillingMethod, term.BillingCycle, term.NumberOfInstallments, term.DownPayment);
            Db.Execute("DELETE FROM PolicyTermInstallment WHERE PolicyTermUID = @p0", term.UID);
            foreach (PolicyTermInstallment installment in term.PolicyTermInstallments)
                Db.Execute("INSERT INTO PolicyTermInstallment (UID, PolicyTermUID, EffectiveDate, BillingDate, DueDate, IsDownPayment, Amount) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    installment.UID == Guid.Empty ? Guid.NewGuid() : installment.UID, term.UID, installment.EffectiveDate, installment.BillingDate, installment.DueDate, installment.IsDownPayment, installment.Amount);
            Db.Execute("INSERT OR REPLACE INTO PolicyTransaction (UID, PolicyTermUID, TransactionType, EffectiveDate, ChangeInPremium, EntryStamp) VALUES (@p0, @p1, @p2, @p3, @p4," +
                " COALESCE((SELECT EntryStamp FROM PolicyTransaction WHERE UID = @p0), @p5))", transaction.UID, term.UID, transaction.TransactionType, transaction.EffectiveDate, transaction.ChangeInPremium, DateTime.Now);
            Db.Execute("DELETE FROM PolicyTermProducer WHERE PolicyTermUID = @p0", term.UID);
            foreach (PolicyTermProducer producer in term.PolicyTermProducers.Where(p => p.ProducerUID.HasValue && p.ChangeTracker.State != ObjectState.Deleted))
                Db.Execute("INSERT OR REPLACE INTO PolicyTermProducer (PolicyTermUID, ProducerUID, SplitPercent, Rate, RateType, OverrideRate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    term.UID, producer.ProducerUID, producer.SplitPercent, producer.Rate, producer.RateType, producer.OverrideRate);
            SavePolicyTermRisks(term);
            foreach (AL3Transaction al3 in transaction.AL3Transactions)
                Db.Execute("UPDATE AL3Transaction SET PolicyUID = @p1 WHERE UID = @p0", al3.UID, policy.UID);
            const string latestTerm = "FROM PolicyTerm WHERE PolicyUID = @p0 ORDER BY EffectiveDate DESC LIMIT 1";
            Db.Execute("UPDATE Policy SET EffectiveDate = (SELECT EffectiveDate " + latestTerm + "), ExpirationDate = (SELECT ExpirationDate " + latestTerm + ")," +
                " FullTermPremium = (SELECT FullTermPremium " + latestTerm + ") WHERE UID = @p0", policy.UID);
        }

        /// <summary>A term goes with its last transaction.</summary>
        public void DeletePolicyTransaction(Guid policyTransactionUID, Guid userUID)
        {
            object termUID = Db.Scalar("SELECT PolicyTermUID FROM PolicyTransaction WHERE UID = @p0", policyTransactionUID);
            Db.Execute("DELETE FROM PolicyTransaction WHERE UID = @p0", policyTransactionUID);
            if (termUID != null && Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM PolicyTransaction WHERE PolicyTermUID = @p0", termUID)) == 0)
                DeletePolicyTerm(Guid.Parse(termUID.ToString()), userUID);
        }

        public void DeletePolicyTerm(Guid policyTermUID, Guid userUID)
        {
            foreach (Risk risk in Db.Query<Risk>("SELECT UID FROM Risk WHERE PolicyTermUID = @p0", policyTermUID))
                DeleteVehicle(risk.UID);
            Db.Execute("DELETE FROM PolicyTermInstallment WHERE PolicyTermUID = @p0", policyTermUID);
            Db.Execute("DELETE FROM PolicyTermProducer WHERE PolicyTermUID = @p0", policyTermUID);
            Db.Execute("DELETE FROM PolicyTransaction WHERE PolicyTermUID = @p0", policyTermUID);
            Db.Execute("DELETE FROM PolicyTerm WHERE UID = @p0", policyTermUID);
        }

        /// <summary>Marks the transaction, or every transaction of the term, as no longer pending.</summary>
        public void RemovePendingStatus(Guid? policyTransactionUID, Guid? policyTermUID) =>
            Db.Execute("UPDATE PolicyTransaction SET Pending = 0 WHERE UID = @p0 OR PolicyTermUID = @p1", policyTransactionUID, policyTermUID);

        public Policy GetPolicy(Guid policyUID, bool includeTerms)
        {
            Policy policy = Db.QueryOne<Policy>("SELECT " + PolicyColumns + " FROM Policy WHERE UID = @p0", policyUID);
            if (policy != null && includeTerms)
                foreach (PolicyTerm term in Db.Query<PolicyTerm>("SELECT UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium, BillingMethod, BillingCycle, NumberOfInstallments, DownPayment FROM PolicyTerm WHERE PolicyUID = @p0 ORDER BY EffectiveDate", policyUID))
                    policy.PolicyTerms.Add(term);
            return policy;
        }

        public PolicyLine GetPolicyLine(Guid policyLineUID) => Db.QueryOne<PolicyLine>("SELECT * FROM PolicyLine WHERE UID = @p0", policyLineUID);

        public PoliciesView GetPolicyView(Guid policyUID, bool includeHidden) => Db.QueryOne<PoliciesView>("SELECT * FROM PoliciesView WHERE UID = @p0 AND (@p1 = 1 OR Hidden = 0)", policyUID, includeHidden);

        public PolicyTermsView GetPolicyTermView(Guid policyTermUID)
        {
            PolicyTermsView term = Db.QueryOne<PolicyTermsView>("SELECT * FROM PolicyTermsView WHERE UID = @p0", policyTermUID);
            if (term != null)
                term.PoliciesView = GetPolicyView(term.PolicyUID, true);
            return term;
        }

        public PolicyTransactionsView GetPolicyTransactionView(Guid policyTransactionUID)
        {
            PolicyTransactionsView transaction = Db.QueryOne<PolicyTransactionsView>("SELECT * FROM PolicyTransactionsView WHERE UID = @p0", policyTransactionUID);
            if (transaction != null)
                transaction.PolicyTermsView = GetPolicyTermView(transaction.PolicyTermUID);
            return transaction;
        }

        public List<PoliciesView> FindPolicies(string searchText) =>
            Db.Query<PoliciesView>("SELECT * FROM PoliciesView WHERE Hidden = 0 AND (@p0 IS NULL OR PolicyNumber LIKE '%' || @p0 || '%' OR CustomerName LIKE '%' || @p0 || '%') ORDER BY PolicyNumber",
                string.IsNullOrWhiteSpace(searchText) ? null : searchText.Trim());

        public void HidePolicy(Guid policyUID, bool hide) => Db.Execute("UPDATE Policy SET Hidden = @p1 WHERE UID = @p0", policyUID, hide);

        public void LinkAlert(Guid alertUID, Guid policyUID) => Db.Execute("UPDATE AlertHeader SET PolicyUID = @p1 WHERE UID = @p0", alertUID, policyUID);

        public List<Tag> GetPolicyTags() => Db.Query<Tag>("SELECT * FROM Tag WHERE Active = 1 AND ShowInPolicies = 1 ORDER BY DisplayName");

        public List<LinkedTag> GetLinkedTags(string sectionCode, Guid linkedToUID) =>
            Db.Query<LinkedTag>("SELECT t.UID AS TagUID, t.DisplayName, et.EntityUID AS LinkedToUID, @p0 AS SectionCode FROM EntityTags et JOIN Tag t ON t.UID = et.TagUID WHERE et.EntityUID = @p1",
                sectionCode, linkedToUID);

        /// <summary>The customer alone, without contact or tags.</summary>
        public Customer GetThinCustomer(Guid customerUID) => Db.QueryOne<Customer>("SELECT * FROM Customer WHERE UID = @p0", customerUID);

        public List<CustomerSearchView> GetCustomerSearchResults(string searchText, bool includeInactive, string customerType, string customerLine) =>
            Db.Query<CustomerSearchView>("SELECT * FROM CustomerSearchView WHERE (@p0 IS NULL OR DisplayName LIKE '%' || @p0 || '%') AND (@p1 = 1 OR Active = 1)" +
                " AND (@p2 IS NULL OR CustomerType = @p2) AND (@p3 IS NULL OR CustomerLine = @p3) ORDER BY DisplayName",
                NullIfEmpty(searchText), includeInactive, NullIfEmpty(customerType), NullIfEmpty(customerLine));

        private static string NullIfEmpty(string value) => string.IsNullOrWhiteSpace(value) ? null : value;

        public bool CheckIfAnyActivePolicies(Guid customerUID) => Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM Policy WHERE EntityUID = @p0 AND Active = 1", customerUID)) > 0;

        public void SetCustomerAsInactive(Guid customerUID) => Db.Execute("UPDATE Entity SET Active = 0, InactiveDate = @p1 WHERE UID = @p0", customerUID, DateTime.Today);

        public void SetCustomerAsProspect(Guid customerUID) => Db.Execute("UPDATE Entity SET CustomerType = 'P', EntityType = 'Prospect' WHERE UID = @p0", customerUID);

        public ExDate NewExDate(Guid customerUID) => new ExDate { UID = Guid.NewGuid(), CustomerUID = customerUID, ExpirationDate = DateTime.Today.AddMonths(1), Status = "Open" };

        public ExDate GetExDate(Guid exDateUID)
        {
            ExDate exDate = Db.QueryOne<ExDate>("SELECT UID, EntityUID AS CustomerUID, ProducerUID, PolicyLineUID, CarrierUID, XDate AS ExpirationDate, Premium, Comments, Status, LastActionDate" +
                " FROM ExDate WHERE UID = @p0", exDateUID);
            if (exDate != null)
                Track(exDate);
            return exDate;
        }

        public void SaveExDate(object exDate, Guid userUID, bool logActivity)
        {
            var x = (ExDate)exDate;
            Db.Execute("INSERT OR IGNORE INTO ExDate (UID, EntityUID) VALUES (@p0, @p1)", x.UID, x.CustomerUID);
            Db.Execute("UPDATE ExDate SET EntityUID = @p1, ProducerUID = @p2, PolicyLineUID = @p3, CarrierUID = @p4, XDate = @p5, Premium = @p6, Comments = @p7, Status = IFNULL(@p8, Status)," +
                " LastActionDate = @p9 WHERE UID = @p0", x.UID, x.CustomerUID, x.ProducerUID, x.PolicyLineUID, x.CarrierUID, x.ExpirationDate, x.Premium, x.Comments, x.Status, x.LastActionDate);
        }

        /// <summary>
        /// The action's status code (the x-date dashboard's: COMPL completed, XLC cancelled, RWL renewal, QUOTD quoted, NBS new business) and the
        /// date it was done: the activity's date when one was asked, else now.
        /// </summary>
        public void UpdateExDate(Guid exDateUID, ExDateAction action, Guid userUID, DateTime? activityDate)
        {
            string status = action == ExDateAction.Complete ? "COMPL" : action == ExDateAction.Cancel ? "XLC" : action == ExDateAction.Renew ? "RWL"
                : action == ExDateAction.NewBusinessActivity ? "NBS" : "QUOTD";
            Db.Execute("UPDATE ExDate SET Status = @p1, LastActionDate = @p2 WHERE UID = @p0", exDateUID, status, activityDate ?? DateTime.Now);
        }

        // The same shape as the dashboard's x-date list (ReportingService.GetAllExDateViews), whose row it replaces.
        public ExDatesView GetExDateView(Guid exDateUID) => Db.QueryOne<ExDatesView>("SELECT v.*, x.ProducerUID, x.CarrierUID, e.CSRUID, 1 AS Active, x.Status AS ExDatePrimaryStatusCode FROM ExDatesView v JOIN ExDate x ON x.UID = v.UID LEFT JOIN Entity e ON e.UID = v.CustomerUID WHERE v.UID = @p0", exDateUID);

        public Quote NewQuote(Guid customerUID) =>
            new Quote { UID = Guid.NewGuid(), CustomerUID = customerUID, ApplicantUID = Db.QueryOne<Customer>("SELECT * FROM Customer WHERE UID = @p0", customerUID)?.PrimaryContactUID ?? Guid.Empty, EntryStamp = DateTime.Now, ChangeStamp = DateTime.Now };

        public Quote GetQuote(Guid quoteUID)
        {
            Quote quote = Db.QueryOne<Quote>("SELECT * FROM Quote WHERE UID = @p0", quoteUID);
            if (quote != null)
                Track(quote);
            return quote;
        }

        /// <summary>The customer's saved quotes, latest first.</summary>
        public List<Quote> GetQuotes(Guid customerUID) => Db.Query<Quote>("SELECT * FROM Quote WHERE CustomerUID = @p0 ORDER BY EntryStamp DESC", customerUID);

        public void SaveQuote(Quote quote, Guid userUID, bool logActivity)
        {
            Db.Execute("INSERT OR IGNORE INTO Quote (UID, CustomerUID, EntryUserUID) VALUES (@p0, @p1, @p2)", quote.UID, quote.CustomerUID, userUID);
            Db.Execute("UPDATE Quote SET ApplicantUID = @p1, CoApplicantUID = @p2, RaterCode = @p3, EntryStamp = @p4, ChangeStamp = @p5, ChangeUserUID = @p6, RatingState = @p7, EffectiveDate = @p8," +
                " Term = @p9, PaymentOption = @p10, InsuranceScore = @p11, LeadSource = @p12, TransactionType = @p13 WHERE UID = @p0",
                quote.UID, quote.ApplicantUID, quote.CoApplicantUID, quote.RaterCode, quote.EntryStamp, DateTime.Now, userUID, quote.RatingState, quote.EffectiveDate, quote.Term,
                quote.PaymentOption, quote.InsuranceScore, quote.LeadSource, quote.TransactionType);
        }

        public List<QuoteLineTransactionResult> GetQuoteLineTransactionResults(Guid quoteUID) =>
            Db.Query<QuoteLineTransactionResult>("SELECT * FROM QuoteLineTransactionResult WHERE QuoteUID = @p0 ORDER BY Amount", quoteUID);

        public Contact GetContact(Guid? contactUID, bool includeAddresses)
        {
            Contact contact = contactUID.HasValue ? Db.QueryOne<Contact>("SELECT * FROM Contact WHERE UID = @p0", contactUID.Value) : null;
            if (contact != null && includeAddresses)
                foreach (Address address in Db.Query<Address>("SELECT * FROM Address WHERE ContactUID = @p0 OR (ContactUID IS NULL AND CustomerUID = @p1)", contact.UID, contact.EntityUID))
                    contact.Addresses.Add(address);
            return contact;
        }

        public VehicleRisk GetVehicleRisk(Guid riskUID)
        {
            VehicleRisk risk = LoadRisks<VehicleRisk>("r.UID = @p0", riskUID).FirstOrDefault();
            if (risk != null)
                Track(risk);
            return risk;
        }

        /// <summary>Writes the term's risks with their vehicles and drivers; the term's deleted risks are removed.</summary>
        public void SavePolicyTermRisks(PolicyTerm policyTerm)
        {
            foreach (Risk risk in policyTerm.Risks.Where(r => r.ChangeTracker.State != ObjectState.Deleted))
                WriteRisk(risk, policyTerm.UID, policyTerm.CustomerUID);
            foreach (Risk risk in policyTerm.DeletedRisks.Concat(policyTerm.Risks.Where(r => r.ChangeTracker.State == ObjectState.Deleted)))
                DeleteVehicle(risk.UID);
        }

        /// <summary>A risk of the customer that is on no policy term (from the schedules).</summary>
        public void SaveRisk(Risk risk) => WriteRisk(risk, risk.PolicyTermUID, risk.RiskParent != null ? risk.RiskParent.CustomerUID : risk.CustomerUID);

        private void WriteRisk(Risk risk, Guid? policyTermUID, Guid customerUID)
        {
            Db.Execute("INSERT OR REPLACE INTO Risk (UID, PolicyTermUID, CustomerUID, RiskType, Description, LocationUID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                risk.UID, policyTermUID, customerUID, risk.RiskType, risk.Description, risk.LocationUID);
            if (risk.Vehicle == null)
                return;
            Vehicle v = risk.Vehicle;
            Db.Execute("INSERT OR REPLACE INTO Vehicle (UID, RiskUID, PolicyUID, VIN, Year, Make, Model, PlateNumber, BodyType, CompanyVehicleNumber, CostNew) VALUES (@p0, @p0," +
                " IFNULL((SELECT PolicyUID FROM PolicyTerm WHERE UID = @p1), ''), @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                risk.UID, policyTermUID, v.VIN, v.Year, v.Make, v.Model, v.PlateNumber, v.BodyType, v.CompanyVehicleNumber, v.CostNew);
            Db.Execute("DELETE FROM VehicleDriver WHERE RiskUID = @p0", risk.UID);
            foreach (VehicleDriver driver in v.VehicleDrivers)
                Db.Execute("INSERT OR REPLACE INTO VehicleDriver (RiskUID, DriverUID, UseCode, UsePercent) VALUES (@p0, @p1, @p2, @p3)", risk.UID, driver.DriverUID, driver.UseCode, driver.UsePercent);
        }

        public void UpdateRisksLocation(List<Risk> risks, Guid addressUID)
        {
            foreach (Risk risk in risks)
                Db.Execute("UPDATE Risk SET LocationUID = @p1 WHERE UID = @p0", risk.UID, addressUID);
        }

        public List<AddressesView> GetAddresses(Guid customerUID) => Db.Query<AddressesView>("SELECT * FROM AddressesView WHERE CustomerUID = @p0", customerUID);

        /// <summary>The customer's policy terms a risk can go on, latest first.</summary>
        public List<Item> GetCustomerRiskParents(Guid customerUID) =>
            Db.Query<PolicyTermsView>("SELECT t.UID, t.PolicyUID, t.EffectiveDate, t.ExpirationDate FROM PolicyTerm t JOIN Policy p ON p.UID = t.PolicyUID WHERE p.EntityUID = @p0 ORDER BY t.EffectiveDate DESC", customerUID)
                .Select(t => new Item { Description = GetPolicy(t.PolicyUID, false).PolicyNumber + " " + t.EffectiveDate.ToString("MM/dd/yyyy") + " - " + t.ExpirationDate.ToString("MM/dd/yyyy"), Value = t.UID }).ToList();

        public List<DriversView> GetDrivers(Guid customerUID) => Db.Query<DriversView>("SELECT * FROM DriversView WHERE CustomerUID = @p0 ORDER BY DisplayName", customerUID);

        public DriverViolation NewDriverViolation(Guid driverUID) => new DriverViolation { UID = Guid.NewGuid(), DriverUID = driverUID, ViolationDate = DateTime.Today, Driver = GetDriver(driverUID) };

        public DriverViolation GetDriverViolation(Guid driverViolationUID)
        {
            DriverViolation violation = Db.QueryOne<DriverViolation>("SELECT * FROM DriverViolation WHERE UID = @p0", driverViolationUID);
            if (violation != null)
            {
                violation.Driver = GetDriver(violation.DriverUID);
                Track(violation);
            }
            return violation;
        }

        /// <summary>The violations of the customer's drivers (contacts), latest first.</summary>
        public List<DriverViolation> GetDriverViolations(Guid customerUID) =>
            Db.Query<DriverViolation>("SELECT v.* FROM DriverViolation v JOIN Contact c ON c.UID = v.DriverUID WHERE c.EntityUID = @p0 ORDER BY v.ViolationDate DESC", customerUID);

        public void SaveDriverViolation(object driverViolation, Guid userUID, bool logActivity) => Db.Save("DriverViolation", driverViolation);

        public CommercialDriverFinancialResponsibility NewCommercialDriverFinancialResponsibility(Guid driverUID) =>
            new CommercialDriverFinancialResponsibility { UID = Guid.NewGuid(), DriverUID = driverUID, IncidentDate = DateTime.Today, CommercialDriver = new CommercialDriver { UID = driverUID, DriverUID = driverUID, Driver = GetDriver(driverUID) } };

        public CommercialDriverFinancialResponsibility GetCommercialDriverFinancialResponsibility(Guid responsibilityUID)
        {
            var responsibility = Db.QueryOne<CommercialDriverFinancialResponsibility>("SELECT * FROM CommercialDriverFinancialResponsibility WHERE UID = @p0", responsibilityUID);
            if (responsibility != null)
            {
                responsibility.CommercialDriver = new CommercialDriver { UID = responsibility.DriverUID, DriverUID = responsibility.DriverUID, Driver = GetDriver(responsibility.DriverUID) };
                Track(responsibility);
            }
            return responsibility;
        }

        /// <summary>The financial responsibilities of the customer's drivers (contacts), latest first.</summary>
        public List<CommercialDriverFinancialResponsibility> GetCommercialDriverFinancialResponsibilities(Guid customerUID) =>
            Db.Query<CommercialDriverFinancialResponsibility>("SELECT r.* FROM CommercialDriverFinancialResponsibility r JOIN Contact c ON c.UID = r.DriverUID WHERE c.EntityUID = @p0" +
                " ORDER BY r.IncidentDate DESC", customerUID);

        public void SaveCommercialDriverFinancialResponsibility(object responsibility, Guid userUID, bool logActivity) => Db.Save("CommercialDriverFinancialResponsibility", responsibility);

        /// <summary>A driver is a contact marked as driver; the driver's UID is the contact's.</summary>
        private Driver GetDriver(Guid driverUID) => new Driver { UID = driverUID, ContactUID = driverUID, Contact = GetContact(driverUID, false) };

        public List<VehicleSchedule> GetVehicleSchedules(Guid customerUID) => Db.Query<VehicleSchedule>("SELECT * FROM VehicleSchedule WHERE CustomerUID = @p0 ORDER BY CompanyVehicleNumber, Year", customerUID);

        public List<DriverSchedule> GetDriverSchedules(Guid customerUID) => Db.Query<DriverSchedule>("SELECT * FROM DriverSchedule WHERE CustomerUID = @p0 ORDER BY DisplayName", customerUID);

        public List<ContactSummaryView> GetContacts(Guid entityUID, bool driversOnly) =>
            Db.Query<ContactSummaryView>("SELECT * FROM ContactSummaryView WHERE EntityUID = @p0 AND (@p1 = 0 OR IsDriver = 1) ORDER BY NameFormatted", entityUID, driversOnly);

        public void DeleteVehicle(Guid riskUID)
        {
            Db.Execute("DELETE FROM VehicleDriver WHERE RiskUID = @p0", riskUID);
            Db.Execute("DELETE FROM Vehicle WHERE RiskUID = @p0", riskUID);
            Db.Execute("DELETE FROM Risk WHERE UID = @p0", riskUID);
        }

        /// <summary>The contact stays; it is no longer a driver, nor on any vehicle.</summary>
        public void DeleteDriver(Guid contactUID, Guid userUID)
        {
            Db.Execute("UPDATE Contact SET IsDriver = 0 WHERE UID = @p0", contactUID);
            Db.Execute("DELETE FROM VehicleDriver WHERE DriverUID = @p0", contactUID);
        }

        public void DeleteContact(Guid contactUID, Guid userUID)
        {
            DeleteDriver(contactUID, userUID);
            Db.Execute("DELETE FROM Contact WHERE UID = @p0", contactUID);
        }
    }
}
