/*
 * Declares customer-side calls for customers, agency records, contacts and addresses, link groups
 * and activity history. Customers and agency records share one New, Get and Save shape, with the
 * user and a logging flag passed on save, plus tag lists and text search views. Contact and
 * address saves take no user identifier.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.Activities;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of customers, agency records, their contacts and link groups, and the activity list.
    /// </summary>
    public partial interface IThinDataService
    {
        Customer NewCustomer();
        Customer NewCustomerFromAL3Transaction(Guid al3TransactionUID);
        Customer GetCustomer(Guid customerUID);
        void SaveCustomer(Customer customer, Guid userUID, bool logActivity);
        /// <summary>
        /// Takes a contact and an entity type string, and returns a list of strings rather than a
        /// yes-or-no answer.
        /// </summary>
        List<string> GetDuplicateInformation(Contact contact, string entityType);
        List<Tag> GetCustomerTags();
        List<CustomerSearchView> GetCustomerSearchViews(string searchText);

        AgencyRecord NewAgencyRecord();
        AgencyRecord GetAgencyRecord(Guid agencyRecordUID);
        void SaveAgencyRecord(AgencyRecord agencyRecord, Guid userUID, bool logActivity);
        List<Tag> GetAgencyRecordTags();
        List<AgencyRecordSearchView> GetAgencyRecordSearchViews(string searchText);

        EntitySummaryView GetEntitySummary(Guid entityUID);
        ContactSummaryView GetContactSummary(Guid contactUID);
        List<ContactSummaryView> GetContactSummaries(Guid entityUID);
        DriverSummaryView GetDriverSummary(Guid contactUID);
        Contact NewContact(Guid entityUID);
        Contact GetContact(Guid contactUID);
        void SaveContact(Contact contact);
        Address NewAddress(Guid customerUID);
        void SaveAddress(Address address);

        List<LinkGroupDisplay> GetLinkGroupDisplays(Guid customerUID);
        LinkGroup GetLinkGroup(Guid linkGroupUID);
        /// <summary>
        /// Saves a link group together with a customer identifier. NewLink and DeleteLink below
        /// work on the same group and customer pair.
        /// </summary>
        void SaveLinkGroup(LinkGroup linkGroup, Guid customerUID);
        void NewLink(Guid linkGroupUID, Guid customerUID);
        void DeleteLink(Guid linkGroupUID, Guid customerUID);
        /// <summary>
        /// Takes only the group identifier, with no customer or user.
        /// </summary>
        void DeleteLinkGroup(Guid linkGroupUID);

        List<ActivitiesView> GetEntityActivities(Guid entityUID);
        string GetAgencyAddress(Guid agencyUID);
    }
}
