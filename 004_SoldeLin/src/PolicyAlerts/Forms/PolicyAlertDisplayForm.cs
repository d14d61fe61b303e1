/*
 * Shows one alert as read-only text. Display fetches the alert's view by UID from the data service
 * and writes one labelled line per field into the text box, then a blank line, then the alert's
 * own text. AlertText returns whatever the box holds, including the text Display built.
 */
using System;
using System.Text;
using CustomControls;
using Entities.PolicyAlerts;
using Proxies;

namespace SoldeLin.PolicyAlerts.Forms
{
    /// <summary>
    /// Shows one downloaded alert: its type, insured, policy, dates, claim number, text and attachment.
    /// </summary>
    public partial class PolicyAlertDisplayForm : FMCForm
    {
        public PolicyAlertDisplayForm()
        {
            InitializeComponent();
        }

        public void Display(Guid uid)
        {
            AlertsView view = ProxyManager.ThinDataServiceProxy.GetAlertsView(uid);
            if (view == null)
            {
                // An unknown UID empties the box but leaves the window title unchanged.
                alertTextBox.Text = string.Empty;
                return;
            }

            Text = string.Format("Alert - {0}", view.InsuredName);
            StringBuilder text = new StringBuilder();
            // Trim removes the trailing space left when a later part is empty, so a missing claim
            // note type leaves no dangling blank at the end of the line.
            text.AppendLine(string.Format("Type: {0} {1}", view.AlertType, view.ClaimNoteType).Trim());
            text.AppendLine(string.Format("Insured: {0}", view.InsuredName));
            text.AppendLine(string.Format("Policy: {0} {1} {2}", view.PolicyNumber, view.PolicyLine, view.PolicyNAIC).Trim());
            text.AppendLine(string.Format("Assigned to: {0} {1}", view.AssignedCustomer, view.AssignedPolicyNumber).Trim());
            text.AppendLine(string.Format("Transaction Date: {0}", view.TransactionDateFormatted));
            text.AppendLine(string.Format("Imported: {0}", view.ImportDateFormatted));
            // Only the claim number and attachment lines depend on their data. Every other line is
            // written even when its value is empty.
            if (!string.IsNullOrEmpty(view.ClaimNumber))
            {
                text.AppendLine(string.Format("Claim Number: {0}", view.ClaimNumber));
            }
            if (view.HasAttachment)
            {
                text.AppendLine(string.Format("Attachment: {0} {1}", view.AttachmentName, view.AttachmentDescription).Trim());
            }
            text.AppendLine();
            text.AppendLine(view.AlertText);
            alertTextBox.Text = text.ToString();
        }

        public string AlertText
        {
            get { return alertTextBox.Text; }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's components together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
