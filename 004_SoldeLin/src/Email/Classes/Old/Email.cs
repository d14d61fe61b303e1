/*
 * Sends email with System.Net.Mail or Outlook from properties filled in two steps. The constructor
 * copies the user's host settings and HTML signature, and PopulateEmail splits the stored
 * ';'-separated fields into lists. Callers run the constructor, then PopulateEmail, then Send or
 * SendWithOulook. Send fills one MailMessage and an SmtpClient and reports failures in message
 * boxes. SendWithOulook joins the lists back into strings for Outlook and sends only when the
 * profile's current user matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using Attachment = System.Net.Mail.Attachment;
using System.Threading;
using System.Collections;
using SystemShared;
using SoldeLin.Core.Shared;

namespace SoldeLin.Email.Classes.Old
{
    // ReSharper disable once InconsistentNaming
    class Email
    {
        #region Properties

        public string ReturnAddress { get; set; }
        public string Body { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// Stay null until PopulateEmail sees a non-empty field; every reader checks for null
        /// first.
        /// </summary>
        public IList<string> SendToAddresses { get; set; }
        public IList<string> CCToAddresses { get; set; }
        public IList<string> BCCToAddresses { get; set; }
        public IList<string> Attachments { get; set; }
        public string AttachmentDelimited { get; set; }
        public bool RequestDeliveryReceipt { get; set; }
        public bool RequestReadReceipt { get; set; }
        public bool IsHighPriority { get; set; }
        public string Host { get; set; }
        public int HostPort { get; set; }
        public bool UseSSL { get; set; }
        public bool UseTLS { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public int Timeout { get; set; }
        public string Signature { get; set; }
        public bool Authenticate { get; set; }

        #endregion

        /// <summary>
        /// One message per instance; Send adds the recipients and attachments to it on each call.
        /// </summary>
        private readonly MailMessage _mailMessage = new MailMessage();
        public Email(Entities.User user)
        {
            ReturnAddress = user.ReturnEmail;
            Host = user.EmailHost.Host;
            HostPort = user.EmailHost.Port;
            UseSSL = user.EmailHost.UseSSL;
            UseTLS = user.EmailHost.UseTLS;
            Login = user.EmailLogin;
            Password = user.EmailPassword;
            Timeout = user.EmailHost.Timeout;
            Authenticate = user.EmailHost.Authenticate;
            // The signature is converted from RTF to HTML once here and appended to the body at
            // send time.
            Signature = CustomControls.CustomControlMethods.ConvertRTF(user.EmailSignature, DevExpress.XtraRichEdit.DocumentFormat.Html);
        }

        public void PopulateEmail(Entities.Email email)
        {
            Subject = email.Subject;
            Body = CustomControls.CustomControlMethods.ConvertRTF(email.Note.RTF, DevExpress.XtraRichEdit.DocumentFormat.Html);

            if (!String.IsNullOrEmpty(email.SendTo))
            {
                SendToAddresses = email.SendTo.Split(';');
            }
            if (!String.IsNullOrEmpty(email.CCTo))
            {
                CCToAddresses = email.CCTo.Split(';');
            }
            if (!String.IsNullOrEmpty(email.BCCTo))
            {
                BCCToAddresses = email.BCCTo.Split(';');
            }
            if (!String.IsNullOrEmpty(email.Attachments))
            {
                Attachments = email.Attachments.Split(';');
            }
            AttachmentDelimited = email.Attachments;
            RequestDeliveryReceipt = email.RequestDeliveryReceipt;
            RequestReadReceipt = email.RequestReadReceipt;
            IsHighPriority = email.IsHighPriority;
        }

        public bool Send()
        {

            // Built outside any try block, so a null or malformed ReturnAddress throws out of Send
            // instead of showing a message.
            MailAddress fromAddress = new MailAddress(ReturnAddress);

            var client = new SmtpClient(Host, HostPort);
            client.UseDefaultCredentials = false;

            _mailMessage.From = fromAddress;
            _mailMessage.Subject = Subject;
            _mailMessage.IsBodyHtml = true;
            // Body itself is modified, so each call to Send or SendWithOulook appends the
            // signature again.
            if (Signature != string.Empty) { Body = Body + Environment.NewLine + Signature; }            
            _mailMessage.Body = Body;

            SetEmailRecipients();
            SetCCEmailRecipients();
            SetBCCEmailRecipients();
            SetAttachments();

            // The delivery report is requested for success only; the read receipt uses a
            // Disposition-Notification-To header pointing at the return address.
            if (RequestDeliveryReceipt) { _mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess; }
            if (RequestReadReceipt) { _mailMessage.Headers.Add("Disposition-Notification-To", ReturnAddress); }
            if (IsHighPriority) { _mailMessage.Priority = MailPriority.High; }

            client.Port = HostPort;
            client.Host = Host;
            // Timeout is in seconds; SmtpClient takes milliseconds, so 20 becomes 20000.
            client.Timeout = Timeout * 1000;
            if (Authenticate)
            {
                client.Credentials = new NetworkCredential(Login, Password);
            }
            else
            {
                // Without Authenticate, the client sends the current Windows credentials instead
                // of the stored login.
                client.UseDefaultCredentials = true;
            }
            // Either flag turns on EnableSsl.
            client.EnableSsl = UseSSL || UseTLS;

            return SendEmailMessage(client);
        }

        private void SetAttachments()
        {
            if (Attachments == null) return;

            foreach (var attachment in Attachments)
            {
                // Each path is trimmed and attached without an existence check, outside the try in
                // SendEmailMessage.
                Attachment mailAttachment = new Attachment(attachment.Trim());
                _mailMessage.Attachments.Add(mailAttachment);
            }
        }

        private void SetBCCEmailRecipients()
        {
            SetRecipients(_mailMessage.Bcc, BCCToAddresses);
        }

        private void SetCCEmailRecipients()
        {
            SetRecipients(_mailMessage.CC, CCToAddresses);
        }

        private void SetRecipients(MailAddressCollection recipients, IList<string> recipientList)
        {
            if (recipientList != null)
            {
                foreach (var recipient in recipientList)
                {
                    if (!String.IsNullOrEmpty(recipient.Trim()))
                    {
                        MailAddress toAddress = new MailAddress(recipient);
                        recipients.Add(toAddress);
                    }
                }
            }
        }

        private void SetEmailRecipients()
        {
            SetRecipients(_mailMessage.To, SendToAddresses);
        }

        private bool SendEmailMessage(SmtpClient client)
        {
            var success = false;

            try
            {
                client.Send(_mailMessage);
                success = true;
            }
            // ReSharper disable once CatchAllClause
            catch (System.Exception ex)
            {
                SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), ex, false);

                // The failure is classified by text in the base exception: a SocketException is
                // reported as a port problem, a WebException as a host problem, and the
                // secure-connection message as an SSL problem. Anything else shows the full
                // exception text.
                if (ex.GetBaseException().ToString().Contains("System.Net.Sockets.SocketException"))
                {
                    MessageBox.Show("Your Port settings are incorrect.  Please verify you have entered in the correct Port in your SMTP settings.");
                }
                else if (ex.GetBaseException().ToString().Contains("System.Net.WebException"))
                {
                    MessageBox.Show("Your Host setting is incorrect.  Please verify you have entered in the correct Host in your SMTP settings.");
                }
                else if (ex.GetBaseException().ToString().Contains("SmtpException: Server does not support secure connections."))
                {
                    MessageBox.Show("Your SSL setting is incorrect.  Please verify you have entered in the correct SSL in your SMTP settings.");
                }
                else
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            return success;
        }

        public bool SendWithOulook()
        {
            Outlook.Application app = new Outlook.Application();
            NameSpace oNS = app.GetNamespace("MAPI");
            oNS.Logon(null, null, true, true);
            MAPIFolder oFolder = oNS.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);

            MailItem oMailItem = (MailItem)app.CreateItem(OlItemType.olMailItem);
            string sendToValue = string.Empty;
            string CCValue = string.Empty;
            string BCCValue = string.Empty;
            
            if (SendToAddresses != null && SendToAddresses.Any())
            {
                foreach (var emailAddress in SendToAddresses)
                {
                    sendToValue += emailAddress + ";";
                }
                oMailItem.To = sendToValue;
            }
            
            if (CCToAddresses != null && CCToAddresses.Any())
            {
                foreach (var emailAddress in CCToAddresses)
                {
                    CCValue += emailAddress + ";";
                }
                oMailItem.CC = CCValue;
            }

            if (BCCToAddresses != null && BCCToAddresses.Any())
            {
                foreach (var emailAddress in BCCToAddresses)
                {
                    BCCValue += emailAddress + ";";
                }
                oMailItem.BCC = BCCValue;
            }
            if (Attachments != null && Attachments.Any())
            {
                foreach (var attachment in Attachments)
                {
                    // Type.Missing leaves Outlook's optional attachment arguments at their
                    // defaults.
                    oMailItem.Attachments.Add(attachment.Trim(),Type.Missing, Type.Missing, Type.Missing);
                }
            }
            if (IsHighPriority)
            {
                oMailItem.Importance = OlImportance.olImportanceHigh;
            }
            oMailItem.OriginatorDeliveryReportRequested = RequestDeliveryReceipt;
            oMailItem.ReadReceiptRequested = RequestReadReceipt;
            oMailItem.Subject = Subject;

            // Set the save copy folder for the mail item.
            oMailItem.SaveSentMessageFolder = oFolder;

            if (Signature != string.Empty) { Body = Body + Environment.NewLine + Signature; }
            oMailItem.HTMLBody = Body;

            // A CurrentUser address with '@' must match the return email, or the login
            // when no return email is set; the match ignores case.
            if (oNS.CurrentUser.Address.Contains("@"))  
            {                
                if (oNS.CurrentUser.Address.Equals(string.IsNullOrEmpty(SystemGlobals.User.ReturnEmail) ? SystemGlobals.User.EmailLogin : SystemGlobals.User.ReturnEmail, StringComparison.OrdinalIgnoreCase))
                {
                    oMailItem.Send();
                    return true;
                }
            }
            else if (oNS.CurrentUser.AddressEntry.GetExchangeUser().PrimarySmtpAddress.Equals(string.IsNullOrEmpty(SystemGlobals.User.ReturnEmail) ? SystemGlobals.User.EmailLogin : SystemGlobals.User.ReturnEmail, StringComparison.OrdinalIgnoreCase))
            {
                oMailItem.Send();
                return true;
            }
                      
            // Neither comparison matched, so the item is discarded unsent.
            return false;
        }
    }
}
