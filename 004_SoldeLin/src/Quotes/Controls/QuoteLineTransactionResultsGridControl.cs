/*
 * Shows QuoteLineTransactionResult records in a read-only grid that allows several rows to be
 * selected at once. The columns are bound by field name, but only five are visible: carrier, term
 * length, amount, number of payments and down payment. Rows are sorted by carrier name in
 * ascending order. Selected returns the focused record through the base grid.
 * GetSelectedQuoteLineTransactionResults turns the selected row handles back into the bound
 * objects by matching their UID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace SoldeLin.Quotes.Controls
{
    public class QuoteLineTransactionResultsGridControl : CustomControls.BaseGridControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn colITCCompanyName;
        private DevExpress.XtraGrid.Columns.GridColumn colTermLength;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colITCNumOfPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colITCDownPayment;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerSummaryView;
        private DevExpress.XtraGrid.Columns.GridColumn colVehicleList;
        private DevExpress.XtraGrid.Columns.GridColumn colITCPaymentTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverList;
        private DevExpress.XtraGrid.Columns.GridColumn colAgency;
        private DevExpress.XtraGrid.Columns.GridColumn colUID;
        private DevExpress.XtraGrid.Columns.GridColumn colSID;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteLineTransactionUID;
        private DevExpress.XtraGrid.Columns.GridColumn colCarrierUID;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryUID;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryStamp;
        private DevExpress.XtraGrid.Columns.GridColumn colITCBound;
        private DevExpress.XtraGrid.Columns.GridColumn colITCExpirationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colITCFinanceAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colITCPaymentAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colITCPercentDown;
        private DevExpress.XtraGrid.Columns.GridColumn colITCPolicyFee;
        private DevExpress.XtraGrid.Columns.GridColumn colITCProgram;
        private DevExpress.XtraGrid.Columns.GridColumn colITCPurchased;
        private DevExpress.XtraGrid.Columns.GridColumn colITCRateIteration;
        private DevExpress.XtraGrid.Columns.GridColumn colITCRateSource;
        private DevExpress.XtraGrid.Columns.GridColumn colITCRateSourceDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colITCTier;
        private DevExpress.XtraGrid.Columns.GridColumn colITCRateID;
        private DevExpress.XtraGrid.Columns.GridColumn colITCCompanyID;
        private DevExpress.XtraGrid.Columns.GridColumn colQuoteLineTransaction;
		private DevExpress.XtraGrid.Columns.GridColumn colChangeTracker;

        public QuoteLineTransactionResultsGridControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Get the QuoteLineTransactionResult selected
        /// </summary>
        /// <returns></returns>
        public Entities.Quotes.QuoteLineTransactionResult Selected()
        {
            // Delegates to the generic base helper, typed to this grid's entity.
            return base.Selected<Entities.Quotes.QuoteLineTransactionResult>();
        }

        public List<Entities.Quotes.QuoteLineTransactionResult> GetSelectedQuoteLineTransactionResults()
        {
            List<Entities.Quotes.QuoteLineTransactionResult> instances = new List<Entities.Quotes.QuoteLineTransactionResult>();
            // Results are looked up in the list behind the BindingSource, so the returned items
            // are the same object references the grid is bound to.
            List<Entities.Quotes.QuoteLineTransactionResult> list = ((BindingSource)this.gridControl.DataSource).DataSource as List<Entities.Quotes.QuoteLineTransactionResult>;
            // GetSelectedRows yields row handles, not list indexes; with nothing selected the loop
            // never runs and an empty list is returned.
            foreach (int item in gridView.GetSelectedRows())
            {
                // Works only because colUID is bound to the "UID" field even though it is hidden;
                // the unboxing cast requires that cell to hold a Guid.
                Guid uid = (Guid)gridView.GetRowCellValue(item, "UID");
                Entities.Quotes.QuoteLineTransactionResult ap = list.FirstOrDefault(q => q.UID == uid);

                // Rows whose UID has no match in the list are skipped rather than added as null.
                if (ap != null)
                {
                    instances.Add(ap);
                }
            }
            return instances;
        }

        /// <summary>
        /// Standard designer disposal: the components container is disposed only when called from
        /// Dispose() and only if it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the bindingSource, gridControl and gridView are wrapped in
        /// BeginInit/EndInit so their settings apply together. VisibleIndex orders the visible
        /// columns carrier 1, term 2, amount 3, payments 4 and down payment 5. Amount and down
        /// payment use the "c" currency format.
        /// </summary>
        private void InitializeComponent()
        {
            this.colCustomerSummaryView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVehicleList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriverList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteLineTransactionUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCarrierUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTermLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCBound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCDownPayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCExpirationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCFinanceAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCNumOfPayments = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCPaymentAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCPaymentTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCPercentDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCPolicyFee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCProgram = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCPurchased = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCRateIteration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCRateSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCRateSourceDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCTier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCRateID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCCompanyID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colITCCompanyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteLineTransaction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChangeTracker = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Quotes.QuoteLineTransactionResult);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colITCCompanyName,
            this.colTermLength,
            this.colAmount,
            this.colITCNumOfPayments,
            this.colITCDownPayment,
            this.colCustomerSummaryView,
            this.colVehicleList,
            this.colITCPaymentTotal,
			this.colDriverList,
			this.colAgency,
			this.colUID,
			this.colSID,
			this.colQuoteLineTransactionUID,
			this.colCarrierUID,
			this.colEntryUID,
			this.colEntryStamp,
			this.colITCBound,
			this.colITCExpirationDate,
			this.colITCFinanceAmount,
			this.colITCPaymentAmount,
			this.colITCPercentDown,
			this.colITCPolicyFee,
			this.colITCProgram,
			this.colITCPurchased,
			this.colITCRateIteration,
			this.colITCRateSource,
			this.colITCRateSourceDetail,
			this.colITCTier,
			this.colITCRateID,
			this.colITCCompanyID,
			this.colQuoteLineTransaction,
			this.colChangeTracker});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colITCCompanyName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colCustomerSummaryView
            // 
            this.colCustomerSummaryView.FieldName = "CustomerSummaryView";
            this.colCustomerSummaryView.Name = "colCustomerSummaryView";
            // 
            // colVehicleList
            // 
            this.colVehicleList.FieldName = "VehicleList";
            this.colVehicleList.Name = "colVehicleList";
            // 
            // colDriverList
            // 
            this.colDriverList.FieldName = "DriverList";
            this.colDriverList.Name = "colDriverList";
            // 
            // colAgency
            // 
            this.colAgency.FieldName = "Agency";
            this.colAgency.Name = "colAgency";
            // 
            // colUID
            // 
            this.colUID.FieldName = "UID";
            this.colUID.Name = "colUID";
            // 
            // colSID
            // 
            this.colSID.FieldName = "SID";
            this.colSID.Name = "colSID";
            // 
            // colQuoteLineTransactionUID
            // 
            this.colQuoteLineTransactionUID.FieldName = "QuoteLineTransactionUID";
            this.colQuoteLineTransactionUID.Name = "colQuoteLineTransactionUID";
            // 
            // colCarrierUID
            // 
            this.colCarrierUID.FieldName = "CarrierUID";
            this.colCarrierUID.Name = "colCarrierUID";
            // 
            // colTermLength
            // 
            this.colTermLength.FieldName = "TermLength";
            this.colTermLength.Name = "colTermLength";
            this.colTermLength.Visible = true;
            this.colTermLength.VisibleIndex = 2;
            // 
            // colAmount
            // 
            this.colAmount.DisplayFormat.FormatString = "c";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 3;
            // 
            // colEntryUID
            // 
            this.colEntryUID.FieldName = "EntryUID";
            this.colEntryUID.Name = "colEntryUID";
            // 
            // colEntryStamp
            // 
            this.colEntryStamp.FieldName = "EntryStamp";
            this.colEntryStamp.Name = "colEntryStamp";
            // 
            // colITCBound
            // 
            this.colITCBound.FieldName = "ITCBound";
            this.colITCBound.Name = "colITCBound";
            // 
            // colITCDownPayment
            // 
            this.colITCDownPayment.Caption = "Down Payment ";
            this.colITCDownPayment.DisplayFormat.FormatString = "c";
            this.colITCDownPayment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colITCDownPayment.FieldName = "ITCDownPayment";
            this.colITCDownPayment.Name = "colITCDownPayment";
            this.colITCDownPayment.Visible = true;
            this.colITCDownPayment.VisibleIndex = 5;
            // 
            // colITCExpirationDate
            // 
            this.colITCExpirationDate.FieldName = "ITCExpirationDate";
            this.colITCExpirationDate.Name = "colITCExpirationDate";
            // 
            // colITCFinanceAmount
            // 
            this.colITCFinanceAmount.FieldName = "ITCFinanceAmount";
            this.colITCFinanceAmount.Name = "colITCFinanceAmount";
            // 
            // colITCNumOfPayments
            // 
            this.colITCNumOfPayments.Caption = "Number of Payments";
            this.colITCNumOfPayments.FieldName = "ITCNumOfPayments";
            this.colITCNumOfPayments.Name = "colITCNumOfPayments";
            this.colITCNumOfPayments.Visible = true;
            this.colITCNumOfPayments.VisibleIndex = 4;
            // 
            // colITCPaymentAmount
            // 
            this.colITCPaymentAmount.FieldName = "ITCPaymentAmount";
            this.colITCPaymentAmount.Name = "colITCPaymentAmount";
            // 
            // colITCPaymentTotal
            // 
            this.colITCPaymentTotal.FieldName = "ITCPaymentTotal";
            this.colITCPaymentTotal.Name = "colITCPaymentTotal";
            // 
            // colITCPercentDown
            // 
            this.colITCPercentDown.FieldName = "ITCPercentDown";
            this.colITCPercentDown.Name = "colITCPercentDown";
            // 
            // colITCPolicyFee
            // 
            this.colITCPolicyFee.FieldName = "ITCPolicyFee";
            this.colITCPolicyFee.Name = "colITCPolicyFee";
            // 
            // colITCProgram
            // 
            this.colITCProgram.FieldName = "ITCProgram";
            this.colITCProgram.Name = "colITCProgram";
            // 
            // colITCPurchased
            // 
            this.colITCPurchased.FieldName = "ITCPurchased";
            this.colITCPurchased.Name = "colITCPurchased";
            // 
            // colITCRateIteration
            // 
            this.colITCRateIteration.FieldName = "ITCRateIteration";
            this.colITCRateIteration.Name = "colITCRateIteration";
            // 
            // colITCRateSource
            // 
            this.colITCRateSource.FieldName = "ITCRateSource";
            this.colITCRateSource.Name = "colITCRateSource";
            // 
            // colITCRateSourceDetail
            // 
            this.colITCRateSourceDetail.FieldName = "ITCRateSourceDetail";
            this.colITCRateSourceDetail.Name = "colITCRateSourceDetail";
            // 
            // colITCTier
            // 
            this.colITCTier.FieldName = "ITCTier";
            this.colITCTier.Name = "colITCTier";
            // 
            // colITCRateID
            // 
            this.colITCRateID.FieldName = "ITCRateID";
            this.colITCRateID.Name = "colITCRateID";
            // 
            // colITCCompanyID
            // 
            this.colITCCompanyID.FieldName = "ITCCompanyID";
            this.colITCCompanyID.Name = "colITCCompanyID";
            // 
            // colITCCompanyName
            // 
            this.colITCCompanyName.Caption = "Carrier";
            this.colITCCompanyName.FieldName = "ITCCompanyName";
            this.colITCCompanyName.Name = "colITCCompanyName";
            this.colITCCompanyName.Visible = true;
            this.colITCCompanyName.VisibleIndex = 1;
            // 
            // colQuoteLineTransaction
            // 
            this.colQuoteLineTransaction.FieldName = "QuoteLineTransaction";
            this.colQuoteLineTransaction.Name = "colQuoteLineTransaction";
            // 
            // colChangeTracker
            // 
            this.colChangeTracker.FieldName = "ChangeTracker";
            this.colChangeTracker.Name = "colChangeTracker";
            // 
            // QuoteLineTransactionResultsGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.Quotes.QuoteLineTransactionResult);
            this.Name = "QuoteLineTransactionResultsGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
