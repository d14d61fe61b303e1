using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using DevExpress.XtraWaitForm;
using Entities;
using Entities.Constants;
using Entities.Policies;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using SystemShared;

namespace Dashboards.Controls.MonoLinePolicies
{
    /// <summary>
    /// Dashboard manager for monoline policies. It narrows each maximized control's loaded Policies
    /// by that control's filters and reports the result to the control, the preview tile and
    /// DocumentRefreshed.
    /// </summary>
    public class MonolineManager : BaseDashboardManager
    {
        /// <summary>
        /// Stores the latest CustomerPolicies View.
        /// </summary>
        public List<LatestPoliciesView> LatestPoliciesViews { get; set; }

        /// <summary>
        /// Stores a list of Policy Producers.
        /// </summary>
        public List<PolicyProducer> PolicyProducers { get; set; }

        /// <summary>
        /// Subscribes UpdateRecord to UpdateManager.PolicyUpdated, so policy updates reach this
        /// manager while it stays subscribed.
        /// </summary>
        public MonolineManager(MonolineMaximizedControl maximizedControl, MonolinePreviewControl previewControl)
        {
            //Initialize objects
            LatestPoliciesViews = new List<LatestPoliciesView>();
            PolicyProducers = new List<PolicyProducer>();

            //Attach Controls to this Manager
            AddMaximizedControl(maximizedControl);
            // Must be set before the event wiring below. Every visibility check here reads it.
            PreviewControl = previewControl;

            //Attach Preview Control event handlers
            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            //Attach Public Delegates
            UpdateManager.PolicyUpdated += UpdateRecord;
        }
        /// <summary>
        /// Reacts to an update being made to a potential underlying data source. Refreshes only where/when necessary.
        /// </summary>
        /// <param name="value">The ID of the record that was updated. Will be of the Type associated with the manager.</param>
        public override void UpdateRecord(object value)
        {
            // Updates that arrive while the preview is hidden are dropped, not queued.
            if (!PreviewControl.Visibility)
                return;

            // A Guid is queued under "POL", and a LatestPoliciesView triggers a reload and
            // refilter here. Other types are ignored.
            if (value is Guid) //This means a Policy was updated - refresh the Policy View
                DashboardMethods.AddRefreshQueueItem("POL", value);
            else if (value is LatestPoliciesView) //Refresh the data and then the displays
            {
                // The reload must come first, because FilterData reads each control's Policies.
                MaximizedControls.ForEach(c => c.RefreshData());
                MaximizedControls.ForEach(FilterData);
            }
        }

        /// <summary>
        /// Refreshes the manager's underlying data with values from either the Database. Optionally refreshes the 
        /// controls with that data. 
        /// </summary>
        /// <param name="displayData">True if data should both be refreshed and displayed. False if only refresh.</param>
        public override void RefreshData(bool displayData, bool manual = false)
        {
            // A call made during a refresh returns at once and is not run later.
            if (Refreshing)
                return;

            //Don't refresh a dashboard that isn't active.
            if (!PreviewControl.Visibility)
                return;
            
            //Safeguard: Locks refreshing until the current refresh is completed.
            Refreshing = true;

            //Tells the system whether the data should be simply refreshed (FALSE) or the retrieved data should be displayed (TRUE). 
            DisplayData = displayData;

            //Reload the Controls to make sure they are available for use.
            MaximizedControls.ForEach(c => c.LoadControls());

            //Show a waiting screen while the UI is blocked - only on manual refreshes.
            if (manual)
                UpdateManager.ShowWaitForm(@"Refreshing Data", ShowFormOnTopMode.AboveAll);

            //If this is an auto-refresh and the refresh is being called outside of allows timeframe, wait until next interval.
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                // The interlock must be released here, or later calls would all stop at the first
                // check.
                Refreshing = false;
                return;
            }

            //Signal a refresh for Indicator purposes
            DocumentRefreshing?.Invoke(PreviewControl.Code);

