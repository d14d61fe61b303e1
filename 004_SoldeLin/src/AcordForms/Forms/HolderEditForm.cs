/*
 * Edits one holder of an ACORD form in a dialog: New or Edit loads a holder into the fields, and
 * OK copies the fields back into it. New builds a fresh holder and remembers the form, so Accept
 * appends the holder to the form's Holders. Edit does not set the form, so on a fresh dialog
 * Accept only updates the holder in place. Each slot check box is bound through its Tag, which
 * names a nullable bool property of Holder; that property is read and written by reflection, and
 * null is shown as the indeterminate state. New or Edit must run before OK, since Display and
 * Accept both read the stored holder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;

namespace SoldeLin.AcordForms.Forms
{
    /// <summary>
    /// A certificate holder of an ACORD form: the holder's name and address, its own description
    /// of operations and, per policy slot, whether it is an additional insured and whether
    /// subrogation is waived for it.
    /// </summary>
    public partial class HolderEditForm : FMCForm
    {
        private Holder _holder;
        private AcordForm _acordForm;

        public HolderEditForm()
        {
            InitializeComponent();
            okButton.Click += (s, e) => Accept();
        }

        /// <summary>A new holder, added to the form on OK.</summary>
        public void New(AcordForm acordForm, bool showInterests)
        {
            _acordForm = acordForm;
            // The holder starts with its own interest, and both get fresh UIDs. Display and Accept
            // read this interest without a null check.
            _holder = new Holder { UID = Guid.NewGuid(), Interest = new Interest { UID = Guid.NewGuid(), InterestType = "H" } };
            // Hidden slot boxes are still read and written by Display and Accept, because those
            // loops go over the group's check boxes whatever its visibility.
            slotsGroupBox.Visible = showInterests;
            Text = "New Holder";
            Display();
        }

        public void Edit(Holder holder)
        {
            _holder = holder;
            Text = "Holder - " + holder.DisplayName;
            Display();
        }

        private void Display()
        {
            Interest interest = _holder.Interest;
            nameTextBox.Text = interest.DisplayName;
            street1TextBox.Text = interest.Street1;
            street2TextBox.Text = interest.Street2;
            cityTextBox.Text = interest.City;
            stateTextBox.Text = interest.State;
            zipTextBox.Text = interest.Zip;
            emailTextBox.Text = interest.Email;
            faxTextBox.Text = interest.FaxNumber;
            descriptionTextBox.Text = _holder.DescriptionOfOperations;
            appendCheckBox.Checked = _holder.AppendDoO;
            foreach (CheckBox box in slotsGroupBox.Controls.OfType<CheckBox>())
            {
                // Each Tag must name a Holder property of type bool?. If a Tag names no property,
                // GetProperty returns null and the call throws.
                bool? value = (bool?)typeof(Holder).GetProperty((string)box.Tag).GetValue(_holder, null);
                box.CheckState = value == null ? CheckState.Indeterminate : value.Value ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        private void Accept()
        {
            // A blank or whitespace-only name keeps the dialog open and leaves the holder
            // unchanged, because this return comes before any field is copied.
            if (string.IsNullOrWhiteSpace(nameTextBox.Text))
            {
                MessageBox.Show("The holder needs a name.", "Holder", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Interest interest = _holder.Interest;
            interest.DisplayName = nameTextBox.Text;
            interest.Street1 = street1TextBox.Text;
            interest.Street2 = street2TextBox.Text;
            interest.City = cityTextBox.Text;
            interest.State = stateTextBox.Text;
            interest.Zip = zipTextBox.Text;
            interest.Email = emailTextBox.Text;
            interest.FaxNumber = faxTextBox.Text;
            _holder.DescriptionOfOperations = descriptionTextBox.Text;
            _holder.AppendDoO = appendCheckBox.Checked;
            foreach (CheckBox box in slotsGroupBox.Controls.OfType<CheckBox>())
            {
                // An indeterminate box is written back as null, so a slot shown as null and left
                // untouched stays null. A checked box writes true and an unchecked box writes
                // false.
                typeof(Holder).GetProperty((string)box.Tag).SetValue(_holder, box.CheckState == CheckState.Indeterminate ? (bool?)null : box.Checked, null);
            }
            // The form is null unless New set it, so only a holder made by New is added here.
            _acordForm?.Holders.Add(_holder);
            // The holder's UID goes to the refresh callback, if one is set, before the dialog
            // closes with OK.
            RefreshCallbackMethod?.Invoke(_holder.UID);
            DialogResult = DialogResult.OK;
        }
    }
}
