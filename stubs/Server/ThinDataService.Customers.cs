// Stand-in for the missing server: customers, agency records, their contacts, addresses and link groups, and the activity list.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Activities;

namespace Server
{
    public partial class ThinDataService
    {
        private const string EntityColumns = "UID, EntityName, EntityType, CustomerType, CustomerLine, ShortName, AgencyUID, CSRUID, ProducerUID, CustomerSince, Active, Comments, " +
            "InactiveDate, InactiveReason, PrimaryContactUID";

        /// <summary>
        /// A new customer (type customer, personal line, active) with an empty primary contact, both Added until saved.
        /// </summary>
        public Customer NewCustomer()
        {
            Customer customer = new Customer { UID = Guid.NewGuid(), CustomerType = "C", CustomerLine = "P", Active = true }.MarkAsAdded();
            customer.PrimaryContact = NewContact(customer.UID);
            customer.PrimaryContactUID = customer.PrimaryContact.UID;
            return customer;
        }

        /// <summary>
        /// A new customer named as the AL3 transaction's insured ("Last, First" or "First Last"); null when there is no such transaction.
        /// </summary>
        public Customer NewCustomerFromAL3Transaction(Guid al3TransactionUID)
        {
            string name = Db.Scalar("SELECT CustomerName FROM AL3Transaction WHERE UID = @p0", al3TransactionUID) as string;
            if (string.IsNullOrWhiteSpace(name))
                return null;
            Customer customer = NewCustomer();
            customer.DisplayName = name.Trim();
            string[] parts = name.Contains(",") ? name.Split(',').Select(p => p.Trim()).Reverse().ToArray() : name.Trim().Split(new[] { ' ' }, 2);
            customer.PrimaryContact.FirstName = parts.Length > 1 ? parts[0] : null;
            customer.PrimaryContact.LastName = parts[parts.Length - 1];
            return customer;
        }

        public Customer GetCustomer(Guid customerUID)
        {
            Customer customer = Db.QueryOne<Customer>("SELECT * FROM Customer WHERE UID = @p0", customerUID);
            if (customer == null)
                return null;
            customer.PrimaryContact = customer.PrimaryContactUID.HasValue ? GetContact(customer.PrimaryContactUID.Value) : null;
            foreach (Tag tag in EntityTags(customerUID))
                customer.Tags.Add(tag);
            return customer;
        }

        /// <summary>
        /// Writes the customer, its primary contact, tags and the note threads added to it (the prospect import's notes); the first save records who created it. The customer's tracking state is left as it was.
        /// </summary>
        public void SaveCustomer(Customer customer, Guid userUID, bool logActivity)
        {
            SaveEntity(customer.UID, customer.DisplayName, customer.CustomerType == "P" ? "Prospect" : "Customer", customer.CustomerType, customer.CustomerLine, null,
                customer.AgencyUID, customer.CSRUID, customer.ProducerUID, customer.CustomerSince, customer.Active, customer.Comments, customer.InactiveDate,
                customer.InactiveReason, customer.PrimaryContact, customer.PrimaryContactUID, customer.Tags);
            foreach (NoteHeader noteHeader in customer.NoteHeaders)
                SaveNote(noteHeader, userUID);
            Db.Execute("INSERT OR IGNORE INTO CustomerCreated (CustomerUID, CreateDate, CreateUserUID) VALUES (@p0, @p1, @p2)", customer.UID, DateTime.Now, userUID);
            if (logActivity)
                LogSave(customer.UID, userUID, "CUST", customer.ChangeTracker.State == ObjectState.Added);
        }

