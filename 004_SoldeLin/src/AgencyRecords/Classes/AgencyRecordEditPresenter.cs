/*
 * Connects an agency-record edit view to the shared edit-presenter base. The constructor stores
 * the view and sets the new, select and save delegates, each of which goes through the thin data
 * service proxy. UpdateView passes the data state and a caption built from the record's display
 * name to the view, then calls the base version.
 */
namespace SoldeLin.AgencyRecords.Classes
{
    using CustomControls;
    using Entities;
    using SoldeLin.AgencyRecords.Interfaces;
    using Proxies;
    using SystemShared;
    using System;

    internal class AgencyRecordEditPresenter : BaseEditPresenter
    {
        /// <summary>
        /// The view and all three delegates are set here. NewMethod ignores the master UID it is
        /// given.
        /// </summary>
        public AgencyRecordEditPresenter(IAgencyRecordEditView view)
        {
            this.CustomerEditView = view;
            this.SplashScreenManager = SoldeLin.Core.Shared.UpdateManager.SplashScreenManager;
            this.NewMethod = masterUID => this.NewAgencyRecord();
            this.SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetAgencyRecord(uid);
            this.SaveMethod = this.SaveAgencyRecord;
        }

        private AgencyRecord NewAgencyRecord()
        {
            AgencyRecord record1 = ProxyManager.ThinDataServiceProxy.NewAgencyRecord();
            // A user with no default agency gets Guid.Empty as AgencyUID, not null.
            record1.AgencyUID = SystemGlobals.User.DefaultAgencyUID ?? Guid.Empty;
            return record1;
        }

        private void SaveAgencyRecord(object agencyRecord)
        {
            // The object is cast to AgencyRecord, so any other type throws InvalidCastException.
            // The current user's UID and true are passed along with the record.
            ProxyManager.ThinDataServiceProxy.SaveAgencyRecord((AgencyRecord)agencyRecord, SystemGlobals.User.UID, true);
        }

        protected override void UpdateView(string uidText)
        {
            // Without an attached view, only the base update runs.
            if (base.HasView)
            {
                this._view.DataState = base.DataState;
                this._view.BuildCaption(this.AgencyRecord.DisplayName, "Agency Record", this.AgencyRecord.DisplayName);
            }
            base.UpdateView(uidText);
        }

        /// <summary>
        /// Returns null when the stored view does not implement IAgencyRecordEditView.
        /// </summary>
        private IAgencyRecordEditView CustomerEditView
        {
            get
            {
                return this._view as IAgencyRecordEditView;
            }
            set
            {
                this._view = value;
            }
        }

        public AgencyRecord AgencyRecord
        {
            get
            {
                return this._entity as AgencyRecord;
            }
        }
    }
}
