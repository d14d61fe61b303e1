/*
 * Opens agency-record edit forms, either for a new record or for an existing one, and hands tag
 * selection off to the tags module. Each form gets the shared form manager control and the
 * caller's refresh callback before it loads its data.
 */
namespace SoldeLin.AgencyRecords.Classes
{
    using CustomControls;
    using Entities;
    using SoldeLin.AgencyRecords.Forms;
    using SoldeLin.Core.Shared;
    using Proxies;
    using System;

    public static class FormManager
    {
        /// <summary>
        /// FMC and the callback are assigned before New, so the form already has them while it
        /// creates the record. The method returns the UID that New produces.
        /// </summary>
        public static Guid NewAgencyRecord(Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            AgencyRecordEditForm form1 = new AgencyRecordEditForm();
            form1.FMC = FMC;
            form1.RefreshCallbackMethod = refreshMethod;
            Guid uid = form1.New();
            form1.Show();
            // Only a new-record form is brought to the front; an edit form is only shown.
            form1.BringToFront();
            return uid;
        }

        public static bool SelectTags(TrackableCollection<Tag> tags)
        {
            // Passes the caller's tags together with the full set of agency record tags fetched
            // from the proxy.
            return SoldeLin.Tags.Classes.FormManager.SelectTags(tags, ProxyManager.ThinDataServiceProxy.GetAgencyRecordTags());
        }

        /// <summary>
        /// Always returns true. The form is shown without waiting, so the result says nothing about
        /// whether anything was saved.
        /// </summary>
        public static bool EditAgencyRecord(Guid agencyRecordUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            AgencyRecordEditForm form1 = new AgencyRecordEditForm();
            form1.FMC = FMC;
            form1.RefreshCallbackMethod = refreshMethod;
            form1.Edit(agencyRecordUID);
            form1.Show();
            return true;
        }

        public static FormManagerControl FMC
        {
            get
            {
                return UpdateManager.FMC;
            }
        }
    }
}
