// Stands in for MailBee.NET (SMTP): builds the message and, in place of a server, drops it as an
// .eml file into the folder named by the appSetting "SmtpPickupDirectory" (default: <temp>\SoldeLin\Outbox).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Mail;

namespace MailBee.SmtpMail
{
    public class SmtpServer
    {
        public string Name { get; set; }
        public int Port { get; set; } = 25;
        /// <summary>
        /// Timeout and SslMode are only stored in this stub, since no connection is made;
        /// MailBee.NET uses them when it connects to the server.
        /// </summary>
        public int Timeout { get; set; }
        public string AccountName { get; set; }
        public string Password { get; set; }
        public MailBee.Security.SslStartupMode SslMode { get; set; }
        public AuthenticationMethods AuthMethods { get; set; }
    }

    public class SmtpServerCollection : List<SmtpServer>
    {
        public void Add(string name, string accountName, string password, AuthenticationMethods authMethods)
        {
            Add(new SmtpServer { Name = name, AccountName = accountName, Password = password, AuthMethods = authMethods });
        }
    }

    /// <summary>
    /// Addresses as one text, separated by ',' or ';'.
    /// </summary>
    public class EmailAddressCollection
    {
        public string AsString { get; set; }

        public IEnumerable<string> Addresses
        {
            get { return (AsString ?? string.Empty).Split(',', ';').Select(a => a.Trim()).Where(a => a.Length > 0); }
        }
    }

    public class MailMessage
    {
        public MailBee.Mime.MailPriority Priority { get; set; }
        public string ConfirmRead { get; set; }
        public string ConfirmReceipt { get; set; }
    }

    public class SmtpLog
    {
        public bool Enabled { get; set; }
        public int MaxSize { get; set; }
        /// <summary>
        /// KeepLogFileOpen, DisableOnException and HidePasswords are not read in this stub, and
        /// each line opens and closes the file; MailBee.NET acts on these settings.
        /// </summary>
        public bool KeepLogFileOpen { get; set; }
        public bool DisableOnException { get; set; }
        public bool HidePasswords { get; set; }
        public string Filename { get; set; }

        internal void WriteLine(string text)
        {
            if (!Enabled || string.IsNullOrEmpty(Filename))
                return;

            string directory = Path.GetDirectoryName(Filename);
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            if (MaxSize > 0 && File.Exists(Filename) && new FileInfo(Filename).Length > MaxSize)
                File.Delete(Filename);
            File.AppendAllText(Filename, DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
        }
    }

    public class Smtp
    {
        private readonly List<string> _attachments = new List<string>();

        public SmtpServerCollection SmtpServers { get; } = new SmtpServerCollection();
        public EmailAddressCollection From { get; } = new EmailAddressCollection();
        public EmailAddressCollection ReplyTo { get; } = new EmailAddressCollection();
        public EmailAddressCollection To { get; } = new EmailAddressCollection();
        public EmailAddressCollection Cc { get; } = new EmailAddressCollection();
        public EmailAddressCollection Bcc { get; } = new EmailAddressCollection();
        public string Subject { get; set; }
        public string BodyHtmlText { get; set; }
        public MailMessage Message { get; } = new MailMessage();
        public SmtpLog Log { get; } = new SmtpLog();

        public void AddAttachment(string filename)
        {
            _attachments.Add(filename);
        }

        /// <summary>
        /// Checks the server and addresses as a server would, then writes the message.
        /// </summary>
        public bool Send()
        {
            SmtpServer server = SmtpServers.FirstOrDefault();
            if (server == null || string.IsNullOrWhiteSpace(server.Name))
                throw new MailBeeInvalidArgumentException(312, "SMTP server name is empty.");
            if (server.Port <= 0)
                throw new MailBeeInvalidArgumentException(314, "SMTP server port is invalid.");
            if (server.AuthMethods != AuthenticationMethods.None && string.IsNullOrEmpty(server.Password))
                throw new MailBeeLoginNoCredentialsException("No credentials to log in with.");
            if (string.IsNullOrWhiteSpace(From.AsString))
                throw new MailBeeInvalidArgumentException(403, "Sender address is empty.");
            if (!To.Addresses.Concat(Cc.Addresses).Concat(Bcc.Addresses).Any())
                throw new MailBeeSmtpNoAcceptedRecipientsException("No recipients.");

            Log.WriteLine("Connecting to " + server.Name + ":" + server.Port + " as " + (server.AccountName ?? From.AsString));

            using (var message = new System.Net.Mail.MailMessage())
            {
                try
                {
                    message.From = new MailAddress(From.Addresses.First());
                    foreach (string address in ReplyTo.Addresses) message.ReplyToList.Add(address);
                    foreach (string address in To.Addresses) message.To.Add(address);
                    foreach (string address in Cc.Addresses) message.CC.Add(address);
                    foreach (string address in Bcc.Addresses) message.Bcc.Add(address);
                }
                catch (FormatException x)
                {
                    throw new MailBeeSmtpRefusedRecipientException(x.Message);
                }

                message.Subject = Subject;
                message.Body = BodyHtmlText;
                message.IsBodyHtml = true;
                if (Message.Priority == MailBee.Mime.MailPriority.High || Message.Priority == MailBee.Mime.MailPriority.Highest)
                    message.Priority = System.Net.Mail.MailPriority.High;
                if (!string.IsNullOrEmpty(Message.ConfirmRead))
                    message.Headers.Add("Disposition-Notification-To", Message.ConfirmRead);
                if (!string.IsNullOrEmpty(Message.ConfirmReceipt))
                    message.Headers.Add("Return-Receipt-To", Message.ConfirmReceipt);
                foreach (string attachment in _attachments)
                    message.Attachments.Add(new Attachment(attachment));

                string folder = ConfigurationManager.AppSettings["SmtpPickupDirectory"];
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Path.GetTempPath(), "SoldeLin", "Outbox");
                Directory.CreateDirectory(folder);

                using (var client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = Path.GetFullPath(folder) })
                {
                    client.Send(message);
                }
                // Mono's MailMessage.Dispose leaves the attachments' files open.
                foreach (Attachment attachment in message.Attachments) attachment.Dispose();
            }

            Log.WriteLine("Message accepted for " + To.AsString);
            return true;
        }
    }
}
