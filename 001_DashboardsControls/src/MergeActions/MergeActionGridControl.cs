/*
 * Shows MergeActionView rows in a read-only grid built on BaseGridControl. Customer name, type,
 * run date, description and the sent flag are visible, while the id columns are bound but hidden.
 * Selected returns the current row through the base class's generic lookup, and GoToEntity uses
 * that row's EntityUID to open a customer pop-out.
 */
using CustomControls;
using DevExpress.XtraGrid.Columns;
using Entities;
using Entities.Merge;
using SoldeLin.Entity.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.MergeActions
{
    public class MergeActionGridControl : BaseGridControl, IGoTo
    {
        private IContainer components;
        private GridColumn colUID;
        private GridColumn colEntityUID;
        private GridColumn colEntityName;
        private GridColumn colRecordUID;
        private GridColumn colRecordType;
        private GridColumn colRecordTypeDescription;
        private GridColumn colRunDate;
        private GridColumn colDescription;
        private GridColumn colSent;

        public MergeActionGridControl()
        {
            InitializeComponent();
        }

        public MergeActionView Selected()
        {
            return base.Selected<MergeActionView>();
        }
        
        public void GoToEntity()
        {
            UpdateManager.ShowWaitForm("Opening Customer");
            // The wait form stays up while the pop-out is being opened and is closed once the call
            // returns.
            FormManager.DisplayCustomerPopOut(Selected().EntityUID);
            UpdateManager.CloseWaitForm();
        }

        public void GoToRecord()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.colUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordTypeDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRunDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSent = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Merge.MergeActionView);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUID,
            this.colEntityUID,
            this.colEntityName,
            this.colRecordUID,
            this.colRecordType,
            this.colRecordTypeDescription,
            this.colDescription,
            this.colRunDate,
            this.colSent});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // colUID
            // 
            this.colUID.FieldName = "UID";
            this.colUID.Name = "colUID";
            // 
            // colEntityUID
            // 
            this.colEntityUID.FieldName = "EntityUID";
            this.colEntityUID.Name = "colEntityUID";
            // 
            // colEntityName
            // 
            this.colEntityName.Caption = "Customer";
            this.colEntityName.FieldName = "EntityName";
            this.colEntityName.Name = "colEntityName";
            this.colEntityName.Visible = true;
            this.colEntityName.VisibleIndex = 0;
            // 
            // colRecordUID
            // 
            this.colRecordUID.FieldName = "RecordUID";
            this.colRecordUID.Name = "colRecordUID";
            // 
            // colRecordType
            // 
            this.colRecordType.FieldName = "RecordType";
            this.colRecordType.Name = "colRecordType";
            // 
            // colRecordTypeDescription
            // 
            this.colRecordTypeDescription.Caption = "Type";
            this.colRecordTypeDescription.FieldName = "RecordTypeDescription";
            this.colRecordTypeDescription.Name = "colRecordTypeDescription";
            this.colRecordTypeDescription.Visible = true;
            this.colRecordTypeDescription.VisibleIndex = 1;
            // 
            // colRunDate
            // 
            this.colRunDate.Caption = "Date Created";
            this.colRunDate.DisplayFormat.FormatString = "d";
            this.colRunDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colRunDate.FieldName = "RunDate";
            this.colRunDate.Name = "colRunDate";
            this.colRunDate.Visible = true;
            this.colRunDate.VisibleIndex = 2;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            // 
            // colSent
            // 
            this.colSent.FieldName = "Sent";
            this.colSent.Name = "colSent";
            this.colSent.Visible = true;
            this.colSent.VisibleIndex = 8;
            // 
            // MergeActionGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.Merge.MergeActionView);
            this.Name = "MergeActionGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
