/*
 * Edits an agency record, its primary contact and its tags through an AgencyRecordEditPresenter,
 * which owns the record. The form only binds its editors to that record's properties and to those
 * of the record's primary contact. The constructor creates the presenter and fills the agency
 * lookup from the signed-in user's agencies, but not in the designer. New and Edit hand the
 * request to the presenter. SetBindings reads the record from the presenter, so a record must be
 * loaded before it runs. The save and cancel items call the presenter, and ValidateData refuses a
 * record without a name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Entities;
using SoldeLin.AgencyRecords.Classes;
using SoldeLin.AgencyRecords.Interfaces;
using SystemShared;

namespace SoldeLin.AgencyRecords.Forms
{
    /// <summary>
    /// The agency record edit window: the record, its primary contact and its tags.
    /// </summary>
    public partial class AgencyRecordEditForm : BaseEditForm, IAgencyRecordEditView
    {
        internal AgencyRecordEditPresenter AgencyRecordPresenter
        {
            // This is null when Presenter is not an AgencyRecordEditPresenter, because `as` does
            // not throw.
            get { return Presenter as AgencyRecordEditPresenter; }
        }

        private AgencyRecord AgencyRecord
        {
            // The form keeps no field for the record and always reads the presenter's current one.
            get { return AgencyRecordPresenter.AgencyRecord; }
        }

        public AgencyRecordEditForm()
        {
            InitializeComponent();
            FirstToFocus = nameTextEdit;

            // The designer has no presenter or signed-in user, so both are touched only at run
            // time.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new AgencyRecordEditPresenter(this);
                // The lookup's value is the agency UID, which matches the record's AgencyUID
                // binding in SetBindings.
                agencyLookUpEdit.Properties.DataSource = SystemGlobals.User.Agencies.ToList();
                agencyLookUpEdit.Properties.DisplayMember = "DisplayName";
                agencyLookUpEdit.Properties.ValueMember = "UID";
            }
        }

        /// <summary>
        /// Starts a new agency record in the user's default agency; returns its UID (it exists only once saved).
        /// </summary>
        public Guid New()
        {
            Presenter.New(Guid.Empty);
            // This returns Guid.Empty when the presenter created no record.
            return AgencyRecord == null ? Guid.Empty : AgencyRecord.UID;
        }

        public void Edit(Guid agencyRecordUID)
        {
            Presenter.Edit(agencyRecordUID);
        }

        public override void SetBindings()
        {
            Bind(nameTextEdit, AgencyRecord, "DisplayName");
            Bind(shortNameTextEdit, AgencyRecord, "ShortName");
            Bind(agencyLookUpEdit, AgencyRecord, "AgencyUID");
            Bind(activeCheckEdit, AgencyRecord, "Active");
            Bind(commentsMemoEdit, AgencyRecord, "Comments");

            // Contact editors are enabled only when a primary contact exists. Without one they
            // stay disabled and get no new bindings.
            Contact contact = AgencyRecord.PrimaryContact;
            foreach (Control control in new Control[] { firstNameTextEdit, lastNameTextEdit, emailTextEdit, businessPhoneTextEdit, faxPhoneTextEdit, streetTextEdit,
                cityTextEdit, stateTextEdit, zipTextEdit })
            {
                control.Enabled = contact != null;
            }
            if (contact != null)
            {
                Bind(firstNameTextEdit, contact, "FirstName");
                Bind(lastNameTextEdit, contact, "LastName");
                Bind(emailTextEdit, contact, "Email");
                Bind(businessPhoneTextEdit, contact, "BusinessPhoneNumber");
                Bind(faxPhoneTextEdit, contact, "FaxPhoneNumber");
                Bind(streetTextEdit, contact, "LocationStreet1");
                Bind(cityTextEdit, contact, "LocationCity");
                Bind(stateTextEdit, contact, "LocationState");
                Bind(zipTextEdit, contact, "LocationZip");
            }

            ShowTags();
        }

        private static void Bind(Control control, object record, string property)
        {
            control.DataBindings.Clear();
            // CheckEdit binds Checked and the other editors bind EditValue. OnPropertyChanged
            // writes each edit to the object at once. The Clear above stops a second SetBindings
            // call from adding a duplicate binding on the same property.
            control.DataBindings.Add(control is CheckEdit ? "Checked" : "EditValue", record, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void ShowTags()
        {
            // For example, tags A and B show as "A; B", and an empty list shows "(none)".
            tagsSimpleButton.Text = AgencyRecord.Tags.Any() ? Entities.Tag.GetTagsAsDelimitedString(AgencyRecord.Tags, "; ") : "(none)";
        }

        /// <summary>
        /// An agency record needs a name; a missing one is marked and the save is refused.
        /// </summary>
        public override bool ValidateData()
        {
            // The record's IDataErrorInfo text for DisplayName decides the result. A null error
            // clears the name's error mark and returns true.
            ValidateControls();
            string error = ((IDataErrorInfo)AgencyRecord)["DisplayName"];
            errorProvider.SetError(nameTextEdit, error ?? string.Empty);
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

        private void tagsSimpleButton_Click(object sender, EventArgs e)
        {
            // The record's own tag list goes to the selector, and the button text is rebuilt only
            // when the selector returns true.
            if (Classes.FormManager.SelectTags(AgencyRecord.Tags))
            {
                ShowTags();
            }
        }
    }
}
