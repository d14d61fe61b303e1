namespace SoldeLin.Accounting.Controls
{
    partial class InvoiceGridControl
    {
        private DevExpress.XtraGrid.Columns.GridColumn colReferenceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceBalance;
        private DevExpress.XtraGrid.Columns.GridColumn colLastPrintStamp;

        private void InitializeComponent()
        {
            this.colReferenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastPrintStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Accounting.LedgerTransactionsView);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReferenceNumber,
            this.colDate,
            this.colDueDate,
            this.colDescription,
            this.colInvoiceTotal,
            this.colInvoiceBalance,
            this.colLastPrintStamp});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // colReferenceNumber
            // 
            this.colReferenceNumber.Caption = "Invoice #";
            this.colReferenceNumber.FieldName = "ReferenceNumber";
            this.colReferenceNumber.Name = "colReferenceNumber";
            this.colReferenceNumber.Visible = true;
            this.colReferenceNumber.VisibleIndex = 0;
            // 
            // colDate
            // 
            this.colDate.Caption = "Date";
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.DisplayFormat.FormatString = "d";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            // 
            // colDueDate
            // 
            this.colDueDate.Caption = "Due";
            this.colDueDate.FieldName = "DueDate";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.DisplayFormat.FormatString = "d";
            this.colDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDueDate.Visible = true;
            this.colDueDate.VisibleIndex = 2;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 3;
            // 
            // colInvoiceTotal
            // 
            this.colInvoiceTotal.Caption = "Total";
            this.colInvoiceTotal.FieldName = "InvoiceTotal";
            this.colInvoiceTotal.Name = "colInvoiceTotal";
            this.colInvoiceTotal.DisplayFormat.FormatString = "c";
            this.colInvoiceTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoiceTotal.Visible = true;
            this.colInvoiceTotal.VisibleIndex = 4;
            // 
            // colInvoiceBalance
            // 
            this.colInvoiceBalance.Caption = "Balance";
            this.colInvoiceBalance.FieldName = "InvoiceBalance";
            this.colInvoiceBalance.Name = "colInvoiceBalance";
            this.colInvoiceBalance.DisplayFormat.FormatString = "c";
            this.colInvoiceBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvoiceBalance.Visible = true;
            this.colInvoiceBalance.VisibleIndex = 5;
            // 
            // colLastPrintStamp
            // 
            this.colLastPrintStamp.Caption = "Printed";
            this.colLastPrintStamp.FieldName = "LastPrintStamp";
            this.colLastPrintStamp.Name = "colLastPrintStamp";
            this.colLastPrintStamp.Visible = true;
            this.colLastPrintStamp.VisibleIndex = 6;
            // 
            // InvoiceGridControl
            // 
            this.Name = "InvoiceGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
