/*
 * Links a single policy to the form. Select lists the customer's policies and preselects the one
 * that the form's first policy link points to. On OK, Accept points that link, or a new slot A
 * link, at the chosen policy. Select must run first, since Accept reads the form it stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;

namespace SoldeLin.AcordForms.Forms
{
    /// <summary>
    /// Links one of the customer's policies to a single-policy form (slot A).
    /// </summary>
    public partial class LinkPolicyForm : FMCForm
    {
        private AcordForm _acordForm;

        public LinkPolicyForm()
        {
            InitializeComponent();
            okButton.Click += (s, e) => Accept();
        }

        public void Select(AcordForm acordForm)
        {
            _acordForm = acordForm;
            List<PoliciesView> policies = acordForm.CustomerUID == null ? new List<PoliciesView>() : ProxyManager.ThinDataServiceProxy.GetPoliciesView((Guid)acordForm.CustomerUID);
            policiesListBox.DataSource = policies;
            policiesListBox.DisplayMember = "PolicyNumber";
            // Only the first link is used, whatever its slot letter.
            AcordFormPolicy link = acordForm.AcordFormPolicies.FirstOrDefault();
            policiesListBox.SelectedItem = link == null ? null : policies.FirstOrDefault(p => p.UID == link.PolicyUID);
        }

        private void Accept()
        {
            PoliciesView policy = policiesListBox.SelectedItem as PoliciesView;
            // With no policy selected, OK does nothing and the dialog stays open.
            if (policy == null)
            {
                return;
            }
            AcordFormPolicy link = _acordForm.AcordFormPolicies.FirstOrDefault();
            if (link == null)
            {
                // A new link takes slot A and insurer letter A.
                link = new AcordFormPolicy { UID = Guid.NewGuid(), SlotLetter = "A", InsurerLetter = "A", DisplayNameType = "W" };
                _acordForm.AcordFormPolicies.Add(link);
            }
            link.PolicyUID = policy.UID;
            DialogResult = DialogResult.OK;
        }
    }
}
