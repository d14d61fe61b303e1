namespace Dashboards.Controls.Claims
{
    partial class ClaimsGridControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.colClaimNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLossDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateReportedToAgency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateReportedToCarrier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsClosed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClosedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAtFault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatastrophic = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubrogated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLossTypeDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdjustorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerLine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgencyUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyLineUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCSRUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarrierUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyTermUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChangeTracker = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Claims.ClaimsView);
            // 
            // gridControl
            // 
            this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerName,
            this.colClaimNumber,
            this.colUID,
            this.colDescription,
            this.colLossDate,
            this.colDateReportedToAgency,
            this.colDateReportedToCarrier,
            this.colIsClosed,
            this.colClosedDate,
            this.colAtFault,
            this.colCatastrophic,
            this.colSubrogated,
            this.colLossTypeDescription,
            this.colAdjustorName,
            this.colPolicyUID,
            this.colNote,
            this.colCustomerUID,
            this.colCustomerLine,
            this.colCustomerType,
            this.colAgencyUID,
            this.colPolicyLineUID,
            this.colCSRUID,
            this.colCarrierUID,
            this.colPolicyTermUID,
            this.colChangeTracker});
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
            // colClaimNumber
            // 
            this.colClaimNumber.FieldName = "ClaimNumber";
            this.colClaimNumber.Name = "colClaimNumber";
            this.colClaimNumber.Visible = true;
            this.colClaimNumber.VisibleIndex = 1;
            // 
            // colUID
            // 
            this.colUID.FieldName = "UID";
            this.colUID.Name = "colUID";
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            // 
            // colLossDate
            // 
            this.colLossDate.FieldName = "LossDate";
            this.colLossDate.Name = "colLossDate";
            this.colLossDate.Visible = true;
            this.colLossDate.VisibleIndex = 3;
            // 
            // colDateReportedToAgency
            // 
            this.colDateReportedToAgency.FieldName = "DateReportedToAgency";
            this.colDateReportedToAgency.Name = "colDateReportedToAgency";
            // 
            // colDateReportedToCarrier
            // 
            this.colDateReportedToCarrier.FieldName = "DateReportedToCarrier";
            this.colDateReportedToCarrier.Name = "colDateReportedToCarrier";
            // 
            // colIsClosed
            // 
            this.colIsClosed.FieldName = "IsClosed";
            this.colIsClosed.Name = "colIsClosed";
            // 
            // colClosedDate
            // 
            this.colClosedDate.FieldName = "ClosedDate";
            this.colClosedDate.Name = "colClosedDate";
            // 
            // colAtFault
            // 
            this.colAtFault.FieldName = "AtFault";
            this.colAtFault.Name = "colAtFault";
            // 
            // colCatastrophic
            // 
            this.colCatastrophic.FieldName = "Catastrophic";
            this.colCatastrophic.Name = "colCatastrophic";
            // 
            // colSubrogated
            // 
            this.colSubrogated.FieldName = "Subrogated";
            this.colSubrogated.Name = "colSubrogated";
            // 
            // colLossTypeDescription
            // 
            this.colLossTypeDescription.Caption = "Loss Type";
            this.colLossTypeDescription.FieldName = "LossTypeDescription";
            this.colLossTypeDescription.Name = "colLossTypeDescription";
            this.colLossTypeDescription.Visible = true;
            this.colLossTypeDescription.VisibleIndex = 4;
            // 
            // colAdjustorName
            // 
            this.colAdjustorName.FieldName = "AdjustorName";
            this.colAdjustorName.Name = "colAdjustorName";
            // 
            // colPolicyUID
            // 
            this.colPolicyUID.FieldName = "PolicyUID";
            this.colPolicyUID.Name = "colPolicyUID";
            // 
            // colNote
            // 
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            // 
            // colCustomerUID
            // 
            this.colCustomerUID.FieldName = "CustomerUID";
            this.colCustomerUID.Name = "colCustomerUID";
            // 
            // colCustomerLine
            // 
            this.colCustomerLine.FieldName = "CustomerLine";
            this.colCustomerLine.Name = "colCustomerLine";
            // 
            // colCustomerType
            // 
            this.colCustomerType.FieldName = "CustomerType";
            this.colCustomerType.Name = "colCustomerType";
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 0;
            // 
            // colAgencyUID
            // 
            this.colAgencyUID.FieldName = "AgencyUID";
            this.colAgencyUID.Name = "colAgencyUID";
            // 
            // colPolicyLineUID
            // 
            this.colPolicyLineUID.FieldName = "PolicyLineUID";
            this.colPolicyLineUID.Name = "colPolicyLineUID";
            // 
            // colCSRUID
            // 
            this.colCSRUID.FieldName = "CSRUID";
            this.colCSRUID.Name = "colCSRUID";
            // 
            // colCarrierUID
            // 
            this.colCarrierUID.FieldName = "CarrierUID";
            this.colCarrierUID.Name = "colCarrierUID";
            // 
            // colPolicyTermUID
            // 
            this.colPolicyTermUID.FieldName = "PolicyTermUID";
            this.colPolicyTermUID.Name = "colPolicyTermUID";
            // 
            // colChangeTracker
            // 
            this.colChangeTracker.FieldName = "ChangeTracker";
            this.colChangeTracker.Name = "colChangeTracker";
            // 
            // ClaimsGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.Claims.ClaimsView);
            this.DisableSaveLayout = false;
            this.Name = "ClaimsGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colClaimNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colUID;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colLossDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDateReportedToAgency;
        private DevExpress.XtraGrid.Columns.GridColumn colDateReportedToCarrier;
        private DevExpress.XtraGrid.Columns.GridColumn colIsClosed;
        private DevExpress.XtraGrid.Columns.GridColumn colClosedDate;
        private DevExpress.XtraGrid.Columns.GridColumn colAtFault;
        private DevExpress.XtraGrid.Columns.GridColumn colCatastrophic;
        private DevExpress.XtraGrid.Columns.GridColumn colSubrogated;
        private DevExpress.XtraGrid.Columns.GridColumn colLossTypeDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colAdjustorName;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyUID;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerUID;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerLine;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerType;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colAgencyUID;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyLineUID;
        private DevExpress.XtraGrid.Columns.GridColumn colCSRUID;
        private DevExpress.XtraGrid.Columns.GridColumn colCarrierUID;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyTermUID;
        private DevExpress.XtraGrid.Columns.GridColumn colChangeTracker;
    }
}
