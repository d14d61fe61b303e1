/*
 * Builds a read-only grid of pending transactions with check-box selection, returns the checked
 * rows, and opens the customer or the policy of the selected row. The columns come from a table of
 * field and caption pairs.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using ReportEntities.Classes;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Pending
{
    /// <summary>
    /// The pending downloaded transactions, with a check box on each row for the ones to advance.
    /// </summary>
    public class PendingTransactionGridControl : CustomControls.BaseGridControl, IGoTo
    {
        public PendingTransactionGridControl()
        {
            gridView.OptionsView.ShowGroupPanel = false;
            foreach (var column in new[] { new[] { "ImportStamp", "Downloaded" }, new[] { "CustomerName", "Customer" }, new[] { "PolicyNumber", "Policy #" }, new[] { "PolicyLine", "Line" }, new[] { "Carrier", "Carrier" }, new[] { "TransactionType", "Transaction" }, new[] { "TransactionEffectiveDate", "Effective" }, new[] { "Status", "Status" } })
                gridView.Columns.Add(new GridColumn { FieldName = column[0], Caption = column[1], Name = "col" + column[0], Visible = true, VisibleIndex = gridView.Columns.Count, OptionsColumn = { AllowEdit = false } });
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(PendingTransaction);
            StartCheckSelection(gridView);
        }

        public PendingTransaction Selected()
        {
            return Selected<PendingTransaction>();
        }

        /// <summary>The checked transactions.</summary>
        public List<PendingTransaction> GetSelectedTransactions()
        {
            var transactions = new List<PendingTransaction>();
            // Walks the checked rows by index and skips any that aren't a PendingTransaction, so
            // with nothing checked the result is an empty list, not null.
            for (int i = 0; i < CheckedRows.SelectedCount; i++)
            {
                var transaction = CheckedRows.GetSelectedRow(i) as PendingTransaction;
                if (transaction != null)
                    transactions.Add(transaction);
            }
            return transactions;
        }

        public void GoToEntity()
        {
            var transaction = Selected();
            // With no selected row nothing opens; otherwise the customer pop-out opens for the
            // row's CustomerUID.
            if (transaction != null)
                SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(transaction.CustomerUID);
        }

        public void GoToRecord()
        {
            var transaction = Selected();
            // Same guard as GoToEntity, but this opens the policy by PolicyUID.
            if (transaction != null)
                SoldeLin.Policies.Classes.FormManager.DisplayPolicy(transaction.PolicyUID);
        }
    }
}
