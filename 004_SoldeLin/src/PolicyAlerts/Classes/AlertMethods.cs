/*
 * Static entry points the alert screens call to read, open, re-status, link and save policy
 * alerts. Reads and writes go through the thin and thick data-service proxies, and most
 * user-facing actions sit between UpdateManager.ShowWaitForm and CloseWaitForm. A status change on
 * a view object updates that object in place, then re-fetches the full AlertHeader from the
 * service and saves that, so the saved record is the server copy and not the view. Bulk paths
 * fetch headers for views, match each one to a policy, save them in one call and then raise
 * UpdateManager.AlertUpdated so listeners refresh.
 */
using ActionsShared.Classes;
using Common;
using Entities.PolicyAlerts;
using SoldeLin.Claims.Classes;
using SoldeLin.Core.Shared;
using SoldeLin.Policies.Forms;
using SoldeLin.PolicyAlerts.Forms;
using Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FormManager = SoldeLin.Policies.Classes.FormManager;

namespace SoldeLin.PolicyAlerts.Classes
{
    public static class AlertMethods
    {
        public delegate void AlertUpdatedDelegate(AlertHeadersView headersView);

        /// <summary>
        /// Settable static hook taking an AlertHeadersView; assigning through the property replaces
        /// any handler already stored.
        /// </summary>
        public static AlertUpdatedDelegate AlertUpdated { get; set; }

        #region data methods

        /// <summary>
        /// Both arguments are forwarded unchanged to the reporting service, which does the
        /// filtering.
        /// </summary>
        public static List<AlertHeadersView> GetAlertHeadersViews(List < DashboardFilter> filters, bool includeRead)
        {
            return ProxyManager.ReportingServiceProxy.GetAlertHeadersViews(includeRead, filters);
        }

        public static void GoToCustomer(Guid uid)
        {
            UpdateManager.ShowWaitForm("Displaying Customer");
            SoldeLin.Entity.Classes.FormManager.DisplayEntityPopOut(uid);
            UpdateManager.CloseWaitForm();
        }

