/*
 * Drives the hidden-policies dashboard: each maximized control loads its own hidden policy list,
 * and this manager filters that list by line of business, carrier and agency before handing it
 * back to the grid. The filtered count goes to the preview. Policy changes arrive through
 * UpdateManager.PolicyUpdated, either as a Guid queued for later or as a PoliciesView that
 * triggers a reload. RefreshData reloads only when needed and then filters every control, with the
 * Refreshing flag preventing overlapping runs. PoliciesViews is overwritten during filtering and
 * decides whether a later refresh must reload.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities;
using Entities.Constants;
using SoldeLin.Core.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SystemShared;

namespace Dashboards.Controls.Hidden
{
    public class HiddenPolicyManager : BaseDashboardManager
    {
        /// <summary>
        /// Holds the unfiltered list of the last control FilterData processed; RefreshData treats
        /// null or empty as a reason to reload.
        /// </summary>
        public List<PoliciesView> PoliciesViews { get; set; }

        public HiddenPolicyManager(HiddenPolicyMaximizedControl maximizedControl, HiddenPolicyPreviewControl previewControl)
        {
            PoliciesViews = new List<PoliciesView>();

            AddMaximizedControl(maximizedControl);
            PreviewControl = previewControl;

            PreviewControl.MadeVisible += VisibilityChanged;
            PreviewControl.DoubleClicked += HandlePreviewDoubleClick;

            UpdateManager.PolicyUpdated += UpdateRecord;
        }

        /// <summary>
        /// Nothing happens while the preview is hidden. A Guid is queued under "POL". A
        /// PoliciesView makes every control reload from the service, then filters each against
        /// itself, since ForEach passes each control as the sender.
        /// </summary>
        public override void UpdateRecord(object value)
        {
            if (PreviewControl.Visibility == false)
            {
                return;
            }
            if (value is Guid)
            {
                Guid guid = (Guid)value;
                DashboardMethods.AddRefreshQueueItem("POL", guid);
                return;
            }
            if (value is PoliciesView)
            {
                MaximizedControls.ForEach((BaseMaximizedControl c) =>
                {
                    c.RefreshData();
                });
                MaximizedControls.ForEach(FilterData);
            }
        }

        public override void RefreshData(bool displayData, bool manual = false)
        {
            if (Refreshing == true)
            {
                return;
            }
            if (PreviewControl.Visibility == false)
            {
                return;
            }
            Refreshing = true;
            DisplayData = displayData;

            MaximizedControls.ForEach((BaseMaximizedControl c) => { c.LoadControls(); });
            if (manual)
            {
                SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Refreshing Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            }
            else if (IsItWithinTimeFrameForAutoRefresh() == false && DisplayData == false)
            {
                Refreshing = false;
                return;
            }
            if (DocumentRefreshing != null)
            {
                DocumentRefreshing(PreviewControl.Code);
            }
            try
            {
                // Reload when not displaying, on a manual refresh, or when displaying with nothing
                // cached. Example: displayData true, automatic, PoliciesViews holding 3 rows, so
                // there is no reload and the controls' cached lists are just filtered again.
                if (DisplayData == false || manual == true || (DisplayData == true && (PoliciesViews == null || PoliciesViews.Count <= 0)))
                {
                    MaximizedControls.ForEach((BaseMaximizedControl c) => { c.RefreshData(); });
                }
                MaximizedControls.ForEach(FilterData);

                foreach (BaseMaximizedControl m in MaximizedControls)
                {
                    m.UpdateTimeText();
                }
            }
            catch (Exception e)
            {
                SystemMethods.WriteToEventLog(e);
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), e, "There was an error refreshing the Hidden Policy Dashboard.");
            }
            Refreshing = false;
            if (manual)
            {
                SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
            }
        }

        protected override void PopOutControl(BaseMaximizedControl sender)
        {
            if (!(sender is HiddenPolicyMaximizedControl))
            {
                return;
            }
            HiddenPolicyMaximizedControl popControl = sender as HiddenPolicyMaximizedControl;
            HiddenPolicyMaximizedControl newControl = new HiddenPolicyMaximizedControl();
            newControl.LoadControls();
            newControl.CloneFilters(popControl);

            base.PopOutControl(newControl);
        }

        protected override void FilterData(BaseMaximizedControl senderMaximizedControl)
        {
            List<BaseMaximizedControl> affectedControls = new List<BaseMaximizedControl>();
            // A sender of the hidden-policy control type narrows filtering to that control; null
            // or another type filters all of them.
            if (senderMaximizedControl != null && senderMaximizedControl is HiddenPolicyMaximizedControl)
            {
                foreach (BaseMaximizedControl bm in MaximizedControls)
                {
                    if (bm == (senderMaximizedControl as HiddenPolicyMaximizedControl))
                    {
                        affectedControls.Add(bm);
                    }
                }
            }
            else
            {
                affectedControls = MaximizedControls;
            }

            foreach (BaseMaximizedControl maximizedControl in affectedControls)
            {
                int? daysFilter = maximizedControl.DaysFilter;

                Guid? csrUid = maximizedControl.CsrFilter;

                Guid? producerUid = maximizedControl.ProducerFilter;

                object lineFilter = maximizedControl.GetFilterValue("LOB");

                object carrierFilter = maximizedControl.GetFilterValue("Carrier");

                object customerLineFilter = maximizedControl.GetFilterValue("CustomerLine");

                object agencyFilter = maximizedControl.GetFilterValue("Agency");

                List<PoliciesView> filteredData = new List<PoliciesView>();

                // Filtering works on a copy of the control's own list, so the Where steps below
                // leave HiddenPolicies itself untouched.
                PoliciesViews = (maximizedControl as HiddenPolicyMaximizedControl).HiddenPolicies;

                if (PoliciesViews != null)
                {
                    PoliciesViews.ForEach((PoliciesView l) => { filteredData.Add(l); });
                }

                // Filters chain in the order line, carrier, agency. Each value's text must parse
                // as a Guid, otherwise Guid.Parse throws and RefreshData's catch logs it. Once the
                // list is empty, the remaining Where steps are skipped.
                if (lineFilter != null)
                {
                    Guid lineUid = Guid.Parse(lineFilter.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.PolicyLineUID == lineUid).ToList();
                    }
                }
                if (carrierFilter != null)
                {
                    Guid carrierUid = Guid.Parse(carrierFilter.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.CarrierUID == carrierUid).ToList();
                    }
                }
                if (agencyFilter != null)
                {
                    Guid agencyUid = Guid.Parse(agencyFilter.ToString());
                    if (filteredData.Any())
                    {
                        filteredData = filteredData.Where(d => d.AgencyUID == agencyUid).ToList();
                    }
                }
                else if (filteredData.Any())
                {
                    filteredData = filteredData.Where(d => SystemGlobals.User.Agencies.Any(a => a.UID == d.AgencyUID)).ToList();
                }

                if (DisplayData == true)
                {
                    maximizedControl.RefreshData(filteredData);
                }
                // Only the primary control's filtered count goes to the preview and to document
                // listeners.
                if (maximizedControl == PrimaryMaximizedControl)
                {
                    PreviewControl.UpdateControl(filteredData.Count);
                }
                if (DocumentRefreshed != null && maximizedControl == PrimaryMaximizedControl)
                {
                    DocumentRefreshed(PreviewControl.Code, filteredData.Count);
                }
            }
        }
    }
}
