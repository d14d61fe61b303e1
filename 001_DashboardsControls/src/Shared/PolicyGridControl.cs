/*
 * Read-only policy grids for the dashboard tiles, built on one generic base. The base lays out
 * nine columns in a fixed order, with the line, eighth and producer fields chosen per view. It
 * keeps two accessors that take the customer and policy UIDs from a row of T. Go To then opens the
 * selected row's customer or policy without knowing the row type.
 */
using System;
using DevExpress.XtraGrid.Columns;
using Entities;
using SoldeLin.Core.Shared;

namespace Dashboards.Controls.Shared
{
    /// <summary>
    /// Policies, as the hidden-policies tile lists them.
    /// </summary>
    public class PolicyGridControl : PolicyGridControl<PoliciesView>
    {
        /// <summary>
        /// PoliciesView supplies PolicyLine for Line, Status as the eighth column and ProducerName
        /// for Producer.
        /// </summary>
        public PolicyGridControl() : base(p => p.CustomerUID, p => p.UID, "PolicyLine", "Status", "Status", "ProducerName")
        {
        }
    }

    /// <summary>
    /// A grid of policies of one view (the policy tiles' columns). Go To opens the customer or
    /// the policy.
    /// </summary>
    public abstract class PolicyGridControl<T> : CustomControls.BaseGridControl, IGoTo where T : class
    {
        private readonly GridColumn colEffectiveDate;
        /// <summary>
        /// The accessors stand in for fixed property names, since T can be any view class.
        /// </summary>
        private readonly Func<T, Guid> _customerUID;
        private readonly Func<T, Guid> _policyUID;

        protected PolicyGridControl(Func<T, Guid> customerUID, Func<T, Guid> policyUID, string lineField, string eighthField, string eighthCaption, string producerField)
        {
            _customerUID = customerUID;
            _policyUID = policyUID;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            AddColumn("CustomerName", "Customer");
            AddColumn("PolicyNumber", "Policy #");
            AddColumn(lineField, "Line");
            AddColumn("CarrierName", "Carrier");
            // Kept so ToggleEffectiveDateColumn can show or hide it later.
            colEffectiveDate = AddColumn("EffectiveDate", "Effective");
            AddColumn("ExpirationDate", "Expiration");
            AddColumn("Premium", "Premium");
            AddColumn(eighthField, eighthCaption);
            AddColumn(producerField, "Producer");
            // The effective date starts hidden and appears only through
            // ToggleEffectiveDateColumn(true).
            colEffectiveDate.Visible = false;
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(T);
        }

        public T Selected()
        {
            return Selected<T>();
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
            // The wait form brackets only the customer pop-out.
            UpdateManager.ShowWaitForm("Opening Customer");
            SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(_customerUID(policy));
            UpdateManager.CloseWaitForm();
        }

        public void GoToRecord()
        {
            var policy = Selected();
            if (policy == null)
                return;
            SoldeLin.Policies.Classes.FormManager.DisplayPolicy(_policyUID(policy));
        }

        private GridColumn AddColumn(string fieldName, string caption)
        {
            // VisibleIndex is the current column count, so the nine columns show in the order
            // added: Customer at 0 through Producer at 8.
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName, Visible = true, VisibleIndex = gridView.Columns.Count };
            gridView.Columns.Add(column);
            return column;
        }
    }
}
