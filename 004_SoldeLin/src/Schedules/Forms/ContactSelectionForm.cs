/*
 * A dialog that lists the parent's contacts that are not flagged as drivers and lets the user pick
 * one. OK closes with DialogResult.OK only when the grid has rows. The caller then reads the
 * chosen contact from ReturnValue.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Proxies;

namespace SoldeLin.Schedules.Forms
{
    /// <summary>
    /// Picks one of the customer's contacts that is not yet a driver; ReturnValue is its UID.
    /// </summary>
    public partial class ContactSelectionForm : Form
    {
        public ContactSelectionForm(Guid parentUID)
        {
            InitializeComponent();
            Text = "Select Contact";
            // A null IsDriver counts as not a driver, so those contacts are listed too.
            contactGridControl.DataSource = ProxyManager.ThinDataServiceProxy.GetContacts(parentUID, false).Where(c => !c.IsDriver.GetValueOrDefault()).ToList();
            // With an empty list, OK behaves like Cancel, so callers can test DialogResult before
            // reading ReturnValue.
            okCancelControl.OkClick += (s, e) => { DialogResult = contactGridControl.IsEmpty() ? DialogResult.Cancel : DialogResult.OK; Close(); };
            okCancelControl.CancelClick += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        public Guid ReturnValue
        {
            get { return contactGridControl.SelectedUID(); }
        }

        /// <summary>The contacts grid: each contact's name and phone.</summary>
        private class ContactGridControl : CustomControls.BaseGridControl
        {
            public ContactGridControl()
            {
                // Each pair is a field name followed by its caption. VisibleIndex takes the
                // current column count, so the columns appear in array order: 0, then 1.
                foreach (var column in new[] { new[] { "NameFormatted", "Contact" }, new[] { "PrimaryPhoneNumber", "Phone" } })
                    gridView.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = column[0], Caption = column[1], Name = "col" + column[0], Visible = true, VisibleIndex = gridView.Columns.Count });
            }
        }
    }
}
