/*
 * A dialog that lists the policies FindPolicies returns for the text in the search box. Each
 * change of the box runs a new query, and outside the designer one query also runs at start with
 * the box's starting value. OK and Cancel set DialogResult and close the window, and the caller
 * then reads the focused grid row through the Selected properties.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;

namespace SoldeLin.Policies.Forms
{
    /// <summary>
    /// Finds a policy by its number (or its customer's name) and returns the chosen one.
    /// </summary>
    public partial class SelectPolicyForm : FMCForm
    {
        public SelectPolicyForm()
        {
            InitializeComponent();
            searchTextEdit.EditValueChanged += (s, e) => Search();
            okCancelControl.OkClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            okCancelControl.CancelClick += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Search();
            }
        }

        private PoliciesView SelectedPolicy
        {
            get { return policyGridControl.Selected<PoliciesView>(); }
        }

        public Guid? SelectedPolicyUID
        {
            get { return SelectedPolicy == null ? (Guid?)null : SelectedPolicy.UID; }
        }

        public Guid SelectedCustomerUID
        {
            // With no row chosen, the policy UID is null but the customer UID is Guid.Empty. Only
            // SelectedPolicyUID tells whether a row was chosen.
            get { return SelectedPolicy == null ? Guid.Empty : SelectedPolicy.CustomerUID; }
        }

        private void Search()
        {
            policyGridControl.DataSource = ProxyManager.ThinDataServiceProxy.FindPolicies(Convert.ToString(searchTextEdit.EditValue));
        }
    }
}
