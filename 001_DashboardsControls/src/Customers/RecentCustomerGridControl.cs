/*
 * Shows recently created customers in a read-only grid bound to CreatedCustomersView rows. Date,
 * name, type, creator and agency are visible, and the other fields stay as hidden columns. Both
 * navigation methods open a pop-out for the selected row's customer behind a wait form.
 */
using SoldeLin.Core.Shared;
using SoldeLin.Entity.Classes;
using ReportEntities.ReportViews;
using System;
using DevExpress.XtraGrid.Columns;

namespace Dashboards.Controls.Customers
{
    public class RecentCustomerGridControl : CustomControls.BaseGridControl, IGoTo
    {
        private System.ComponentModel.IContainer components;
        private GridColumn colCustomerName;
        private GridColumn colEntityUID;
        private GridColumn colCreateDate;
        private GridColumn colCreatedBy;
        private GridColumn colCreateUserUID;
        private GridColumn colAgencyUID;
        private GridColumn colAgency;
        private GridColumn colLine;
        private GridColumn colType;
        private GridColumn colCSR;
        private GridColumn colCSRUID;
        private GridColumn colProducer;
        private GridColumn colProducerUID;
        private GridColumn colChangeTracker;

        public RecentCustomerGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the grid's selected row to CreatedCustomersView through the base generic helper.
        /// </summary>
        public CreatedCustomersView Selected()
        {
            return base.Selected<CreatedCustomersView>();
        }

        /// <summary>
        /// The wait form is shown before the pop-out opens and closed once the call returns.
        /// </summary>
        public void GoToEntity()
        {
            UpdateManager.ShowWaitForm("Opening Customer");
            FormManager.DisplayCustomerPopOut(Selected().EntityUID);
            UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Delegates, so both navigation entries open the same customer pop-out.
        /// </summary>
        public void GoToRecord()
        {
            GoToEntity();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            colCustomerName = new GridColumn();
            colEntityUID = new GridColumn();
            colCreateDate = new GridColumn();
            colCreatedBy = new GridColumn();
            colCreateUserUID = new GridColumn();
            colAgencyUID = new GridColumn();
            colAgency = new GridColumn();
            colLine = new GridColumn();
            colType = new GridColumn();
            colCSR = new GridColumn();
            colCSRUID = new GridColumn();
            colProducer = new GridColumn();
            colProducerUID = new GridColumn();
            colChangeTracker = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).BeginInit();
            SuspendLayout();
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // bindingSource
            ///////////////////////////////////////////////////////////////////
            bindingSource.DataSource = typeof(CreatedCustomersView);
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // gridView
            ///////////////////////////////////////////////////////////////////
            gridView.Columns.AddRange(new[] { colCreateDate, colCustomerName, colType, colCreatedBy, colAgency, colEntityUID, colCreateUserUID, colAgencyUID, colLine, colCSR, colCSRUID, colProducer, colProducerUID, colChangeTracker });
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.UseIndicatorForSelection = false;
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView.OptionsView.ShowIndicator = false;
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colCustomerName
            ///////////////////////////////////////////////////////////////////
            colCustomerName.Caption = "Customer";
            colCustomerName.FieldName = "CustomerName";
            colCustomerName.Name = "colCustomerName";
            colCustomerName.Visible = true;
            colCustomerName.VisibleIndex = 1;
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colEntityUID
            ///////////////////////////////////////////////////////////////////
            colEntityUID.FieldName = "EntityUID";
            colEntityUID.Name = "colEntityUID";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colCreateDate
            ///////////////////////////////////////////////////////////////////
            colCreateDate.Caption = "Date Created";
            colCreateDate.FieldName = "CreateDate";
            colCreateDate.Name = "colCreateDate";
            colCreateDate.Visible = true;
            colCreateDate.VisibleIndex = 0;
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colCreatedBy
            ///////////////////////////////////////////////////////////////////
            colCreatedBy.Caption = "Created By";
            colCreatedBy.FieldName = "CreatedBy";
            colCreatedBy.Name = "colCreatedBy";
            colCreatedBy.Visible = true;
            colCreatedBy.VisibleIndex = 3;
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colCreateUserUID
            ///////////////////////////////////////////////////////////////////
            colCreateUserUID.FieldName = "CreateUserUID";
            colCreateUserUID.Name = "colCreateUserUID";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colAgencyUID
            ///////////////////////////////////////////////////////////////////
            colAgencyUID.FieldName = "AgencyUID";
            colAgencyUID.Name = "colAgencyUID";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colAgency
            ///////////////////////////////////////////////////////////////////
            colAgency.Caption = "Agency";
            colAgency.FieldName = "Agency";
            colAgency.Name = "colAgency";
            colAgency.Visible = true;
            colAgency.VisibleIndex = 4;
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colLine
            ///////////////////////////////////////////////////////////////////
            colLine.FieldName = "Line";
            colLine.Name = "colLine";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colType
            ///////////////////////////////////////////////////////////////////
            colType.Caption = "Type";
            colType.FieldName = "Type";
            colType.Name = "colType";
            colType.Visible = true;
            colType.VisibleIndex = 2;
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colCSR
            ///////////////////////////////////////////////////////////////////
            colCSR.FieldName = "CSR";
            colCSR.Name = "colCSR";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colCSRUID
            ///////////////////////////////////////////////////////////////////
            colCSRUID.FieldName = "CSRUID";
            colCSRUID.Name = "colCSRUID";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colProducer
            ///////////////////////////////////////////////////////////////////
            colProducer.FieldName = "Producer";
            colProducer.Name = "colProducer";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colProducerUID
            ///////////////////////////////////////////////////////////////////
            colProducerUID.FieldName = "ProducerUID";
            colProducerUID.Name = "colProducerUID";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // colChangeTracker
            ///////////////////////////////////////////////////////////////////
            colChangeTracker.FieldName = "ChangeTracker";
            colChangeTracker.Name = "colChangeTracker";
            // 
            //
            ///////////////////////////////////////////////////////////////////
            // RecentCustomerGridControl
            ///////////////////////////////////////////////////////////////////
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            DataSource = typeof(CreatedCustomersView);
            DisableSaveLayout = false;
            Name = "RecentCustomerGridControl";
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