        /// <summary>
        /// What is already on file for another entity with the contact's name, e-mail or phone number, one line each.
        /// </summary>
        public List<string> GetDuplicateInformation(Contact contact, string entityType)
        {
            string name = ((contact.FirstName ?? "") + " " + (contact.LastName ?? "")).Trim();
            string[] phones = new[] { contact.ResidentialPhoneNumber, contact.BusinessPhoneNumber, contact.MobilePhoneNumber }.Where(p => !string.IsNullOrEmpty(p)).ToArray();
            return Db.Query<DuplicateRow>("SELECT e.EntityName, TRIM(IFNULL(c.FirstName, '') || ' ' || IFNULL(c.LastName, '')) AS ContactName, c.Email, " +
                    "c.ResidentialPhoneNumber, c.BusinessPhoneNumber, c.MobilePhoneNumber FROM Contact c JOIN Entity e ON e.UID = c.EntityUID " +
                    "WHERE c.EntityUID <> @p0 AND (e.EntityType = 'Agency Record') = (@p1 = 'R')", contact.EntityUID, entityType)
                .Select(r => new { r, Reasons = new[] {
                    name.Length > 0 && string.Equals(r.ContactName, name, StringComparison.OrdinalIgnoreCase) ? "name" : null,
                    !string.IsNullOrEmpty(contact.Email) && string.Equals(r.Email, contact.Email, StringComparison.OrdinalIgnoreCase) ? "e-mail" : null,
                    phones.Any(p => p == r.ResidentialPhoneNumber || p == r.BusinessPhoneNumber || p == r.MobilePhoneNumber) ? "phone number" : null }.Where(x => x != null).ToList() })
                .Where(x => x.Reasons.Any())
                .Select(x => x.r.EntityName + " (" + x.r.ContactName + "): same " + string.Join(", ", x.Reasons))
                .ToList();
        }

        private class DuplicateRow
        {
            public string EntityName { get; set; }
            public string ContactName { get; set; }
            public string Email { get; set; }
            public string ResidentialPhoneNumber { get; set; }
            public string BusinessPhoneNumber { get; set; }
            public string MobilePhoneNumber { get; set; }
        }

        public List<Tag> GetCustomerTags() => Db.Query<Tag>("SELECT UID, DisplayName FROM Tag WHERE Active = 1 AND ShowInCustomers = 1 ORDER BY DisplayName");

        public List<CustomerSearchView> GetCustomerSearchViews(string searchText) =>
            Db.Query<CustomerSearchView>("SELECT * FROM CustomerSearchView WHERE @p0 IS NULL OR DisplayName LIKE '%' || @p0 || '%' OR PrimaryContactName LIKE '%' || @p0 || '%' " +
                "OR PrimaryPhoneNumber LIKE '%' || @p0 || '%' ORDER BY DisplayName", string.IsNullOrWhiteSpace(searchText) ? null : searchText.Trim());

        public AgencyRecord NewAgencyRecord()
        {
            AgencyRecord agencyRecord = new AgencyRecord { UID = Guid.NewGuid(), Active = true }.MarkAsAdded();
            agencyRecord.PrimaryContact = NewContact(agencyRecord.UID);
            agencyRecord.PrimaryContactUID = agencyRecord.PrimaryContact.UID;
            return agencyRecord;
        }

        public AgencyRecord GetAgencyRecord(Guid agencyRecordUID)
        {
            AgencyRecord agencyRecord = Db.QueryOne<AgencyRecord>("SELECT * FROM AgencyRecord WHERE UID = @p0", agencyRecordUID);
            if (agencyRecord == null)
                return null;
            agencyRecord.PrimaryContact = agencyRecord.PrimaryContactUID.HasValue ? GetContact(agencyRecord.PrimaryContactUID.Value) : null;
            foreach (Tag tag in EntityTags(agencyRecordUID))
                agencyRecord.Tags.Add(tag);
            return agencyRecord;
        }

        public void SaveAgencyRecord(AgencyRecord agencyRecord, Guid userUID, bool logActivity)
        {
            SaveEntity(agencyRecord.UID, agencyRecord.DisplayName, "Agency Record", null, null, agencyRecord.ShortName, agencyRecord.AgencyUID, null, null, null,
                agencyRecord.Active, agencyRecord.Comments, agencyRecord.InactiveDate, agencyRecord.InactiveReason, agencyRecord.PrimaryContact, agencyRecord.PrimaryContactUID,
                agencyRecord.Tags);
            if (logActivity)
                LogSave(agencyRecord.UID, userUID, "AREC", agencyRecord.ChangeTracker.State == ObjectState.Added);
        }

        public List<Tag> GetAgencyRecordTags() => Db.Query<Tag>("SELECT UID, DisplayName FROM Tag WHERE Active = 1 AND ShowInAgencyRecords = 1 ORDER BY DisplayName");

        public List<AgencyRecordSearchView> GetAgencyRecordSearchViews(string searchText) =>
            Db.Query<AgencyRecordSearchView>("SELECT * FROM AgencyRecordSearchView WHERE @p0 IS NULL OR DisplayName LIKE '%' || @p0 || '%' OR PrimaryContactName LIKE '%' || @p0 || '%' " +
                "ORDER BY DisplayName", string.IsNullOrWhiteSpace(searchText) ? null : searchText.Trim());

