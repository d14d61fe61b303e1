/*
 * Keeps a renewal preview tile and one or more maximized renewal controls in step, reloading each
 * maximized control's renewed policies and narrowing them by its filters. RefreshData guards
 * against overlapping runs with the Refreshing flag, asks each control to reload when needed, then
 * calls FilterData(null) so every control is filtered. FilterData copies a control's
 * RenewedPolicies and applies the days, CSR, line, carrier, customer line and agency filters in
 * turn. When DisplayData is set, the rows go back to the control, and the primary control's count
 * goes to the preview and the DocumentRefreshed event. Policy changes arrive through UpdateRecord
 * and are ignored while the preview is hidden.
 */
using DevExpress.XtraWaitForm;
using Entities;
using Entities.Policies;
using SoldeLin.Core.Shared;
using ReportEntities.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Dashboards.Classes.DashboardMethods;
using static SystemShared.SystemGlobals;
using static SystemShared.SystemMethods;
using DC = Dashboards.Controls.Renewals;

namespace Dashboards.Controls.Renewals
{
    public class RenewalManager : Dashboards.Classes.BaseDashboardManager
    {
        #region Properties
        /// <summary>
        /// Reassigned in FilterData to the RenewedPolicies list of the control being processed, so
        /// after a full pass it holds the last control's list; RefreshData uses its emptiness to
        /// decide whether cached data exists.
        /// </summary>
        public List<LatestPoliciesView> LatestPoliciesViews { get; set; }
        public List<PolicyProducer> PolicyProducers { get; set; }
        #endregion

        /// <summary>
        /// Both lists start empty rather than null; subscribing to PolicyUpdated routes every
        /// policy change from UpdateManager into UpdateRecord.
        /// </summary>
        public RenewalManager(DC.RenewalMaximizedControl maximizedControl, DC.RenewalPreviewControl previewControl)
        {
            LatestPoliciesViews = new List<Entities.Policies.LatestPoliciesView>();
            PolicyProducers = new List<PolicyProducer>();
            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;
            PreviewControl.MadeVisible += new EventHandler(VisibilityChanged);
            PreviewControl.DoubleClicked += new EventHandler(HandlePreviewDoubleClick);
            UpdateManager.PolicyUpdated += new Entities.Constants.UpdateRecordDelegate(UpdateRecord);
        }

        /// <summary>
        /// A Guid queues a "POL" refresh item, while a LatestPoliciesView means the edit was made
        /// on screen, so controls only reload and re-filter; values of any other type are ignored.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            /* If this document isn't being previewed, need to ignore it as this will be refreshed when shown. */
            if (!PreviewControl.Visibility) return;

            if (value is Guid)
            {
                AddRefreshQueueItem("POL", value);
            }
            else if (value is LatestPoliciesView)
            {
                /* They changed values on the screen, it should be updated already, just refresh. */
                MaximizedControls.ForEach(c =>
                {
                    c.RefreshData();
                });
                // Each call passes a non-null control, so FilterData handles only that one control
                // per call.
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            /* Prevent the same manager from being refreshed twice at the same time */
            if (Refreshing) return;

            /* If this document isn't being previewed, need to ignore it as this will be refreshed when shown. */
            if (!PreviewControl.Visibility) return;

            // Refreshing must be reset on every exit path below, otherwise the first guard would
            // block all later refreshes.
            Refreshing = true;
            DisplayData = displayData;
            MaximizedControls.ForEach(c =>
            {
                c.LoadControls();
            });

            // A manual refresh always proceeds behind a wait form; an automatic refresh that isn't
            // displaying data stops here when outside the auto-refresh time frame.
            if (manual)
            {
                UpdateManager.ShowWaitForm("Refreshing Data", ShowFormOnTopMode.AboveParent);
            }
            else if (!IsItWithinTimeFrameForAutoRefresh() && !DisplayData)
            {
                Refreshing = false;
                return;
            }

            if (this.DocumentRefreshing != null)
            {
                DocumentRefreshing(PreviewControl.Code);
            }

            try
            {
                /* I pulled this out of the if statement above due to filter changes trigger a manual refresh. */
                if (!DisplayData || manual || (DisplayData && (LatestPoliciesViews == null || LatestPoliciesViews.Count <= 0)))
                {
                    MaximizedControls.ForEach(c => c.RefreshData());
                    MaximizedControls.ForEach(c => FilterData(c));
                }

                /* Filter the data from the maximized controls and display the result on the preview.
                 * If the displayData value is false, the cached value in the maximized controls is used.
                 * If the displayData value is true, the values displayed on the maximized controls is used.
                 * The preview control is only updated when the preview screen is displayed, otherwise it
                 * is set to hidden to avoid processing. */
                FilterData(null);

                /* Update time text on the maximized controls */
                foreach (var mc in MaximizedControls)
                {
                    mc.UpdateTimeText();
                }

            }
            catch (Exception ex)
            {
                ex.WriteToEventLog();
                EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), ex, "There was an error refreshing the Renewal Dashboard.");
            }
            Refreshing = false;

