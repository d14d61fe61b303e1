using System;
using DevExpress.XtraGrid.Columns;
using Entities;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Shared
{
    /// <summary>
    /// Policies, as the hidden-policies tile lists them. Go To opens the customer or
    /// the policy.
    /// </summary>
    public class PolicyGridControl : CustomControls.BaseGridControl, IGoTo
    {
        private readonly GridColumn colEffectiveDate;

        public PolicyGridControl()
        {
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            AddColumn("CustomerName", "Customer");
            AddColumn("PolicyNumber", "Policy #");
            AddColumn("PolicyLine", "Line");
            AddColumn("CarrierName", "Carrier");
            colEffectiveDate = AddColumn("EffectiveDate", "Effective");
            AddColumn("ExpirationDate", "Expiration");
            AddColumn("Premium", "Premium");
            AddColumn("Status", "Status");
            AddColumn("ProducerName", "Producer");
            colEffectiveDate.Visible = false;
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(PoliciesView);
        }

        public PoliciesView Selected()
        {
            return Selected<PoliciesView>();
        }

        /// <summary>Shows or hides the effective date column.</summary>
        public void ToggleEffectiveDateColumn(bool visible)
        {
            colEffectiveDate.Visible = visible;
        }

        public void GoToEntity()
        {
            var policy = Selected();
            if (policy == null)
                return;
            UpdateManager.ShowWaitForm("Opening Customer");
            SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(policy.CustomerUID);
            UpdateManager.CloseWaitForm();
        }

        public void GoToRecord()
        {
            var policy = Selected();
            if (policy == null)
                return;
            SoldeLin.Policies.Classes.FormManager.DisplayPolicy(policy.UID);
        }

        private GridColumn AddColumn(string fieldName, string caption)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName, Visible = true, VisibleIndex = gridView.Columns.Count };
            gridView.Columns.Add(column);
            return column;
        }
    }
}
