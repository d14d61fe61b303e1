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

namespace Dashboards.Controls.NewBusiness
{
    /// <summary>
    /// Dashboard manager for single-line policies. It reads each maximized control's loaded
    /// Policies and narrows them by that control's filters. The result goes to the control, the
    /// preview tile count and the DocumentRefreshed listeners.
    /// </summary>
    public class NewBusinessManager : BaseDashboardManager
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
        /// Subscribes UpdateRecord to UpdateManager.PolicyUpdated, so every policy update reaches
        /// this manager while it stays subscribed.
        /// </summary>
        public NewBusinessManager(NewBusinessMaximizedControl maximizedControl, NewBusinessPreviewControl previewControl)
        {
            //Initialize objects
            LatestPoliciesViews = new List<LatestPoliciesView>();
            PolicyProducers = new List<PolicyProducer>();

            //Attach Controls to this Manager
            AddMaximizedControl(maximizedControl);
            // The preview control must be assigned before its events are wired below, and every
            // visibility check in this class reads it.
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

            // A Guid goes to the refresh queue under the "POL" key, and a LatestPoliciesView
            // forces a full reload and refilter here. Any other value type is ignored.
            if (value is Guid) //This means a Policy was updated - refresh the Policy View
                DashboardMethods.AddRefreshQueueItem("POL", value);
            else if (value is LatestPoliciesView) //Refresh the data and then the displays
            {
                // The reload must run before filtering, because FilterData reads each control's
                // Policies.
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
            // Overlapping calls return at once instead of waiting, so a refresh requested during a
            // refresh does not run.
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
                // The interlock must be released on this early exit, or every later call would
                // stop at the first check.
                Refreshing = false;
                return;
            }

            //Signal a refresh for Indicator purposes
            DocumentRefreshing?.Invoke(PreviewControl.Code);

            //Refresh all the data from the Server and add/update the View objects.
            try
            {
                //Reload only when called on the primary thread (:DisplayData == true) or on a MANUAL refresh
                if (!DisplayData || manual || (DisplayData && (LatestPoliciesViews == null || LatestPoliciesViews.Count <= 0)))
                    MaximizedControls.ForEach(c => c.RefreshData());

                // Each control is passed to FilterData as the sender, so each pass filters only
                // that control, matched by reference.
                MaximizedControls.ForEach(FilterData);

                foreach (var m in MaximizedControls) //Updates the references to Refresh time
                    m.UpdateTimeText();
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed so that the interlock below is still released
                // and the wait form is closed.
                SystemMethods.WriteToEventLog(e);

                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), e, @"There was an error refreshing the New Business Dashboard.");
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
            if (!(sender is NewBusinessMaximizedControl))
                return;

            var dashboardControl = sender as NewBusinessMaximizedControl;

            //Create and initialize the Maximized Control object
            var newDashboardControl = new NewBusinessMaximizedControl();
            // The copy is loaded before CloneFilters runs. The source control is only read, and
            // the copy is what the base class receives.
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
            if (senderMaximizedControl != null && senderMaximizedControl is NewBusinessMaximizedControl)
            {
                //Get only the desired control,
                foreach (var d in MaximizedControls)
                {
                    //Perform a reference comparison.
                    if (ReferenceEquals(d, senderMaximizedControl as NewBusinessMaximizedControl))
                        filteredMaximizedControls.Add(d);
                }
            }
            else //Filter them all!
                filteredMaximizedControls = MaximizedControls;

            // With a matching sender this list holds just that control. Otherwise it is
            // MaximizedControls itself, not a copy.
            foreach (var maximizedControl in filteredMaximizedControls) //Filter all the controls?
            {
                //Store the filters we are looking for.
                var daysFilter = maximizedControl.DaysFilter;
                var csrFilter = maximizedControl.CsrFilter;
                var producerFilter = maximizedControl.ProducerFilter;
                // A null filter value skips that filter. LOB, Carrier and Agency values must parse
                // as a Guid, or Guid.Parse throws FormatException.
                var lineFilter = maximizedControl.GetFilterValue("LOB");
                var carrierFilter = maximizedControl.GetFilterValue("Carrier");
                var customerLineFilter = maximizedControl.GetFilterValue("CustomerLine");
                var agencyFilter = maximizedControl.GetFilterValue("Agency");
                // DisplayData false sends out only counts. UpdateControl and DocumentRefreshed run
                // only for PrimaryMaximizedControl.
                var filteredData = new List<LatestPoliciesView>();

                //Initial data (this may not be pulled down yet and will break the first refresh without a null check!)
                LatestPoliciesViews = ((NewBusinessMaximizedControl) maximizedControl).Policies;
                // Copies the control's list so the steps below build new lists instead of changing
                // it. A null Policies leaves filteredData empty and the count zero.
                LatestPoliciesViews?.ForEach(l => filteredData.Add(l));

                //Reconcile Interval change (IF any)
                if (daysFilter != 0)
                {
                    // 0 means no day range and -1 means today only. A positive n keeps effective
                    // dates from n days ago through today. With n = 7 and today the 10th, the 3rd
                    // to the 10th pass, eight days in all, and future dates never pass.
                    if (daysFilter == -1) //This is "DAILY" Interval
                        filteredData = filteredData.Where(l => l.EffectiveDate.Date == DateTime.Today).ToList();
                    else //Strip data by relative days
                    {
                        var cutoffDate = DateTime.Today.AddDays(-daysFilter);
                        filteredData = filteredData.Where(l => l.EffectiveDate.Date <= DateTime.Today && l.EffectiveDate.Date >= cutoffDate).ToList();
                    }
                }

                //Reconcile CSR change (IF any)
                if (csrFilter != null && filteredData.Any())
                {
                    // The cast requires csrFilter to hold a boxed Guid. Any other type throws
                    // InvalidCastException.
                    filteredData = filteredData.Where(d => d.CSRUID == (Guid) csrFilter).ToList();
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
                    // Exact, case-sensitive match on the filter's string form. An empty string
                    // skips the filter.
                    if (filteredData.Any())
                        filteredData = filteredData.Where(d => d.CustomerLine == customerLineFilter.ToString()).ToList();
                }

                //Apply Agency Filter
                if (agencyFilter != null) //A specified Agency
                {
                    // With an agency chosen, only that agency is kept and the user's agencies are
                    // not checked. With none, rows are limited to agencies in
                    // SystemGlobals.User.Agencies.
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
