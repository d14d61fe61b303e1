/*
 * Drives the customer edit screen by plugging customer-specific delegates into the base edit
 * presenter: one creates a customer with the user's defaults, one loads a customer by UID, and one
 * saves it. Edit and NewCustomerFromAL3 each set the entity and DataState, then call UpdateView,
 * which sets the view's caption before the base update runs. Saving persists the customer, fires a
 * create or modify trigger by customer type, refreshes the created-customers view and broadcasts a
 * CUST message. The fakeSave mode replaces all of that with an empty method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CustomControls;
using Entities;
using Proxies;
using System.Windows.Forms;
using ActionsShared.Classes;
using SoldeLin.Core.Shared;
using SystemShared;

namespace SoldeLin.Customers.Classes
{
    internal class CustomerEditPresenter : BaseEditPresenter
    {
        private Interfaces.ICustomerEditView CustomerEditView
        {
            // Casts the shared base view field, so it yields null when the stored view is not an
            // ICustomerEditView.
            get { return (_view as Interfaces.ICustomerEditView); }
            set { _view = value; }
        }

        public Customer Customer
        {
            // Returns null when the base entity is not a Customer.
            get { return (_entity as Customer); }
        }

        /// <summary>
        /// With fakeSave the customer is only edited in memory (FakeSave); the caller saves it.
        /// </summary>
        public CustomerEditPresenter(Interfaces.ICustomerEditView view, bool fakeSave = false)
        {
            CustomerEditView = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            // The master UID passed by the base class is ignored, so every new customer comes from
            // NewCustomer.
            NewMethod = masterUID => NewCustomer();
            SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetCustomer(uid);
            // With fakeSave, FakeSave does nothing, so the base save step writes nothing, fires no
            // trigger and sends no message.
            SaveMethod = fakeSave ? new SaveDelegate(FakeSave) : SaveCustomer;
        }

        protected override void UpdateView(string uidText)
        {
            // DataState and the caption reach the view only when one is attached, but
            // base.UpdateView runs either way.
            if (HasView)
            {
                _view.DataState = DataState;
                _view.BuildCaption(Customer.DisplayName, "Customer", Customer.DisplayName);
            }
            base.UpdateView(uidText);
        }

        private void SetDefaultCustomerValues(Customer customer)
        {
            // AgencyUID is always overwritten and falls back to Guid.Empty when the user has no
            // default, while CSR and producer keep their existing values when the user's defaults
            // are null.
            customer.AgencyUID = SystemGlobals.User.DefaultAgencyUID ?? Guid.Empty;

            if (SystemGlobals.User.DefaultCSRUID != null)
                customer.CSRUID = (Guid)SystemGlobals.User.DefaultCSRUID;

            if (SystemGlobals.User.DefaultProducerUID != null)
                customer.ProducerUID = (Guid)SystemGlobals.User.DefaultProducerUID;

            customer.CustomerSince = DateTime.Today;
        }

        private Customer NewCustomer()
        {

            Customer c = ProxyManager.ThinDataServiceProxy.NewCustomer();
            SetDefaultCustomerValues(c);
            return c;
        }

        public void NewCustomerFromAL3(Guid al3TransactionUID)
        {
            Customer customer = ProxyManager.ThinDataServiceProxy.NewCustomerFromAL3Transaction(al3TransactionUID);

            // A null result leaves the presenter untouched, with no entity, DataState or view
            // change and no wait form.
            if (customer == null)
                return;

            SetDefaultCustomerValues(customer);

            // set entity source
            _entity = customer;

            ShowWaitForm("Retrieving record");

            // Marked New, unlike both Edit paths, which mark the record Existing.
            DataState = CustomControls.Constants.DataState.New;

            UpdateView(customer.UID.ToString());

            CloseWaitForm();
        }

        private void SaveCustomer(object customer)
        {
            //save entities
            ProxyManager.ThinDataServiceProxy.SaveCustomer((Customer)customer, SystemGlobals.User.UID, true);
            // The trigger codes read ChangeTracker.State after SaveCustomer returns, so whether
            // "CUSTC"/"PRSPC" or "CUSTM"/"PRSPM" fires depends on that state still showing Added
            // after the save. Any other CustomerType fires no trigger.
            Entities.Customer cust = customer as Customer;

            // fire trigger for new person or prospect created if single entity is selected.

            if (cust.CustomerType == "C")
            {
                TriggerHandler.FireTrigger(cust.UID, TriggerHandler.BuildTriggerDictionary("CUST", cust.UID), SystemGlobals.User.UID, (cust.ChangeTracker.State == Entities.ObjectState.Added) ? "CUSTC" : "CUSTM", null, true);
            }
            else if (cust.CustomerType == "P")
            {
                TriggerHandler.FireTrigger(cust.UID, TriggerHandler.BuildTriggerDictionary("CUST", cust.UID), SystemGlobals.User.UID, (cust.ChangeTracker.State == Entities.ObjectState.Added) ? "PRSPC" : "PRSPM", null, true);
            }

            //add the customer to the custom view "CreatedCustomers"
            UpdateManager.UpdateCustomer(ProxyManager.ReportingServiceProxy.GetCreatedCustomersView(((Customer)customer).UID));


            // Send Messege 'CUST' to notify all apps that uses this customer to refresh
            Globals.MessageSwitchboard.SendMessage("CUST", ((Customer)customer).UID, SystemGlobals.ApplicationUID, false);

        }

        private void FakeSave(object customer)
        {
        }

        public override void Edit(Guid uid)
        {
            // Does nothing when no SelectMethod is set, although the constructor always assigns
            // one.
            if (SelectMethod == null)
                return;

            ShowWaitForm("Retrieving record");
            Select(uid);

            // Original values are recorded after Select loads the record and before change events
            // are enabled.
            Customer.SetOriginalValues();

            Customer.EnableChangeEvents();

            // change datastate
            DataState = CustomControls.Constants.DataState.Existing;

            UpdateView(uid.ToString());
            CloseWaitForm();
        }

        public virtual void Edit(Customer customer)
        {
            if (SelectMethod == null)
                return;

            ShowWaitForm("Retrieving record");

            // The entity and change events are set here and then set again by Select(Customer),
            // which also shows and closes its own wait form.
            _entity = customer;

            customer.EnableChangeEvents();

            Select(customer);

            DataState = CustomControls.Constants.DataState.Existing;

            UpdateView(customer.UID.ToString());

            CloseWaitForm();
        }

        //checks database to see if exactly one similar customer exists.
        //used when trying to use contact info that already exists, such as importing AL3 or auto-adding contacts/producers
        public List<String> CheckIfSimilarCustomerExists()
        {
            // With no primary contact there is nothing to compare, so an empty list is returned
            // without calling the service.
            if (Customer.PrimaryContact == null) return new List<String>();
            return ProxyManager.ThinDataServiceProxy.GetDuplicateInformation(Customer.PrimaryContact, "C");
        }

        public virtual void Select(Customer customer)
        {
            if (SelectMethod == null)
                return;

            ShowWaitForm("Retrieving record");

            // An exception while assigning the entity or enabling change events is shown to the
            // user in a message box instead of propagating.
            try
            {
                _entity = customer;

                customer.EnableChangeEvents();
            }
            catch (Exception ex)
            {
                CloseWaitForm();
                MessageBox.Show("Error retrieving record.\n\r\n\r" + "Message: " + ex.Message, "Telnenia Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            CloseWaitForm();
        }
    }
}
