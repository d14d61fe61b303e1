using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using SoldeLin.ProspectImporter.Classes;

namespace SoldeLin.ProspectImporter.Forms
{
    /// <summary>
    /// Picks one item of a list (a name format, a saved import); the item whose value is the given one starts selected.
    /// </summary>
    public partial class ProspectImportSelect : FMCForm
    {
        public ProspectImportSelect(List<ProspectComboBoxClass> items, string selectedValue)
        {
            InitializeComponent();
            lstItems.DisplayMember = "Text";
            lstItems.ValueMember = "Value";
            lstItems.DataSource = items;
            lstItems.SelectedItem = items.FirstOrDefault(i => i.Value == selectedValue);
        }

        public string SelectedValue
        {
            get
            {
                ProspectComboBoxClass item = lstItems.SelectedItem as ProspectComboBoxClass;
                return item == null ? string.Empty : item.Value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
