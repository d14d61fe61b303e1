/*
 * Edit presenter for a credit memo, held as a LedgerTransaction. It wires a creation delegate
 * keyed by customer UID and a save delegate that passes the current user's UID and true to the
 * thin data service. UpdateView titles the view with the memo's reference number and customer
 * before the base update.
 */
using CustomControls;
using DevExpress.XtraReports.UI;
using Entities.Accounting;
using SoldeLin.Accounting.Forms;
using SoldeLin.Accounting.Interfaces;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using Proxies;
using SystemShared;

namespace SoldeLin.Accounting.Classes
{
    internal class CreditMemoEditPresenter : BaseEditPresenter
    {
        #region Local Properties

        public LedgerTransaction CreditMemo
        {
            get
            {
                return _entity as LedgerTransaction;
            }
        }

        private ICreditMemoEditView CreditMemoEditView
        {
            get
            {
                return _view as ICreditMemoEditView;
            }
        }
        #endregion

        public CreditMemoEditPresenter(ICreditMemoEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            // New must receive the customer UID; the service builds the empty memo for that
            // customer.
            NewMethod = customerUID => ProxyManager.ThinDataServiceProxy.NewCreditMemo(customerUID);
            SaveMethod = SaveCreditMemo;
        }

        #region Local Methods

        #region Save

        private void SaveCreditMemo(object creditMemo)
        {
            ProxyManager.ThinDataServiceProxy.SaveCreditMemo(
                creditMemo,
                SystemGlobals.User.UID,
                true);
        }

        #endregion

        #region Update

        protected override void UpdateView(string uidText)
        {
            if (HasView)
            {
                _view.DataState = DataState;
                // A null Customer gives "Not Assigned" rather than an exception. CreditMemo itself
                // must be non-null here.
                _view.BuildCaption(
                    CreditMemo.ReferenceNumber.ToString(),
                    "Credit Memo",
                    CreditMemo.Customer == null ? "Not Assigned" : CreditMemo.Customer.DisplayName);
            }

            base.UpdateView(uidText);
        }
        #endregion

        #endregion
    }
}
