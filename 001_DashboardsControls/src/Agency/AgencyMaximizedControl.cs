/*
 * Shows the agency's active-customer count from the first snapshot it is given, in a large centred
 * label that fills the view. RefreshData passes the data to the base view first, then keeps it as
 * a list and rewrites the label. LoadControls runs the base setup only once, guarded by IsSetup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Controls.Base;
using ReportEntities.Classes;

namespace Dashboards.Controls.Agency
{
    /// <summary>The full view of the agency tile: the agency's active customers.</summary>
    public class AgencyMaximizedControl : BaseMaximizedControl
    {
        private readonly Label _activeCustomersLabel;

        public AgencyMaximizedControl()
        {
            _activeCustomersLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Font = new System.Drawing.Font("Tahoma", 18f), Name = "activeCustomersLabel" };
            Controls.Add(_activeCustomersLabel);
            // Index 0 puts the label at the front of the z-order, so its Fill docking is laid out
            // last and takes whatever space the base's other docked controls leave.
            Controls.SetChildIndex(_activeCustomersLabel, 0);
            Code = "AGNCY";
        }

        public List<SnapshotAgency> SnapshotAgency { get; private set; }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            SnapshotAgency = data as List<SnapshotAgency>;
            var snapshot = SnapshotAgency == null ? null : SnapshotAgency.FirstOrDefault();
            // Any data that is not a non-empty List<SnapshotAgency> blanks the label; only the
            // first snapshot in the list is read.
            _activeCustomersLabel.Text = snapshot == null ? string.Empty : "Active customers: " + snapshot.ActiveCustomers;
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, false, false);
            IsSetup = true;
        }

        public override void SetDefaults()
        {
        }
    }
}
