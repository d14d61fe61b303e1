using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;

namespace SoldeLin.Entity.Forms
{
    /// <summary>
    /// Merges one customer or agency record (the source) into another picked in the entity picker:
    /// everything of the source moves to the destination, and the source goes.
    /// DestinationUID stays Guid.Empty when nothing was merged.
    /// </summary>
    public partial class EntityMergeForm : FMCForm
    {
        public enum MergeMode
        {
            Customer,
            AgencyRecord
        }

        private Guid _sourceUID;

        public EntityMergeForm()
        {
            InitializeComponent();
        }

        public MergeMode Mode { get; private set; }

        public Guid DestinationUID { get; private set; }

        public void SetMergeMode(MergeMode mode, Guid entityUID)
        {
            Mode = mode;
            _sourceUID = entityUID;

            MainEntity source = ProxyManager.ThinDataServiceProxy.GetMainEntity(entityUID);
            Text = string.Format("Merge {0} into...", source?.DisplayName);

            if (mode == MergeMode.AgencyRecord)
            {
                List<AgencyRecordSearchView> records = ProxyManager.ThinDataServiceProxy.GetAgencyRecordSearchViews(string.Empty).Where(r => r.UID != entityUID).ToList();
                entityFilterSelectionControl1.AssignDataSource(records);
            }
            else
            {
                List<CustomerSearchView> customers = ProxyManager.ThinDataServiceProxy.GetCustomerSearchViews(string.Empty).Where(c => c.UID != entityUID).ToList();
                entityFilterSelectionControl1.AssignDataSource(customers);
            }
        }

        private void entityFilterSelectionControl1_OKClick(object sender, EventArgs e)
        {
            // The picker's row highlighted now (its SelectedUID keeps the last one highlighted, also
            // after a search that lists none).
            Guid destinationUID = ((BaseGridControl)entityFilterSelectionControl1.VisibleSearchControl).SelectedUID();
            if (destinationUID == Guid.Empty || destinationUID == _sourceUID)
            {
                MessageBox.Show("Select the record to merge into.", "Merge");
                return;
            }

            DestinationUID = ProxyManager.ThinDataServiceProxy.MergeEntities(_sourceUID, destinationUID);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void entityFilterSelectionControl1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
