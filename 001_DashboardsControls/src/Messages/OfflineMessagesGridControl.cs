/*
 * Lists OfflineMessage rows (date, display name, message) in a read-only grid with a right-click
 * menu of Edit, Delete, Void, View and Print. GoToRecord loads the selected row's conversation
 * messages from the thin data service and passes them, with the row's UserUID, to
 * InstantMessageMethods.OpenOfflineMessage. It then calls UpdateOfflineConversation for that row
 * and invokes the refreshData delegate so the owner reloads the list. The owner must assign
 * refreshData before any record is opened.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using CustomControls;
using Reports.Shared.Forms;
using Entities.Accounting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using InstantMessenger.Classes;
using Entities.Conversation;
using Proxies;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Messages
{
    public class OfflineMessagesGridControl : BaseGridControl, IGoTo
    {
        public delegate void RefreshGridData();

        /// <summary>
        /// Invoked at the end of GoToRecord, and OfflineMessagesManager points it at its own
        /// parameterless RefreshData. Invoking it while it is unassigned throws a
        /// NullReferenceException.
        /// </summary>
        public RefreshGridData refreshData;
        private IContainer components;
        private ContextMenuStrip toolMenuStrip;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem voidToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private GridColumn colDate;
        private GridColumn colDisplayName;
        private GridColumn colMessage;

        public OfflineMessagesGridControl()
        {
            InitializeComponent();
        }

        public OfflineMessage Selected()
        {
            return base.Selected<OfflineMessage>();
        }

        public void GoToEntity()
        {
            UpdateManager.ShowWaitForm("Opening Customer");
            UpdateManager.CloseWaitForm();
        }

        public void GoToRecord()
        {
            UpdateManager.ShowWaitForm("Opening Message");
            // Selected() is read again on each use, so the same row must stay selected until the
            // refresh runs. The wait form covers only the fetch and the open, and the list is
            // refreshed only after UpdateOfflineConversation returns.
            InstantMessageMethods.OpenOfflineMessage(ProxyManager.ThinDataServiceProxy.GetConversationMessages(Selected().uid), Selected().UserUID);
            UpdateManager.CloseWaitForm();
            ProxyManager.ThinDataServiceProxy.UpdateOfflineConversation(Selected().uid);
            refreshData();
        }

        private DevExpress.XtraReports.UI.XtraReport GetInvoiceReport()
        {
            return null;
        }

        private void AddPrintActivity()
        {
        }

        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var ledger = this.gridControl.MainView.GetRow(e.RowHandle) as LedgerTransactionsView;
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void voidToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportPreview form = new ReportPreview(false);
            form.CurrentReport = GetInvoiceReport();
            form.ShowPreview();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns toolMenuStrip, which was created with it as its container, so
                // disposing it also disposes the context menu.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolMenuStrip = new ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.voidToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.colDate = new GridColumn();
            this.colDisplayName = new GridColumn();
            this.colMessage = new GridColumn();
            ((ISupportInitialize)(this.bindingSource)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            this.toolMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(OfflineMessage);
            this.bindingSource.CurrentChanged += new System.EventHandler(this.bindingSource_CurrentChanged);
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.toolMenuStrip;
            this.gridControl.Size = new System.Drawing.Size(767, 129);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDate,
            this.colDisplayName,
            this.colMessage});
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.RowCellStyle += new RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // toolMenuStrip
            // 
            this.toolMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.voidToolStripMenuItem,
            this.toolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.printToolStripMenuItem});
            this.toolMenuStrip.Name = "toolMenuStrip";
            this.toolMenuStrip.Size = new System.Drawing.Size(108, 120);
            this.toolMenuStrip.Opening += new CancelEventHandler(this.toolMenuStrip_Opening);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // voidToolStripMenuItem
            // 
            this.voidToolStripMenuItem.Name = "voidToolStripMenuItem";
            this.voidToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.voidToolStripMenuItem.Text = "Void";
            this.voidToolStripMenuItem.Click += new EventHandler(this.voidToolStripMenuItem_Click);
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
            this.viewToolStripMenuItem.Click += new EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);
            // 
            // colDate
            // 
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 0;
            // 
            // colDisplayName
            // 
            this.colDisplayName.FieldName = "DisplayName";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.Visible = true;
            this.colDisplayName.VisibleIndex = 1;
            // 
            // colMessage
            // 
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 2;
            // 
            // OfflineMessagesGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(OfflineMessage);
            this.DisableSaveLayout = false;
            this.GridContextMenu = this.toolMenuStrip;
            this.Name = "OfflineMessagesGridControl";
            this.Size = new System.Drawing.Size(767, 150);
            this.Controls.SetChildIndex(this.gridControl, 0);
            ((ISupportInitialize)(this.bindingSource)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            this.toolMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
