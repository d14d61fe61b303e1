/*
 * Lists the entities the data service finds for a phone number and lets the user pick one. A
 * caller runs Find first, which fills the list and returns the same list, then shows the form.
 * After OK, SelectedEntity holds the chosen item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;

namespace SoldeLin.CallCenter.Forms
{
    /// <summary>
    /// The customers and agency records whose phone numbers match a caller's number; OK picks one.
    /// </summary>
    public partial class FoundPhoneNumbersForm : FMCForm
    {
        public FoundPhoneNumbersForm()
        {
            InitializeComponent();
        }

        public MainEntity SelectedEntity
        {
            // Null when nothing is selected, for example when the search found no entities.
            get { return entitiesListBox.SelectedItem as MainEntity; }
        }

        public List<MainEntity> Find(string phoneNumber)
        {
            List<MainEntity> entities = ProxyManager.ThinDataServiceProxy.FindEntitiesByPhone(phoneNumber);
            // DisplayMember is set before DataSource so the items are shown by DisplayName as soon
            // as they are bound.
            entitiesListBox.DisplayMember = "DisplayName";
            entitiesListBox.DataSource = entities;
            Text = string.Format("Entities with {0}", phoneNumber);
            return entities;
        }

        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            // OK with nothing selected is reported as Cancel, so a caller that gets
            // DialogResult.OK can rely on SelectedEntity being non-null.
            DialogResult = SelectedEntity != null ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
