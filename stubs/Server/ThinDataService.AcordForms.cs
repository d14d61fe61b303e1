// Stand-in for the missing server: ACORD editions, templates and holders, and the customer, agency, policy and AL3 data the forms are filled from.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Classes;
using Entities.Risks.Views;

namespace Server
{
    public partial class ThinDataService
    {
        private const string EditionColumns = "Name, Edition, State, Description, SetupFormNumber";

        /// <summary>The thin service over the thick one's database, for the look-ups the two share.</summary>
        internal ThinDataService(Db db)
        {
            Db = db;
        }

        /// <summary>The edition with its PDF and setup; "*" as state falls back to the all-states edition.</summary>
        public AcordEdition GetAcordEdition(string name, DateTime edition, string state) =>
            WithSetup(Db.QueryOne<AcordEdition>("SELECT " + EditionColumns + ", Form FROM AcordEdition WHERE Name = @p0 AND Edition = @p1 AND State IN (@p2, '*') ORDER BY State = '*'", name, edition, state));

        public List<AcordEdition> GetAcordEditions() =>
            Db.Query<AcordEdition>("SELECT " + EditionColumns + " FROM AcordEdition WHERE Name NOT LIKE '%ADD' ORDER BY SetupFormNumber, Edition DESC").Select(WithSetup).ToList();

        internal AcordEdition WithSetup(AcordEdition edition)
        {
            if (edition != null)
                edition.AcordFormSetup = Db.QueryOne<AcordFormSetup>("SELECT * FROM AcordFormSetup WHERE FormNumber = @p0", edition.SetupFormNumber);
            return edition;
        }

        /// <summary>The agency's templates: forms kept without a customer.</summary>
        public List<AcordForm> GetAcordTemplates() =>
            Db.Query<AcordForm>("SELECT UID, AlternateDescription FROM AcordForm WHERE EntityUID IS NULL ORDER BY AlternateDescription");

        /// <summary>The customer's saved forms, latest first.</summary>
        public List<AcordForm> GetAcordForms(Guid customerUID) =>
            Db.Query<AcordForm>("SELECT UID, Name, Edition, State, AlternateDescription FROM AcordForm WHERE EntityUID = @p0 ORDER BY EntryStamp DESC", customerUID);

        public List<Holder> GetHolders(Guid acordFormUID)
        {
            var holders = Db.Query<Holder>("SELECT * FROM Holder WHERE AcordFormUID = @p0", acordFormUID);
            foreach (Holder holder in holders)
            {
                holder.Interest = Db.QueryOne<Interest>("SELECT * FROM AcordInterest WHERE UID = @p0", holder.InterestUID);
                holder.Interest?.MarkAsUnchanged();
                holder.MarkAsUnchanged();
            }
            return holders;
        }

        public List<PoliciesView> GetPoliciesView(Guid customerUID) =>
            Db.Query<PoliciesView>("SELECT * FROM PoliciesView WHERE CustomerUID = @p0 ORDER BY PolicyNumber", customerUID);

        public List<VehicleSchedule> GetVehicles(Guid policyUID) =>
            Db.Query<VehicleSchedule>("SELECT * FROM VehicleSchedule WHERE PolicyUID = @p0 ORDER BY CompanyVehicleNumber", policyUID);

        public PolicyTerm GetPolicyTerm(Guid policyTermUID) => Db.QueryOne<PolicyTerm>("SELECT * FROM PolicyTerm WHERE UID = @p0", policyTermUID);

        /// <summary>The customer's summary with its primary and secondary contacts' summaries.</summary>
        public EntitySummaryView GetEntityForAcordFilling(Guid customerUID)
        {
            EntitySummaryView entity = GetEntitySummary(customerUID);
            if (entity == null)
                return null;
            entity.ContactSummaryView = entity.PrimaryContactUID == null ? null : ContactForAcord((Guid)entity.PrimaryContactUID);
            entity.SecondaryContactSummaryView = entity.SecondaryContactUID == null ? null : ContactForAcord((Guid)entity.SecondaryContactUID);
            entity.CustomerSummaryView = Db.QueryOne<CustomerSummaryView>("SELECT v.*, e.CSRUID, e.CustomerLine FROM CustomerSummaryView v JOIN Entity e ON e.UID = v.UID WHERE v.UID = @p0", customerUID);
            if (entity.CustomerSummaryView != null)
                entity.CustomerSummaryView.EntitySummaryView = entity;
            return entity;
        }

