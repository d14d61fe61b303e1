/*
 * Edit window for a claim, with a ClaimEditPresenter doing the loading and saving. A caller uses
 * New with a policy UID or Edit with a claim UID, and these pass through the base form's
 * DefaultNew and DefaultEdit. SetBindings, an override of the base form, fills the loss type and
 * adjuster lookups and binds every editor to the presenter's current Claim. The Save and Cancel
 * toolbar buttons forward to the presenter.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.Claims.Classes;

namespace SoldeLin.Claims.Forms
{
    public partial class ClaimEditForm : BaseEditForm
    {
        public ClaimEditForm()
        {
            InitializeComponent();
            // The presenter and the button handlers are wired only at run time, so in the designer
            // Presenter stays unset.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new ClaimEditPresenter(this);
                // The lambdas read Presenter when the button is clicked, not when they are
                // attached.
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
            }
        }

        private ClaimEditPresenter EditPresenter
        {
            // Null whenever Presenter is not a ClaimEditPresenter, as when the form is hosted in
            // the designer.
            get { return Presenter as ClaimEditPresenter; }
        }

        /// <summary>
        /// Starts a new claim on the policy and returns its UID.
        /// </summary>
        public Guid New(Guid policyUID)
        {
            DefaultNew(policyUID);
            // The UID is read from the presenter's claim after DefaultNew, so the claim created
            // from the policy must exist by then.
            return EditPresenter.Claim.UID;
        }

        public void Edit(Guid uid)
        {
            DefaultEdit(uid);
        }

        public override void SetBindings()
        {
            Claim entity = EditPresenter.Claim;
            // The lookup lists are fetched again from the data service on every call.
            lossTypeLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetLossTypes();
            lossTypeLookUpEdit.Properties.DisplayMember = "Description";
            lossTypeLookUpEdit.Properties.ValueMember = "UID";
            adjustorLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetAdjustors();
            adjustorLookUpEdit.Properties.DisplayMember = "DisplayName";
            adjustorLookUpEdit.Properties.ValueMember = "UID";
            // Old bindings are cleared first. A second call would otherwise add a second binding
            // to the same EditValue property, which WinForms rejects with an exception.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            // Formatting is on and updates happen OnPropertyChanged, so the Claim changes as the
            // user edits, not only when a field loses focus.
            claimNumberTextEdit.DataBindings.Add("EditValue", entity, "ClaimNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            descriptionTextEdit.DataBindings.Add("EditValue", entity, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            lossDateEdit.DataBindings.Add("EditValue", entity, "LossDate", true, DataSourceUpdateMode.OnPropertyChanged);
            reportedToAgencyDateEdit.DataBindings.Add("EditValue", entity, "DateReportedToAgency", true, DataSourceUpdateMode.OnPropertyChanged);
            reportedToCarrierDateEdit.DataBindings.Add("EditValue", entity, "DateReportedToCarrier", true, DataSourceUpdateMode.OnPropertyChanged);
            // The lookups show Description or DisplayName but store the UID, so LossType and
            // AdjustorUID receive the selected item's UID.
            lossTypeLookUpEdit.DataBindings.Add("EditValue", entity, "LossType", true, DataSourceUpdateMode.OnPropertyChanged);
            adjustorLookUpEdit.DataBindings.Add("EditValue", entity, "AdjustorUID", true, DataSourceUpdateMode.OnPropertyChanged);
            closedCheckEdit.DataBindings.Add("EditValue", entity, "IsClosed", true, DataSourceUpdateMode.OnPropertyChanged);
            closedDateEdit.DataBindings.Add("EditValue", entity, "ClosedDate", true, DataSourceUpdateMode.OnPropertyChanged);
            noteMemoEdit.DataBindings.Add("EditValue", entity, "Note", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
