using System;
using DevExpress.XtraGrid.Columns;
using Entities.Policies;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Shared
{
    /// <summary>
    /// The latest term of each policy, as the policy tiles list them. Go To opens the customer or
    /// the policy.
    /// </summary>
    public class LatestPolicyGridControl : CustomControls.BaseGridControl, IGoTo
    {
        private readonly GridColumn colEffectiveDate;

        public LatestPolicyGridControl()
        {
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            AddColumn("CustomerName", "Customer");
            AddColumn("PolicyNumber", "Policy #");
            AddColumn("LineName", "Line");
            AddColumn("CarrierName", "Carrier");
            colEffectiveDate = AddColumn("EffectiveDate", "Effective");
            AddColumn("ExpirationDate", "Expiration");
            AddColumn("Premium", "Premium");
            AddColumn("CSR", "CSR");
            AddColumn("Producer", "Producer");
            colEffectiveDate.Visible = false;
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(LatestPoliciesView);
        }

        public LatestPoliciesView Selected()
        {
            return Selected<LatestPoliciesView>();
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
