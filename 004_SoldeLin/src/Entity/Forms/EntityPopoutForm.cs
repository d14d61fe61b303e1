using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.AgencyRecords.Controls;
using SoldeLin.Entity.Controls;

namespace SoldeLin.Entity.Forms
{
    /// <summary>
    /// A customer or agency record in a window of its own: an agency record shows its pane; a
    /// customer shows its summary bar and its notes and tasks.
    /// </summary>
    public partial class EntityPopoutForm : FMCForm
    {
        public EntityPopoutForm()
        {
            InitializeComponent();
        }

        public Guid EntityUID { get; private set; }

        /// <summary>
        /// Shows the entity as what it is (an agency record or a customer).
        /// </summary>
        public void DisplayEntity(Guid entityUID)
        {
            MainEntity entity = ProxyManager.ThinDataServiceProxy.GetMainEntity(entityUID);
            if (entity != null && entity.EntityType == "R")
            {
                DisplayAgencyRecord(entityUID);
            }
            else
            {
                DisplayCustomer(entityUID);
            }
        }

        public void DisplayCustomer(Guid customerUID)
        {
            EntityUID = customerUID;
            var summaryBar = new SummaryBarUserControl { Dock = DockStyle.Top, Height = 60, PopOutVisible = false };
            var notes = new Notes.Controls.NoteDisplayControl { Dock = DockStyle.Fill, ShowLinks = true };
            Controls.Add(notes);
            Controls.Add(summaryBar);
            summaryBar.DataSource = ProxyManager.ThinDataServiceProxy.GetEntitySummary(customerUID);
            Core.Shared.UpdateManager.SummaryBars.Add(summaryBar);
            notes.Display(Entities.Constants.NoteLevel.Entity, customerUID, true);
            Text = ((summaryBar.DataSource as EntitySummaryView)?.DisplayName ?? "Customer") + " - Pop Out";
            FormClosed += (s, e) => Core.Shared.UpdateManager.SummaryBars.Remove(summaryBar);
        }

        public void DisplayAgencyRecord(Guid agencyRecordUID)
        {
            EntityUID = agencyRecordUID;
            var pane = new AgencyRecordPaneControl { Dock = DockStyle.Fill };
            Controls.Add(pane);
            pane.Display(agencyRecordUID, true);
            Text = (pane.AgencyRecordSummary?.DisplayName ?? "Agency Record") + " - Pop Out";
        }
    }
}
