/*
 * Lists the agency's templates and runs one of three actions on them, closing the dialog with OK
 * when an action goes through. Display must be called first. It stores the customer and the
 * refresh callback, loads the templates, and enables new-form creation only for a non-empty
 * customer. The Policy overload also records the policy, so that a new form gets it linked.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.AcordForms.Classes;

namespace SoldeLin.AcordForms.Forms
{
    /// <summary>
    /// The ACORD template desktop: the agency's templates, a new form from one for the customer,
    /// and new or edited templates.
    /// </summary>
    public partial class AcordTemplateSelectionForm : FMCForm
    {
        private Guid _customerUID;
        private Common.Constants.RefreshCallbackDelegate _refreshMethod;
        private Guid? _policyUID;

        public AcordTemplateSelectionForm()
        {
            InitializeComponent();
            // When a policy is recorded, the form is built here with that policy linked. Otherwise
            // FormManager creates it for the customer alone.
            newFromTemplateButton.Click += (s, e) => Open(t => _policyUID.HasValue ? NewFromTemplateAndPolicy(t.UID) : FormManager.NewAcordFormFromTemplate(_customerUID, t.UID, _refreshMethod));
            editTemplateButton.Click += (s, e) => Open(t => FormManager.EditAcordForm(t.UID, null));
            newTemplateButton.Click += (s, e) =>
            {
                FormManager.NewAcordFormTemplate();
                // The dialog closes with OK once the new template has been started.
                DialogResult = DialogResult.OK;
            };
        }

        private bool NewFromTemplateAndPolicy(Guid templateUID)
        {
            var content = new AcordEditForm { FMC = FormManager.FMC, RefreshCallbackMethod = _refreshMethod };
            content.NewFromTemplateAndPolicy(_customerUID, _policyUID.Value, templateUID);
            content.Show();
            // This always returns true, so the dialog closes after the new form is shown.
            return true;
        }

        /// <summary>The templates, a new form from one being for the policy's customer with the policy linked.</summary>
        public void Display(Policy policy, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            Display(policy.CustomerUID, refreshMethod);
            // This is set after the customer overload, which never clears it, so a later
            // Display(Guid, ...) on the same instance keeps this policy.
            _policyUID = policy.UID;
        }

        public void Display(Guid customerUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            _customerUID = customerUID;
            _refreshMethod = refreshMethod;
            templatesListBox.DataSource = ProxyManager.ThinDataServiceProxy.GetAcordTemplates();
            templatesListBox.DisplayMember = "AlternateDescription";
            newFromTemplateButton.Enabled = customerUID != Guid.Empty;
        }

        private void Open(Func<AcordForm, bool> open)
        {
            // If no template is selected, or the action returns false, the dialog stays open.
            if (templatesListBox.SelectedItem is AcordForm template && open(template))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
