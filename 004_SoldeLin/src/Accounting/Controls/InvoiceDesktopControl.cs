/*
 * Shows one customer's invoices, receipts and credit transactions on three tabs and runs the
 * toolbar and grid context-menu actions on them. Display stores the customer in ParentUID and
 * calls RefreshDesktop, which reloads only the grid on the selected tab from ThinDataServiceProxy;
 * a tab change reloads that grid and then recomputes which actions are enabled. UpdateSelectedInfo
 * keeps the selected row's UID and a type code (INV, RECPT or CRMEM) in UID and
 * LedgerTransactionType, and View and Void branch on that code. The context-menu items hold the
 * rights and enabled state, and their Enabled and Visible change handlers copy that state onto the
 * matching toolbar buttons. Create, edit, void and delete actions either pass RefreshDesktop as a
 * callback or call it afterwards, so the grid reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Common;
using Constants = Common.Constants;
using System.Reflection;
using SystemShared;
using Entities;
using SoldeLin.Accounting.Reports;
using Proxies;
using DevExpress.XtraReports.UI;
using SoldeLin.Accounting.Classes;
using Entities.Accounting;
using SoldeLin.Core.Shared;
using Entities.Activities;
using CustomControls;
using CustomControls.Constants;
using IMSGlyphs;
using static CustomControls.CustomControlMethods;

namespace SoldeLin.Accounting.Controls
{
    public partial class InvoiceDesktopControl : BaseDesktopControl
    {
        /// <summary>
        /// Type code of the current record, set by UpdateSelectedInfo to INV, RECPT or CRMEM. Until
        /// UpdateSelectedInfo first runs it is null, so View and Void match no branch and do
        /// nothing.
        /// </summary>
        private string LedgerTransactionType { get; set; }
        /// <summary>
        /// InitializeComponent must run first, because BuildExportItems is handed exportMenu and
        /// SetupGlyphs assigns images to bar items that InitializeComponent creates.
        /// ExportClickEvent reads each clicked export item's Tag as an ExportOption.
        /// </summary>
        public InvoiceDesktopControl() : base()
        {
            this.InitializeComponent();

            BuildExportItems(exportMenu, new ItemClickEventHandler(this.ExportClickEvent));

            this.SetupGlyphs();
        }

        /// <summary>
        /// Assigns GlyphManager images to the eight top-level toolbar items only. The items inside
        /// the New, Print and Export drop-downs get no image here.
        /// </summary>
        private void SetupGlyphs()
        {
            this.editButtonItem.ImageOptions.Image = GlyphManager.Edit;
            this.newSubItem.ImageOptions.Image = GlyphManager.New;
            this.voidButtonItem.ImageOptions.Image = GlyphManager.Void;
            this.exportBarSubItem.ImageOptions.Image = GlyphManager.Export;
            this.printSubItem.ImageOptions.Image = GlyphManager.Print;
            this.viewButtonItem.ImageOptions.Image = GlyphManager.View;
            this.findSubItem.ImageOptions.Image = GlyphManager.Find;
            this.deleteButtonItem.ImageOptions.Image = GlyphManager.Delete;
        }

        /// <summary>
        /// Sets Visible on six context-menu items from the current user's profile. Each value needs
        /// HasAccountingRights as well as the specific right, so a profile without accounting
        /// rights hides all six. Print reuses AllowView. The VisibleChanged handlers further down
        /// copy each change onto the matching toolbar button.
        /// </summary>
        private void ApplyUserRights() {
            Profile profile = SystemGlobals.User.Profile;

            newToolStripMenuItem.Visible = profile.HasAccountingRights && profile.AccountingRights.AllowNew;
            editToolStripMenuItem.Visible = profile.HasAccountingRights && profile.AccountingRights.AllowEdit;
            deleteToolStripMenuItem.Visible = profile.HasAccountingRights && profile.AccountingRights.AllowDelete;
            voidToolStripMenuItem.Visible = profile.HasAccountingRights && profile.AccountingRights.AllowVoid;
            viewToolStripMenuItem.Visible = profile.HasAccountingRights && profile.AccountingRights.AllowView;
            printToolStripMenuItem.Visible = profile.HasAccountingRights && profile.AccountingRights.AllowView;
        }

        /// <summary>
        /// Exports the active tab's grid in the format taken from the clicked item's Tag. It then
        /// logs an LSTEX activity under that tab's code, with ParentUID in both record slots,
        /// because the export covers the whole list rather than one record.
        /// </summary>
        private void ExportClickEvent(Object sender, ItemClickEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == invoiceTabPage)
            {
                invoiceGridControl1.Export((ExportOption)e.Item.Tag);
                ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "INV", "LSTEX", ParentUID, ParentUID);

                // Returning here keeps the receipt export below, which is the fall-through case,
                // from running as well.
                return;
            }

            if (xtraTabControl1.SelectedTabPage == creditTabPage)
            {
                creditTransactionGridControl1.Export((ExportOption)e.Item.Tag);
                ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "CRMEM", "LSTEX", ParentUID, ParentUID);

                return;
            }

            // The receipt tab reaches this branch, so it exports the receipt grid and logs the
            // activity under RECPT.
            receiptGridControl1.Export((ExportOption)e.Item.Tag);
            ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "RECPT", "LSTEX", ParentUID, ParentUID);
        }

        /// <summary>
        /// Entry point for showing a customer. Every proxy load and activity log in this control is
        /// keyed on ParentUID. Rights are applied and the enabled state is set before the data
        /// load.
        /// </summary>
        public void Display(Guid customerUID)
        {
            // Guid.Empty marks that no record is current until UpdateSelectedInfo stores one.
            UID = Guid.Empty;
            ParentUID = customerUID;

            ApplyUserRights();

            this.SetEnabledBySelection();

            // Processes pending window messages before RefreshDesktop shows the wait form and
            // makes a blocking proxy call.
            Application.DoEvents();

            RefreshDesktop();
        }

        /// <summary>
        /// Wraps RefreshTab in a wait form. value is passed on unchanged so that the row can be
        /// re-selected. Callers with no record, such as tab changes and deletes, pass nothing.
        /// </summary>
        private void RefreshDesktop(object value = null)
        {
            UpdateManager.ShowWaitForm("Updating Accounting Desktop", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            RefreshTab(value);

            UpdateManager.CloseWaitForm();
        }

        /// <summary>
        /// Reloads only the grid on the selected tab for ParentUID. The other tabs keep their last
        /// data until they are selected, and selecting them triggers this reload through
        /// SelectedPageChanged. When value is given, the reloaded grid is then positioned on the
        /// row whose UID column equals the extracted UID.
        /// </summary>
        private void RefreshTab(object value = null)
        {
            if (xtraTabControl1.SelectedTabPage == invoiceTabPage)
            {
                invoiceGridControl1.DataSource = ProxyManager.ThinDataServiceProxy.GetInvoices(ParentUID);
            }
            else if (xtraTabControl1.SelectedTabPage == receiptTabPage)
            {
                receiptGridControl1.DataSource = ProxyManager.ThinDataServiceProxy.GetReceipts(ParentUID);
            }
            else if (xtraTabControl1.SelectedTabPage == creditTabPage)
            {
                creditTransactionGridControl1.DataSource = ProxyManager.ThinDataServiceProxy.GetCreditTransactions(ParentUID);
            }

            if (value != null)
            {
                // The edit forms hand back the saved record's UID; a record is read by reflection.
                object uid = value is Guid ? value : value.GetType().GetProperty("UID").GetValue(value, null);

                // This tab test runs after the grid's DataSource has been replaced, so Locate
                // searches the fresh rows.
                if (xtraTabControl1.SelectedTabPage == invoiceTabPage)
                {
                    invoiceGridControl1.Locate("UID", uid);

                    return;
                }
                else if (xtraTabControl1.SelectedTabPage == receiptTabPage)
                {
                    receiptGridControl1.Locate("UID", uid);

                    return;
                }
                else if (xtraTabControl1.SelectedTabPage == creditTabPage)
                {
                    creditTransactionGridControl1.Locate("UID", uid);
                }
            }
        }

        /// <summary>
        /// Click handler of viewButtonItem, wired in InitializeComponent. View chooses its target
        /// from LedgerTransactionType, not from the tab control.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.View();
        }

        /// <summary>
        /// Looks up the invoice grid's selected UID and binds the result as a one-element list, so
        /// the report renders a single record. It returns null when the proxy finds nothing, and
        /// PrintSelected then prints nothing.
        /// </summary>
        private XtraReport GetInvoiceReport()
        {
            LedgerTransactionsView view = ProxyManager.ThinDataServiceProxy.GetInvoiceView(invoiceGridControl1.SelectedUID());

            if (view == null)
            {
                return null;
            }

            XtraReport report = new Reports.Invoice();

            List<LedgerTransactionsView> list = new List<LedgerTransactionsView>();
            list.Add(view);

            report.DataSource = list;

            return report;
        }

        /// <summary>
        /// Builds the statement for the customer in ParentUID, not for a selected row, and binds it
        /// in the same one-element-list form as the other report builders.
        /// </summary>
        private XtraReport GetStatementReport()
        {
            Entities.Statement view = ProxyManager.ThinDataServiceProxy.GetStatement(this.ParentUID);

            if (view == null)
            {
                return null;
            }

            XtraReport report = new Reports.Statement();

            List<Entities.Statement> list = new List<Entities.Statement>();
            list.Add(view);

            report.DataSource = list;

            return report;
        }

        /// <summary>
        /// Same pattern as GetInvoiceReport, but through GetReceiptsView on the receipt grid's
        /// selection. AddSignature is called after DataSource has been set.
        /// </summary>
        private XtraReport GetReceiptReport()
        {
            LedgerTransactionsView view = ProxyManager.ThinDataServiceProxy.GetReceiptsView(receiptGridControl1.SelectedUID());

            if (view == null)
            {
                return null;
            }

            Reports.Receipt report = new Reports.Receipt();

            List<LedgerTransactionsView> list = new List<LedgerTransactionsView>();
            list.Add(view);

            report.DataSource = list;
            report.AddSignature();

            return report;
        }

        /// <summary>
        /// Looks up the credit grid's selected UID through GetInvoiceView and binds the result to
        /// the CreditMemo layout.
        /// </summary>
        private XtraReport GetCreditMemoReport()
        {
            LedgerTransactionsView view = ProxyManager.ThinDataServiceProxy.GetInvoiceView(creditTransactionGridControl1.SelectedUID());

            if (view == null)
            {
                return null;
            }
            
            Reports.CreditMemo report = new Reports.CreditMemo();
            
            List<LedgerTransactionsView> list = new List<LedgerTransactionsView>();
            list.Add(view);
            
            report.DataSource = list;
            
            return report;
        }

        /// <summary>
        /// Prints the selected record. The credit tab builds the credit memo report, and the receipt
        /// tab builds the receipt report.
        /// </summary>
        private void PrintSelected()
        {
            // Any tab that is neither the invoice tab nor the credit tab falls to the receipt
            // builder.
            XtraReport report = xtraTabControl1.SelectedTabPage == invoiceTabPage ? this.GetInvoiceReport() : xtraTabControl1.SelectedTabPage == creditTabPage ? this.GetCreditMemoReport() : this.GetReceiptReport();

            // A null report skips the dialog. A dialog closed without OK skips the date update,
            // the activity log and the reload, so only a confirmed print is recorded.
            if (report != null && report.PrintDialog() == DialogResult.OK)
            {
                // The print dates are updated for UID, the value UpdateSelectedInfo last stored,
                // not for the grid selection the report builders read.
                ProxyManager.ThinDataServiceProxy.UpdatePrintDates(UID);

                AddPrintActivity();

                RefreshDesktop();
            }
        }

        private void PreviewPrintClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Logs a print activity for the current row. The credit tab is logged as a credit memo,
        /// and the receipt tab as a receipt. Selected() must return a row, or reading UID throws.
        /// </summary>
        private void AddPrintActivity()
        {
            if (xtraTabControl1.SelectedTabPage == invoiceTabPage)
            {
                LedgerTransactionsView invoice = invoiceGridControl1.Selected();

                // Unlike the list-level activities, the printed record's UID fills both record
                // slots, which ties the log entry to that invoice.
                ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "INV", "PRINT", invoice.UID, invoice.UID);
            }
            else if (xtraTabControl1.SelectedTabPage == creditTabPage)
            {
                LedgerTransactionsView credit = creditTransactionGridControl1.Selected();

                ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "CRMEM", "PRINT", credit.UID, credit.UID);
            }
            else
            {
                LedgerTransactionsView receipt = receiptGridControl1.Selected();

                ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "RECPT", "PRINT", receipt.UID, receipt.UID);
            }
        }

        /// <summary>
        /// Opens the editor for the invoice grid's selection whatever tab is active.
        /// SetEnabledBySelection enables Edit only on the invoice tab. RefreshDesktop is the
        /// callback used to reload and re-select afterwards.
        /// </summary>
        private void Edit()
        {
            FormManager.EditInvoice(invoiceGridControl1.SelectedUID(), this.RefreshDesktop);
        }

        /// <summary>
        /// Click handler of editButtonItem.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Edit();
        }

        /// <summary>
        /// Click handler of newInvoiceButtonItem. The invoice is created for ParentUID, with
        /// RefreshDesktop passed as the callback.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormManager.NewInvoice(ParentUID, this.RefreshDesktop);
        }

        /// <summary>
        /// Click handler of newReceiptButtonItem, with the same callback arrangement as the
        /// new-invoice handler.
        /// </summary>
        private void barButtonItem8_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormManager.NewReceipt(ParentUID, this.RefreshDesktop);
        }

        /// <summary>
        /// A double-click opens the row directly and does not consult LedgerTransactionType.
        /// </summary>
        private void invoiceGridControl1_GridDoubleClicked(object sender, EventArgs e)
        {
            this.ViewInvoice();
        }

        private void receiptGridControl1_GridDoubleClicked(object sender, EventArgs e)
        {
            this.ViewReceipt();
        }

        /// <summary>
        /// Despite its name, this is the click handler of printSelectedButtonItem. The
        /// barButtonItem1 item (Print Statement) uses barButtonItem1_ItemClick_1 instead.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PrintSelected();
        }

        /// <summary>
        /// Each *Enabled flag marks the active tab and each *Selected flag means that tab's grid is
        /// non-empty, so only the active tab's pair counts. Example: on the invoice tab, a
        /// non-voided invoice with an applied payment gives noSelection false, voided false,
        /// deletable false and edit false, while void, view, print and export are true. On the
        /// credit tab this is recomputed only on tab changes and Display, because only the invoice
        /// and receipt grids raise UpdateControls into this control.
        /// </summary>
        private void SetEnabledBySelection()
        {
            bool invoiceEnabled = xtraTabControl1.SelectedTabPage == invoiceTabPage;
            bool receiptEnabled = xtraTabControl1.SelectedTabPage == receiptTabPage;
            bool creditEnabled = xtraTabControl1.SelectedTabPage == creditTabPage;

            bool invoiceSelected = !invoiceGridControl1.IsEmpty();
            bool receiptSelected = !receiptGridControl1.IsEmpty();
            bool creditSelected = !creditTransactionGridControl1.IsEmpty();

            // True when the active tab's grid is empty. Each chain tests the *Selected flag before
            // calling Selected(), so Selected() is only reached on a non-empty grid.
            bool noSelection =
                (invoiceEnabled && !invoiceSelected) ||
                (receiptEnabled && !receiptSelected) ||
                (creditEnabled && !creditSelected);

            bool voided =
                (invoiceEnabled && invoiceSelected && invoiceGridControl1.Selected().Voided == true) ||
                (receiptEnabled && receiptSelected && receiptGridControl1.Selected().Voided == true) ||
                (creditEnabled && creditSelected && creditTransactionGridControl1.Selected().Voided == true);
            
            // Delete applies only to invoices on the invoice tab that have no applied payment and
            // are not voided. An applied credit does not block deletion.
            bool deletable = invoiceEnabled && invoiceSelected && invoiceGridControl1.Selected().HasAppliedPayment == false && voided == false;

            // Edit has the same conditions as delete and also requires that no credit has been
            // applied.
            editToolStripMenuItem.Enabled = invoiceEnabled && invoiceSelected && voided==false && invoiceGridControl1.Selected().HasAppliedCredit == false && invoiceGridControl1.Selected().HasAppliedPayment == false;
            deleteToolStripMenuItem.Enabled = deletable;
            // Setting Enabled on a menu item raises EnabledChanged, and those handlers copy the
            // value to the toolbar. exportBarSubItem has no menu counterpart, so it is set
            // directly.
            voidToolStripMenuItem.Enabled = voided == false && noSelection == false;
            viewToolStripMenuItem.Enabled = noSelection == false;
            printToolStripMenuItem.Enabled = noSelection == false;
            exportBarSubItem.Enabled = noSelection == false;
        }

        private void invoiceGridControl1_UpdateControls(object sender, EventArgs e)
        {
            this.SetEnabledBySelection();
        }

        private void receiptGridControl1_UpdateControls(object sender, EventArgs e)
        {
            this.SetEnabledBySelection();
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.RefreshDesktop();
            this.SetEnabledBySelection();
            this.UpdateSelectedInfo();
        }

        private void deleteButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Delete();
        }

        /// <summary>
        /// Only invoices can be deleted. On the other tabs this does nothing, which matches
        /// deletable being false off the invoice tab.
        /// </summary>
        private void Delete()
        {
            if (xtraTabControl1.SelectedTabPage == invoiceTabPage)
            {
                DeleteInvoice();
            }
        }

        /// <summary>
        /// Deletes the invoice grid's selection under the current user's UID only if the user
        /// answers Yes, then reloads. Answering No changes nothing.
        /// </summary>
        private void DeleteInvoice()
        {
            DialogResult result = MessageBox.Show("Deleting this invoice will remove it permanently. Do you wish to continue?", "Confirm Invoice Deletion.", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                ProxyManager.ThinDataServiceProxy.DeleteInvoice(invoiceGridControl1.SelectedUID(), SystemGlobals.User.UID);

                RefreshDesktop();
            }
        }

        /// <summary>
        /// Asks for confirmation, then voids the invoice grid's selection and reloads.
        /// </summary>
        private void VoidInvoice()
        {
            DialogResult result = MessageBox.Show("Voiding this invoice will void it permanently. Do you wish to continue?", "Confirm Invoice Void.", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                ProxyManager.ThinDataServiceProxy.VoidInvoice(invoiceGridControl1.SelectedUID(), SystemGlobals.User.UID);

                RefreshDesktop();
            }
        }

        /// <summary>
        /// Asks for confirmation, then voids the receipt grid's selection and reloads.
        /// </summary>
        private void VoidReceipt()
        {
            DialogResult result = MessageBox.Show("Voiding this receipt will void it permanently. Do you wish to continue?", "Confirm Receipt Void.", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                ProxyManager.ThinDataServiceProxy.VoidReceipt(receiptGridControl1.SelectedUID(), SystemGlobals.User.UID);

                RefreshDesktop();
            }
        }

        /// <summary>
        /// creditType is passed through to the proxy, so one confirmation and one call serve both
        /// codes that Void passes, CRMEM and CRPAY.
        /// </summary>
        private void VoidCredit(string creditType)
        {
            DialogResult result = MessageBox.Show("Voiding this credit memo will void it permanently. Do you wish to continue?", "Confirm Credit Memo Void.", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (result == DialogResult.Yes)
            {
                ProxyManager.ThinDataServiceProxy.VoidCredit(creditTransactionGridControl1.SelectedUID(), SystemGlobals.User.UID, creditType);

                RefreshDesktop();
            }
        }

        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Void();
        }

        private void barButtonItem9_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PrintList();
        }

        /// <summary>
        /// Prints the active tab's whole grid and logs LSTPR with ParentUID in both record slots.
        /// Any tab other than invoice or credit prints the receipt grid, the same fall-through as
        /// in ExportClickEvent.
        /// </summary>
        private void PrintList()
        {
            if (xtraTabControl1.SelectedTabPage == invoiceTabPage)
            {
                invoiceGridControl1.Print();
                ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "INV", "LSTPR", ParentUID, ParentUID);

                return;
            }

            if (xtraTabControl1.SelectedTabPage == creditTabPage)
            {
                creditTransactionGridControl1.Print();
                ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "CRMEM", "LSTPR", ParentUID, ParentUID);

                return;
            }

            receiptGridControl1.Print();
            ProxyManager.ThinDataServiceProxy.AddActivity(ParentUID, SystemGlobals.User.UID, "RECPT", "LSTPR", ParentUID, ParentUID);
        }

        /// <summary>
        /// Keeps UID and LedgerTransactionType on the row the user moves to in the invoice grid.
        /// </summary>
        private void invoiceGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            this.UpdateSelectedInfo();
        }

        /// <summary>
        /// Same for the receipt grid.
        /// </summary>
        private void receiptGridControl1_CurrentChanged(object sender, EventArgs e)
        {
            this.UpdateSelectedInfo();
        }

        /// <summary>
        /// When the active grid is empty, UID keeps its previous value while the type code still
        /// switches. For example, moving from an invoice row to an empty receipt tab leaves that
        /// invoice's UID in place with the type RECPT.
        /// </summary>
        private void UpdateSelectedInfo()
        {
            if (xtraTabControl1.SelectedTabPage == invoiceTabPage)
            {
                if (invoiceGridControl1.IsEmpty() == false)
                {
                    this.UID = invoiceGridControl1.SelectedUID();
                }

                this.LedgerTransactionType = "INV";
            }
            else if (xtraTabControl1.SelectedTabPage == receiptTabPage)
            {
                if (receiptGridControl1.IsEmpty() == false)
                {
                    this.UID = receiptGridControl1.SelectedUID();
                }

                this.LedgerTransactionType = "RECPT";
            }
            else if (xtraTabControl1.SelectedTabPage == creditTabPage)
            {
                if (creditTransactionGridControl1.IsEmpty() == false)
                {
                    this.UID = creditTransactionGridControl1.SelectedUID();
                }

                LedgerTransactionType = "CRMEM";
            }
        }

        private void invoiceGridControl1_DataSourceEmpty(object sender, EventArgs e)
        {

        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Edit();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        /// <summary>
        /// Branches on the stored type code, not on the tab. A code that matches none of the four
        /// branches, including null, does nothing.
        /// </summary>
        private void View()
        {
            if (LedgerTransactionType == "INV")
            {
                this.ViewInvoice();
            }
            else if (LedgerTransactionType == "RECPT")
            {
                this.ViewReceipt();
            }
            else if (LedgerTransactionType == "CRMEM")
            {
                this.ViewCreditMemo();
            }
            else if (LedgerTransactionType == "CRPAY")
            {
                this.ViewCreditDisbursement();
            }
        }

        /// <summary>
        /// CRMEM and CRPAY both go to VoidCredit, with the code passed through as the credit type.
        /// </summary>
        private void Void()
        {
            if (LedgerTransactionType == "INV")
            {
                this.VoidInvoice();
            }
            else if (LedgerTransactionType == "RECPT")
            {
                this.VoidReceipt();
            }
            else if (LedgerTransactionType == "CRMEM")
            {
                this.VoidCredit("CRMEM");
            }
            else if (LedgerTransactionType == "CRPAY")
            {
                this.VoidCredit("CRPAY");
            }
        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.View();
        }

        private void voidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Void();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PrintSelected();
        }

        /// <summary>
        /// Context-menu New &gt; Invoice, which does the same as the toolbar's new-invoice item.
        /// </summary>
        private void invoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.NewInvoice(ParentUID, this.RefreshDesktop);
        }

        /// <summary>
        /// Context-menu New &gt; Receipt, which does the same as the toolbar's new-receipt item.
        /// </summary>
        private void receiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormManager.NewReceipt(ParentUID, this.RefreshDesktop);
        }

        /// <summary>
        /// SetEnabledBySelection sets only the context-menu items, so this handler and the ones
        /// after it keep each toolbar button's Enabled in step.
        /// </summary>
        private void editToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            this.editButtonItem.Enabled = editToolStripMenuItem.Enabled;
        }

        private void deleteToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            this.deleteButtonItem.Enabled = deleteToolStripMenuItem.Enabled;
        }

        private void voidToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            this.voidButtonItem.Enabled = voidToolStripMenuItem.Enabled;
        }

        private void viewToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            this.viewButtonItem.Enabled = viewToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// printSubItem is the whole Print drop-down, so when no row is available the toolbar's
        /// Print List and Print Statement items cannot be reached either.
        /// </summary>
        private void printToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            this.printSubItem.Enabled = printToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// Converts the menu item's bool Visible into BarItemVisibility.Always or Never. Without
        /// AllowNew, the toolbar's entire New drop-down, including the credit items, is hidden.
        /// </summary>
        private void newToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            this.newSubItem.Visibility = newToolStripMenuItem.Visible == true ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void editToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            this.editButtonItem.Visibility = editToolStripMenuItem.Visible == true ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void deleteToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            this.deleteButtonItem.Visibility = deleteToolStripMenuItem.Visible == true ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void voidToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            this.voidButtonItem.Visibility = voidToolStripMenuItem.Visible == true ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void viewToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            this.viewButtonItem.Visibility = viewToolStripMenuItem.Visible == true ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void printToolStripMenuItem_VisibleChanged(object sender, EventArgs e)
        {
            this.printSubItem.Visibility = printToolStripMenuItem.Visible == true ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void toolMenuStrip_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Click handler of the Credit Memo item in the New drop-down. The explicit
        /// RefreshCallbackDelegate wraps RefreshDesktop, the same callback the other New handlers
        /// pass as a method group.
        /// </summary>
        private void barButtonItem2_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            FormManager.NewCreditMemo(ParentUID, new Constants.RefreshCallbackDelegate(this.RefreshDesktop));
        }

        /// <summary>
        /// Click handler of the Credit Disbursement item in the New drop-down, with the same
        /// callback.
        /// </summary>
        private void barButtonItem3_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            FormManager.NewCreditDisbursement(ParentUID, new Constants.RefreshCallbackDelegate(this.RefreshDesktop));
        }

        /// <summary>
        /// A double-click on the credit grid calls ViewCreditMemo whatever the row's credit kind.
        /// </summary>
        private void creditTransactionGridControl1_GridDoubleClicked(object sender, EventArgs e)
        {
            this.ViewCreditMemo();
        }
        #region Disposed
        /// <summary>
        /// Unhooks the handlers wired in InitializeComponent and disposes the designer items inside
        /// one try with an empty catch. The first exception skips the remaining unhooks and
        /// disposals but not components.Dispose or base.Dispose. This block runs for either value
        /// of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                this.viewButtonItem.ItemClick -= new ItemClickEventHandler(this.barButtonItem2_ItemClick);
                this.editButtonItem.ItemClick -= new ItemClickEventHandler(this.barButtonItem3_ItemClick);
                this.voidButtonItem.ItemClick -= new ItemClickEventHandler(this.barButtonItem4_ItemClick);
                this.deleteButtonItem.ItemClick -= new ItemClickEventHandler(this.deleteButtonItem_ItemClick);

                this.printSelectedButtonItem.ItemClick -= new ItemClickEventHandler(this.barButtonItem1_ItemClick);
                this.barButtonItem1.ItemClick -= new ItemClickEventHandler(this.barButtonItem1_ItemClick_1);
                this.barButtonItem9.ItemClick -= new ItemClickEventHandler(this.barButtonItem9_ItemClick);

                this.newInvoiceButtonItem.ItemClick -= new ItemClickEventHandler(this.barButtonItem6_ItemClick);
                this.newReceiptButtonItem.ItemClick -= new ItemClickEventHandler(this.barButtonItem8_ItemClick);

                this.barButtonItem2.ItemClick -= new ItemClickEventHandler(this.barButtonItem2_ItemClick_1);
                this.barButtonItem3.ItemClick -= new ItemClickEventHandler(this.barButtonItem3_ItemClick_1);

                this.xtraTabControl1.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);

                this.invoiceGridControl1.UpdateControls -= new EventHandler(this.invoiceGridControl1_UpdateControls);
                this.invoiceGridControl1.CurrentChanged -= new EventHandler(this.invoiceGridControl1_CurrentChanged);
                this.invoiceGridControl1.GridDoubleClicked -= new EventHandler(this.invoiceGridControl1_GridDoubleClicked);
                this.invoiceGridControl1.DataSourceEmpty -= new EventHandler(this.invoiceGridControl1_DataSourceEmpty);
                this.toolMenuStrip.Opening -= new CancelEventHandler(this.toolMenuStrip_Opening);
                this.newToolStripMenuItem.VisibleChanged -= new EventHandler(this.newToolStripMenuItem_VisibleChanged);
                this.invoiceToolStripMenuItem.Click -= new EventHandler(this.invoiceToolStripMenuItem_Click);
                this.receiptToolStripMenuItem.Click -= new EventHandler(this.receiptToolStripMenuItem_Click);
                this.editToolStripMenuItem.Click -= new EventHandler(this.editToolStripMenuItem_Click);
                this.editToolStripMenuItem.EnabledChanged -= new EventHandler(this.editToolStripMenuItem_EnabledChanged);
                this.editToolStripMenuItem.VisibleChanged -= new EventHandler(this.editToolStripMenuItem_VisibleChanged);
                this.deleteToolStripMenuItem.Click -= new EventHandler(this.deleteToolStripMenuItem_Click);
                this.deleteToolStripMenuItem.EnabledChanged -= new EventHandler(this.deleteToolStripMenuItem_EnabledChanged);
                this.deleteToolStripMenuItem.VisibleChanged -= new EventHandler(this.deleteToolStripMenuItem_VisibleChanged);
                this.voidToolStripMenuItem.Click -= new EventHandler(this.voidToolStripMenuItem_Click);
                this.voidToolStripMenuItem.EnabledChanged -= new EventHandler(this.voidToolStripMenuItem_EnabledChanged);
                this.voidToolStripMenuItem.VisibleChanged -= new EventHandler(this.voidToolStripMenuItem_VisibleChanged);
                this.viewToolStripMenuItem.Click -= new EventHandler(this.viewToolStripMenuItem_Click);
                this.viewToolStripMenuItem.EnabledChanged -= new EventHandler(this.viewToolStripMenuItem_EnabledChanged);
                this.viewToolStripMenuItem.VisibleChanged -= new EventHandler(this.viewToolStripMenuItem_VisibleChanged);
                this.printToolStripMenuItem.Click -= new EventHandler(this.printToolStripMenuItem_Click);
                this.printToolStripMenuItem.EnabledChanged -= new EventHandler(this.printToolStripMenuItem_EnabledChanged);
                this.printToolStripMenuItem.VisibleChanged -= new EventHandler(this.printToolStripMenuItem_VisibleChanged);

                this.receiptGridControl1.UpdateControls -= new EventHandler(this.receiptGridControl1_UpdateControls);
                this.receiptGridControl1.CurrentChanged -= new EventHandler(this.receiptGridControl1_CurrentChanged);
                this.receiptGridControl1.GridDoubleClicked -= new EventHandler(this.receiptGridControl1_GridDoubleClicked);

                this.creditTransactionGridControl1.GridDoubleClicked -= new EventHandler(this.creditTransactionGridControl1_GridDoubleClicked);

                this.viewButtonItem.Dispose();
                this.editButtonItem.Dispose();
                this.voidButtonItem.Dispose();
                this.deleteButtonItem.Dispose();
                this.Move.Dispose();
                this.findSubItem.Dispose();
                this.printSubItem.Dispose();

                this.printSelectedButtonItem.Dispose();
                this.barButtonItem1.Dispose();
                this.barButtonItem9.Dispose();

                this.exportBarSubItem.Dispose();

                this.barButtonItem7.Dispose();

                this.newSubItem.Dispose();
                this.newInvoiceButtonItem.Dispose();
                this.newReceiptButtonItem.Dispose();

                this.barButtonItem2.Dispose();
                this.barButtonItem3.Dispose();
                this.barSubItem5.Dispose();

                this.customPanel1.Dispose();
                this.xtraTabControl1.Dispose();

                this.invoiceTabPage.Dispose();
                this.invoiceGridControl1.Dispose();

                this.newToolStripMenuItem.Dispose();
                this.invoiceToolStripMenuItem.Dispose();
                this.receiptToolStripMenuItem.Dispose();

                this.editToolStripMenuItem.Dispose();
                this.deleteToolStripMenuItem.Dispose();
                this.voidToolStripMenuItem.Dispose();
                this.toolStripMenuItem1.Dispose();
                this.viewToolStripMenuItem.Dispose();
                this.printToolStripMenuItem.Dispose();

                this.receiptTabPage.Dispose();
                this.receiptGridControl1.Dispose();

                this.creditTabPage.Dispose();
                this.creditTransactionGridControl1.Dispose();
            }
            catch (Exception)
            {
            }//ignore  any dispose error.

            if (disposing && (components != null))
            {
                // The popup menus and toolMenuStrip are not disposed in the try, because they were
                // created with this.components, whose Dispose releases every component added to
                // it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region  Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.editButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.voidButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.deleteButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.Move = new DevExpress.XtraBars.BarLargeButtonItem();
            this.findSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.findMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.printSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.printMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.printSelectedButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.exportBarSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.exportMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem7 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.newSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.newMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.newInvoiceButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.newReceiptButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.customPanel1 = new CustomControls.CustomPanel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.invoiceTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.invoiceGridControl1 = new SoldeLin.Accounting.Controls.InvoiceGridControl();
            this.toolMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.receiptGridControl1 = new SoldeLin.Accounting.Controls.ReceiptGridControl();
            this.creditTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.creditTransactionGridControl1 = new SoldeLin.Accounting.Controls.CreditTransactionGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.findMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).BeginInit();
            this.customPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.invoiceTabPage.SuspendLayout();
            this.toolMenuStrip.SuspendLayout();
            this.receiptTabPage.SuspendLayout();
            this.creditTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.voidButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.findSubItem, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.printSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barButtonItem7, true)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            // 
            // statusBar
            // 
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            // 
            // barManager
            // 
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.viewButtonItem,
            this.editButtonItem,
            this.voidButtonItem,
            this.deleteButtonItem,
            this.Move,
            this.findSubItem,
            this.printSubItem,
            this.exportBarSubItem,
            this.barButtonItem7,
            this.newSubItem,
            this.newInvoiceButtonItem,
            this.newReceiptButtonItem,
            this.barSubItem5,
            this.printSelectedButtonItem,
            this.barButtonItem9,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3});
            this.barManager.MaxItemId = 23;
            // 
            // viewButtonItem
            // 
            this.viewButtonItem.Caption = "View";
            this.viewButtonItem.Id = 5;
            this.viewButtonItem.Name = "viewButtonItem";
            this.viewButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.viewButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // editButtonItem
            // 
            this.editButtonItem.Caption = "Edit";
            this.editButtonItem.Id = 6;
            this.editButtonItem.Name = "editButtonItem";
            this.editButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.editButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // voidButtonItem
            // 
            this.voidButtonItem.Caption = "Void";
            this.voidButtonItem.Id = 7;
            this.voidButtonItem.Name = "voidButtonItem";
            this.voidButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.voidButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // deleteButtonItem
            // 
            this.deleteButtonItem.Caption = "Delete";
            this.deleteButtonItem.Id = 8;
            this.deleteButtonItem.Name = "deleteButtonItem";
            this.deleteButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.deleteButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButtonItem_ItemClick);
            // 
            // Move
            // 
            this.Move.Caption = "barButtonItem6";
            this.Move.Id = 9;
            this.Move.Name = "Move";
            // 
            // findSubItem
            // 
            this.findSubItem.ActAsDropDown = true;
            this.findSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.findSubItem.Caption = "Find";
            this.findSubItem.DropDownControl = this.findMenu;
            this.findSubItem.Id = 10;
            this.findSubItem.Name = "findSubItem";
            this.findSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // findMenu
            // 
            this.findMenu.Manager = this.barManager;
            this.findMenu.Name = "findMenu";
            // 
            // printSubItem
            // 
            this.printSubItem.ActAsDropDown = true;
            this.printSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.printSubItem.Caption = "Print";
            this.printSubItem.DropDownControl = this.printMenu;
            this.printSubItem.Id = 11;
            this.printSubItem.Name = "printSubItem";
            this.printSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // printMenu
            // 
            this.printMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.printSelectedButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9)});
            this.printMenu.Manager = this.barManager;
            this.printMenu.Name = "printMenu";
            // 
            // printSelectedButtonItem
            // 
            this.printSelectedButtonItem.Caption = "Print Selected Invoice/Receipt...";
            this.printSelectedButtonItem.Id = 18;
            this.printSelectedButtonItem.Name = "printSelectedButtonItem";
            this.printSelectedButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Print Statement";
            this.barButtonItem1.Id = 20;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick_1);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Print List...";
            this.barButtonItem9.Id = 19;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // exportBarSubItem
            // 
            this.exportBarSubItem.ActAsDropDown = true;
            this.exportBarSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.exportBarSubItem.Caption = "Export";
            this.exportBarSubItem.DropDownControl = this.exportMenu;
            this.exportBarSubItem.Id = 12;
            this.exportBarSubItem.Name = "exportBarSubItem";
            this.exportBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // exportMenu
            // 
            this.exportMenu.Manager = this.barManager;
            this.exportMenu.Name = "exportMenu";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Move";
            this.barButtonItem7.Id = 13;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // newSubItem
            // 
            this.newSubItem.ActAsDropDown = true;
            this.newSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.newSubItem.Caption = "New";
            this.newSubItem.DropDownControl = this.newMenu;
            this.newSubItem.Id = 14;
            this.newSubItem.Name = "newSubItem";
            this.newSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // newMenu
            // 
            this.newMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newInvoiceButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.newReceiptButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3)});
            this.newMenu.Manager = this.barManager;
            this.newMenu.Name = "newMenu";
            // 
            // newInvoiceButtonItem
            // 
            this.newInvoiceButtonItem.Caption = "Invoice";
            this.newInvoiceButtonItem.Id = 15;
            this.newInvoiceButtonItem.Name = "newInvoiceButtonItem";
            this.newInvoiceButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // newReceiptButtonItem
            // 
            this.newReceiptButtonItem.Caption = "Receipt";
            this.newReceiptButtonItem.Id = 16;
            this.newReceiptButtonItem.Name = "newReceiptButtonItem";
            this.newReceiptButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Credit Memo";
            this.barButtonItem2.Id = 21;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick_1);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Credit Disbursement";
            this.barButtonItem3.Id = 22;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick_1);
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Show";
            this.barSubItem5.Id = 17;
            this.barSubItem5.Name = "barSubItem5";
            // 
            // customPanel1
            // 
            this.customPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.customPanel1.Controls.Add(this.xtraTabControl1);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel1.Location = new System.Drawing.Point(0, 31);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.customPanel1.Size = new System.Drawing.Size(753, 415);
            this.customPanel1.TabIndex = 4;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.xtraTabControl1.Appearance.Options.UseBackColor = true;
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.invoiceTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(743, 415);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.invoiceTabPage,
            this.receiptTabPage,
            this.creditTabPage});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // invoiceTabPage
            // 
            this.invoiceTabPage.Controls.Add(this.invoiceGridControl1);
            this.invoiceTabPage.Name = "invoiceTabPage";
            this.invoiceTabPage.Size = new System.Drawing.Size(714, 409);
            this.invoiceTabPage.Text = "Invoices";
            // 
            // invoiceGridControl1
            // 
            this.invoiceGridControl1.DataSource = typeof(Entities.Accounting.LedgerTransactionsView);
            this.invoiceGridControl1.DisableSaveLayout = false;
            this.invoiceGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invoiceGridControl1.GridContextMenu = this.toolMenuStrip;
            this.invoiceGridControl1.Location = new System.Drawing.Point(0, 0);
            this.invoiceGridControl1.Name = "invoiceGridControl1";
            this.invoiceGridControl1.Size = new System.Drawing.Size(714, 409);
            this.invoiceGridControl1.TabIndex = 4;
            this.invoiceGridControl1.UpdateControls += new System.EventHandler(this.invoiceGridControl1_UpdateControls);
            this.invoiceGridControl1.CurrentChanged += new System.EventHandler(this.invoiceGridControl1_CurrentChanged);
            this.invoiceGridControl1.GridDoubleClicked += new System.EventHandler(this.invoiceGridControl1_GridDoubleClicked);
            this.invoiceGridControl1.DataSourceEmpty += new System.EventHandler(this.invoiceGridControl1_DataSourceEmpty);
            // 
            // toolMenuStrip
            // 
            this.toolMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.voidToolStripMenuItem,
            this.toolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.printToolStripMenuItem});
            this.toolMenuStrip.Name = "toolMenuStrip";
            this.toolMenuStrip.Size = new System.Drawing.Size(108, 142);
            this.toolMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.toolMenuStrip_Opening);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.invoiceToolStripMenuItem,
            this.receiptToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.VisibleChanged += new System.EventHandler(this.newToolStripMenuItem_VisibleChanged);
            // 
            // invoiceToolStripMenuItem
            // 
            this.invoiceToolStripMenuItem.Name = "invoiceToolStripMenuItem";
            this.invoiceToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.invoiceToolStripMenuItem.Text = "Invoice";
            this.invoiceToolStripMenuItem.Click += new System.EventHandler(this.invoiceToolStripMenuItem_Click);
            // 
            // receiptToolStripMenuItem
            // 
            this.receiptToolStripMenuItem.Name = "receiptToolStripMenuItem";
            this.receiptToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.receiptToolStripMenuItem.Text = "Receipt";
            this.receiptToolStripMenuItem.Click += new System.EventHandler(this.receiptToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            this.editToolStripMenuItem.EnabledChanged += new System.EventHandler(this.editToolStripMenuItem_EnabledChanged);
            this.editToolStripMenuItem.VisibleChanged += new System.EventHandler(this.editToolStripMenuItem_VisibleChanged);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.EnabledChanged += new System.EventHandler(this.deleteToolStripMenuItem_EnabledChanged);
            this.deleteToolStripMenuItem.VisibleChanged += new System.EventHandler(this.deleteToolStripMenuItem_VisibleChanged);
            // 
            // voidToolStripMenuItem
            // 
            this.voidToolStripMenuItem.Name = "voidToolStripMenuItem";
            this.voidToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.voidToolStripMenuItem.Text = "Void";
            this.voidToolStripMenuItem.Click += new System.EventHandler(this.voidToolStripMenuItem_Click);
            this.voidToolStripMenuItem.EnabledChanged += new System.EventHandler(this.voidToolStripMenuItem_EnabledChanged);
            this.voidToolStripMenuItem.VisibleChanged += new System.EventHandler(this.voidToolStripMenuItem_VisibleChanged);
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
            this.viewToolStripMenuItem.EnabledChanged += new System.EventHandler(this.viewToolStripMenuItem_EnabledChanged);
            this.viewToolStripMenuItem.VisibleChanged += new System.EventHandler(this.viewToolStripMenuItem_VisibleChanged);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            this.printToolStripMenuItem.EnabledChanged += new System.EventHandler(this.printToolStripMenuItem_EnabledChanged);
            this.printToolStripMenuItem.VisibleChanged += new System.EventHandler(this.printToolStripMenuItem_VisibleChanged);
            // 
            // receiptTabPage
            // 
            this.receiptTabPage.Controls.Add(this.receiptGridControl1);
            this.receiptTabPage.Name = "receiptTabPage";
            this.receiptTabPage.Size = new System.Drawing.Size(714, 409);
            this.receiptTabPage.Text = "Receipts";
            // 
            // receiptGridControl1
            // 
            this.receiptGridControl1.DataSource = typeof(Entities.Accounting.LedgerTransactionsView);
            this.receiptGridControl1.DisableSaveLayout = false;
            this.receiptGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiptGridControl1.GridContextMenu = this.toolMenuStrip;
            this.receiptGridControl1.Location = new System.Drawing.Point(0, 0);
            this.receiptGridControl1.Name = "receiptGridControl1";
            this.receiptGridControl1.Size = new System.Drawing.Size(714, 409);
            this.receiptGridControl1.TabIndex = 5;
            this.receiptGridControl1.UpdateControls += new System.EventHandler(this.receiptGridControl1_UpdateControls);
            this.receiptGridControl1.CurrentChanged += new System.EventHandler(this.receiptGridControl1_CurrentChanged);
            this.receiptGridControl1.GridDoubleClicked += new System.EventHandler(this.receiptGridControl1_GridDoubleClicked);
            // 
            // creditTabPage
            // 
            this.creditTabPage.Controls.Add(this.creditTransactionGridControl1);
            this.creditTabPage.Name = "creditTabPage";
            this.creditTabPage.Size = new System.Drawing.Size(714, 409);
            this.creditTabPage.Text = "Credits";
            // 
            // creditTransactionGridControl1
            // 
            this.creditTransactionGridControl1.DataSource = typeof(Entities.Accounting.LedgerTransactionsView);
            this.creditTransactionGridControl1.DisableSaveLayout = false;
            this.creditTransactionGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.creditTransactionGridControl1.Location = new System.Drawing.Point(0, 0);
            this.creditTransactionGridControl1.Name = "creditTransactionGridControl1";
            this.creditTransactionGridControl1.Size = new System.Drawing.Size(714, 409);
            this.creditTransactionGridControl1.TabIndex = 0;
            this.creditTransactionGridControl1.GridDoubleClicked += new System.EventHandler(this.creditTransactionGridControl1_GridDoubleClicked);
            // 
            // InvoiceDesktopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.customPanel1);
            this.Name = "InvoiceDesktopControl";
            this.Size = new System.Drawing.Size(753, 471);
            this.Controls.SetChildIndex(this.customPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.findMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customPanel1)).EndInit();
            this.customPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.invoiceTabPage.ResumeLayout(false);
            this.toolMenuStrip.ResumeLayout(false);
            this.receiptTabPage.ResumeLayout(false);
            this.creditTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        /// <summary>
        /// The toolbar buttons from here down get their Enabled and Visibility from the
        /// context-menu items through the change handlers.
        /// </summary>
        private BarLargeButtonItem viewButtonItem;
        private BarLargeButtonItem editButtonItem;
        private BarLargeButtonItem voidButtonItem;
        private BarLargeButtonItem deleteButtonItem;
        private BarLargeButtonItem findSubItem;
        /// <summary>
        /// Within this class, this field hides the inherited Control.Move event, so this.Move
        /// refers to the bar item. It has no click handler.
        /// </summary>
        private BarLargeButtonItem Move;
        private BarLargeButtonItem printSubItem;
        private BarLargeButtonItem exportBarSubItem;
        /// <summary>
        /// The toolbar item captioned "Move". It has no click handler.
        /// </summary>
        private BarLargeButtonItem barButtonItem7;
        private BarLargeButtonItem newSubItem;
        private BarLargeButtonItem newInvoiceButtonItem;
        private BarLargeButtonItem newReceiptButtonItem;
        /// <summary>
        /// Registered with barManager and captioned "Show", but not linked on the toolbar or in any
        /// menu.
        /// </summary>
        private BarLargeButtonItem barSubItem5;
        private CustomPanel customPanel1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage receiptTabPage;
        private ReceiptGridControl receiptGridControl1;
        private DevExpress.XtraTab.XtraTabPage invoiceTabPage;
        private InvoiceGridControl invoiceGridControl1;
        private BarLargeButtonItem printSelectedButtonItem;
        private BarLargeButtonItem barButtonItem9;
        /// <summary>
        /// Context menu shared by the invoice and receipt grids. The credit grid has no
        /// GridContextMenu set.
        /// </summary>
        private ContextMenuStrip toolMenuStrip;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem voidToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem invoiceToolStripMenuItem;
        private ToolStripMenuItem receiptToolStripMenuItem;
        /// <summary>
        /// The Print Statement item in the Print drop-down.
        /// </summary>
        private BarLargeButtonItem barButtonItem1;
        /// <summary>
        /// The Credit Memo and Credit Disbursement items in the New drop-down, placed after a
        /// separator.
        /// </summary>
        private BarLargeButtonItem barButtonItem2;
        private BarLargeButtonItem barButtonItem3;
        private DevExpress.XtraTab.XtraTabPage creditTabPage;
        private CreditTransactionGridControl creditTransactionGridControl1;
        private PopupMenu newMenu;
        /// <summary>
        /// Dropped down by findSubItem. It has no links in the designer.
        /// </summary>
        private PopupMenu findMenu;
        private PopupMenu printMenu;
        /// <summary>
        /// Empty in the designer and filled by BuildExportItems in the constructor.
        /// </summary>
        private PopupMenu exportMenu;

    }
}