        /// <summary>
        /// The summary of a customer or agency record with its primary contact's summary, its customer summary and its tags.
        /// </summary>
        public EntitySummaryView GetEntitySummary(Guid entityUID)
        {
            EntitySummaryView summary = Db.QueryOne<EntitySummaryView>("SELECT * FROM EntitySummaryView WHERE UID = @p0", entityUID);
            if (summary == null)
                return null;
            summary.ContactSummaryView = GetContactSummary(summary.PrimaryContactUID);
            summary.CustomerSummaryView = Db.QueryOne<CustomerSummaryView>("SELECT * FROM CustomerSummaryView WHERE UID = @p0", entityUID);
            foreach (EntityTagsView tag in Db.Query<EntityTagsView>("SELECT et.EntityUID, t.DisplayName FROM EntityTags et JOIN Tag t ON t.UID = et.TagUID WHERE et.EntityUID = @p0", entityUID))
                summary.EntityTagsViews.Add(tag);
            return summary;
        }

        /// <summary>
        /// The contact with its customer or agency record, whose name its summary shows.
        /// </summary>
        public ContactSummaryView GetContactSummary(Guid contactUID)
        {
            ContactSummaryView contact = Db.QueryOne<ContactSummaryView>("SELECT * FROM ContactSummaryView WHERE UID = @p0", contactUID);
            contact?.EntitySummaryView.Add(Db.QueryOne<EntitySummaryView>("SELECT * FROM EntitySummaryView WHERE UID = @p0", contact.EntityUID));
            return contact;
        }

        public List<ContactSummaryView> GetContactSummaries(Guid entityUID) =>
            Db.Query<ContactSummaryView>("SELECT * FROM ContactSummaryView WHERE EntityUID = @p0 ORDER BY NameFormatted", entityUID);

        public DriverSummaryView GetDriverSummary(Guid contactUID) =>
            Db.QueryOne<DriverSummaryView>("SELECT c.UID, c.DateOfBirth, (SELECT COUNT(*) FROM DriverViolation v WHERE v.DriverUID = c.UID) AS ViolationCount " +
                "FROM Contact c WHERE c.UID = @p0 AND c.IsDriver = 1", contactUID);

        public Contact NewContact(Guid entityUID) => new Contact { UID = Guid.NewGuid(), EntityUID = entityUID }.MarkAsAdded();

        public Contact GetContact(Guid contactUID) => Db.QueryOne<Contact>("SELECT * FROM Contact WHERE UID = @p0", contactUID);

        /// <summary>
        /// Phones and e-mail that come as lists (an imported prospect's; phone types B, R, M, F) and an import's middle initial are kept in the row's own columns.
        /// </summary>
        public void SaveContact(Contact contact)
        {
            Func<string, string> phone = type => contact.PhoneNumbers.FirstOrDefault(p => p.PhoneType == type)?.PhoneNumber1;
            contact.BusinessPhoneNumber = contact.BusinessPhoneNumber ?? phone("B");
            contact.ResidentialPhoneNumber = contact.ResidentialPhoneNumber ?? phone("R");
            contact.MobilePhoneNumber = contact.MobilePhoneNumber ?? phone("M");
            contact.FaxPhoneNumber = contact.FaxPhoneNumber ?? phone("F");
            contact.Email = contact.Email ?? contact.EmailAddresses.FirstOrDefault()?.Email;
            contact.MiddleName = contact.MiddleName ?? contact.MI;
            Db.Save("Contact", contact);
            Db.Execute("UPDATE Contact SET State = COALESCE(LocationState, BillingState) WHERE UID = @p0", contact.UID);
        }

        public Address NewAddress(Guid customerUID) => new Address { UID = Guid.NewGuid(), CustomerUID = customerUID }.MarkAsAdded();

        public void SaveAddress(Address address) => Db.Save("Address", address);

        /// <summary>
        /// The groups the customer is in, each followed by its members (under the group's node).
        /// </summary>
        public List<LinkGroupDisplay> GetLinkGroupDisplays(Guid customerUID) =>
            Db.Query<LinkGroupDisplay>("SELECT UID, ParentUID, ItemUID, Displayname FROM LinkGroupNode WHERE ForCustomerUID = @p0 " +
                "ORDER BY COALESCE(ParentUID, UID), ParentUID IS NOT NULL, Displayname", customerUID);

        public LinkGroup GetLinkGroup(Guid linkGroupUID) => Db.QueryOne<LinkGroup>("SELECT * FROM LinkGroup WHERE UID = @p0", linkGroupUID);

