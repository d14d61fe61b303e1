/*
 * Shows the display fields of a report for one dataset in a read-only grid, and lets callers add,
 * delete and save them. SetupControl loads a field list, drops repeated field names, sets each
 * alias and binds the result. It also raises ItemAdded for every row, as AddField does, and
 * DeleteField raises ItemDeleted, so a listening control can keep its own list in step.
 * _datasetCode, _fieldsList and the cached _fieldItems are shared state set by SetupControl, so
 * call it before AddField, SaveFields or any alias lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using Entities;
using Reports.Shared.Classes;
using ReportEntities.Reports;

namespace Reports.Shared.Controls
{
    public class FieldsAddDeleteGridControl : CustomControls.BaseAddDeleteGridControl
    {
        private string _datasetCode;
        private List<string> _fieldsList;
        /// <summary>
        /// Alias lookup items for the current dataset, built lazily by AddAlias; null means they
        /// are rebuilt on the next lookup.
        /// </summary>
        private List<Item> _fieldItems;

        public delegate void ItemDeletedDelegate(Item item);

        /// <summary>
        /// Invoked after a row is removed; a null value means nobody listens and the call is
        /// skipped.
        /// </summary>
        public ItemDeletedDelegate ItemDeleted;

        public delegate void ItemAddedDelegate(Item item);

        public ItemAddedDelegate ItemAdded;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Yields null while the binding source holds anything other than a
        /// List&lt;ReportDisplayField&gt;, such as the design-time type set in InitializeComponent.
        /// </summary>
        public List<ReportDisplayField> ReportDisplayFields { get { return bindingSource.DataSource as List<ReportDisplayField>; } }

        public FieldsAddDeleteGridControl()
        {
            InitializeComponent();

            ShowDeleteButton = false;

        }

        public ReportDisplayField Selected()
        {
            return Selected<ReportDisplayField>();
        }

        public void SetupControl(string datasetCode, Report report, List<string> fieldsList)
        {
            _fieldsList = fieldsList;
            // The category's result dataset loads the report's saved fields (the category's stock
            // fields when it has none saved for that dataset); any other dataset loads its own stock fields.
            List<ReportDisplayField> reportFields = DatasourceMethods.GetDisplayFields(report.UID, report.CategoryUID);
            // All is true for an empty list, so an empty result for the result dataset still takes
            // this branch.
            if (datasetCode == UtilityMethods.GetCategory(report.CategoryUID.GetValueOrDefault()).ResultCode && reportFields.All(f => f.DatasetCode == datasetCode))
            {
                SetupControl(datasetCode, reportFields, fieldsList);
            }
            else
            {
                SetupControl(datasetCode, DatasourceMethods.GetDisplayFields(datasetCode, false, true), fieldsList);
            }


        }

        public void SetupControl(string datasetCode, List<ReportDisplayField> displayFields, List<string> fieldsList)
        {

            // The alias cache belongs to one dataset, so switching dataset drops it and AddAlias
            // rebuilds it.
            if (_datasetCode != datasetCode)
            {
                _fieldItems = null;
               
            }
            _fieldsList = fieldsList;

            _datasetCode = datasetCode;

            var newFields = new List<ReportDisplayField>();

            foreach (var displayField in displayFields)
            {
                // Fields not tied to a report get a fresh UID with change tracking off, so
                // assigning it is not tracked as a change.
                if(displayField.ReportUID == Guid.Empty)
                {
                    displayField.ChangeTracker.ChangeTrackingEnabled = false;
                    displayField.UID = Guid.NewGuid();
                    displayField.ChangeTracker.ChangeTrackingEnabled = true;
                }

                // The first field with a given FieldName wins, so [A, B, A] becomes [A, B].
                if (!newFields.Any(t => t.FieldName == displayField.FieldName))
                    newFields.Add(displayField);
            }

            displayFields = newFields;

            AddAliases(displayFields);

            DataSource = null;
            DataSource = displayFields;

            // Raised once per bound field, after binding, with the alias as description and the
            // field name as value.
            foreach (var displayField in displayFields)
            {
                if (ItemAdded != null)
                    ItemAdded(new Item(displayField.AliasFieldName, displayField.FieldName));
            }
        }

        public void SaveFields(Guid reportUID)
        {
            DatasourceMethods.SaveDisplayFields(ReportDisplayFields, reportUID, _datasetCode);
        }

        public void AddFields(List<Item> items)
        {
            foreach(var item in items)
            {
                AddField(item);
            }
        }

        public void AddField(Item item)
        {
            // The new row is filled only when the current item after AddNew is a
            // ReportDisplayField, but ItemAdded fires in either case.
            AddNew();
            if (bindingSource.Current is ReportDisplayField)
            {
                (bindingSource.Current as ReportDisplayField).DatasetCode = _datasetCode;
                (bindingSource.Current as ReportDisplayField).DisplayInSearch = false;
                (bindingSource.Current as ReportDisplayField).DistinctField = false;
                (bindingSource.Current as ReportDisplayField).FieldName = item.Value.ToString();
                (bindingSource.Current as ReportDisplayField).AliasFieldName = item.Description;
                (bindingSource.Current as ReportDisplayField).Locked = false;
                (bindingSource.Current as ReportDisplayField).ReportUID = Guid.Empty;
                (bindingSource.Current as ReportDisplayField).UID = Guid.NewGuid();
            }

            if (ItemAdded != null)
                ItemAdded(item);
        }

        public void DeleteFields()
        {
            if (!(bindingSource.DataSource as List<ReportDisplayField>).Any())
                return;

            // Walking from the end keeps the indices still to visit valid as rows are removed.
            for (int i = (bindingSource.DataSource as List<ReportDisplayField>).Count - 1; i >= 0 ; i--)
            {
                DeleteField((bindingSource.DataSource as List<ReportDisplayField>)[i]);
            }

        }

        public void DeleteField(ReportDisplayField field)
        {

            bindingSource.Remove(field);

            // The event item takes the same alias and name shape as the ones ItemAdded receives.
            var item = new Item(field.AliasFieldName, field.FieldName);


            if (ItemDeleted != null)
                ItemDeleted(item);
        }

        public void FocusRow()
        {
            gridView.Focus();
        }

        private void AddAliases(List<ReportDisplayField> displayFields)
        {
            foreach(var displayField in displayFields)
            {
                AddAlias(displayField);
            }
        }

        private void AddAlias(ReportDisplayField displayField)
        {

            // Built from _fieldsList and _datasetCode, which SetupControl assigns before it calls
            // AddAliases.
            if (_fieldItems == null)
                _fieldItems = DisplayMethods.BuildFieldItems(_fieldsList, _datasetCode,false,true);

            var item = _fieldItems.FirstOrDefault(f => f.Value.ToString() == displayField.FieldName);

            // With no matching item the raw name is shown, so field "X" with no entry displays as
            // "X".
            displayField.AliasFieldName = item == null ? displayField.FieldName : item.Description;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the alias column is visible, rows are sorted by SequenceNumber ascending, the add
        /// and delete buttons are hidden and only the sequence buttons are shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.colAliasFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatasetCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSequenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDistinctField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplayInSearch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReportUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChangeTracker = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // addDeleteToolbarControl
            // 
            this.addDeleteToolbarControl.EnableAddButton = false;
            this.addDeleteToolbarControl.EnableDeleteButton = false;
            this.addDeleteToolbarControl.Location = new System.Drawing.Point(204, 0);
            this.addDeleteToolbarControl.ShowAddButton = false;
            this.addDeleteToolbarControl.ShowDeleteButton = false;
            this.addDeleteToolbarControl.ShowSequenceButtons = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(ReportEntities.Reports.ReportDisplayField);
            // gridControl
            // 
            this.gridControl.Size = new System.Drawing.Size(204, 129);
            // 
            // gridView
            // 
            this.gridView.ActiveFilterEnabled = false;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAliasFieldName,
            this.colUID,
            this.colDatasetCode,
            this.colFieldName,
            this.colSequenceNumber,
            this.colDistinctField,
            this.colLocked,
            this.colDisplayInSearch,
            this.colReportUID,
            this.colReport,
            this.colChangeTracker});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSequenceNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colAliasFieldName
            // 
            this.colAliasFieldName.FieldName = "AliasFieldName";
            this.colAliasFieldName.Name = "colAliasFieldName";
            this.colAliasFieldName.OptionsColumn.AllowEdit = false;
            this.colAliasFieldName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colAliasFieldName.OptionsColumn.ReadOnly = true;
            this.colAliasFieldName.OptionsColumn.ShowCaption = false;
            this.colAliasFieldName.OptionsFilter.AllowAutoFilter = false;
            this.colAliasFieldName.OptionsFilter.AllowFilter = false;
            this.colAliasFieldName.Visible = true;
            this.colAliasFieldName.VisibleIndex = 0;
            // 
            // colUID
            // 
            this.colUID.FieldName = "UID";
            this.colUID.Name = "colUID";
            this.colUID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colDatasetCode
            // 
            this.colDatasetCode.FieldName = "DatasetCode";
            this.colDatasetCode.Name = "colDatasetCode";
            this.colDatasetCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colFieldName
            // 
            this.colFieldName.FieldName = "FieldName";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colSequenceNumber
            // 
            this.colSequenceNumber.FieldName = "SequenceNumber";
            this.colSequenceNumber.Name = "colSequenceNumber";
            this.colSequenceNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colDistinctField
            // 
            this.colDistinctField.FieldName = "DistinctField";
            this.colDistinctField.Name = "colDistinctField";
            this.colDistinctField.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colLocked
            // 
            this.colLocked.FieldName = "Locked";
            this.colLocked.Name = "colLocked";
            this.colLocked.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colDisplayInSearch
            // 
            this.colDisplayInSearch.FieldName = "DisplayInSearch";
            this.colDisplayInSearch.Name = "colDisplayInSearch";
            this.colDisplayInSearch.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colReportUID
            // 
            this.colReportUID.FieldName = "ReportUID";
            this.colReportUID.Name = "colReportUID";
            this.colReportUID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colReport
            // 
            this.colReport.FieldName = "Report";
            this.colReport.Name = "colReport";
            this.colReport.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // colChangeTracker
            // 
            this.colChangeTracker.FieldName = "ChangeTracker";
            this.colChangeTracker.Name = "colChangeTracker";
            this.colChangeTracker.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // FieldsAddDeleteGridControl
            // 
            this.AllowSequenceEdit = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(ReportEntities.Reports.ReportDisplayField);
            this.Name = "FieldsAddDeleteGridControl";
            this.SequenceColumn = this.colSequenceNumber;
            this.Size = new System.Drawing.Size(234, 150);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.Columns.GridColumn colAliasFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn colUID;
        private DevExpress.XtraGrid.Columns.GridColumn colDatasetCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
        /// <summary>
        /// SequenceColumn points at this column, so the sequence buttons reorder rows through
        /// SequenceNumber.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDistinctField;
        private DevExpress.XtraGrid.Columns.GridColumn colLocked;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplayInSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colReportUID;
        private DevExpress.XtraGrid.Columns.GridColumn colReport;
        private DevExpress.XtraGrid.Columns.GridColumn colChangeTracker;
    }
}