        /// <summary>A contact's summary with the name parts, birth date and phone numbers (R, B, M) a form names.</summary>
        private ContactSummaryView ContactForAcord(Guid contactUID)
        {
            ContactSummaryView contact = GetContactSummary(contactUID);
            Contact row = Db.QueryOne<Contact>("SELECT * FROM Contact WHERE UID = @p0", contactUID);
            if (contact == null || row == null)
                return contact;
            contact.FirstName = row.FirstName;
            contact.MI = row.MiddleName;
            contact.LastName = row.LastName;
            contact.DateOfBirth = row.DateOfBirth;
            foreach (var phone in new[] { new { Type = "R", Number = row.ResidentialPhoneNumber }, new { Type = "B", Number = row.BusinessPhoneNumber }, new { Type = "M", Number = row.MobilePhoneNumber } })
                if (!string.IsNullOrEmpty(phone.Number))
                    contact.PhoneNumbersViews.Add(new PhoneNumbersView { PhoneType = phone.Type, PhoneNumber = phone.Number });
            return contact;
        }

        public AgenciesView GetAgencyForAutofill(Guid agencyUID) =>
            Db.QueryOne<AgenciesView>("SELECT UID, DisplayName, Active, Street1, Street2, City, State, Zip, FaxNumber FROM Agency WHERE UID = @p0", agencyUID);

        public AgencyCode GetAgencyCodeForAutofill(Guid agencyUID, Guid carrierUID) =>
            Db.QueryOne<AgencyCode>("SELECT * FROM AgencyCode WHERE AgencyUID = @p0 AND CarrierUID = @p1", agencyUID, carrierUID);

        /// <summary>A user as the CSR of a form: the user's phone, else the user's first agency's.</summary>
        public CSR GetCSR(Guid csrUID) =>
            Db.QueryOne<CSR>("SELECT u.UID, u.DisplayName, u.Email, IFNULL(u.PhoneNumber, (SELECT a.Phone FROM UserAgency ua JOIN Agency a ON a.UID = ua.AgencyUID WHERE ua.UserUID = u.UID LIMIT 1)) AS PhoneNumber, " +
                "(SELECT a.FaxNumber FROM UserAgency ua JOIN Agency a ON a.UID = ua.AgencyUID WHERE ua.UserUID = u.UID LIMIT 1) AS FaxNumber FROM [User] u WHERE u.UID = @p0", csrUID);

        public Address GetAddress(Guid addressUID) => Db.QueryOne<Address>("SELECT * FROM Address WHERE UID = @p0", addressUID);

        /// <summary>A policy transaction with its term (billing codes) and its policy (writing company, NAIC, AL3 line).</summary>
        public PolicyTransactionsView GetPolicyTransactionForAutofill(Guid policyTransactionUID)
        {
            PolicyTransactionsView transaction = Db.QueryOne<PolicyTransactionsView>("SELECT * FROM PolicyTransactionsView WHERE UID = @p0", policyTransactionUID);
            if (transaction == null)
                return null;
            transaction.PolicyTermsView = Db.QueryOne<PolicyTermsView>("SELECT UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium, BillingMethod AS BillingMethodCode, BillingCycle AS BillingCycleCode FROM PolicyTerm WHERE UID = @p0",
                transaction.PolicyTermUID);
            transaction.PolicyTermsView.PoliciesView = Db.QueryOne<PoliciesView>("SELECT pv.*, w.DisplayName AS WritingCompanyDisplayName, pv.CarrierName AS CarrierDisplayName, w.NAIC, l.AL3Line, " +
                "(SELECT c.AL3CodeDescription FROM AL3Code c WHERE c.AL3ReferenceID = 'LOBCD' AND c.AL3CodeValue = l.AL3Line) AS AL3CodeDescription " +
                "FROM PoliciesView pv JOIN Policy p ON p.UID = pv.UID LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID LEFT JOIN PolicyLine l ON l.UID = p.PolicyLineUID WHERE pv.UID = @p0",
                transaction.PolicyTermsView.PolicyUID);
            return transaction;
        }

        /// <summary>The latest transaction of the policy's latest term.</summary>
        public PolicyTransactionsView GetPolicyTransactionForAutofillByPolicyUID(Guid policyUID) =>
            LatestTransaction(Db.Scalar("SELECT UID FROM PolicyTerm WHERE PolicyUID = @p0 ORDER BY EffectiveDate DESC LIMIT 1", policyUID));

        public PolicyTransactionsView GetPolicyTransactionForAutofillByPolicyTermUID(Guid policyTermUID) => LatestTransaction(policyTermUID);

        private PolicyTransactionsView LatestTransaction(object policyTermUID)
        {
            object uid = policyTermUID == null ? null : Db.Scalar("SELECT UID FROM PolicyTransaction WHERE PolicyTermUID = @p0 ORDER BY EffectiveDate DESC, EntryStamp DESC LIMIT 1", policyTermUID.ToString());
            return uid == null ? null : GetPolicyTransactionForAutofill(Guid.Parse(uid.ToString()));
        }