        /// <summary>
        /// Writes the group and, when a customer is given (the one a new group was made for), makes sure it is in it.
        /// </summary>
        public void SaveLinkGroup(LinkGroup linkGroup, Guid customerUID)
        {
            Db.Save("LinkGroup", linkGroup);
            if (customerUID != Guid.Empty)
                NewLink(linkGroup.UID, customerUID);
        }

        public void NewLink(Guid linkGroupUID, Guid customerUID) =>
            Db.Execute("INSERT OR IGNORE INTO LinkGroupMember (LinkGroupUID, CustomerUID) VALUES (@p0, @p1)", linkGroupUID, customerUID);

        public void DeleteLink(Guid linkGroupUID, Guid customerUID) =>
            Db.Execute("DELETE FROM LinkGroupMember WHERE LinkGroupUID = @p0 AND CustomerUID = @p1", linkGroupUID, customerUID);

        public void DeleteLinkGroup(Guid linkGroupUID)
        {
            Db.Execute("DELETE FROM LinkGroupMember WHERE LinkGroupUID = @p0", linkGroupUID);
            Db.Execute("DELETE FROM LinkGroup WHERE UID = @p0", linkGroupUID);
        }

        public List<ActivitiesView> GetEntityActivities(Guid entityUID) =>
            Db.Query<ActivitiesView>("SELECT * FROM ActivitiesView WHERE EntityUID = @p0 ORDER BY EntryStamp DESC", entityUID);

        /// <summary>
        /// The agency's street, city, state and zip in one line ("" when it has none).
        /// </summary>
        public string GetAgencyAddress(Guid agencyUID) =>
            Db.Scalar("SELECT TRIM(IFNULL(Street1 || ', ', '') || IFNULL(City || ', ', '') || IFNULL(State || ' ', '') || IFNULL(Zip, ''), ', ') FROM Agency WHERE UID = @p0", agencyUID) as string ?? "";

        private List<Tag> EntityTags(Guid entityUID) =>
            Db.Query<Tag>("SELECT t.UID, t.DisplayName FROM Tag t JOIN EntityTags et ON et.TagUID = t.UID WHERE et.EntityUID = @p0 ORDER BY t.DisplayName", entityUID);

        /// <summary>
        /// Writes a customer or agency record into Entity (other columns, such as the additional fields, are kept), then its primary contact and tags.
        /// </summary>
        private void SaveEntity(Guid uid, string name, string entityType, string customerType, string customerLine, string shortName, Guid agencyUID, Guid? csrUID,
            Guid? producerUID, DateTime? customerSince, bool active, string comments, DateTime? inactiveDate, string inactiveReason, Contact primaryContact,
            Guid? primaryContactUID, IEnumerable<Tag> tags)
        {
            string[] columns = EntityColumns.Split(new[] { ", " }, StringSplitOptions.None);
            Db.Execute("INSERT INTO Entity (" + EntityColumns + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ") ON CONFLICT(UID) DO UPDATE SET " +
                string.Join(", ", columns.Skip(1).Select(c => c + " = excluded." + c)),
                uid, name, entityType, customerType, customerLine, shortName, agencyUID, csrUID, producerUID, customerSince, active, comments, inactiveDate, inactiveReason,
                primaryContact?.UID ?? primaryContactUID);
            if (primaryContact != null)
            {
                primaryContact.EntityUID = uid;
                SaveContact(primaryContact);
            }
            Db.Execute("UPDATE Entity SET City = c.LocationCity, State = c.State, Zip = c.LocationZip FROM (SELECT * FROM Contact) c WHERE c.UID = Entity.PrimaryContactUID AND Entity.UID = @p0", uid);
            Db.Execute("DELETE FROM EntityTags WHERE EntityUID = @p0", uid);
            foreach (Tag tag in tags)
                Db.Execute("INSERT OR IGNORE INTO EntityTags (EntityUID, TagUID) VALUES (@p0, @p1)", uid, tag.UID);
        }

        private void LogSave(Guid entityUID, Guid userUID, string section, bool added) =>
            Db.Execute("INSERT INTO Activity (UID, EntityUID, Section, ActivityCode, UserUID, ActivityDate, RecordUID, DisplayName) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p1, @p6)",
                Guid.NewGuid(), entityUID, section, added ? "ADD" : "EDIT", userUID, DateTime.Now, added ? "created" : "changed");
    }
}
