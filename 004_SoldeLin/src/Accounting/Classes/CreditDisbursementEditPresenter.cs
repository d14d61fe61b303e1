/*
 * Edit presenter for a credit disbursement, held as a LedgerTransaction. The constructor gives the
 * base two delegates: one asks the thin data service for a new disbursement for a customer UID,
 * and one saves through the service with the current user's UID and a true flag. UpdateView sets
 * the data state and a caption of reference number, title and customer name, then runs the base
 * update.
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
    internal class CreditDisbursementEditPresenter : BaseEditPresenter
    {
        #region Local Properties

        public LedgerTransaction CreditDisbursement
        {
            get
            {
                return _entity as LedgerTransaction;
            }
        }

        private ICreditDisbursementEditView CreditDisbursementEditView
        {
            get
            {
                return _view as ICreditDisbursementEditView;
            }
        }

        #endregion

        public CreditDisbursementEditPresenter(ICreditDisbursementEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            // The lambda's argument is a customer UID, not a transaction UID, so New must be given
            // the customer the disbursement is for.
            NewMethod = customerUID => ProxyManager.ThinDataServiceProxy.NewCreditDisbursement(customerUID);
            SaveMethod = SaveCreditDisbursement;
        }

        #region Local Methods

        #region Save

        private void SaveCreditDisbursement(object creditDisbursement)
        {
            ProxyManager.ThinDataServiceProxy.SaveCreditDisbursement(
                creditDisbursement,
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
                // A missing customer shows as "Not Assigned". ReferenceNumber is read without a
                // check, so the entity must be loaded before UpdateView runs with a view.
                _view.BuildCaption(
                    CreditDisbursement.ReferenceNumber.ToString(),
                    "Credit Disbursement",
                    CreditDisbursement.Customer == null ? "Not Assigned" : CreditDisbursement.Customer.DisplayName);
            }

            base.UpdateView(uidText);
        }
        #endregion

        #endregion
    }
}
