/*
 * Shows a read-only grid of ClaimsView rows, whose columns and binding are set up in the designer
 * part. Through its IGoTo methods it opens either the selected claim's customer or the claim
 * itself, each behind a wait form that is closed once the call returns.
 */
using CustomControls;
using SoldeLin.Core.Shared;
using SoldeLin.Entity.Classes;
using System;
using System.Windows.Forms;

namespace Dashboards.Controls.Claims
{
    public partial class ClaimsGridControl : BaseGridControl, SoldeLin.Core.Shared.IGoTo
    {
        public ClaimsGridControl() : base()
        {
            InitializeComponent();
        }

        #region Select

        /// <summary>
        /// Delegates to the base class's generic Selected and casts the result to ClaimsView, so
        /// what comes back when no row is selected is decided by the base class.
        /// </summary>
        public Entities.Claims.ClaimsView Selected()
        {
            return base.Selected<Entities.Claims.ClaimsView>();
        }

        #endregion

        #region GoTo

        public void GoToEntity()
        {
            UpdateManager.ShowWaitForm("Opening Customer", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            // CustomerUID is nullable here, so GetValueOrDefault passes the type's default value
            // when the claim has no customer.
            FormManager.DisplayCustomerPopOut(Selected().CustomerUID.GetValueOrDefault());
            UpdateManager.CloseWaitForm();
        }

        public void GoToRecord()
        {
            UpdateManager.ShowWaitForm("Opening Claim", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);
            this.Edit();
            UpdateManager.CloseWaitForm();
        }

        #endregion

        #region Operations

        #region Edit

        private void Edit()
        {
            // Used by GoToRecord. It calls the fully qualified claims-module FormManager, which is
            // a different class from the unqualified FormManager that GoToEntity uses for
            // customers.
            SoldeLin.Claims.Classes.FormManager.EditClaim(Selected().UID, null);
        }

        private void gridControl_DoubleClick(object sender, EventArgs e)
        {

        }

        #endregion

        #endregion
    }
}
