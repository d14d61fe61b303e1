/*
 * Maps the customer's policies onto the six slot rows built by the designer, each with a policy
 * combo box and an insurer letter box. Select loads the policies and preselects each slot's linked
 * policy and insurer letter. Accept walks the same slots and creates, updates or removes the
 * form's policy links to match. Select must run before OK, since Accept reads the form it stored.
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
    /// Links the customer's policies to the slots (A-F) of a multi-policy form, each with the
    /// insurer letter that names its company; a slot emptied here is handed back in
    /// DeletedPolicies.
    /// </summary>
    public partial class LinkMultiplePolicyForm : FMCForm
    {
        private AcordForm _acordForm;

        public LinkMultiplePolicyForm()
        {
            InitializeComponent();
            okButton.Click += (s, e) => Accept();
        }

        public void Select(AcordForm acordForm)
        {
            _acordForm = acordForm;
            // A form without a customer gets an empty list, so every slot offers only (none).
            List<PoliciesView> policies = acordForm.CustomerUID == null ? new List<PoliciesView>() : ProxyManager.ThinDataServiceProxy.GetPoliciesView((Guid)acordForm.CustomerUID);
            for (int i = 0; i < Slots.Length; i++)
            {
                AcordFormPolicy link = acordForm.AcordFormPolicies.FirstOrDefault(p => p.SlotLetter == Slots[i]);
                policyComboBoxes[i].Items.Clear();
                // Index 0 is the (none) entry. It is a string, so Accept's cast to PoliciesView
                // gives null for it.
                policyComboBoxes[i].Items.Add("(none)");
                policyComboBoxes[i].Items.AddRange(policies.Cast<object>().ToArray());
                policyComboBoxes[i].SelectedItem = link == null ? null : policies.FirstOrDefault(p => p.UID == link.PolicyUID);
                // A link whose policy is not in the customer's list selects nothing, so the slot
                // falls back to (none), and OK would then remove that link.
                if (policyComboBoxes[i].SelectedIndex < 0)
                {
                    policyComboBoxes[i].SelectedIndex = 0;
                }
                // An unlinked slot defaults to its own letter; for example, slot C gets insurer C.
                insurerTextBoxes[i].Text = link == null ? Slots[i] : link.InsurerLetter;
            }
        }

        private void Accept()
        {
            for (int i = 0; i < Slots.Length; i++)
            {
                PoliciesView policy = policyComboBoxes[i].SelectedItem as PoliciesView;
                AcordFormPolicy link = _acordForm.AcordFormPolicies.FirstOrDefault(p => p.SlotLetter == Slots[i]);
                if (policy == null)
                {
                    if (link != null)
                    {
                        _acordForm.AcordFormPolicies.Remove(link);
                        // The removed link goes into DeletedPolicies rather than only leaving
                        // AcordFormPolicies.
                        _acordForm.DeletedPolicies.Add(link);
                    }
                    continue;
                }
                if (link == null)
                {
                    link = new AcordFormPolicy { UID = Guid.NewGuid(), SlotLetter = Slots[i], DisplayNameType = "W" };
                    _acordForm.AcordFormPolicies.Add(link);
                }
                link.PolicyUID = policy.UID;
                // The insurer letter is copied as typed. It is at most one character and may be
                // empty.
                link.InsurerLetter = insurerTextBoxes[i].Text;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
