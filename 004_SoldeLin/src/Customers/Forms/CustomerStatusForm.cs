using System;
using System.Windows.Forms;
using CustomControls;

namespace SoldeLin.Customers.Forms
{
    /// <summary>
    /// Asks what becomes of a customer left without an active policy: Status is "I" (inactive),
    /// "P" (prospect), or null when the customer stays as it is.
    /// </summary>
    public partial class CustomerStatusForm : FMCForm
    {
        public CustomerStatusForm()
        {
            InitializeComponent();
        }

        public string Status { get; private set; }

        private void inactiveButton_Click(object sender, EventArgs e)
        {
            SetStatusAndClose("I");
        }

        private void prospectButton_Click(object sender, EventArgs e)
        {
            SetStatusAndClose("P");
        }

        private void keepButton_Click(object sender, EventArgs e)
        {
            SetStatusAndClose(null);
        }

        private void SetStatusAndClose(string status)
        {
            Status = status;
            DialogResult = status == null ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }
    }
}
