namespace SoldeLin.Accounting.Controls
{
    partial class ReceiptGridControl
    {
        private DevExpress.XtraGrid.Columns.GridColumn colReferenceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colLastPrintStamp;

        private void InitializeComponent()
        {
            this.colReferenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptTotal = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.colDescription,
            this.colReceiptTotal,
            this.colLastPrintStamp});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // colReferenceNumber
            // 
            this.colReferenceNumber.Caption = "Receipt #";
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
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            // 
            // colReceiptTotal
            // 
            this.colReceiptTotal.Caption = "Total";
            this.colReceiptTotal.FieldName = "ReceiptTotal";
            this.colReceiptTotal.Name = "colReceiptTotal";
            this.colReceiptTotal.DisplayFormat.FormatString = "c";
            this.colReceiptTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReceiptTotal.Visible = true;
            this.colReceiptTotal.VisibleIndex = 3;
            // 
            // colLastPrintStamp
            // 
            this.colLastPrintStamp.Caption = "Printed";
            this.colLastPrintStamp.FieldName = "LastPrintStamp";
            this.colLastPrintStamp.Name = "colLastPrintStamp";
            this.colLastPrintStamp.Visible = true;
            this.colLastPrintStamp.VisibleIndex = 4;
            // 
            // ReceiptGridControl
            // 
            this.Name = "ReceiptGridControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
