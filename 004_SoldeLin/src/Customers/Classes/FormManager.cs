/*
 * Opens customer screens from static entry points, each building a RevisedCustomerEditForm with
 * the shared FMC from UpdateManager. New and UID-based edits show the form modelessly with a
 * refresh callback and return at once. EditCustomer(Customer) and ShowLinkGroups run modally and
 * dispose their form. NewCustomerFromAL3 can run in either style, and SelectTags hands tag picking
 * to the Tags form manager along with the available customer tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SoldeLin.Customers.Forms;
using Common;
using Constants = Common.Constants;
using Entities;
using Proxies;
using SoldeLin.Core.Shared;
using CustomControls;

namespace SoldeLin.Customers.Classes
{
    public static class FormManager
    {
        public static FormManagerControl FMC
        { 
            get { return UpdateManager.FMC; } 
        }

        #region Methods

        public static Guid NewCustomer(Constants.RefreshCallbackDelegate refreshMethod)
        {
            RevisedCustomerEditForm customerEditForm = new RevisedCustomerEditForm(false) { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            // The UID comes from New() before the form is shown, so callers get it while the
            // modeless form is still open.
            Guid temp_UID = customerEditForm.New();
            customerEditForm.Show();
            customerEditForm.BringToFront();

            return temp_UID;

        }

        public static bool EditCustomer(Guid customerUID, Constants.RefreshCallbackDelegate refreshMethod)
        {
            RevisedCustomerEditForm customerEditForm = new RevisedCustomerEditForm(false) { FMC = FMC, RefreshCallbackMethod = refreshMethod };
            customerEditForm.Edit(customerUID);
            customerEditForm.Show();
            customerEditForm.SetFocusOnEdit();
            // Always returns true, and nothing here checks whether loading succeeded.
            return true;
        }

        public static DialogResult EditCustomer(Customer customer)
        {
            // Modal and disposed on exit, with no refresh callback; the caller learns the outcome
            // from the returned DialogResult.
            using (RevisedCustomerEditForm customerEditForm = new RevisedCustomerEditForm(false))
            {
                customerEditForm.FMC = FMC;
                customerEditForm.Edit(customer);

                customerEditForm.ShowDialog(false);

                return customerEditForm.DialogResult;
            }
        }

        public static Guid NewCustomerFromAL3(Guid al3TransactionUID, Constants.RefreshCallbackDelegate refreshMethod, bool asDialog = false)
        {
            RevisedCustomerEditForm customerEditForm = new RevisedCustomerEditForm(false);
            customerEditForm.FMC = FMC;
            customerEditForm.RefreshCallbackMethod = refreshMethod;
            Guid temp_UID = customerEditForm.NewFromAL3(al3TransactionUID);
            // As a dialog, the UID is returned only when the user confirms with OK and Guid.Empty
            // otherwise, and the form is disposed either way. The modeless path returns the UID
            // immediately and leaves the form open.
            if (asDialog)
            {
                if (customerEditForm.ShowDialog(false) == DialogResult.OK)
                {
                    customerEditForm.Dispose();
                    return temp_UID;
                }
                else
                {
                    customerEditForm.Dispose();
                    return Guid.Empty;
                }
            }
            else
            {
                customerEditForm.Show();
                return temp_UID;
            }

        }

        public static void ShowLinkGroups(Guid UID)
        {
            using (LinkCustomerForm lc = new LinkCustomerForm(UID))
            {
                lc.ShowDialog(false);
            }
        }

        /// <summary>
        /// Pop out that allows you to select tags from a checkedListBox based on ones available from calling GetCustomerTags.
        /// </summary>
        /// <param name="tags">List of added tags of an agency.</param>
        public static bool SelectTags(TrackableCollection<Entities.Tag> tags)
        {
            // The first list is the caller's current tags and the second is the full set from the
            // service; the bool comes from the Tags form manager.
            return Tags.Classes.FormManager.SelectTags(tags, ProxyManager.ThinDataServiceProxy.GetCustomerTags());
        }

        #endregion
        
    }
}
