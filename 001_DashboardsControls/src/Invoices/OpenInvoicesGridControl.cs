/*
 * Read-only grid of ledger transaction rows for invoices, with a context menu to edit, delete,
 * void, preview or print the selected invoice. Every action reads the current row through
 * Selected() and passes its UID or CustomerUID to the form managers or the thin data service
 * proxy. Preview and print both build a single-invoice report from a fresh server fetch in
 * GetInvoiceReport, and a confirmed print then records print dates and an activity entry. The
 * menu's Opening handler cancels on an empty grid and enables items from the selected row's voided
 * and applied-payment or applied-credit flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraWaitForm;
using DevExpress.XtraReports.UI;
using Entities.Accounting;
using CustomControls;
using CustomControls.Constants;
using SoldeLin.Core.Shared;
using Proxies;
using Reports.Shared.Forms;
using Common.Constants;
using SoldeLin.Accounting.Reports;
using System.Collections.Generic;
using SystemShared;
using DevExpress.XtraReports;
using Entities;

namespace Dashboards.Controls.Invoices
{
    public class OpenInvoicesGridControl : BaseGridControl, IGoTo
    {
        #region Constructor

        public OpenInvoicesGridControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Public Methods

        /// <summary>
        /// Typed wrapper over the base grid's generic selection. The menu's Opening handler cancels
        /// when the grid is empty, so menu actions only run while rows are present.
        /// </summary>
        public LedgerTransactionsView Selected()
        {
            return base.Selected<LedgerTransactionsView>();
        }

        /// <summary>
        /// The wait form is shown above all windows while the customer pop-out loads, and it is
        /// closed once DisplayCustomerPopOut returns.
        /// </summary>
        public void GoToEntity()
        {
            UpdateManager.ShowWaitForm("Opening Customer", ShowFormOnTopMode.AboveAll);
            SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(Selected().CustomerUID);
            UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Same preview path as the View menu item, but wrapped in a wait form. When the server
        /// returns no invoice, no preview opens and the wait form still closes.
        /// </summary>
        public void GoToRecord()
        {
            UpdateManager.ShowWaitForm("Opening Invoice", ShowFormOnTopMode.AboveAll);
            XtraReport report = GetInvoiceReport();
            if (report != null) { new ReportPreview(false) { CurrentReport = report }.ShowPreview(); }
            UpdateManager.CloseWaitForm();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fetches the invoice view by UID from the server instead of reusing the grid row, so the
        /// report reflects current server data. Returns null when nothing is found. The single row
        /// is wrapped in a list to serve as the report's DataSource.
        /// </summary>
        private XtraReport GetInvoiceReport()
        {
            LedgerTransactionsView invoice = ProxyManager.ThinDataServiceProxy.GetInvoiceView(Selected().UID);
            if (invoice == null) { return null; }

            Invoice report = new Invoice();
            report.DataSource = new List<LedgerTransactionsView> { invoice };

            return report;
        }

        /// <summary>
        /// Records a print activity against the selected invoice's customer and the current user.
        /// The invoice UID fills both of the last two arguments.
        /// </summary>
        private void AddPrintActivity()
        {
            ProxyManager.ThinDataServiceProxy.AddActivity(Selected().CustomerUID, SystemGlobals.User.UID, "INV", "PRINT", Selected().UID, Selected().UID);
        }

        /// <summary>
        /// Per-cell styling. Only the due-date and reference-number columns are touched, and they
        /// are matched by column reference.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            LedgerTransactionsView row = gridControl.MainView.GetRow(e.RowHandle) as LedgerTransactionsView;
            if (row == null) { return; }

            if (e.Column == colDueDate)
            {
                // The comparison is strict against today's midnight. A due date of yesterday on an
                // unvoided, unpaid invoice shows in WarningColor, while a due date of today stays
                // black.
                e.Appearance.ForeColor = ((row.DueDate < DateTime.Now.Date) && (!row.Voided) && (!row.PaidInFull) ? AppearanceColor.WarningColor : Color.Black);
            }
            else if (e.Column == colReferenceNumber)
            {
                // A new Font is built on each paint from the cell's current font: bold always,
                // plus strikeout when the row is voided.
                e.Appearance.Font = (row.Voided ? new Font(e.Appearance.Font, FontStyle.Strikeout | FontStyle.Bold) : new Font(e.Appearance.Font, FontStyle.Bold));
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SoldeLin.Accounting.Classes.FormManager.EditInvoice(Selected().UID);
        }

        /// <summary>
        /// The invoice is deleted only on a Yes answer, and the current user's UID is sent along
        /// with the invoice UID.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deleting this invoice will remove it permanently. Do you wish to continue?", "Confirm Invoice Deletion.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                ProxyManager.ThinDataServiceProxy.DeleteInvoice(Selected().UID, SystemGlobals.User.UID);
            }
        }

        private void voidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Voiding this invoice will void it permanently. Do you wish to continue?", "Confirm Invoice Void.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                ProxyManager.ThinDataServiceProxy.VoidInvoice(Selected().UID, SystemGlobals.User.UID);
            }
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XtraReport report = GetInvoiceReport();
            if (report != null) { new ReportPreview(false) { CurrentReport = report }.ShowPreview(); }
        }

        /// <summary>
        /// Print dates and the activity entry are written only when the print dialog returns OK.
        /// Cancelling the dialog leaves the print stamp unchanged.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XtraReport report = GetInvoiceReport();
            if ((report != null) && (report.PrintDialog() == DialogResult.OK))
            {
                ProxyManager.ThinDataServiceProxy.UpdatePrintDates(Selected().UID);
                AddPrintActivity();
            }
        }

        /// <summary>
        /// Edit needs a row that is not voided and has no applied credit or payment. Delete needs
        /// no applied payment and not voided, so applied credit is allowed. Void needs not voided.
        /// View and Print are never disabled here. Example: with applied credit and no payment,
        /// Edit is off while Delete and Void stay on.
        /// </summary>
        private void toolMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = IsEmpty();
            if (e.Cancel) { return; }

            bool isVoided = Selected().Voided;
            bool canDelete = (Selected().HasAppliedPayment == false) && !isVoided;
            editToolStripMenuItem.Enabled = !isVoided && (Selected().HasAppliedCredit == false) && (Selected().HasAppliedPayment == false);
            deleteToolStripMenuItem.Enabled = canDelete;
            voidToolStripMenuItem.Enabled = !isVoided;
        }

        #endregion

        #region Event-Handling Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Binds the grid to LedgerTransactionsView, so each column's FieldName must match a
        /// property of that type. toolMenuStrip is attached both as the grid's ContextMenuStrip and
        /// as GridContextMenu.
        /// </summary>
        private void InitializeComponent()
        {
            this.colEntityDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReferenceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastPrintStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDirectBill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.gridControl.Size = new System.Drawing.Size(767, 150);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEntityDisplayName,
            this.colDate,
            this.colDueDate,
            this.colReferenceNumber,
            this.colInvoiceBalance,
            this.colInvoiceTotal,
            this.colLastPrintStamp,
            this.colIsDirectBill});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // colEntityDisplayName
            // 
            this.colEntityDisplayName.Caption = "Customer";
            this.colEntityDisplayName.FieldName = "EntityDisplayName";
            this.colEntityDisplayName.Name = "colEntityDisplayName";
            this.colEntityDisplayName.Visible = true;
            this.colEntityDisplayName.VisibleIndex = 0;
            this.colEntityDisplayName.Width = 83;
            // 
            // colDate
            // 
            this.colDate.DisplayFormat.FormatString = "d";
            this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 86;
            // 
            // colDueDate
            // 
            this.colDueDate.DisplayFormat.FormatString = "d";
            this.colDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDueDate.FieldName = "DueDate";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.Visible = true;
            this.colDueDate.VisibleIndex = 2;
            this.colDueDate.Width = 86;
            // 
            // colReferenceNumber
            // 
            this.colReferenceNumber.Caption = "Invoice #";
            this.colReferenceNumber.FieldName = "ReferenceNumber";
            this.colReferenceNumber.Name = "colReferenceNumber";
            this.colReferenceNumber.Visible = true;
            this.colReferenceNumber.VisibleIndex = 3;
            this.colReferenceNumber.Width = 86;
            // 
            // colInvoiceBalance
            // 
            this.colInvoiceBalance.DisplayFormat.FormatString = "c";
            this.colInvoiceBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colInvoiceBalance.FieldName = "InvoiceBalance";
            this.colInvoiceBalance.Name = "colInvoiceBalance";
            this.colInvoiceBalance.Visible = true;
            this.colInvoiceBalance.VisibleIndex = 4;
            this.colInvoiceBalance.Width = 86;
            // 
            // colInvoiceTotal
            // 
            this.colInvoiceTotal.DisplayFormat.FormatString = "c";
            this.colInvoiceTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colInvoiceTotal.FieldName = "InvoiceTotal";
            this.colInvoiceTotal.Name = "colInvoiceTotal";
            this.colInvoiceTotal.Visible = true;
            this.colInvoiceTotal.VisibleIndex = 5;
            this.colInvoiceTotal.Width = 86;
            // 
            // colLastPrintStamp
            // 
            this.colLastPrintStamp.Caption = "Date Printed";
            this.colLastPrintStamp.DisplayFormat.FormatString = "d";
            this.colLastPrintStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastPrintStamp.FieldName = "LastPrintStamp";
            this.colLastPrintStamp.Name = "colLastPrintStamp";
            this.colLastPrintStamp.Visible = true;
            this.colLastPrintStamp.VisibleIndex = 6;
            this.colLastPrintStamp.Width = 86;
            // 
            // colIsDirectBill
            // 
            this.colIsDirectBill.FieldName = "IsDirectBill";
            this.colIsDirectBill.Name = "colIsDirectBill";
            this.colIsDirectBill.Visible = true;
            this.colIsDirectBill.VisibleIndex = 7;
            this.colIsDirectBill.Width = 108;
            // 
            // toolMenuStrip
            // 
            this.toolMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.voidToolStripMenuItem,
            this.toolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.printToolStripMenuItem});
            this.toolMenuStrip.Name = "toolMenuStrip";
            this.toolMenuStrip.Size = new System.Drawing.Size(108, 120);
            this.toolMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.toolMenuStrip_Opening);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // voidToolStripMenuItem
            // 
            this.voidToolStripMenuItem.Name = "voidToolStripMenuItem";
            this.voidToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.voidToolStripMenuItem.Text = "Void";
            this.voidToolStripMenuItem.Click += new System.EventHandler(this.voidToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(104, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // OpenInvoicesGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.Accounting.LedgerTransactionsView);
            this.DisableSaveLayout = false;
            this.GridContextMenu = this.toolMenuStrip;
            this.Name = "OpenInvoicesGridControl";
            this.Size = new System.Drawing.Size(767, 150);
            this.Controls.SetChildIndex(this.gridControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.toolMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Private Variables

        private IContainer components;

        private GridColumn colEntityDisplayName;
        private GridColumn colDate;
        /// <summary>
        /// Compared by reference in gridView_RowCellStyle to pick the overdue colouring.
        /// </summary>
        private GridColumn colDueDate;
        private GridColumn colReferenceNumber;
        private GridColumn colInvoiceBalance;
        private GridColumn colInvoiceTotal;
        private GridColumn colLastPrintStamp;
        private System.Windows.Forms.ContextMenuStrip toolMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voidToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private GridColumn colIsDirectBill;

        #endregion
    }
}
