/*
 * Shows either a customer search grid or an agency-record search grid, one at a time, and reports
 * which row the user picked. AssignDataSource works out the entity code from the runtime type of
 * the list it gets. It calls SetupControl, which records EntityType and switches the visible grid
 * and its CurrentChanged handler, and then loads the list into that grid. Selection changes in the
 * active grid are copied into SelectedDisplayName and SelectedUID. Search, SetByUID and
 * FocusSearchField forward to VisibleSearchControl, so SetupControl or AssignDataSource must run
 * before them.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Entities;
using System;
using SoldeLin.AgencyRecords.Controls;
using SoldeLin.Customers.Controls;
using SoldeLin.Entity.Interfaces;
using IMSHtml;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SoldeLin.Entity.Controls
{
    public partial class EntityFilterSelectionControl : UserControl
    {
        #region Properties

        public string EntityType { get; set; }

        public string SelectedDisplayName { get; set; }

        public Guid SelectedUID { get; set; }

        public IEntitySearchControl VisibleSearchControl { get; set; }

        #endregion

        #region Events

        public event EventHandler CancelClick;

        public event EventHandler OKClick;
        
        #endregion

        public EntityFilterSelectionControl()
        {
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Returns "C" for a List&lt;CustomerSearchView&gt;, "R" for a
        /// List&lt;AgencyRecordSearchView&gt;, and an empty string for anything else, including
        /// null. In that last case neither grid is set up or loaded, and EntityType keeps its
        /// previous value.
        /// </summary>
        public string AssignDataSource(object dataSource)
        {
            if (dataSource is List<CustomerSearchView>)
            {
                // Setup comes before loading, so the grid that receives the data is already
                // visible and already has its selection handler attached.
                SetupControl("C");

                customerSearchControl1.AssignDataSource(dataSource as List<CustomerSearchView>);

                return "C";
            }

            if (dataSource is List<AgencyRecordSearchView>)
            {
                SetupControl("R");
                
                agencyRecordSearchControl1.AssignDataSource(dataSource as List<AgencyRecordSearchView>);

                return "R";
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Only "C" and "R" change anything in ToggleSearchControl. Any other code is still stored
        /// in EntityType but leaves visibility, handlers and VisibleSearchControl as they were.
        /// </summary>
        public void SetupControl(string entityType)
        {
            EntityType = entityType;
            ToggleSearchControl(entityType);
        }

        /// <summary>
        /// Clears both grids whatever the current entity type, but SelectedDisplayName and
        /// SelectedUID keep their last values.
        /// </summary>
        public void ClearControls()
        {
            agencyRecordSearchControl1.ClearResults();
            customerSearchControl1.ClearResults();
        }

        public void Seach(string value)
        {
            VisibleSearchControl.Search(value);
        }

        public void SetByUID(Guid uid)
        {
            VisibleSearchControl.SetByUID(uid);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Each branch shows one layout item and hides the other. It also detaches the hidden
        /// grid's handler, so only the visible grid can overwrite the selection properties.
        /// </summary>
        private void ToggleSearchControl(string entityType)
        {
            switch (entityType)
            {
                case "C":
                    customersLayoutControlItem.Visibility = LayoutVisibility.Always;
                    // Any earlier instance is removed before adding, so the handler is attached
                    // at most once and -= fully detaches it when switching.
                    customerSearchControl1.CurrentChanged -= CustomerSelectionChanged;
                    customerSearchControl1.CurrentChanged += CustomerSelectionChanged;
                    agencyRecordsLayoutControlItem.Visibility = LayoutVisibility.Never;
                    agencyRecordSearchControl1.CurrentChanged -= AgencyRecordSelectionChanged;
                    VisibleSearchControl = customerSearchControl1;
                    break;
                case "R":
                    customersLayoutControlItem.Visibility = LayoutVisibility.Never;
                    customerSearchControl1.CurrentChanged -= CustomerSelectionChanged;
                    agencyRecordsLayoutControlItem.Visibility = LayoutVisibility.Always;
                    agencyRecordSearchControl1.CurrentChanged -= AgencyRecordSelectionChanged;
                    agencyRecordSearchControl1.CurrentChanged += AgencyRecordSelectionChanged;
                    VisibleSearchControl = agencyRecordSearchControl1;
                    break;
            }
        }

        private void CustomerSelectionChanged(object sender, EventArgs e)
        {
            // Both values are read from the same grid in one handler, so the name and UID always
            // describe the same current row.
            SelectedDisplayName = customerSearchControl1.Selected().DisplayName;
            SelectedUID = customerSearchControl1.SelectedUID();
        }

        private void AgencyRecordSelectionChanged(object sender, EventArgs e)
        {
            SelectedDisplayName = agencyRecordSearchControl1.Selected().DisplayName;
            SelectedUID = agencyRecordSearchControl1.SelectedUID();
        }

        #endregion

        #region Event Wrrappers

        /// <summary>
        /// Re-raises to the host with the original sender but a fresh EventArgs.
        /// </summary>
        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            if (CancelClick != null)
                CancelClick(sender, new EventArgs());
        }

        /// <summary>
        /// The designer also routes GridDoubleClicked from both search grids here, so
        /// double-clicking a row raises OKClick just like the OK button.
        /// </summary>
        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            if (OKClick != null)
                OKClick(sender, new EventArgs());
        }

        #endregion

        #region Focus

        public void FocusSearchField()
        {
            VisibleSearchControl.FirstToFocus.Focus();
        }

        #endregion

        #region Early termination

        /// <summary>
        /// Each designer-created child is disposed explicitly before the components container. Any
        /// exception from these calls is caught and ignored, so base.Dispose still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                customLayoutControl1.Dispose();
                okCancelControl1.Dispose();
                layoutControlGroup1.Dispose();
                layoutControlItem3.Dispose();
                customerSearchControl1.Dispose();
                agencyRecordSearchControl1.Dispose();
                agencyRecordsLayoutControlItem.Dispose();
                customersLayoutControlItem.Dispose();
            }
            catch (Exception)
            {

            }


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
