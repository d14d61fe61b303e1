using System.IO;
using MailBee.SmtpMail;
using Microsoft.Office.Interop.Outlook;

namespace SoldeLin.Email.Classes
{
    public partial class Email
    {
        /// <summary>
        /// Files a copy of a mail the SMTP server accepted in the Outlook Sent folder, so that it
        /// shows there as if Outlook had sent it.
        /// </summary>
        private void SendToOutlook(Smtp mailer)
        {
            Application app = new Application();
            NameSpace oNS = app.GetNamespace("MAPI");
            oNS.Logon(null, null, false, false);
            MAPIFolder oFolder = oNS.GetDefaultFolder(OlDefaultFolders.olFolderSentMail);

            MailItem oMailItem = (MailItem)app.CreateItem(OlItemType.olMailItem);
            oMailItem.To = mailer.To.AsString;
            oMailItem.CC = mailer.Cc.AsString;
            oMailItem.BCC = mailer.Bcc.AsString;
            oMailItem.Subject = mailer.Subject;
            oMailItem.HTMLBody = mailer.BodyHtmlText;
            if (_email.Attachments != null)
            {
                foreach (var attachment in _email.Attachments.Split(';'))
                {
                    if (File.Exists(attachment))
                    {
                        oMailItem.Attachments.Add(attachment);
                    }
                }
            }

            oMailItem.Move(oFolder);
        }
    }
}
