namespace SoldeLin.Schedules.Controls
{
	#region Namespaces
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #region Dev Express
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraScheduler.Native;
    #endregion
	#endregion

	public partial class VehicleScheduleGridControl
	{
        #region Methods
        private void InitializeComponent()
        {
            this.colPolicyUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyTermUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRiskUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMake = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlateNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Risks.Views.VehicleSchedule);
            // 
            // gridControl
            // 
            this.gridControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseClick);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPolicyUID,
            this.colPolicyTermUID,
            this.colRiskUID,
            this.colCustomerUID,
            this.gridColumn3,
            this.colMake,
            this.colModel,
            this.colYear,
            this.colVIN,
            this.colPolicyNumber,
            this.colPlateNumber,
            this.gridColumn1,
            this.gridColumn2});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // colPolicyUID
            // 
            this.colPolicyUID.FieldName = "PolicyUID";
            this.colPolicyUID.Name = "colPolicyUID";
            // 
            // colPolicyTermUID
            // 
            this.colPolicyTermUID.FieldName = "PolicyTermUID";
            this.colPolicyTermUID.Name = "colPolicyTermUID";
            // 
            // colRiskUID
            // 
            this.colRiskUID.FieldName = "RiskUID";
            this.colRiskUID.Name = "colRiskUID";
            // 
            // colCustomerUID
            // 
            this.colCustomerUID.FieldName = "CustomerUID";
            this.colCustomerUID.Name = "colCustomerUID";
            // 
            // colVIN
            // 
            this.colVIN.FieldName = "VIN";
            this.colVIN.Name = "colVIN";
            this.colVIN.OptionsColumn.AllowEdit = false;
            this.colVIN.OptionsColumn.ReadOnly = true;
            this.colVIN.Visible = true;
            this.colVIN.VisibleIndex = 5;
            // 
            // colYear
            // 
            this.colYear.FieldName = "Year";
            this.colYear.Name = "colYear";
            this.colYear.OptionsColumn.AllowEdit = false;
            this.colYear.OptionsColumn.ReadOnly = true;
            this.colYear.Visible = true;
            this.colYear.VisibleIndex = 4;
            // 
            // colMake
            // 
            this.colMake.FieldName = "Make";
            this.colMake.Name = "colMake";
            this.colMake.OptionsColumn.AllowEdit = false;
            this.colMake.OptionsColumn.ReadOnly = true;
            this.colMake.Visible = true;
            this.colMake.VisibleIndex = 2;
            // 
            // colModel
            // 
            this.colModel.FieldName = "Model";
            this.colModel.Name = "colModel";
            this.colModel.OptionsColumn.AllowEdit = false;
            this.colModel.OptionsColumn.ReadOnly = true;
            this.colModel.Visible = true;
            this.colModel.VisibleIndex = 3;
            // 
            // colPlateNumber
            // 
            this.colPlateNumber.FieldName = "PlateNumber";
            this.colPlateNumber.Name = "colPlateNumber";
            this.colPlateNumber.OptionsColumn.AllowEdit = false;
            this.colPlateNumber.OptionsColumn.ReadOnly = true;
            this.colPlateNumber.Visible = true;
            this.colPlateNumber.VisibleIndex = 7;
            // 
            // colPolicyNumber
            // 
            this.colPolicyNumber.FieldName = "PolicyNumber";
            this.colPolicyNumber.Name = "colPolicyNumber";
            this.colPolicyNumber.OptionsColumn.AllowEdit = false;
            this.colPolicyNumber.OptionsColumn.ReadOnly = true;
            this.colPolicyNumber.Visible = true;
            this.colPolicyNumber.VisibleIndex = 6;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "#";
            this.gridColumn3.FieldName = "CompanyVehicleNumber";
            this.gridColumn3.MaxWidth = 30;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 20;
            // 
            // VehicleScheduleGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.Risks.Views.VehicleSchedule);
            this.Name = "VehicleScheduleGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



        #region Properties
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn colPolicyUID;
		private DevExpress.XtraGrid.Columns.GridColumn colPolicyTermUID;
		private DevExpress.XtraGrid.Columns.GridColumn colRiskUID;
		private DevExpress.XtraGrid.Columns.GridColumn colCustomerUID;
		private DevExpress.XtraGrid.Columns.GridColumn colVIN;
		private DevExpress.XtraGrid.Columns.GridColumn colYear;
		private DevExpress.XtraGrid.Columns.GridColumn colMake;
		private DevExpress.XtraGrid.Columns.GridColumn colModel;
		private DevExpress.XtraGrid.Columns.GridColumn colPlateNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colPolicyNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        #endregion

    }
}
