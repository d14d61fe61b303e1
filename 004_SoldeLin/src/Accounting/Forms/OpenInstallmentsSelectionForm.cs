/*
 * Fills a checked list with the customer's open installments from the data service, leaving out
 * any that an invoice line already points to, and returns the UIDs the user checks. Each entry
 * wraps an installment so that its ToString is the visible text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CustomControls;
using Entities;
using Entities.Accounting;
using Proxies;

namespace SoldeLin.Accounting.Forms
{
    /// <summary>
    /// Lists the customer's open installments that the invoice does not bill yet, to pick the ones
    /// to add to it.
    /// </summary>
    public partial class OpenInstallmentsSelectionForm : FMCForm
    {
        public OpenInstallmentsSelectionForm()
        {
            InitializeComponent();
        }

        private class Item
        {
            public OpenInstallment Installment { get; set; }

            public override string ToString()
            {
                return string.Format("{0}  due {1:MM/dd/yyyy}  {2:c}", Installment.PolicyNumber, Installment.DueDate, Installment.Balance);
            }
        }

        public void GetOpenInstallments(LedgerTransaction invoice)
        {
            installmentsListBox.Items.Clear();
            // An installment is left out when any line item's InstallmentUID equals its UID.
            foreach (OpenInstallment installment in ProxyManager.ThinDataServiceProxy.GetOpenInstallments(invoice.CustomerUID)
                .Where(i => !invoice.LineItems.Exists(l => l.InstallmentUID == i.UID)))
            {
                installmentsListBox.Items.Add(new Item { Installment = installment });
            }
        }

        public List<Guid> GetSelectedInstallments()
        {
            // Only checked entries are returned, in list order; the list is empty when none are
            // checked.
            return installmentsListBox.CheckedItems.Cast<Item>().Select(i => i.Installment.UID).ToList();
        }
    }
}
