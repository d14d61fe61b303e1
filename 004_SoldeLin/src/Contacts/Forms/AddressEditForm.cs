/*
 * Edits one customer address. The constructor fills the type lookup and gives a BaseEditPresenter
 * the proxy calls that create and save an address. New(customerUID) starts the flow through that
 * presenter. SetBindings ties each editor's EditValue to a property of the Address entity, and
 * ValidateData marks the required fields using the entity's IDataErrorInfo. The Save and Cancel
 * bar buttons, wired in the designer part, pass control to the presenter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraBars;
using Entities;
using Proxies;
using SystemShared;

namespace SoldeLin.Contacts.Forms
{
    /// <summary>
    /// The address edit window: a new address (a location) of a customer.
    /// </summary>
    public partial class AddressEditForm : BaseEditForm
    {
        public AddressEditForm()
        {
            InitializeComponent();
            FirstToFocus = street1TextEdit;

            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                // The lookup lists each address type by its Description and writes its Code into
                // AddressType.
                typeLookUpEdit.Properties.DataSource = SystemTypes.AddressTypes;
                typeLookUpEdit.Properties.DisplayMember = "Description";
                typeLookUpEdit.Properties.ValueMember = "Code";
                Presenter = new BaseEditPresenter
                {
                    View = this,
                    NewMethod = customerUID => ProxyManager.ThinDataServiceProxy.NewAddress(customerUID),
                    SaveMethod = address => ProxyManager.ThinDataServiceProxy.SaveAddress((Address)address)
                };
            }
        }

        public Address Address
        {
            // Null when Entity is not an Address.
            get { return Entity as Address; }
        }

        public void New(Guid customerUID)
        {
            Presenter.New(customerUID);
        }

        public override void BuildCaption(string title, string type, string subTitle)
        {
            base.BuildCaption(title, "Address", subTitle);
        }

        public override void SetBindings()
        {
            Bind(typeLookUpEdit, "AddressType");
            Bind(street1TextEdit, "Street1");
            Bind(street2TextEdit, "Street2");
            Bind(cityTextEdit, "City");
            Bind(stateTextEdit, "State");
            Bind(zipTextEdit, "Zip");
        }

        private void Bind(Control control, string property)
        {
            // Clearing first lets SetBindings run again without adding a second EditValue binding,
            // which WinForms rejects.
            control.DataBindings.Clear();
            // OnPropertyChanged writes each edit into the entity at once, so validation reads
            // current values.
            control.DataBindings.Add("EditValue", Address, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Type, street, city, state and zip are required; the missing ones are marked and the save is refused.
        /// </summary>
        public override bool ValidateData()
        {
            ValidateControls();
            bool valid = true;
            foreach (var field in new[] { Tuple.Create<Control, string>(typeLookUpEdit, "AddressType"), Tuple.Create<Control, string>(street1TextEdit, "Street1"),
                Tuple.Create<Control, string>(cityTextEdit, "City"), Tuple.Create<Control, string>(stateTextEdit, "State"), Tuple.Create<Control, string>(zipTextEdit, "Zip") })
            {
                string error = ((IDataErrorInfo)Address)[field.Item2];
                // An empty string clears a mark left by an earlier check.
                errorProvider.SetError(field.Item1, error ?? string.Empty);
                // With &= the loop goes on after a failure, so a blank City and a blank Zip are
                // both marked; Street2 is never checked.
                valid &= string.IsNullOrEmpty(error);
            }
            return valid;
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
