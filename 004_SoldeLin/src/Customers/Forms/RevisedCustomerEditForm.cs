/*
 * Edits one customer held by a CustomerEditPresenter. The constructor creates that presenter and
 * fills four look-up lists. SetBindings then binds the customer, its primary contact and a tag
 * summary to the editors, so it needs New, NewFromAL3 or Edit to have given the presenter a
 * customer first. Every binding and check reads Customer through the presenter, and the form keeps
 * no copy of its own. A save of a new customer first offers the user a way out when similar
 * customers are found, while an edited one goes straight to Presenter.Save.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using CustomControls.Constants;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Entities;
using Proxies;
using SoldeLin.Customers.Classes;
using SoldeLin.Customers.Interfaces;
using SystemShared;

namespace SoldeLin.Customers.Forms
{
    /// <summary>
    /// The customer edit window: the customer, its primary contact and its tags. A new customer is
    /// checked against the ones on file before it is saved.
    /// </summary>
    public partial class RevisedCustomerEditForm : BaseEditForm, ICustomerEditView
    {
        /// <summary>
        /// The base Presenter cast with 'as'. It stays null while the form is designer-hosted,
        /// because the constructor then creates no presenter.
        /// </summary>
        internal CustomerEditPresenter CustomerPresenter
        {
            get { return Presenter as CustomerEditPresenter; }
        }

        /// <summary>
        /// Read through the presenter on each use, so the form sees whichever customer the
        /// presenter holds now.
        /// </summary>
        private Customer Customer
        {
            get { return CustomerPresenter.Customer; }
        }

        /// <param name="fakeSave">When true, the form edits the customer in memory only and the caller saves it.</param>
        public RevisedCustomerEditForm(bool fakeSave)
        {
            InitializeComponent();
            FirstToFocus = nameTextEdit;

            // In the designer the presenter and the look-up data are skipped, since they need the
            // signed-in user and the service proxy.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new CustomerEditPresenter(this, fakeSave);
                SetLookUp(typeLookUpEdit, SystemTypes.CustomerTypes, "Description", "Code");
                SetLookUp(lineLookUpEdit, SystemTypes.CustomerLines, "Description", "Code");
                SetLookUp(agencyLookUpEdit, SystemGlobals.User.Agencies.ToList(), "DisplayName", "UID");
                // The user list is fetched once here and does not refresh while the form is open.
                SetLookUp(csrLookUpEdit, ProxyManager.ThinDataServiceProxy.GetUsers(true), "DisplayName", "UID");
            }
        }

        /// <summary>
        /// The editor stores the ValueMember column (Code or UID), so the bound property receives
        /// that value, not the displayed text.
        /// </summary>
        private static void SetLookUp(LookUpEdit edit, object dataSource, string displayMember, string valueMember)
        {
            edit.Properties.DataSource = dataSource;
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.ValueMember = valueMember;
        }

        /// <summary>
        /// Starts a new customer with the user's defaults; returns its UID (it exists only once saved).
        /// </summary>
        public Guid New()
        {
            Presenter.New(Guid.Empty);
            // Returns Guid.Empty when the presenter ends up with no customer.
            return Customer == null ? Guid.Empty : Customer.UID;
        }

        public void Edit(Guid customerUID)
        {
            Presenter.Edit(customerUID);
        }

        public void Edit(Customer customer)
        {
            // This overload goes through CustomerPresenter, while the Guid overload uses the base
            // Presenter.
            CustomerPresenter.Edit(customer);
        }

        /// <summary>
        /// Starts a new customer from an AL3 download's insured; Guid.Empty when the transaction gives none.
        /// </summary>
        public Guid NewFromAL3(Guid al3TransactionUID)
        {
            CustomerPresenter.NewCustomerFromAL3(al3TransactionUID);
            return Customer == null ? Guid.Empty : Customer.UID;
        }

        public void SetFocusOnEdit()
        {
            nameTextEdit.Focus();
        }

        public override void SetBindings()
        {
            Bind(nameTextEdit, Customer, "DisplayName");
            Bind(typeLookUpEdit, Customer, "CustomerType");
            Bind(lineLookUpEdit, Customer, "CustomerLine");
            Bind(agencyLookUpEdit, Customer, "AgencyUID");
            Bind(csrLookUpEdit, Customer, "CSRUID");
            Bind(customerSinceDateEdit, Customer, "CustomerSince");
            Bind(activeCheckEdit, Customer, "Active");
            Bind(commentsMemoEdit, Customer, "Comments");

            // Without a primary contact the contact editors are disabled and get no new bindings.
            Contact contact = Customer.PrimaryContact;
            foreach (Control control in new Control[] { salutationTextEdit, firstNameTextEdit, lastNameTextEdit, emailTextEdit, mobilePhoneTextEdit, homePhoneTextEdit,
                businessPhoneTextEdit, streetTextEdit, cityTextEdit, stateTextEdit, zipTextEdit })
            {
                control.Enabled = contact != null;
            }
            if (contact != null)
            {
                Bind(salutationTextEdit, contact, "Salutation");
                Bind(firstNameTextEdit, contact, "FirstName");
                Bind(lastNameTextEdit, contact, "LastName");
                Bind(emailTextEdit, contact, "Email");
                Bind(mobilePhoneTextEdit, contact, "MobilePhoneNumber");
                Bind(homePhoneTextEdit, contact, "ResidentialPhoneNumber");
                Bind(businessPhoneTextEdit, contact, "BusinessPhoneNumber");
                Bind(streetTextEdit, contact, "LocationStreet1");
                Bind(cityTextEdit, contact, "LocationCity");
                Bind(stateTextEdit, contact, "LocationState");
                Bind(zipTextEdit, contact, "LocationZip");
            }

            ShowTags();
        }

        /// <summary>
        /// CheckEdit binds Checked and other editors bind EditValue. Clearing first lets
        /// SetBindings run again, because WinForms throws when a second binding is added for the
        /// same property. OnPropertyChanged writes each change to the record at once.
        /// </summary>
        private static void Bind(Control control, object record, string property)
        {
            string editorProperty = control is CheckEdit ? "Checked" : "EditValue";
            control.DataBindings.Clear();
            control.DataBindings.Add(editorProperty, record, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void ShowTags()
        {
            // The tags are joined with "; ", and a customer with no tags shows "(none)".
            tagsSimpleButton.Text = Customer.Tags.Any() ? Entities.Tag.GetTagsAsDelimitedString(Customer.Tags, "; ") : "(none)";
        }

        /// <summary>
        /// A customer needs a name and a type; the missing ones are marked and the save is refused.
        /// </summary>
        public override bool ValidateData()
        {
            // '&=' rather than '&&' runs both checks, so the type editor is still marked when the
            // name is missing too.
            ValidateControls();
            bool valid = CheckRequired(nameTextEdit, "DisplayName");
            valid &= CheckRequired(typeLookUpEdit, "CustomerType");
            return valid;
        }

        private bool CheckRequired(Control editor, string property)
        {
            // The customer's IDataErrorInfo indexer returns the message for the property. A null
            // or empty message means valid, and null is passed as empty so the error mark is
            // removed.
            string error = ((IDataErrorInfo)Customer)[property];
            errorProvider.SetError(editor, error ?? string.Empty);
            return string.IsNullOrEmpty(error);
        }

        private void SaveClick(object sender, ItemClickEventArgs e)
        {
            ValidateControls();
            // Only new customers are checked against the ones on file; edits save directly.
            if (DataState == DataState.New && !ConfirmNoSimilarCustomer())
            {
                return;
            }

            Presenter.Save();
        }

        /// <summary>
        /// When customers on file share the new customer's contact name, e-mail or phone, the user
        /// chooses whether to save it anyway.
        /// </summary>
        private bool ConfirmNoSimilarCustomer()
        {
            var similar = CustomerPresenter.CheckIfSimilarCustomerExists();
            // With no matches the save goes ahead without a prompt.
            if (similar.Count == 0)
            {
                return true;
            }

            // Each similar customer appears on its own line. Yes lets the save continue, and No
            // cancels it.
            return MessageBox.Show(this, "Similar customers are already on file:\n\n" + string.Join("\n", similar) + "\n\nSave this customer anyway?",
                "Similar Customer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        private void CancelClick(object sender, ItemClickEventArgs e)
        {
            Presenter.Cancel();
        }

        private void tagsSimpleButton_Click(object sender, EventArgs e)
        {
            // The button text is refreshed only when SelectTags returns true.
            if (Classes.FormManager.SelectTags(Customer.Tags))
            {
                ShowTags();
            }
        }
    }
}
