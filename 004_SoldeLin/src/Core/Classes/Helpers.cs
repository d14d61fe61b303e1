/*
 * Static helpers for the client UI. They fill WinForms tool strip menus and DevExpress popup and
 * sub menus with stamp entries fetched by section from the data service proxy, keep an agency
 * picker in step with a selected agency id, list users flagged with online status from the
 * messaging proxy, and show a print dialog. Every stamp menu item stores its Stamp entity in Tag
 * and subscribes the caller's click handler, so that handler reads the chosen stamp back from the
 * sender's Tag. The agency picker keeps each agency UID in a check item's Tag, with a null Tag
 * standing for all agencies. CheckAgency builds those items on first use, and GetAgencyUID reads
 * the checked one back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;

using Proxies;
using Entities;
using Entities.Messaging;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using DevExpress.XtraRichEdit.Menu;

namespace SoldeLin.Core.Classes
{
    class Helpers
    {
        ///<summary>
        /// Document templates for Stamps
        /// </summary>
        public const string rtfTemplate =
@"{\rtf1\deff0{\fonttbl{\f0 Calibri;}}{\colortbl ;\red0\green0\blue255 ;}{\*\defchp \fs22}{\*\listoverridetable}{\stylesheet {\ql\fs22 Normal;}{\*\cs1\fs22 Default Paragraph Font;}{\*\cs2\sbasedon1\fs22 Line Number;}{\*\cs3\ul\fs22\cf1 Hyperlink;}{\*\ts4\tsrowd\fs22\ql\trautofit1\tscellpaddfl3\tscellpaddl108\tscellpaddfr3\tscellpaddr108\tsvertalt\cltxlrtb Normal Table;}{\*\ts5\tsrowd\sbasedon4\fs22\ql\trbrdrt\brdrs\brdrw10\trbrdrl\brdrs\brdrw10\trbrdrb\brdrs\brdrw10\trbrdrr\brdrs\brdrw10\trbrdrh\brdrs\brdrw10\trbrdrv\brdrs\brdrw10\trautofit1\tscellpaddfl3\tscellpaddl108\tscellpaddfr3\tscellpaddr108\tsvertalt\cltxlrtb Table Simple 1;}}\nouicompat\splytwnine\htmautsp\sectd\pard\plain\ql{\fs22\cf0 [INSERT]}\fs22\par}";

        #region Static Methods

        /// <summary>
        /// Shows a modal print dialog. Cancel yields null and any other result yields the dialog's
        /// PrinterSettings, so callers must check for null before printing.
        /// </summary>
        public static PrinterSettings GetPrinterSettings()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                if (dialog.ShowDialog() == DialogResult.Cancel)
                    return null;

                return dialog.PrinterSettings;
            }
        }
        /// <summary>
        /// Returns the Tag of the first checked item in the picker built by BuildAgencyItems. The
        /// All Agencies item has a null Tag, so choosing it returns null, exactly as when nothing
        /// is checked.
        /// </summary>
        public static Guid? GetAgencyUID(DevExpress.XtraBars.BarSubItem button)
        {
            for (int i = 0; i < button.ItemLinks.Count; i++)
            {
                // Every link in the sub item must hold a BarCheckItem, because the cast throws
                // InvalidCastException for any other item type.
                DevExpress.XtraBars.BarCheckItem b = (DevExpress.XtraBars.BarCheckItem)button.ItemLinks[i].Item;
                if (b.Checked)
                {
                    return (Guid?)b.Tag;
                }
            }
            return null;
        }
        /// <summary>
        /// Checks each item whose Tag equals uid, so passing null selects the All Agencies entry
        /// and a uid with no matching agency checks nothing.
        /// </summary>
        public static void CheckAgency(Guid? uid, DevExpress.XtraBars.BarSubItem button)
        {
            // An empty picker is built here, so calling CheckAgency first is enough to both
            // populate and select.
            if (button.ItemLinks.Count == 0)
            {
                BuildAgencyItems(button);
            }

            for (int i = 0; i < button.ItemLinks.Count; i++)
            {
                DevExpress.XtraBars.BarCheckItem b = (DevExpress.XtraBars.BarCheckItem)button.ItemLinks[i].Item;
                if ((Guid?)b.Tag == uid)
                {
                    b.Checked = true;
                }
            }
        }
        /// <summary>
        /// Appends one check item per agency returned by the service and then All Agencies, which
        /// therefore always comes last. Existing links are not cleared, so a second call adds the
        /// entries again.
        /// </summary>
        public static void BuildAgencyItems(DevExpress.XtraBars.BarSubItem button)
        {
            // Add our agencies out to the "Agency" button
            foreach (Agency tmpAgency in ProxyManager.ThinDataServiceProxy.GetAgencies(true))
            {
                DevExpress.XtraBars.BarCheckItem check = new DevExpress.XtraBars.BarCheckItem();
                check.Caption = tmpAgency.DisplayName;
                check.Tag = tmpAgency.UID;
                // All items share one group index, so they act as a single group in which checking
                // one item clears the others.
                check.GroupIndex = 999;
                button.AddItem(check);
            }
            // And lastly add our "All Agencies".  This will be the default

            DevExpress.XtraBars.BarCheckItem all = new DevExpress.XtraBars.BarCheckItem();
            all.Caption = "All Agencies";
            // This null Tag is the value GetAgencyUID returns, and the value CheckAgency matches,
            // for the all-agencies choice.
            all.Tag = null;
            all.GroupIndex = 999;
            button.AddItem(all);
        }
        #endregion

        #region List Builders
        /// <summary>
        /// Orders users with active ones first, since OrderByDescending on a bool puts true before
        /// false, and then by display name. IsOnline is set when any message service subscriber
        /// carries the user's UID.
        /// </summary>
        public static List<UsersView> GetUsersWithOnlineStatus()
        {
            List<UsersView> users = ProxyManager.ThinDataServiceProxy.GetUsers(true).OrderByDescending(u => u.Active).ThenBy(u => u.DisplayName).ToList();

            List<Client> subscribers = ProxyManager.MessageServiceProxy.GetSubscribers();

            foreach (UsersView u in users)
            {
                u.IsOnline = subscribers.Any(o => o.UserUID == u.UID);
            }
            return users.ToList();
        }

        /// <summary>
        /// With code NOTE it adds Notes, Tasks and Emails sub menus, each filled from its own stamp
        /// section, and with APPT it adds one Appointments sub menu. Any other code adds nothing,
        /// and a sub menu is added even when its section has no stamps.
        /// </summary>
        public static void PopulateStamps(ToolStripMenuItem menuItem, string code, EventHandler itemClickEvent)
        {
            switch (code)
            {
                case "NOTE":
                    ToolStripMenuItem[] m = new ToolStripMenuItem[3];

                    ToolStripMenuItem note = new ToolStripMenuItem();
                    note.Name = "Note";
                    note.Text = "Notes";
                    AddStampMenuItems(note, "NOTE", itemClickEvent);
                    m[0] = note;

                    ToolStripMenuItem task = new ToolStripMenuItem();
                    task.Name = "Task";
                    task.Text = "Tasks";
                    AddStampMenuItems(task, "TASK", itemClickEvent);
                    m[1] = task;

                    ToolStripMenuItem email = new ToolStripMenuItem();
                    email.Name = "Email";
                    email.Text = "Emails";
                    AddStampMenuItems(email, "EMAIL", itemClickEvent);
                    m[2] = email;

                    menuItem.DropDownItems.AddRange(m);
                    break;
                case "APPT":
                    ToolStripMenuItem appt = new ToolStripMenuItem();
                    appt.Name = "Appointment";
                    appt.Text = "Appointments";
                    AddStampMenuItems(appt, "APPT", itemClickEvent);
                    menuItem.DropDownItems.Add(appt);
                    break;
            }
        }

        /// <summary>
        /// Uses stamps in the order the service returns them and creates an item only for those
        /// whose Section equals sectionCode. Each item subscribes the shared click handler and
        /// carries its Stamp in Tag.
        /// </summary>
        public static void AddStampMenuItems(ToolStripMenuItem menuItem, string sectionCode, EventHandler itemClickEvent)
        {
            List<Stamp> list = ProxyManager.ThinDataServiceProxy.GetStampsBySection(sectionCode);
            int cnt = 0;
            ToolStripMenuItem[] m = new ToolStripMenuItem[list.Count];

            foreach (Stamp stamp in list)
            {
                if (stamp.Section == sectionCode)
                {
                    m[cnt] = new ToolStripMenuItem();
                    m[cnt].Name = stamp.Description;
                    m[cnt].Text = stamp.Description;
                    m[cnt].Tag = stamp;
                    m[cnt].Click += new EventHandler(itemClickEvent);
                    cnt++;
                }
            }

            menuItem.DropDownItems.AddRange(m);
        }

        /// <summary>
        /// Used to populate Stamp buttons with values from the applicable Entity based on the Section.
        /// </summary>
        /// <param name="menu">Menu being inflated with data</param>
        /// <param name="code">The sectionCode for the Stamp</param>
        /// <param name="itemClickEvent">Event handler</param>
        public static void PopulateStamps(RichEditPopupMenu menu, string code, EventHandler itemClickEvent)
        {
            switch (code)
            {
                case "NOTE":
                case "CC":
                    DevExpress.Utils.Menu.DXSubMenuItem note = new DevExpress.Utils.Menu.DXSubMenuItem();
                    note.Caption = "Note Stamps";
                    AddStampMenuItems(note, "NOTE", itemClickEvent);
                    if (note.Items.Count > 0)
                    {
                        menu.Items.Add(note);
                    }

                    DevExpress.Utils.Menu.DXSubMenuItem task = new DevExpress.Utils.Menu.DXSubMenuItem();
                    task.Caption = "Task Stamps";
                    AddStampMenuItems(task, "TASK", itemClickEvent);
                    if (task.Items.Count > 0)
                    {
                        menu.Items.Add(task);
                    }

                    DevExpress.Utils.Menu.DXSubMenuItem email = new DevExpress.Utils.Menu.DXSubMenuItem();
                    email.Caption = "Email Stamps";
                    AddStampMenuItems(email, "EMAIL", itemClickEvent);
                    if (email.Items.Count > 0)
                    {
                        menu.Items.Add(email);
                    }

                    // The CC group holds any stored CC stamps followed by a generated transfer
                    // stamp for each user.
                    if (code == "CC")
                    {
                        DevExpress.Utils.Menu.DXSubMenuItem callCenter = new DevExpress.Utils.Menu.DXSubMenuItem();
                        callCenter.Caption = "Call Center Stamps";
                        AddStampMenuItems(callCenter, "CC", itemClickEvent);
                        if (callCenter.Items.Count > 0)
                        {
                            menu.Items.Add(callCenter);
                        }
                    }
                    break;
                case "APPT":
                    DevExpress.Utils.Menu.DXSubMenuItem appt = new DevExpress.Utils.Menu.DXSubMenuItem();
                    appt.Caption = "Appointment Stamps";
                    AddStampMenuItems(appt, "APPT", itemClickEvent);
                    if (appt.Items.Count > 0)
                    {
                        menu.Items.Add(appt);
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds stamps to a popup menu based on a passed in code 
        /// </summary>
        /// <param name="menu">Menu being populated</param>
        /// <param name="sectionCode">The code for the stamp</param>
        /// <param name="itemClickEvent">Handler</param>
        public static void AddStampMenuItems(PopupMenu menu, string sectionCode, ItemClickEventHandler itemClickEvent)
        {
            List<Stamp> stamps = ProxyManager.ThinDataServiceProxy.GetStampsBySection(sectionCode).OrderBy(s => s.Description).ToList();

            foreach (Stamp stamp in stamps.ToList())
            {
                if (stamp.Section == sectionCode)
                {
                    BarButtonItem menuButton = new BarButtonItem();
                    menuButton.Caption = stamp.Description;
                    menuButton.Tag = stamp;
                    menuButton.ItemClick += itemClickEvent;
                    menu.AddItem(menuButton);
                }
            }
        }

        /// <summary>
        /// Adds stamps to a popup menu based on a passed in code 
        /// </summary>
        /// <param name="menu">Menu being populated</param>
        /// <param name="sectionCode">The code for the stamp</param>
        /// <param name="itemClickEvent">Handler</param>
        public static void AddStampMenuItems(DevExpress.Utils.Menu.DXSubMenuItem menuItem, string sectionCode, EventHandler itemClickEvent)
        {
            List<Stamp> stamps = ProxyManager.ThinDataServiceProxy.GetStampsBySection(sectionCode).OrderBy(s => s.Description).ToList();

            if (sectionCode == "CC")
            {
                // A user whose DisplayName is X yields Description and Text "Transferred call to
                // X", and RTF equal to rtfTemplate with [INSERT] replaced by that sentence. These
                // stamps exist only in memory and are never saved.
                foreach (UsersView user in GetUsersWithOnlineStatus())
                {
                    Stamp stamp = new Stamp()
                    {
                        Description = string.Format("Transferred call to {0}", user.DisplayName),
                        RTF = rtfTemplate.Replace("[INSERT]", string.Format("Transferred call to {0}", user.DisplayName)),
                        Text = string.Format("Transferred call to {0}", user.DisplayName),
                        Section = sectionCode
                    };

                    // Section is set to sectionCode, so these generated stamps pass the filter in
                    // the loop below.
                    stamps.Add(stamp);
                }
            }

            foreach (Stamp stamp in stamps)
            {
                if (stamp.Section == sectionCode)
                {
                    DXMenuItem menuButton = new DXMenuItem();
                    menuButton.Caption = stamp.Description;
                    menuButton.Tag = stamp;
                    menuButton.Click += itemClickEvent;
                    menuItem.Items.Add(menuButton);
                }
            }
        }

        /// <summary>
        /// Generates RTF stamps for the Text only Stamps table.  
        /// Converts the stamps text to a standard RTF format and then saves it to the table
        /// </summary>
        public static void ConvertStampToRTF()
        {
            List<string>  sections = new List<string>();
            sections.Add("APPT");
            sections.Add("TASK");
            sections.Add("EMAIL");
            sections.Add("NOTE");

            foreach (string code in sections)
            {

                foreach (Entities.Stamp stamp in ProxyManager.ThinDataServiceProxy.GetStampsBySection(code))
                {
                    // If there is already a RTF version nothing needs to be done, otherwise we need to make one
                    if (String.IsNullOrEmpty(stamp.RTF))
                    {
                        DevExpress.XtraRichEdit.RichEditDocumentServer richServer = new DevExpress.XtraRichEdit.RichEditDocumentServer();
                        // Load the text into the RTF document
                        richServer.Text = stamp.Text;
                        // Get the generated RTF
                        stamp.RTF = richServer.RtfText;

                        // Stamps are saved one at a time, so if a save throws, the stamps before
                        // it stay converted and the rest are left unchanged.
                        ProxyManager.ThinDataServiceProxy.SaveStamp(stamp);

                    }
                }
            }
        }

        #endregion

    }
}
