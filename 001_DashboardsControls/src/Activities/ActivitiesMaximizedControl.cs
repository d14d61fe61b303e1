/*
 * Grid view of activity rows, used as a maximized dashboard control. RefreshData() queries today's
 * rows with the current filters and hands them to RefreshData(object). That method records the
 * count, toggles the empty placeholder and binds the list as both Activities and the grid source.
 * The manager later reads Activities and passes filtered lists back through the same method.
 * LoadControls sets up the filter bar once, and the go-to-entity button follows whether the
 * selected row links to an entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Entities;
using Entities.Activities;

using Common.DataHelpers;

using SoldeLin.Activities.Controls;

using DashboardMethods = Dashboards.Classes.DashboardMethods;
using SystemShared;
using Entities.Constants;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using CustomControls;

namespace Dashboards.Controls.Activities
{
    public partial class ActivitiesMaximizedControl : BaseMaximizedControl
    {
        public ActivitiesMaximizedControl()
        {
            this.InitializeComponent();
            this.GridControl = this.activityGridControl1;
            this.activityGridControl1.CurrentChanged += CurrentItemChanged;

            this.Code = "ACTV";
        }

        public override void RefreshData()
        {
            List<ActivitiesView> activities = DashboardMethods.GetActivitiesViews(DateTime.Today, this.ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone);

            this.RefreshData(activities);
        }

        /// <summary>
        /// Data that is not a list gives a count of 0 and shows no empty placeholder. Data that is
        /// not a List&lt;ActivitiesView&gt; leaves Activities and the grid source null.
        /// </summary>
        public override void RefreshData(object data)
        {
            IList list = data as IList;
            this.DataCount = list != null ? list.Count : 0;

            this.ShowEmptyControl(data is IList && !((data as IList).Count > 0));

            this.activityGridControl1.DataSource = this.Activities = data as List<ActivitiesView>;
        }

        /// <summary>
        /// Replaces by UID: any row with the same UID is removed and the new one is appended at the
        /// end. A null record is ignored, and Activities must already be set by an earlier
        /// RefreshData.
        /// </summary>
        public override void UpdateControl(object record)
        {
            ActivitiesView activity = record as ActivitiesView;

            if (activity == null) return;

            if (this.Activities.Any(a => a.UID == activity.UID))
            {
                this.Activities.RemoveAll(a => a.UID == activity.UID);
            }

            this.Activities.Add(activity);

            this.RefreshData(this.Activities);
        }

        /// <summary>
        /// IsSetup makes this run once per control. Saved defaults load after SetDefaults, so they
        /// take precedence.
        /// </summary>
        public override void LoadControls()
        {
            if (this.IsSetup) return;

            base.LoadControls(true, false, false, false, true);

            this.ToggleFilterDay(true);
            this.ToggleFilterAgency(false);
            this.ToggleFilterCarrier(false);
            this.ToggleFilterCustomerLine(false);
            this.ToggleFilterLob(false);
            this.ToggleFilterProducer(false);
            this.ToggleGoToRecord(false, true);
            this.ToggleFindButton(SystemGlobals.User.Profile.HasAdminRights);

            this.SetDefaults();
            this.LoadSavedDefaults();

            this.IsSetup = true;
        }

        public override void ClearFilters()
        {
            this.SetDefaultAgency(null);
            this.SetDefaultCarrier(null);
            this.SetDefaults();
            this.SetDefaultCustomerLine(string.Empty);
            this.SetDefaultPolicyLine(null);
            this.SetDefaultProducer(null);
        }

        /// <summary>
        /// Day -1 means today only in the manager's filter. Users without admin rights are pinned
        /// to their own UID and the CSR filter is hidden, so they see only their own activities.
        /// </summary>
        public override void SetDefaults()
        {
            base.SetDefaultDay(-1);

            if (SystemGlobals.User.Profile.HasAdminRights)
            {
                base.SetDefaultCsr(null);
            }
            else
            {
                base.SetDefaultCsr(SystemGlobals.User.UID);
                base.ToggleFilterCsr(false);
            }
        }

        /// <summary>
        /// Go-to-entity is enabled only when a row is selected and its EntityUID is not empty.
        /// </summary>
        private void CurrentItemChanged(object sender, EventArgs e)
        {
            if (this.activityGridControl1.Selected() == null || this.activityGridControl1.Selected().EntityUID == Guid.Empty)
            {
                this.ToggleGoToEntity(false);
            }
            else
            {
                this.ToggleGoToEntity(true);
            }
        }

        protected override void GridSourceAssigned(object sender, EventArgs e)
        {
            base.GridSourceAssigned(sender, e);

            if (!this.activityGridControl1.IsEmpty() && this.activityGridControl1.Selected().EntityUID != Guid.Empty)
            {
                this.ToggleGoToEntity(true);
            }
            else
            {
                this.ToggleGoToEntity(false);
            }
        }
    }
}
