using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraEditors;
using Entities;
using Common;
using Common.Constants;
using SoldeLin.Core.Shared;
using SoldeLin.Customers.Classes;
using Proxies;
using SystemShared;

namespace SoldeLin.Policies.Controls
{
	public partial class SelectPolicyCustomerControl : BaseDataContainerControl
	{
        /// <summary>
        /// Set only when New creates a client from a download; stays Guid.Empty until then.
        /// </summary>
        private Guid CustomerUID { get; set; }

		public SelectPolicyCustomerControl()
			: base()
		{
			InitializeComponent();

			// Skipped at design time so the designer never calls the data service.
			if (!this.IsDesignerHosted())
			{
                UpdateCustomerList();
			}
		}

        /// <summary>
        /// Matches the refresh callback shape so it can be handed to NewCustomerFromAL3 and reload
        /// the list once the new client exists; value is the saved client's UID.
        /// </summary>
        public void UpdateCustomerList(object value = null)
        {
            if (value is Guid) this.CustomerUID = (Guid)value;
            this.customerBindingSource.DataSource = ProxyManager.ThinDataServiceProxy.GetCustomerSearchResults(string.Empty, false, string.Empty, string.Empty);

            var policy = this.DataSource as Policy;
            // Picks the new client in the list, which puts it on the policy (CustomerChanged), and
            // copies the stored CustomerUID into the bound policy after every reload.
            if (policy != null && this.CustomerUID != Guid.Empty) this.customLookUpEdit1.EditValue = this.CustomerUID;
            if (policy != null) policy.CustomerUID = this.CustomerUID;
        }
		
        [System.ComponentModel.Browsable(true)]
        public event EventHandler CustomerChanged;

        private void customSimpleButton1_Click(object sender, EventArgs e)
        {
            // The download record comes from the first term's first transaction of the bound
            // Policy.
            var policyDocument = (this.DataSource as Policy).PolicyTerms.FirstOrDefault().PolicyTransactions.FirstOrDefault().AL3Transactions.FirstOrDefault();
            if (policyDocument != null)
            {
                this.CustomerUID = FormManager.NewCustomerFromAL3(policyDocument.UID, UpdateCustomerList, false);
            }
        }

        private void customLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Don't update anything if there is no value.
            if (this.customLookUpEdit1.EditValue == null || (Guid)this.customLookUpEdit1.EditValue == Guid.Empty) return;

            (this.DataSource as Policy).Customer = ProxyManager.ThinDataServiceProxy.GetThinCustomer((Guid)this.customLookUpEdit1.EditValue);

            // Raised only after the policy's Customer has been reloaded from the server.
            if (this.CustomerChanged != null)
            {
                this.CustomerChanged(sender, EventArgs.Empty);
            }
        }

        private void customLookUpEdit1_Validated(object sender, EventArgs e)
        {
        }
	}
}