        /// <summary>The AL3 download behind a policy transaction, as its groups; null when none came in.</summary>
        public AL3Transaction GetAL3TransactionByPolicyTransaction(Guid policyTransactionUID)
        {
            List<AL3Group> groups = Db.Query<AL3Group>("SELECT * FROM AL3Group WHERE PolicyTransactionUID = @p0 ORDER BY rowid", policyTransactionUID);
            return groups.Any() ? new AL3Transaction { UID = policyTransactionUID, AL3Groups = groups } : null;
        }

        public List<AL3Element> GetAL3Elements(string groupCode) => Db.Query<AL3Element>("SELECT * FROM AL3Element WHERE GroupCode = @p0", groupCode);

        /// <summary>The eForm label service is an outside licensed service: it always refuses.</summary>
        public string GetEFormResponse(Guid policyUID, string formNumber, string formType, string license, string agencyName) => null;
    }

    public partial class ThickDataService
    {
        /// <summary>The form with its customer, holders and policy links; with includeForm, the edition's PDF too.</summary>
        public AcordForm GetAcordForm(Guid acordFormUID, bool includeForm = true)
        {
            AcordForm acordForm = Db.QueryOne<AcordForm>("SELECT *, EntityUID AS CustomerUID FROM AcordForm WHERE UID = @p0", acordFormUID);
            if (acordForm == null)
                return null;
            var thin = new ThinDataService(Db);
            acordForm.AcordEdition = includeForm ? thin.GetAcordEdition(acordForm.Name, acordForm.Edition, acordForm.State)
                : thin.WithSetup(Db.QueryOne<AcordEdition>("SELECT Name, Edition, State, Description, SetupFormNumber FROM AcordEdition WHERE Name = @p0 AND Edition = @p1 AND State IN (@p2, '*')", acordForm.Name, acordForm.Edition, acordForm.State));
            acordForm.Customer = acordForm.CustomerUID == null ? null : Db.QueryOne<Customer>("SELECT UID, EntityName AS DisplayName FROM Entity WHERE UID = @p0", acordForm.CustomerUID);
            foreach (Holder holder in thin.GetHolders(acordFormUID))
                acordForm.Holders.Add(holder);
            foreach (AcordFormPolicy policy in Db.Query<AcordFormPolicy>("SELECT * FROM AcordFormPolicy WHERE AcordFormUID = @p0 ORDER BY SlotLetter", acordFormUID))
                acordForm.AcordFormPolicies.Add(policy);
            return acordForm.MarkAsUnchanged();
        }

        /// <summary>Writes the form, its holders (with their interests) and policy links as they now stand.</summary>
        public void SaveAcordForm(AcordForm acordForm, Guid userUID, bool logActivity)
        {
            Db.Execute("INSERT OR REPLACE INTO AcordForm (UID, EntityUID, Name, EntryStamp, Edition, State, AlternateDescription, FDF, SignedBy, AdditionalPageCount) " +
                "VALUES (@p0, @p1, @p2, IFNULL((SELECT EntryStamp FROM AcordForm WHERE UID = @p0), @p3), @p4, @p5, @p6, @p7, @p8, @p9)",
                acordForm.UID, acordForm.CustomerUID, acordForm.Name, DateTime.Now, acordForm.Edition, acordForm.State, acordForm.AlternateDescription, acordForm.FDF, acordForm.SignedBy, acordForm.AdditionalPageCount);
            Db.Execute("DELETE FROM Holder WHERE AcordFormUID = @p0", acordForm.UID);
            foreach (Holder holder in acordForm.Holders.Where(h => h.ChangeTracker.State != ObjectState.Deleted && h.Interest != null))
            {
                Db.Save("AcordInterest", holder.Interest);
                holder.AcordFormUID = acordForm.UID;
                Db.Save("Holder", holder);
            }
            Db.Execute("DELETE FROM AcordFormPolicy WHERE AcordFormUID = @p0", acordForm.UID);
            foreach (AcordFormPolicy policy in acordForm.AcordFormPolicies.Where(p => p.ChangeTracker.State != ObjectState.Deleted && p.PolicyUID != Guid.Empty))
            {
                policy.AcordFormUID = acordForm.UID;
                Db.Save("AcordFormPolicy", policy);
            }
        }

        /// <summary>Writes the user's own settings and signature.</summary>
        public void SaveUser(User user) =>
            Db.Execute("UPDATE [User] SET Settings = @p1, Signature = @p2 WHERE UID = @p0", user.UID, user.Settings, user.Signature);
    }
}
