namespace Dashboards.Controls.Receipts
{
    partial class RecentReceiptGridControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.colEntityDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReferenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiptTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastPrintStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDirectBill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.voidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.toolMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Accounting.LedgerTransactionsView);
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.toolMenuStrip;
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEntityDisplayName,
            this.colDate,
            this.colLastPrintStamp,
            this.colReferenceNumber,
            this.colReceiptTotal,
            this.colIsDirectBill,
            this.colAccountDisplayName});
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
            // colEntityDisplayName
            // 
            this.colEntityDisplayName.FieldName = "EntityDisplayName";
            this.colEntityDisplayName.Name = "colEntityDisplayName";
            this.colEntityDisplayName.Visible = true;
            this.colEntityDisplayName.VisibleIndex = 3;
            // 
            // colDate
            // 
            this.colDate.DisplayFormat.FormatString = "d";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 0;
            // 
            // colReferenceNumber
            // 
            this.colReferenceNumber.FieldName = "ReferenceNumber";
            this.colReferenceNumber.Name = "colReferenceNumber";
            this.colReferenceNumber.Visible = true;
            this.colReferenceNumber.VisibleIndex = 4;
            // 
            // colReceiptTotal
            // 
            this.colReceiptTotal.DisplayFormat.FormatString = "c";
            this.colReceiptTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colReceiptTotal.FieldName = "ReceiptTotal";
            this.colReceiptTotal.Name = "colReceiptTotal";
            this.colReceiptTotal.Visible = true;
            this.colReceiptTotal.VisibleIndex = 2;
            // 
            // colLastPrintStamp
            // 
            this.colLastPrintStamp.DisplayFormat.FormatString = "d";
            this.colLastPrintStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastPrintStamp.FieldName = "LastPrintStamp";
            this.colLastPrintStamp.Name = "colLastPrintStamp";
            this.colLastPrintStamp.Visible = true;
            this.colLastPrintStamp.VisibleIndex = 1;
            // 
            // colIsDirectBill
            // 
            this.colIsDirectBill.FieldName = "IsDirectBill";
            this.colIsDirectBill.Name = "colIsDirectBill";
            this.colIsDirectBill.Visible = true;
            this.colIsDirectBill.VisibleIndex = 5;
            // 
            // colAccountDisplayName
            // 
            this.colAccountDisplayName.FieldName = "AccountDisplayName";
            this.colAccountDisplayName.Name = "colAccountDisplayName";
            this.colAccountDisplayName.Visible = true;
            this.colAccountDisplayName.VisibleIndex = 6;
            // 
            // toolMenuStrip
            // 
            this.toolMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.voidToolStripMenuItem,
            this.toolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.printToolStripMenuItem});
            this.toolMenuStrip.Name = "toolMenuStrip";
            this.toolMenuStrip.Size = new System.Drawing.Size(100, 76);
            // 
            // voidToolStripMenuItem
            // 
            this.voidToolStripMenuItem.Name = "voidToolStripMenuItem";
            this.voidToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.voidToolStripMenuItem.Text = "Void";
            this.voidToolStripMenuItem.Click += new System.EventHandler(this.voidToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(96, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // RecentReceiptGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.Accounting.LedgerTransactionsView);
            this.DisableSaveLayout = false;
            this.GridContextMenu = this.toolMenuStrip;
            this.Name = "RecentReceiptGridControl";
            this.Controls.SetChildIndex(this.gridControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.toolMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn colEntityDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReferenceNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiptTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colLastPrintStamp;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDirectBill;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountDisplayName;
        private System.Windows.Forms.ContextMenuStrip toolMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem voidToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
    }
}
