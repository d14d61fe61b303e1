/*
 * Shows the contacts of one customer or agency record as a list, with the selected contact's
 * summary beside it. Display stores the record's UID and type and loads the list. Selecting a
 * contact refreshes the summary and enables Edit. New and Edit open the contact window through
 * FormManager and pass RefreshContacts as its callback, so the window can reload this list and
 * name a contact to select.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraBars;
using Entities;
using Proxies;

namespace SoldeLin.Contacts.Controls
{
    /// <summary>
    /// The contacts tab of a customer or agency record: its contacts on the left, the summary of
    /// the selected one on the right; with editing allowed, New and Edit open the contact window.
    /// </summary>
    public class ContactDesktopControl : BaseDesktopControl
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer;
        private ListBox contactListBox;
        private ContactDisplayControl contactDisplayControl1;
        private BarLargeButtonItem newButtonItem;
        private BarLargeButtonItem editButtonItem;

        public ContactDesktopControl() : this(true)
        {
        }

        /// <summary>
        /// With allowEdit false, both toolbar buttons are hidden and the tab is read-only. The
        /// parameterless constructor allows editing.
        /// </summary>
        public ContactDesktopControl(bool allowEdit)
        {
            InitializeComponent();
            newButtonItem.Visibility = allowEdit ? BarItemVisibility.Always : BarItemVisibility.Never;
            editButtonItem.Visibility = allowEdit ? BarItemVisibility.Always : BarItemVisibility.Never;
            newButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.New;
            editButtonItem.ImageOptions.Image = IMSGlyphs.GlyphManager.Edit;
        }

        /// <summary>The type of the record shown: "C" customer, "R" agency record.</summary>
        public string EntityType { get; private set; }

        public void Display(Guid entityUID, string entityType)
        {
            UID = entityUID;
            EntityType = entityType;
            // UID and EntityType are stored even in the designer, but the data service is only
            // called at run time.
            if (CustomControlMethods.IsDesignerHosted(this))
                return;

            RefreshContacts(null);
        }

        /// <summary>
        /// selectUID is typed object so the method can serve as the refresh callback. Any value
        /// that isn't a Guid, null included, means no contact is preferred.
        /// </summary>
        private void RefreshContacts(object selectUID)
        {
            List<ContactSummaryView> contacts = ProxyManager.ThinDataServiceProxy.GetContactSummaries(UID);
            contactListBox.DataSource = contacts;
            int index = selectUID is Guid ? contacts.FindIndex(c => c.UID == (Guid)selectUID) : -1;
            // Selects the contact matching selectUID if it is in the list, else the first, else
            // none. For example, with three contacts and the wanted one third, the index is 2; an
            // unknown UID gives 0; an empty list gives -1.
            contactListBox.SelectedIndex = index >= 0 ? index : (contacts.Count > 0 ? 0 : -1);
            // With an empty list no selection event brings in a contact, so the summary from the
            // last contact is cleared here.
            if (contacts.Count == 0)
            {
                contactDisplayControl1.Clear();
            }
        }

        private ContactSummaryView SelectedContact
        {
            get { return contactListBox.SelectedItem as ContactSummaryView; }
        }

        private void contactListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit is enabled only while a contact is selected; the designer sets it disabled at
            // start.
            editButtonItem.Enabled = SelectedContact != null;
            if (SelectedContact != null)
            {
                contactDisplayControl1.Display(SelectedContact.UID);
                // The shared wait form is closed once the selected contact's summary has been
                // displayed.
                Core.Shared.UpdateManager.CloseWaitForm();
            }
        }

        private void newButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Classes.FormManager.NewContact(UID, RefreshContacts);
        }

        private void editButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (SelectedContact != null)
            {
                // If the contact's window is already open, FormManager reuses it instead of
                // opening another.
                Classes.FormManager.EditContact(SelectedContact.UID, RefreshContacts);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds both buttons to the inherited toolbar and bar manager. Puts the list in a left
        /// panel fixed at 180 pixels, so resizing only changes the summary side.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new SplitContainer();
            this.contactListBox = new ListBox();
            this.contactDisplayControl1 = new ContactDisplayControl();
            this.newButtonItem = new BarLargeButtonItem();
            this.editButtonItem = new BarLargeButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.newButtonItem), new LinkPersistInfo(this.editButtonItem) });
            this.barManager.Items.AddRange(new BarItem[] { this.newButtonItem, this.editButtonItem });
            // 
            // newButtonItem
            // 
            this.newButtonItem.Caption = "New";
            this.newButtonItem.Name = "newButtonItem";
            this.newButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.newButtonItem.ItemClick += new ItemClickEventHandler(this.newButtonItem_ItemClick);
            // 
            // editButtonItem
            // 
            this.editButtonItem.Caption = "Edit";
            this.editButtonItem.Enabled = false;
            this.editButtonItem.Name = "editButtonItem";
            this.editButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.editButtonItem.ItemClick += new ItemClickEventHandler(this.editButtonItem_ItemClick);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Size = new System.Drawing.Size(600, 400);
            this.splitContainer.Panel1.Controls.Add(this.contactListBox);
            this.splitContainer.Panel2.Controls.Add(this.contactDisplayControl1);
            this.splitContainer.SplitterDistance = 180;
            this.splitContainer.TabIndex = 4;
            // 
            // contactListBox
            // 
            this.contactListBox.DisplayMember = "NameFormatted";
            this.contactListBox.Dock = DockStyle.Fill;
            this.contactListBox.IntegralHeight = false;
            this.contactListBox.Name = "contactListBox";
            this.contactListBox.SelectedIndexChanged += new EventHandler(this.contactListBox_SelectedIndexChanged);
            // 
            // contactDisplayControl1
            // 
            this.contactDisplayControl1.Dock = DockStyle.Fill;
            this.contactDisplayControl1.Name = "contactDisplayControl1";
            // 
            // ContactDesktopControl
            // 
            this.Controls.Add(this.splitContainer);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.Name = "ContactDesktopControl";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
