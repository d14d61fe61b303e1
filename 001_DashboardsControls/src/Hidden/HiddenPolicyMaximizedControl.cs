/*
 * Shows hidden policies in a grid and lets a user unhide one or all of them from a context menu.
 * Data comes in through RefreshData, which fetches with the current filter settings. It stores the
 * list both as HiddenPolicies and as the grid source, and HiddenPolicyManager reads HiddenPolicies
 * back to filter it. Unhiding calls the data service, clears the local Hidden flag, sends a "POL"
 * switchboard message and passes the change to UpdateManager.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Dashboards.Controls.Shared;
using DevExpress.XtraBars;
using Entities;
using Proxies;
using System.ComponentModel;
using System.Collections.Generic;
using System;
using SystemShared;
using System.Linq;

namespace Dashboards.Controls.Hidden
{
    public partial class HiddenPolicyMaximizedControl : BaseMaximizedControl
    {
        public List<PoliciesView> HiddenPolicies { get; private set; }

        /// <summary>
        /// Enables only the carrier, agency and line-of-business filters, the three that
        /// HiddenPolicyManager applies, and makes the policy grid the base control's grid.
        /// </summary>
        public HiddenPolicyMaximizedControl()
        {
            this.InitializeComponent();
            GridControl = this.policyGridControl1;
            this.policyGridControl1.CurrentChanged += new System.EventHandler(this.policyGridControl1_CurrentChanged);
            
            Code = "HDDN";
            ToggleFilterCarrier(true);
            ToggleFilterAgency(true);
            ToggleFilterCsr(false);
            ToggleFilterCustomerLine(false);
            ToggleFilterDay(false);
            ToggleFilterLob(true);
            ToggleFilterProducer(false);
        }

        public override void RefreshData()
        {
            var loadedData = DashboardMethods.GetHiddenPoliciesViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone);
            RefreshData(loadedData);
        }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            // Data that is not a List<PoliciesView> leaves both HiddenPolicies and the grid source
            // null.
            policyGridControl1.DataSource = HiddenPolicies = data as List<PoliciesView>;
        }

        public override void UpdateControl(object record)
        {
            PoliciesView policy = record as PoliciesView;
            if (policy == null)
            {
                return;
            }
            // Any record with the same UID is removed and the new one appended, so an updated
            // policy moves to the end of the list before the grid is rebound.
            if (HiddenPolicies.Any(a => a.UID == policy.UID))
            {
                HiddenPolicies.RemoveAll(a => a.UID == policy.UID);
            }
            HiddenPolicies.Add(policy);
            RefreshData(HiddenPolicies);
        }

        public override void LoadControls()
        {
            // Set-up runs once and later calls return. Defaults are set before the saved defaults
            // load, so saved values win.
            if (IsSetup)
            {
                return;
            }

            LoadControls(false, true, false, false, false);

            SetDefaults();
            LoadSavedDefaults();

            IsSetup = true;
        }

        public override void SetDefaults()
        {
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultPolicyLine(null);
        }

        private void policyGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            if (policyGridControl1.Selected() == null)
            {
                // With no row selected, the control reports Guid.Empty as its current record.
                UpdateGuid(Guid.Empty);
                return;
            }
            UpdateGuid(policyGridControl1.Selected().UID);
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (policyGridControl1.Selected() == null)
            {
                return;
            }
            // Unhide the selected policy: the service call with false, the local Hidden flag
            // cleared, then the switchboard message and UpdateManager pass the change on to other
            // listeners.
            ProxyManager.ThinDataServiceProxy.HidePolicy(policyGridControl1.Selected().UID, false);
            PoliciesView policyUpdate = policyGridControl1.Selected();
            policyUpdate.Hidden = false;
            SoldeLin.Core.Shared.Globals.MessageSwitchboard.SendMessage("POL", policyGridControl1.Selected().UID, SystemGlobals.ApplicationUID,false);
            SoldeLin.Core.Shared.UpdateManager.UpdatePolicy(policyUpdate);
        }

        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Walks the grid's whole list; the designer sets this menu item never visible. Each
            // policy reaches UpdateManager by UID rather than as the view object.
            foreach (PoliciesView p in policyGridControl1.DataSource as List<PoliciesView>)
            {
                ProxyManager.ThinDataServiceProxy.HidePolicy(p.UID, false);
                p.Hidden = false;
                SoldeLin.Core.Shared.Globals.MessageSwitchboard.SendMessage("POL", p.UID, SystemGlobals.ApplicationUID, false);
                SoldeLin.Core.Shared.UpdateManager.UpdatePolicy(p.UID);
            }    
        }

        private void hidePopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // The context menu is cancelled unless the user has policy rights that also allow
            // delete.
            e.Cancel = !SystemGlobals.User.Profile.HasPolicyRights || !SystemGlobals.User.Profile.PolicyRights.AllowDelete;
        }
    }
}