            //Refresh all the data from the Server and add/update the View objects.
            try
            {
                //Reload only when called on the primary thread (:DisplayData == true) or on a MANUAL refresh
                if (!DisplayData || manual || (DisplayData && LatestPoliciesViews.Count <= 0))
                    MaximizedControls.ForEach(c => c.RefreshData());

                // Each control is filtered alone, matched to itself by reference.
                MaximizedControls.ForEach(FilterData);

                foreach (var m in MaximizedControls) //Updates the references to Refresh time
                    m.UpdateTimeText();
            }
            catch (Exception e)
            {
                // Exceptions are swallowed so the interlock is released and the wait form is
                // closed below.
                SystemMethods.WriteToEventLog(e);

                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), e, @"There was an error refreshing the Monoline Policy Dashboard.");
            }

            //Cancel the Refreshing interlock.
            Refreshing = false;

            //On manual refreshes, close the wait form.
            if (manual)
                UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Pops one of this Dashboard Manager's Maximized Controls out of the main GUI. Is called from inside HTML links via the DashboardMethods class.
        /// </summary>
        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            //If the object is of the incorrect type, break
            if (!(sender is MonolineMaximizedControl))
                return;

            var dashboardControl = sender as MonolineMaximizedControl;

            //Create and initialize the Maximized Control object
            var newDashboardControl = new MonolineMaximizedControl();
            // The copy is loaded before the source's filters are cloned onto it.
            newDashboardControl.LoadControls();

            //Pass the Filters to the newly created Dashboard
            newDashboardControl.CloneFilters(dashboardControl);

            //Send the Control out to the Base object to do it's thing.
            base.PopOutControl(newDashboardControl);
        }

        /// <summary>
        /// Filters the Source View's data to the specific use of this dashboard.
        /// </summary>
        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            //Filters for this view consists of user filters.
            var filteredMaximizedControls = new List<BaseMaximizedControl>();

            //Get the correct controls.
            if (senderMaximizedControl != null && senderMaximizedControl is MonolineMaximizedControl)
            {
                //Get only the desired control,
                foreach (var d in MaximizedControls)
                {
                    //Perform a reference comparison.
                    if (ReferenceEquals(d, senderMaximizedControl as MonolineMaximizedControl))
                        filteredMaximizedControls.Add(d);
                }
            }
            else //Filter them all!
                filteredMaximizedControls = MaximizedControls;

            // Holds only the sender when it matches, else MaximizedControls itself.
            foreach (var maximizedControl in filteredMaximizedControls) //Filter all the controls?
            {
                //Store the filters we are looking for.
                var csrFilter = maximizedControl.CsrFilter;
                var producerFilter = maximizedControl.ProducerFilter;
                var lineFilter = maximizedControl.GetFilterValue("LOB");
                // A null value skips that filter. LOB, Carrier and Agency values must parse as a
                // Guid, or FormatException is thrown.
                var carrierFilter = maximizedControl.GetFilterValue("Carrier");
                var customerLineFilter = maximizedControl.GetFilterValue("CustomerLine");
                var agencyFilter = maximizedControl.GetFilterValue("Agency");
                // DisplayData false sends out only counts. DocumentRefreshed fires only for
                // PrimaryMaximizedControl.
                var filteredData = new List<LatestPoliciesView>();

                //Initial data (this may not be pulled down yet and will break the first refresh without a null check!)
                LatestPoliciesViews = ((MonolineMaximizedControl) maximizedControl).Policies ?? new List<LatestPoliciesView>();
                // No day range applies here, so every loaded policy reaches the CSR filter. A null
                // Policies gives a zero count.
                LatestPoliciesViews?.ForEach(l => filteredData.Add(l));
                
                //Reconcile CSR change (IF any)
                if (csrFilter != null && filteredData.Any())
                {
                    // csrFilter must hold a boxed Guid, or the cast throws InvalidCastException.
                    filteredData = filteredData.Where(d => d.CSRUID == (Guid)csrFilter).ToList();
                }

                //Apply Line of Business Filter
                if (lineFilter != null)
                {
                    var lineFilterUid = Guid.Parse(lineFilter.ToString());

                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.PolicyLineUID == lineFilterUid).ToList();
                }

                //Apply Carrier Filter
                if (carrierFilter != null)
                {
                    var carrierUID = Guid.Parse(carrierFilter.ToString());

                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CarrierUID == carrierUID).ToList();
                }

                //Apply Customer Line Filter
                if (customerLineFilter != null && !string.IsNullOrEmpty(customerLineFilter.ToString()))
                {
                    // Exact, case-sensitive match. An empty string skips this filter.
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CustomerLine == customerLineFilter.ToString()).ToList();
                }

                //Apply Agency Filter
                if (agencyFilter != null) //A specified Agency
                {
                    // A chosen agency skips the user-agency check. Without one, rows are limited
                    // to SystemGlobals.User.Agencies.
                    var agencyUid = Guid.Parse(agencyFilter.ToString());

                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.AgencyUID == agencyUid).ToList();
                }
                else if (filteredData.Any()) //IF there are records and no agency filter ensure this user has rightes to this agency (should be the same amount as prior)
                    filteredData = filteredData.Where(d => SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();


                //Conditional visualize data
                if (DisplayData)
                    maximizedControl.RefreshData(filteredData);

                //Update the preview control with this maximized controls results.
                if (maximizedControl == PrimaryMaximizedControl)
                    PreviewControl.UpdateControl(filteredData.Count);

                //Through the Queue results of the filtering back to the View
                if (DocumentRefreshed != null && (Equals(maximizedControl, PrimaryMaximizedControl)))
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count); //View results the View.
            }
        }
    }
}