            if (manual)
            {
                UpdateManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// Builds a fresh control that copies the sender's filters instead of moving the sender;
        /// senders of other control types are ignored.
        /// </summary>
        protected override void PopOutControl(Dashboards.Controls.Base.BaseMaximizedControl sender)
        {
            if (!(sender is RenewalMaximizedControl)) return;
            RenewalMaximizedControl senderMaximizedControl = (RenewalMaximizedControl)sender;
            RenewalMaximizedControl maximizedControl = new RenewalMaximizedControl();
            maximizedControl.LoadControls();
            maximizedControl.CloneFilters(senderMaximizedControl);

            base.PopOutControl(maximizedControl);
        }

        protected override void FilterData(Dashboards.Controls.Base.BaseMaximizedControl senderMaximizedControl)
        {
            List<Dashboards.Controls.Base.BaseMaximizedControl> controlsToProcess = new List<Dashboards.Controls.Base.BaseMaximizedControl>();
            // A sender that is not in MaximizedControls leaves the list empty, so nothing is
            // filtered or reported.
            if (senderMaximizedControl != null && senderMaximizedControl is RenewalMaximizedControl)
            {
                foreach (var mc in MaximizedControls)
                {
                    if (mc == (senderMaximizedControl as RenewalMaximizedControl))
                    {
                        controlsToProcess.Add(mc);
                    }
                }
            }
            else controlsToProcess = MaximizedControls;

            foreach (var mc in controlsToProcess)
            {
                // DaysFilter 0 means no date limit, -1 means expiring today only, and a positive n
                // keeps expirations from today through today plus n, inclusive; e.g. 30 drops
                // already-expired policies and those beyond 30 days.
                int days = mc.DaysFilter;
                Guid? csr = mc.CsrFilter;
                var producer = mc.ProducerFilter;
                var lob = mc.GetFilterValue("LOB");
                var carrier = mc.GetFilterValue("Carrier");
                var customerLine = mc.GetFilterValue("CustomerLine");
                var agency = mc.GetFilterValue("Agency");
                // Filtering works on this copy, so the Where calls below never alter the control's
                // own RenewedPolicies list.
                var filteredData = new List<LatestPoliciesView>();
                LatestPoliciesViews = (mc as RenewalMaximizedControl).RenewedPolicies;
                if (LatestPoliciesViews != null)
                {
                    LatestPoliciesViews.ForEach(l =>
                    {
                        filteredData.Add(l);
                    });
                }

                if (days != 0)
                {
                    if (days == -1)
                    {
                        filteredData = filteredData.Where(l => l.ExpirationDate.Date == DateTime.Today).ToList();
                    }
                    else
                    {
                        DateTime date = DateTime.Today.AddDays(days);
                        filteredData = filteredData.Where(l => l.ExpirationDate.Date >= DateTime.Today && l.ExpirationDate.Date <= date).ToList();
                    }
                }

                if (csr != null && filteredData.Any())
                {
                    filteredData = filteredData.Where(d => d.CSRUID == csr.Value).ToList();
                }

                if (lob != null)
                {
                    // Guid.Parse throws FormatException when the filter value's text is not a
                    // Guid.
                    Guid lineFilter = Guid.Parse(lob.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.PolicyLineUID == lineFilter).ToList();
                    }
                }

                if (carrier != null)
                {
                    Guid carrierFilter = Guid.Parse(carrier.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.CarrierUID == carrierFilter).ToList();
                    }
                }

                // Customer line is compared as text; an empty value is treated as no filter.
                if (customerLine != null && !string.IsNullOrEmpty(customerLine.ToString()))
                {
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.CustomerLine == customerLine.ToString()).ToList();
                    }
                }

                // With no agency chosen, rows are limited to agencies of the signed-in user; a
                // chosen agency is matched directly without that check.
                if (agency != null)
                {
                    Guid agencyFilter = Guid.Parse(agency.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.AgencyUID == agencyFilter).ToList();
                    }
                }
                else
                {
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => SystemShared.SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();
                    }
                }

                // When DisplayData is false the control's grid is left unchanged and only the
                // count below is reported.
                if (DisplayData)
                {
                    mc.RefreshData(filteredData);
                }
                // Only the primary control drives the preview count and the DocumentRefreshed
                // notification, which carries the preview code and the filtered row count.
                if (mc == PrimaryMaximizedControl)
                {
                    PreviewControl.UpdateControl(filteredData.Count);
                }
                if (DocumentRefreshed != null && mc == PrimaryMaximizedControl)
                {
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
                }
            }
        }

    }
}
