/*
 * Shows the latest new-business policies in a grid and keeps that grid in step with filter
 * refreshes and single-record updates. The constructor gives the designer-built grid to the base
 * class as GridControl and tags the control with the code "NBS". RefreshData fetches a list using
 * the current filters and passes it to RefreshData(object), which stores the list in Policies and
 * binds that same instance to the grid. UpdateControl edits Policies in place and then rebinds
 * through the same path. LoadControls runs its setup once, applying built-in defaults before saved
 * ones.
 */
namespace Dashboards.Controls.NewBusiness {
    #region Using Directives

    using Base;

    using Classes;

    using Entities.Policies;

    using Shared;

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    #endregion Using Directives

    public partial class NewBusinessMaximizedControl : BaseMaximizedControl {

        #region Properties

        // + ----------------------------------------------------------------------------------------- + \\
        // + Properties

        #region Policies

        // + -------------------- + \\
        // + Policies

        public List<LatestPoliciesView> Policies { get; private set; }

        #endregion Policies

        #endregion Properties

        #region  Constructor

            // + ----------------------------------------------------------------------------------------- + \\
            // + Constructor

        public NewBusinessMaximizedControl() {
            InitializeComponent();
            // InitializeComponent must run first, since it creates policyGridControl1; before that
            // call this would hand over null.
            GridControl = policyGridControl1;
            Code =  "NBS";
            policyGridControl1.ToggleEffectiveDateColumn(true);
        }

        #endregion  Constructor

        #region Methods

        // + ----------------------------------------------------------------------------------------- + \\
        // + Methods

        #region Refresh Data

        // + -------------------- + \\
        // + Refresh Data

        public override void RefreshData() {
            // The filters are converted on every call, so each fetch reflects the current filter
            // selections.
            var list = DashboardMethods.GetNewBusinessLatestPoliciesViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone);
            RefreshData(list);
        }

        public override void RefreshData(object data) {
            base.RefreshData(data);
            // If data is not a List of LatestPoliciesView, the as-cast yields null, and both
            // Policies and the grid's DataSource become null.
            policyGridControl1.DataSource = Policies = data as List<LatestPoliciesView>;
        }

        #endregion

        #region UpdateControl

        // + -------------------- + \\
        // + UpdateControl

        public override void UpdateControl(object record) {

            var policy = record as LatestPoliciesView;
            if (policy == null) { return;  }

            // This drops any existing entry with the same UID before appending, so an updated
            // record moves to the end of the list rather than appearing twice.
            if (Policies.Any(a=>a.UID == policy.UID)) {
                Policies.RemoveAll(a=>a.UID == policy.UID);
            }

            Policies.Add(policy);            
            // Rebinding the same list pushes the in-place change to the grid.
            RefreshData(Policies);
        }

        #endregion UpdateControl

        #region Control Setup

        public override void LoadControls() {
            // Later calls return at once, so setup and default loading happen only once.
            if (IsSetup) { return; }

            LoadControls(false, true, false, false, false);

            // SetDefaults runs before LoadSavedDefaults, so anything the second call sets is
            // applied over these built-in values.
            SetDefaults();
            LoadSavedDefaults();

            IsSetup = true;
        }

        public override void SetDefaults() {
            SetDefaultDay(30);
            SetDefaultCsr(null);
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultCustomerLine(null);
            SetDefaultCustomerLine(string.Empty);

            // Admins get no producer default, users with a default producer get that producer, and
            // everyone else gets their default CSR, which replaces the null CSR set above.
            if (SystemShared.SystemGlobals.User.Profile.HasAdminRights) {
                SetDefaultProducer(null);
            }
            else if (SystemShared.SystemGlobals.User.DefaultProducerUID != null) {
                SetDefaultProducer(SystemShared.SystemGlobals.User.DefaultProducerUID);
            }
            else {
                SetDefaultCsr(SystemShared.SystemGlobals.User.DefaultCSRUID);
            }
        }

        #endregion Control Setup

        #endregion Methods

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing);
        }

        #endregion Dispose
    }
}
