using CustomControls;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SoldeLin.PolicyAlerts.Controls
{
    public class AlertGridControl : BaseGridControl, Core.Shared.IGoTo
    {
        private List<Entities.PolicyAlerts.AlertHeadersView> _originAlertHeadersViews;
        private int _filterDays;
        private string _filterType;
        private string _filterStatus;
        private Classes.RefreshHelper _refreshHelper;
        private bool _isSetUp;
        public Classes.Constants.DelegatePopOutPolicy PopOutPolicy { get; set; }
        public Classes.Constants.DelegatePopOutEntity PopOutEntity { get; set; }
        public Classes.Constants.DelegatePopOutAlert PopOutAlert { get; set; }
        public event EventHandler AlertSelected;

        public AlertGridControl()
        {
            InitializeComponent();
            _refreshHelper = new Classes.RefreshHelper(gridView, "UID");
            _isSetUp = false;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                colAlertType.Dispose();
                colImportStamp.Dispose();
                colUserName.Dispose();
                colPolicyNumber.Dispose();
                colPolicyNAIC.Dispose();
                colPolicyLOB.Dispose();
                colInsuredName.Dispose();
                assignToolStripMenuItem.Dispose();
                assignClearFromListToolStripMenuItem.Dispose();
                newTaskToolStripMenuItem.Dispose();
                toolStripSeparator2.Dispose();
                pinToolStripMenuItem.Dispose();
                markAsReadToolStripMenuItem.Dispose();
                toolStripSeparator1.Dispose();
                goToCustomerToolStripMenuItem.Dispose();
                goToPolicyToolStripMenuItem.Dispose();
                colAssigned.Dispose();
                colStatus.Dispose();
                repositoryItemImageComboBox1.Dispose();
                colUID.Dispose();
                colAssignedCustomer.Dispose();
                colAssignedPolicy.Dispose();
                colType.Dispose();
                _originAlertHeadersViews = null;
                _refreshHelper = null;
            }
            catch (Exception)
            { }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        new private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertGridControl));
            this.colAlertType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImportStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyNAIC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyLOB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInsuredName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.assignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignClearFromListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.goToCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToPolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colAssigned = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.colUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignedCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAssignedPolicy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.PolicyAlerts.AlertHeadersView);
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
            this.gridControl.Size = new System.Drawing.Size(693, 329);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAlertType,
            this.colStatus,
            this.colImportStamp,
            this.colType,
            this.colInsuredName,
            this.colPolicyNumber,
            this.colPolicyNAIC,
            this.colPolicyLOB,
            this.colUserName,
            this.colAssigned,
            this.colUID,
            this.colAssignedCustomer,
            this.colAssignedPolicy});
            this.gridView.GroupCount = 1;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAlertType, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colStatus, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colImportStamp, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colInsuredName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // colAlertType
            // 
            this.colAlertType.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout))));
            this.colAlertType.AppearanceHeader.Options.UseFont = true;
            this.colAlertType.FieldName = "AlertType";
            this.colAlertType.Name = "colAlertType";
            this.colAlertType.Visible = true;
            this.colAlertType.VisibleIndex = 0;
            // 
            // colImportStamp
            // 
            this.colImportStamp.FieldName = "ImportStamp";
            this.colImportStamp.Name = "colImportStamp";
            this.colImportStamp.Visible = true;
            this.colImportStamp.VisibleIndex = 1;
            // 
            // colUserName
            // 
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            // 
            // colPolicyNumber
            // 
            this.colPolicyNumber.FieldName = "PolicyNumber";
            this.colPolicyNumber.Name = "colPolicyNumber";
            this.colPolicyNumber.Visible = true;
            this.colPolicyNumber.VisibleIndex = 4;
            // 
            // colPolicyNAIC
            // 
            this.colPolicyNAIC.FieldName = "PolicyNAIC";
            this.colPolicyNAIC.Name = "colPolicyNAIC";
            this.colPolicyNAIC.Visible = true;
            this.colPolicyNAIC.VisibleIndex = 5;
            // 
            // colPolicyLOB
            // 
            this.colPolicyLOB.FieldName = "PolicyLOB";
            this.colPolicyLOB.Name = "colPolicyLOB";
            this.colPolicyLOB.Visible = true;
            this.colPolicyLOB.VisibleIndex = 6;
            // 
            // colInsuredName
            // 
            this.colInsuredName.FieldName = "InsuredName";
            this.colInsuredName.Name = "colInsuredName";
            this.colInsuredName.Visible = true;
            this.colInsuredName.VisibleIndex = 3;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assignToolStripMenuItem,
            this.assignClearFromListToolStripMenuItem,
            this.newTaskToolStripMenuItem,
            this.toolStripSeparator2,
            this.pinToolStripMenuItem,
            this.markAsReadToolStripMenuItem,
            this.toolStripSeparator1,
            this.goToCustomerToolStripMenuItem,
            this.goToPolicyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 170);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // assignToolStripMenuItem
            // 
            this.assignToolStripMenuItem.Name = "assignToolStripMenuItem";
            this.assignToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.assignToolStripMenuItem.Text = "Assign";
            this.assignToolStripMenuItem.Click += new System.EventHandler(this.assignToolStripMenuItem_Click);
            // 
            // assignClearFromListToolStripMenuItem
            // 
            this.assignClearFromListToolStripMenuItem.Name = "assignClearFromListToolStripMenuItem";
            this.assignClearFromListToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.assignClearFromListToolStripMenuItem.Text = "Assign && Hide";
            this.assignClearFromListToolStripMenuItem.Click += new System.EventHandler(this.assignClearFromListToolStripMenuItem_Click);
            // 
            // newTaskToolStripMenuItem
            // 
            this.newTaskToolStripMenuItem.Name = "newTaskToolStripMenuItem";
            this.newTaskToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.newTaskToolStripMenuItem.Text = "New Task";
            this.newTaskToolStripMenuItem.Click += new System.EventHandler(this.newTaskToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // pinToolStripMenuItem
            // 
            this.pinToolStripMenuItem.Name = "pinToolStripMenuItem";
            this.pinToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.pinToolStripMenuItem.Text = "Pin";
            this.pinToolStripMenuItem.Click += new System.EventHandler(this.pinToolStripMenuItem_Click);
            // 
            // markAsReadToolStripMenuItem
            // 
            this.markAsReadToolStripMenuItem.Name = "markAsReadToolStripMenuItem";
            this.markAsReadToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.markAsReadToolStripMenuItem.Text = "Hide";
            this.markAsReadToolStripMenuItem.Click += new System.EventHandler(this.markAsReadToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // goToCustomerToolStripMenuItem
            // 
            this.goToCustomerToolStripMenuItem.Name = "goToCustomerToolStripMenuItem";
            this.goToCustomerToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.goToCustomerToolStripMenuItem.Text = "Go To Customer";
            this.goToCustomerToolStripMenuItem.Click += new System.EventHandler(this.goToCustomerToolStripMenuItem_Click);
            // 
            // goToPolicyToolStripMenuItem
            // 
            this.goToPolicyToolStripMenuItem.Name = "goToPolicyToolStripMenuItem";
            this.goToPolicyToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.goToPolicyToolStripMenuItem.Text = "Go To Policy";
            this.goToPolicyToolStripMenuItem.Click += new System.EventHandler(this.goToPolicyToolStripMenuItem_Click);
            // 
            // colAssigned
            // 
            this.colAssigned.FieldName = "Assigned";
            this.colAssigned.Name = "colAssigned";
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colStatus.FieldName = "StatusCode";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.FixedWidth = true;
            this.colStatus.OptionsColumn.ShowCaption = false;
            this.colStatus.OptionsFilter.AllowFilter = false;
            this.colStatus.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 0;
            this.colStatus.Width = 20;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Pinned", "PIN", 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Unread", "UNRD", 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Read", "READ", 2)});
            this.repositoryItemImageComboBox1.LargeImages = this.imageList;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Pin.png");
            this.imageList.Images.SetKeyName(1, "Unpin.png");
            this.imageList.Images.SetKeyName(2, "Unpin_Blue.png");
            // 
            // colUID
            // 
            this.colUID.Caption = "UID";
            this.colUID.FieldName = "UID";
            this.colUID.Name = "colUID";
            // 
            // colAssignedCustomer
            // 
            this.colAssignedCustomer.Caption = "Assigned Customer";
            this.colAssignedCustomer.FieldName = "AssignedToCustomer";
            this.colAssignedCustomer.Name = "colAssignedCustomer";
            this.colAssignedCustomer.Visible = true;
            this.colAssignedCustomer.VisibleIndex = 7;
            // 
            // colAssignedPolicy
            // 
            this.colAssignedPolicy.Caption = "Assigned Policy";
            this.colAssignedPolicy.FieldName = "AssignedToPolicyNumber";
            this.colAssignedPolicy.Name = "colAssignedPolicy";
            this.colAssignedPolicy.Visible = true;
            this.colAssignedPolicy.VisibleIndex = 8;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "ActivityNoteType";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 2;
            // 
            // AlertGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.PolicyAlerts.AlertHeadersView);
            this.DisableSaveLayout = false;
            this.GridContextMenu = this.contextMenuStrip1;
            this.Name = "AlertGridControl";
            this.CurrentChanged += new System.EventHandler(this.AlertGridControl_CurrentChanged);
            this.DataSourceAssigned += new System.EventHandler(this.AlertGridControl_DataSourceAssigned);
            this.Controls.SetChildIndex(this.gridControl, 0);
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        public Entities.PolicyAlerts.AlertHeadersView Selected()
        {
            return base.Selected<Entities.PolicyAlerts.AlertHeadersView>();
        }

        public void GoToEntity()
        {
            if (Selected() != null)
            {
                if (Selected().CustomerUID.HasValue)
                {
                    Entity.Classes.FormManager.DisplayCustomerPopOut(Selected().CustomerUID.GetValueOrDefault());
                }
            }
        }

        public void GoToRecord()
        {
            Classes.AlertMethods.GoToAlert(Selected().UID);
        }

        public void ExpandAllGroups()
        {
            gridView.ExpandAllGroups();
        }

        public void AlertUpdated(Entities.PolicyAlerts.AlertHeadersView view)
        {
            if (Classes.AlertMethods.AlertUpdated != null)
            {
                Classes.AlertMethods.AlertUpdated(view);
            }
        }

        public void FilterData(List<Entities.PolicyAlerts.AlertHeadersView> originalList, int days, string type, string status)
        {
            _originAlertHeadersViews = originalList;
            _filterDays = days;
            _filterStatus = status;
            _filterType = type;
            FilterData();
        }

        public void FilterData(int days)
        {
            _filterDays = days;
            FilterData();
        }
        private void FilterData()
        {
            Core.Shared.UpdateManager.ShowWaitForm("Filtering Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            List<Entities.PolicyAlerts.AlertHeadersView> sourceList = new List<Entities.PolicyAlerts.AlertHeadersView>();
            _originAlertHeadersViews.ForEach(o => sourceList.Add(o));
            if (_filterDays > 0)
            {
                sourceList = _originAlertHeadersViews.Where(o => (DateTime.Now.Date.Subtract(o.ImportStamp.Date)).Days <= _filterDays).ToList();
            }
            if (!string.IsNullOrEmpty(_filterStatus) && _filterStatus == "UNRD")
            {
                if (sourceList.Any())
                {
                    sourceList = sourceList.Where(s => s.StatusCode == _filterStatus).ToList();
                }
                else
                {
                    sourceList = sourceList.Where(s => s.StatusCode == _filterStatus).ToList();
                }
            }
            if (!string.IsNullOrEmpty(_filterType))
            {
                if (sourceList.Any())
                {
                    sourceList = sourceList.Where(s => s.AlertTypeCode == _filterType).ToList();
                }
                else
                {
                    sourceList = sourceList.Where(s => s.AlertTypeCode == _filterType).ToList();
                }

            }
            foreach (Entities.PolicyAlerts.AlertHeadersView p in _originAlertHeadersViews.Where(o => o.StatusCode == "PIN"))
            {
                if (!sourceList.Any(s => s.UID == p.UID))
                {
                    sourceList.Add(p);
                }
            }
            _refreshHelper.SaveViewInfo();
            DataSource = sourceList;
            _refreshHelper.LoadViewInfo();
            Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void UpdateMenuItems()
        {
            Entities.PolicyAlerts.AlertHeadersView alert = Selected();
            if (alert == null)
            {
                return;
            }
            assignToolStripMenuItem.Visible = !alert.Assigned;
            assignClearFromListToolStripMenuItem.Visible = !alert.Assigned;
            goToCustomerToolStripMenuItem.Visible = alert.Assigned;
            goToPolicyToolStripMenuItem.Visible = alert.Assigned;
            toolStripSeparator1.Visible = alert.Assigned;
            pinToolStripMenuItem.Text = (alert.StatusCode == "PIN") ? "Unpin" : "Pin";
            markAsReadToolStripMenuItem.Text = (alert.StatusCode == "UNRD") ? "Hide" : "Unhide";
            markAsReadToolStripMenuItem.Visible = (alert.StatusCode != "PIN");
        }

        private void goToCustomerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PopOutEntity != null)
            {
                if (Selected().CustomerUID.HasValue)
                {
                    PopOutEntity(Selected().CustomerUID.GetValueOrDefault());
                    return;
                }
            }
            if (Selected().CustomerUID.HasValue)
            {
                GoToEntity();
            }
        }

        private void goToPolicyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PopOutPolicy != null)
            {
                if (Selected().PolicyUID.HasValue)
                {
                    PopOutPolicy(Selected().PolicyUID.GetValueOrDefault());
                    return;
                }
            }
            if (Selected().PolicyUID.HasValue)
            {
                Policies.Classes.FormManager.DisplayPolicy(Selected().PolicyUID.GetValueOrDefault());
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            UpdateMenuItems();
            e.Cancel = Selected() == null;
        }

        private void AlertGridControl_CurrentChanged(object sender, EventArgs e)
        {
            UpdateMenuItems();
            if (AlertSelected != null)
            {
                AlertSelected(sender, e);
            }
        }

        private void pinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Classes.AlertMethods.PinAlert(Selected(), !(pinToolStripMenuItem.Text.Contains("Un")));
        }

        private void markAsReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Classes.AlertMethods.MarkAlertAsRead(Selected(), Selected().StatusCode == "UNRD");
        }

        private void assignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Classes.AlertMethods.AssignAlert(Selected());
        }

        private void gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {

        }

        private void assignClearFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Classes.AlertMethods.AssignAlert(Selected());
            Classes.AlertMethods.MarkAlertAsRead(Selected(), Selected().StatusCode == "UNRD");
        }

        private void newTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Classes.AlertMethods.CreateTask(Selected().UID);
        }

        private void AlertGridControl_DataSourceAssigned(object sender, EventArgs e)
        {
            if (!IsEmpty() && !_isSetUp)
            {
                ExpandAllGroups();
                _isSetUp = true;
            }
        }

        private System.ComponentModel.IContainer components;
        private GridColumn colAlertType;
        private GridColumn colImportStamp;
        private GridColumn colUserName;
        private GridColumn colPolicyNumber;
        private GridColumn colPolicyNAIC;
        private GridColumn colPolicyLOB;
        private GridColumn colInsuredName;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem goToCustomerToolStripMenuItem;
        private ToolStripMenuItem goToPolicyToolStripMenuItem;
        private GridColumn colAssigned;
        private ToolStripMenuItem assignToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem pinToolStripMenuItem;
        private ToolStripMenuItem markAsReadToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private GridColumn colStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private ImageList imageList;
        private GridColumn colUID;
        private GridColumn colAssignedCustomer;
        private GridColumn colAssignedPolicy;
        private GridColumn colType;
        private ToolStripMenuItem assignClearFromListToolStripMenuItem;
        private ToolStripMenuItem newTaskToolStripMenuItem;
    }
}
