/*
 * Lists policy terms as PolicyRetention rows in a read-only grid with seven fixed columns, and
 * opens the customer or policy of the selected row. Selected feeds both GoTo methods, and each of
 * them does nothing when no row is selected.
 */
using DevExpress.XtraGrid.Columns;
using ReportEntities.Classes;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Retention
{
    /// <summary>The policy terms that came up for renewal: renewed or lost, with their premium.</summary>
    public class RetentionGridControl : CustomControls.BaseGridControl, IGoTo
    {
        public RetentionGridControl()
        {
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            // Each pair is a field name and then its caption. VisibleIndex takes the column count
            // before the add, so columns appear in array order, Customer at 0 through Renewed at
            // 6.
            foreach (var column in new[] { new[] { "CustomerName", "Customer" }, new[] { "PolicyNumber", "Policy #" }, new[] { "PolicyLine", "Line" }, new[] { "Carrier", "Carrier" }, new[] { "ExpirationDate", "Expiration" }, new[] { "FullTermPremium", "Premium" }, new[] { "Renewed", "Renewed" } })
                gridView.Columns.Add(new GridColumn { FieldName = column[0], Caption = column[1], Name = "col" + column[0], Visible = true, VisibleIndex = gridView.Columns.Count });
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(PolicyRetention);
        }

        public PolicyRetention Selected()
        {
            return Selected<PolicyRetention>();
        }

        public void GoToEntity()
        {
            // Opens the customer pop-out through the row's CustomerUID.
            var retention = Selected();
            if (retention != null)
                SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(retention.CustomerUID);
        }

        public void GoToRecord()
        {
            // Opens the policy through PolicyUID, unlike GoToEntity, which uses CustomerUID.
            var retention = Selected();
            if (retention != null)
                SoldeLin.Policies.Classes.FormManager.DisplayPolicy(retention.PolicyUID);
        }
    }
}
