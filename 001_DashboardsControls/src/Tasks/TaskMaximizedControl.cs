/*
 * Shows open tasks in a task summary grid. The day and CSR filters and an Assigned To combo are
 * enabled, and the agency, carrier, customer-line, LOB and producer filters are hidden.
 * RefreshData loads task views through DashboardMethods with the current filters, caches them in
 * Tasks and passes them to the base class and the grid, and UpdateControl patches that cache with
 * one changed task. LoadControls fills the Assigned To choices, applies defaults and then saved
 * filters, and runs only once per instance. Changing Assigned To stores the value as the
 * "CustomerType" filter and raises FilterUpdated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Entities;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using SystemShared;

namespace Dashboards.Controls.Tasks
{
    public class TaskMaximizedControl : BaseMaximizedControl
    {
        /// <summary>
        /// Set at the end of LoadControls so later calls skip filling the combo a second time.
        /// </summary>
        private bool _isSetup;
        private System.ComponentModel.IContainer components;
        private SoldeLin.Tasks.Controls.TaskSummaryGridControlRevised taskSummaryGridControlRevised1;
        private DevExpress.XtraBars.BarEditItem assignedToBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox assignedToRepositoryItemComboBox;

        public TaskMaximizedControl()
        {
            InitializeComponent();

            Code = "TASK";
            // The manager's filters read this list before the first load sets it.
            Tasks = new List<TasksView>();
            GridControl = taskSummaryGridControlRevised1;

            taskSummaryGridControlRevised1.SetupForDashboard();

            ToggleFilterAgency(false);
            ToggleFilterCarrier(false);
            ToggleFilterCustomerLine(false);
            ToggleFilterLob(false);
            ToggleFilterProducer(false);
            ToggleFilterDay(true);
            ToggleFilterCsr(true);

            // Runs after InitializeComponent, which sets this to false, so the dashboard grid ends
            // up with double-click turned off.
            taskSummaryGridControlRevised1.DisableDoubleClick = true;
        }

        public List<TasksView> Tasks { get; private set; }

        /// <summary>
        /// Maps the combo text: Customers gives "C", Prospects "P" and Unassigned an empty string;
        /// null, "All", the blank entry or any other text give "All".
        /// </summary>
        public string AssignedToFilter
        {
            get
            {
                if (assignedToBarEditItem.EditValue != null)
                {
                    if (assignedToBarEditItem.EditValue.ToString() == "Customers")
                        return "C";
                    else if (assignedToBarEditItem.EditValue.ToString() == "Prospects")
                        return "P";
                    else if (assignedToBarEditItem.EditValue.ToString() == "Unassigned")
                        return string.Empty;
                }

                return "All";
            }
        }

        public override void RefreshData()
        {
            var dashboardData = DashboardMethods.GetTaskViews(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone);
            RefreshData(dashboardData);
        }

        public override void RefreshData(object data)
        {
            // Tasks holds the very list passed in, so UpdateControl edits the same list the grid
            // last received.
            Tasks = data as List<TasksView>;

            base.RefreshData(data);

            taskSummaryGridControlRevised1.RefreshDashboardData(data);
        }

        public override void UpdateControl(object record)
        {
            var task = record as TasksView;

            if (task == null)
                return;

            // Any entry with the same UID is removed first and the task is added back only when
            // not completed. Example: a task updated to completed is dropped and the list shrinks
            // by one.
            if (Tasks.Any(a => a.UID == task.UID))
                Tasks.RemoveAll(a => a.UID == task.UID);
            
            if(task.IsCompleted == false)
                Tasks.Add(task);

            RefreshData(Tasks);
        }

        public override void LoadControls()
        {
            if (_isSetup)
                return;

            // The blank fifth item is the value ClearFilters sets.
            assignedToRepositoryItemComboBox.Items.Add("All");
            assignedToRepositoryItemComboBox.Items.Add("Customers");
            assignedToRepositoryItemComboBox.Items.Add("Prospects");
            assignedToRepositoryItemComboBox.Items.Add("Unassigned");
            assignedToRepositoryItemComboBox.Items.Add("");

            LoadControls(true, false, true, false, false);

            // Defaults are applied before saved filters so any saved value overrides them.
            SetDefaults();
            LoadSavedDefaults();

            _isSetup = true;
        }

        public override void LoadSavedDefaults()
        {
            base.LoadSavedDefaults();

            // Only the first saved "CustomerType" filter is applied, because the return ends the
            // loop.
            foreach (DashboardFilter filter in SavedFilters)
            {
                if (filter.FilterName == "CustomerType")
                {
                    assignedToBarEditItem.EditValue = filter.FilterValue;
                    return;
                }
            }
        }

        public override void ClearFilters()
        {
            base.ClearFilters();

            assignedToBarEditItem.EditValue = "";
        }

        public override void SetDefaults()
        {
            SetDefaultDay(-1);
            SetDefaultCsr(SystemGlobals.User.UID);
            SetDefaultProducer(null);
            assignedToBarEditItem.EditValue = "All";
        }

        private void taskSummaryGridControlRevised1_CurrentChanged(object sender, EventArgs e)
        {
            var task = taskSummaryGridControlRevised1.Selected();
            // With no selected row, Guid.Empty is passed on.
            UpdateGuid(task != null ? task.UID : Guid.Empty);
        }

        private void TaskMaximizedControl_Load(object sender, EventArgs e)
        {
        }

        private void assignedToBarEditItem_EditValueChanged(object sender, EventArgs e)
        {
            UpdateFilter("CustomerType", assignedToBarEditItem.EditValue);

            if (FilterUpdated != null)
                FilterUpdated(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the handlers attached in InitializeComponent before the components are
            // disposed.
            this.taskSummaryGridControlRevised1.CurrentChanged -= new System.EventHandler(this.taskSummaryGridControlRevised1_CurrentChanged);
            this.assignedToBarEditItem.EditValueChanged -= new System.EventHandler(this.assignedToBarEditItem_EditValueChanged);
            this.Load -= new System.EventHandler(this.TaskMaximizedControl_Load);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the Assigned To item to the inherited bar manager and filter popup menu so it
        /// appears with the other filter items above the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskMaximizedControl));
            this.taskSummaryGridControlRevised1 = new SoldeLin.Tasks.Controls.TaskSummaryGridControlRevised();
            this.assignedToBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.assignedToRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedToRepositoryItemComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // filterBarSubItem
            // 
            this.filterBarSubItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("filterBarSubItem.ImageOptions.Image")));
            // 
            // goToBarSubItem
            // 
            this.goToBarSubItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("goToBarSubItem.ImageOptions.Image")));
            // 
            // filterPopupMenu
            // 
            this.filterPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.assignedToBarEditItem)});
            // 
            // toolBar
            // 
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            // 
            // statusBar
            // 
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.assignedToBarEditItem});
            // 
            // taskSummaryGridControlRevised1
            // 
            this.taskSummaryGridControlRevised1.DataSource = typeof(Entities.TasksView);
            this.taskSummaryGridControlRevised1.DisableDoubleClick = false;
            this.taskSummaryGridControlRevised1.DisableSaveLayout = false;
            this.taskSummaryGridControlRevised1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskSummaryGridControlRevised1.Location = new System.Drawing.Point(0, 57);
            this.taskSummaryGridControlRevised1.Name = "taskSummaryGridControlRevised1";
            this.taskSummaryGridControlRevised1.ParentName = null;
            this.taskSummaryGridControlRevised1.Size = new System.Drawing.Size(738, 232);
            this.taskSummaryGridControlRevised1.TabIndex = 4;
            this.taskSummaryGridControlRevised1.CurrentChanged += new System.EventHandler(this.taskSummaryGridControlRevised1_CurrentChanged);
            // 
            // assignedToBarEditItem
            // 
            this.assignedToBarEditItem.Caption = "Assigned To";
            this.assignedToBarEditItem.Edit = this.assignedToRepositoryItemComboBox;
            this.assignedToBarEditItem.Id = 18;
            this.assignedToBarEditItem.Name = "assignedToBarEditItem";
            this.assignedToBarEditItem.EditValueChanged += new System.EventHandler(this.assignedToBarEditItem_EditValueChanged);
            // 
            // assignedToRepositoryItemComboBox
            // 
            this.assignedToRepositoryItemComboBox.AutoHeight = false;
            this.assignedToRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.assignedToRepositoryItemComboBox.Name = "assignedToRepositoryItemComboBox";
            this.assignedToRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // TaskMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.taskSummaryGridControlRevised1);
            this.Name = "TaskMaximizedControl";
            this.Size = new System.Drawing.Size(738, 314);
            this.Load += new System.EventHandler(this.TaskMaximizedControl_Load);
            this.Controls.SetChildIndex(this.taskSummaryGridControlRevised1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedToRepositoryItemComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
