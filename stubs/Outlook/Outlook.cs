// Stands in for the Outlook interop: a plain Outlook held in this process, with no accounts set
// up; its folders keep the mail items moved or sent into them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlDefaultFolders
    {
        olFolderDeletedItems = 3,
        olFolderOutbox = 4,
        olFolderSentMail = 5,
        olFolderInbox = 6
    }

    public enum OlImportance
    {
        olImportanceLow = 0,
        olImportanceNormal = 1,
        olImportanceHigh = 2
    }

    public class Account
    {
        public string SmtpAddress { get; set; }
        public string DisplayName { get; set; }
    }

    public class Recipient
    {
        public string Address { get; set; } = string.Empty;

        public AddressEntry AddressEntry { get; } = new AddressEntry();
    }

    public class AddressEntry
    {
        public ExchangeUser GetExchangeUser()
        {
            // This stub always returns a new ExchangeUser with an empty PrimarySmtpAddress, unlike
            // Outlook, whose GetExchangeUser returns null when the entry is not an Exchange user.
            return new ExchangeUser();
        }
    }

    public class ExchangeUser
    {
        public string PrimarySmtpAddress { get; set; } = string.Empty;
    }

    public class Accounts : List<Account>
    {
    }

    public class MAPIFolder
    {
        public OlDefaultFolders FolderType { get; set; }

        public List<MailItem> Items { get; } = new List<MailItem>();
    }

    public class NameSpace
    {
        private readonly Dictionary<OlDefaultFolders, MAPIFolder> _folders = new Dictionary<OlDefaultFolders, MAPIFolder>();

        public Accounts Accounts { get; } = new Accounts();

        /// <summary>
        /// The profile's own address; empty while no account is set up.
        /// </summary>
        public Recipient CurrentUser { get; } = new Recipient();

        /// <summary>
        /// This stub does nothing here, unlike Outlook, which logs on to a MAPI profile.
        /// </summary>
        public void Logon(object profile, object password, object showDialog, object newSession)
        {
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            if (!_folders.ContainsKey(folderType))
            {
                _folders[folderType] = new MAPIFolder { FolderType = folderType };
            }
            return _folders[folderType];
        }
    }

    /// <summary>
    /// The Outlook of this machine; one session for the whole process, as with the real host.
    /// </summary>
    public class Application
    {
        private static readonly NameSpace _session = new NameSpace();

        public NameSpace Session
        {
            get { return _session; }
        }

        public NameSpace GetNamespace(string type)
        {
            return _session;
        }

        /// <summary>
        /// The Outlook window; its selection holds the mail items the user picked.
        /// </summary>
        public Explorer ActiveExplorer()
        {
            return _explorer;
        }
        private static readonly Explorer _explorer = new Explorer();

        public object CreateItem(OlItemType itemType)
        {
            // This stub always makes a MailItem, whatever itemType asks for, unlike Outlook, which
            // creates an item of the requested type.
            return new MailItem { Application = this };
        }
    }

    public class Attachment
    {
        public string FileName { get; set; }
        public string PathName { get; set; }

        public string DisplayName
        {
            get { return FileName; }
        }

        /// <summary>Size in bytes.</summary>
        public int Size
        {
            get { return (int)new FileInfo(PathName).Length; }
        }

        public void SaveAsFile(string path)
        {
            File.Copy(PathName, path, true);
        }
    }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> _items = new List<Attachment>();

        public int Count
        {
            get { return _items.Count; }
        }

        public Attachment Add(object source, object type = null, object position = null, object displayName = null)
        {
            var attachment = new Attachment { PathName = source as string, FileName = Path.GetFileName(source as string) };
            _items.Add(attachment);
            return attachment;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class MailItem
    {
        public Application Application { get; set; }
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HTMLBody { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public DateTime SentOn { get; set; }
        public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
        public bool OriginatorDeliveryReportRequested { get; set; }
        public bool ReadReceiptRequested { get; set; }
        public MAPIFolder SaveSentMessageFolder { get; set; }
        public Account SendUsingAccount { get; set; }
        public bool Sent { get; private set; }
        public Attachments Attachments { get; } = new Attachments();

        /// <summary>
        /// Sending files the item in its save-copy folder (the Sent folder unless set).
        /// </summary>
        public void Send()
        {
            // This stub throws when no account is set, unlike Outlook, which sends through the
            // profile's default account when SendUsingAccount is unset.
            if (SendUsingAccount == null)
                throw new InvalidOperationException("No Outlook account to send with.");

            Sent = true;
            SentOn = DateTime.Now;
            (SaveSentMessageFolder ?? Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail)).Items.Add(this);
        }

        public object Move(MAPIFolder destination)
        {
            // This stub leaves the item in its old folder too, unlike Outlook, which removes it
            // from the source folder.
            destination.Items.Add(this);
            return this;
        }
    }

    public class Explorer
    {
        public Selection Selection { get; } = new Selection();
    }

    public class Selection : List<MailItem>
    {
    }
}
