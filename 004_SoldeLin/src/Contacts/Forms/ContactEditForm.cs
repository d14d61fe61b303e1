/*
 * Edits one contact record through a presenter built in the constructor, which is given the
 * service calls to create, load and save a contact. New and Edit pass straight to that presenter,
 * and the toolbar's Save and Cancel clicks do the same. SetBindings ties each editor to a property
 * of the current Contact. ValidateData lets a save through only when the contact reports no error
 * for LastName.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Entities;
using Proxies;

namespace SoldeLin.Contacts.Forms
{
    /// <summary>
    /// The contact edit window: a person of a customer or agency record; a driver also has a date
    /// of birth.
    /// </summary>
    public partial class ContactEditForm : BaseEditForm
    {
        public ContactEditForm()
        {
            InitializeComponent();
            FirstToFocus = firstNameTextEdit;

            // The presenter, and with it every service call, is only created at run time, so the
            // form designer can open this form without reaching the services.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new BaseEditPresenter
                {
                    View = this,
                    NewMethod = entityUID => ProxyManager.ThinDataServiceProxy.NewContact(entityUID),
                    SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetContact(uid),
                    SaveMethod = contact => ProxyManager.ThinDataServiceProxy.SaveContact((Contact)contact),
                    SplashScreenManager = Core.Shared.UpdateManager.SplashScreenManager
                };
            }
        }

        public Contact Contact
        {
            // An as-cast: this is null whenever the base Entity is not a Contact.
            get { return Entity as Contact; }
        }

        public void New(Guid entityUID)
        {
            Presenter.New(entityUID);
        }

        public void Edit(Guid contactUID)
        {
            Presenter.Edit(contactUID);
        }

        /// <summary>
        /// Marks the contact as a driver, showing the driver's fields.
        /// </summary>
        public void MakeDriver()
        {
            Contact.IsDriver = true;
            dateOfBirthDateEdit.Enabled = true;
        }

        public override void BuildCaption(string title, string type, string subTitle)
        {
            // The type argument is ignored, so the caption's type is always "Contact".
            base.BuildCaption(title, "Contact", subTitle);
        }

        public override void SetBindings()
        {
            Bind(salutationTextEdit, "Salutation");
            Bind(firstNameTextEdit, "FirstName");
            Bind(middleNameTextEdit, "MiddleName");
            Bind(lastNameTextEdit, "LastName");
            Bind(emailTextEdit, "Email");
            Bind(mobilePhoneTextEdit, "MobilePhoneNumber");
            Bind(homePhoneTextEdit, "ResidentialPhoneNumber");
            Bind(businessPhoneTextEdit, "BusinessPhoneNumber");
            Bind(faxPhoneTextEdit, "FaxPhoneNumber");
            Bind(mailingStreetTextEdit, "BillingStreet1");
            Bind(mailingCityTextEdit, "BillingCity");
            Bind(mailingStateTextEdit, "BillingState");
            Bind(mailingZipTextEdit, "BillingZip");
            Bind(streetTextEdit, "LocationStreet1");
            Bind(cityTextEdit, "LocationCity");
            Bind(stateTextEdit, "LocationState");
            Bind(zipTextEdit, "LocationZip");
            Bind(driverCheckEdit, "IsDriver");
            Bind(dateOfBirthDateEdit, "DateOfBirth");
            // Recomputed on each rebind, so the date-of-birth editor is enabled only while
            // IsDriver is true.
            dateOfBirthDateEdit.Enabled = Contact.IsDriver;
            // Null names concatenate as empty strings, and Trim drops the spare space. For
            // example, no first name and LastName "Smith" gives " Smith", which becomes "Contact -
            // Smith".
            Text = "Contact - " + ((Contact.FirstName + " " + Contact.LastName).Trim());
        }

        private void Bind(Control control, string property)
        {
            // Clearing first lets SetBindings run again. WinForms throws if a second binding is
            // added for the same control property.
            control.DataBindings.Clear();
            // A CheckEdit binds its Checked value and other editors bind EditValue, with
            // formatting on. OnPropertyChanged writes each edit into Contact at once, not only
            // when the editor loses focus.
            control.DataBindings.Add(control is CheckEdit ? "Checked" : "EditValue", Contact, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// A contact needs a last name; a missing one is marked and the save is refused.
        /// </summary>
        public override bool ValidateData()
        {
            ValidateControls();
            // The contact's IDataErrorInfo indexer gives the LastName error. Null or empty means
            // the field is valid.
            string error = ((IDataErrorInfo)Contact)["LastName"];
            // An empty string clears any mark left from an earlier failed check.
            errorProvider.SetError(lastNameTextEdit, error ?? string.Empty);
            return string.IsNullOrEmpty(error);
        }

        private void SaveClick(object sender, ItemClickEventArgs e)
        {
            Presenter.Save();
        }

        private void CancelClick(object sender, ItemClickEventArgs e)
        {
            Presenter.Cancel();
        }
    }
}