        public static void GoToPolicy(Guid uid)
        {
            UpdateManager.ShowWaitForm("Displaying Policy");
            FormManager.DisplayPolicy(uid);
            UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Opens the alert with Show rather than ShowDialog, so the call returns while the form
        /// stays open.
        /// </summary>
        public static void GoToAlert(Guid uid)
        {
            UpdateManager.ShowWaitForm("Displaying Alert");

            var view = new PolicyAlertDisplayForm();
            view.Display(uid);
            view.Show();

            UpdateManager.CloseWaitForm();
        }

        public static AlertHeader GetAlertHeader(Guid uid, string alertType)
        {
            return ProxyManager.ThinDataServiceProxy.GetAlert(uid, alertType);
        }

        /// <summary>
        /// Pinning sets status PIN; unpinning returns the alert to UNRD, not to whatever status it
        /// had before.
        /// </summary>
        public static void PinAlert(AlertHeader header, bool pin)
        {
            UpdateManager.ShowWaitForm("Pinning Alert");

            header.Status = pin ? "PIN" : "UNRD";
            SaveAlert(header);

            UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Updates the caller's view so its grid shows the new code at once, then loads the stored
        /// header by UID and type and saves it through the AlertHeader overload.
        /// </summary>
        public static void PinAlert(AlertHeadersView header, bool pin)
        {
            header.StatusCode = pin ? "PIN" : "UNRD";
            PinAlert(GetAlertHeader(header.UID, header.AlertType), pin);
        }

        /// <summary>
        /// Clearing sets READ; passing false puts the alert back to UNRD.
        /// </summary>
        public static void MarkAlertAsRead(AlertHeader header, bool read)
        {
            UpdateManager.ShowWaitForm("Clearing Alert");

            header.Status = read ? "READ" : "UNRD";
            SaveAlert(header);

            UpdateManager.CloseWaitForm();
        }

        public static void MarkAlertAsRead(AlertHeadersView header, bool read)
        {
            header.StatusCode = read ? "READ" : "UNRD";
            MarkAlertAsRead(GetAlertHeader(header.UID, header.AlertType), read);
        }

        public static void SaveAlert(AlertHeader header)
        {
            ProxyManager.ThinDataServiceProxy.SaveAlert(header);
        }

        /// <summary>
        /// Saves the whole list in one service call and returns its result string; an empty list
        /// skips the call and returns string.Empty, which ProcessAlerts treats the same as success.
        /// </summary>
        public static string SaveAlerts(List<AlertHeader> alertList)
        {
            UpdateManager.ShowWaitForm("Saving Alerts");

            if (alertList.Any())
            {
                string result = ProxyManager.ThinDataServiceProxy.SaveAlerts(alertList);

                foreach (var header in alertList)
                {
                    // Listeners are told once per saved UID, after the batch save, through
                    // UpdateManager's event rather than this class's AlertUpdated.
                    UpdateManager.AlertUpdated?.Invoke(header.UID);
                }

                UpdateManager.CloseWaitForm();
                return result;
            }

            UpdateManager.CloseWaitForm();
            return string.Empty;
        }

        /// <summary>
        /// Overwrites PolicyUID on every header with the thick-service match for its number, line
        /// and NAIC code. Headers change only in memory, so callers must follow with SaveAlerts.
        /// </summary>
        public static void MatchPolicies(List<AlertHeader> alertList)
        {
            UpdateManager.ShowWaitForm("Matching to Policy");

            if (alertList.Any())
            {
                foreach (var header in alertList)
                {
                    header.PolicyUID = ProxyManager.ThickDataServiceProxy.FindMatchingPolicy(header.PolicyNumber, header.PolicyLOB, header.PolicyNAIC, string.Empty, null, true, false);
                }
            }

            UpdateManager.CloseWaitForm();
        }

        public static void AssignAlert(AlertHeadersView headersView)
        {
            var policyForm = new SelectPolicyForm();
            // Only ACTNT gets the Activity Note caption; every other code, not just CLAIM, is
            // captioned Claim.
            string type = headersView.AlertTypeCode == "ACTNT" ? "Activity Note" : "Claim";
            policyForm.Text = string.Format("[Link {0} to Policy]", type);
            policyForm.ShowDialog(false);

            if (policyForm.DialogResult == DialogResult.OK)
            {
                if (policyForm.SelectedPolicyUID.HasValue)
                {
                    // Activity notes are linked directly on the thin service; claims go through
                    // ClaimProcessor as the current user. Other type codes link nothing but still
                    // fire the trigger below.
                    if (headersView.AlertTypeCode == "ACTNT")
                    {
                        ProxyManager.ThinDataServiceProxy.LinkAlert(headersView.UID, policyForm.SelectedPolicyUID.Value);
                    }
                    else if (headersView.AlertTypeCode == "CLAIM")
                    {
                        var claimProcessor = new ClaimProcessor(SystemShared.SystemGlobals.User.UID);
                        claimProcessor.AssignClaim(headersView.UID, policyForm.SelectedPolicyUID, true);
                    }

                    // The trigger is keyed by the chosen policy and customer, and named by the
                    // activity-note type when present, otherwise by the alert type code.
                    var triggerDictionary = TriggerHandler.BuildTriggerDictionary("POL", policyForm.SelectedPolicyUID.GetValueOrDefault());
                    TriggerHandler.FireTrigger(policyForm.SelectedCustomerUID, triggerDictionary, SystemShared.SystemGlobals.User.UID, "ALERT", string.IsNullOrEmpty(headersView.ActivityNoteType) ? headersView.AlertTypeCode : headersView.ActivityNoteType, true);
                }
            }

            // Reached after OK and after cancel, so the dialog is released either way.
            policyForm.Dispose();
        }

        public static void AssignAllAlerts(List<AlertHeadersView> viewList)
        {
            UpdateManager.ShowWaitForm("Assigning All Alerts");

            // Order matters: headers must be matched before SaveAlerts, since matching changes
            // them only in memory.
            List<AlertHeader> headerList = ProxyManager.ThinDataServiceProxy.GetHeadersFromView(viewList);
            MatchPolicies(headerList);
            SaveAlerts(headerList);

            // This final invocation with null follows the per-UID ones already raised inside
            // SaveAlerts.
            UpdateManager.AlertUpdated?.Invoke(null);

            UpdateManager.CloseWaitForm();
        }

        public static void CreateTask(AlertsView view)
        {
            // A missing customer is passed as Guid.Empty rather than null.
            SoldeLin.Notes.Classes.FormManager.NewTask(view.CustomerUID ?? Guid.Empty, null, view);
        }

        public static void CreateTask(Guid uid)
        {
            // Loads the view by UID first, then follows the same path as the overload above.
            AlertsView view = ProxyManager.ThinDataServiceProxy.GetAlertsView(uid);
            SoldeLin.Notes.Classes.FormManager.NewTask(view.CustomerUID ?? Guid.Empty, null, view);
        }

        public static void SaveAlertFileHeaderUid(Guid uid, Guid fileHeaderUID)
        {
            ProxyManager.ThinDataServiceProxy.SaveAlertFileHeaderUid(uid, fileHeaderUID);
        }

        #endregion
    }
}
