/*
 * Presents a commission sheet (a CommissionTransaction) to an ICommissionEditView on top of
 * BaseEditPresenter. The constructor gives the base three delegates: one creates a transaction for
 * the previous calendar month, one loads a transaction by UID, and one saves through the thin data
 * service with the current user's UID. The public save methods set InProgress, and on finalize the
 * Paid flag, before calling the inherited Save. Matching first resolves the carrier from the
 * machine address when none is set, then runs the shared matcher over every entry.
 * RefreshProducers reloads each entry's policy term and hands it to the shared producer refresh.
 */
using CommissionMapping.Classes;
using CustomControls;
using DevExpress.XtraReports.UI;
using Entities;
using Entities.Accounting;
using SoldeLin.Accounting.Forms;
using SoldeLin.Accounting.Interfaces;
using SoldeLin.Core.Forms;
using SoldeLin.Core.Shared;
using Proxies;
using SystemShared;
using System;
using System.Windows.Forms;

namespace SoldeLin.Accounting.Classes
{
    internal class CommissionEditPresenter : BaseEditPresenter
    {
        #region Local Properties

        /// <summary>
        /// The edited entity cast to CommissionTransaction; it is null when the entity is null or
        /// of another type.
        /// </summary>
        public CommissionTransaction CommissionTransaction
        {
            get
            {
                return _entity as CommissionTransaction;
            }
        }

        private ICommissionEditView CommissionEditView
        {
            get
            {
                return _view as ICommissionEditView;
            }
        }

        /// <summary>
        /// Set true by SaveInProgress and by a SaveAndFinalize whose validation fails. It is set
        /// false only when validation succeeds, and it is always set just before Save runs.
        /// </summary>
        public bool InProgress { get; set; }

        #endregion

        /// <summary>
        /// A new sheet is made here, for the previous month as the imports file theirs.
        /// </summary>
        public CommissionEditPresenter(ICommissionEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            // Year and month come from one month before today, so a sheet started in January
            // belongs to December of the year before. The uid argument is ignored.
            NewMethod = uid => new CommissionTransaction { UID = Guid.NewGuid(), Year = DateTime.Today.AddMonths(-1).Year, MonthNumber = DateTime.Today.AddMonths(-1).Month };
            SelectMethod = uid => ProxyManager.ThinDataServiceProxy.GetCommissionTransaction(uid);
            SaveMethod = SaveCommissionTransaction;
        }

        #region Local Methods

        #region Save And Finalize Commission Transaction

        public void SaveInProgress()
        {
            InProgress = true;

            Save();
        }

        private void SaveCommissionTransaction(object transaction)
        {
            ProxyManager.ThinDataServiceProxy.SaveCommissionTransaction(
                transaction,
                SystemGlobals.User.UID);
        }

        /// <summary>
        /// The transaction is marked paid only when the view validates; on failure it is still
        /// saved, unpaid, as in progress (so Save does not validate and warn a second time).
        /// </summary>
        public void SaveAndFinalize()
        {
            InProgress = false;

            // Only this path sets Paid, and it only ever sets it to true. A failed validation
            // leaves Paid as it was.
            if (CommissionEditView.ValidateData())
            {
                CommissionTransaction.Paid = true;
            }
            else
            {
                InProgress = true;
            }

            Save();
        }

        #endregion

        #region Update

        protected override void UpdateView(string uidText)
        {
            if (HasView)
            {
                _view.DataState = DataState;
                _view.BuildCaption(
                    string.Empty,
                    "Commission Sheet",
                    string.Empty);
            }

            base.UpdateView(uidText);
        }

        #endregion

        #region Commission Entry Methods

        public void MatchTransaction()
        {
            // A transaction that already has a carrier keeps it; the lookup runs only while
            // CarrierUID is empty.
            if (CommissionTransaction.CarrierUID == Guid.Empty)
            {
                //-- Carrier UID is identified by Machine Address.
                CommissionTransaction.CarrierUID = ProxyManager.ThinDataServiceProxy.GetCarrierUIDByMachineAddress(CommissionTransaction.MachineAddress);
            }

            MatchEntries();
        }

        public void MatchEntries()
        {
            // If the machine-address lookup found no carrier, nothing is matched and no wait form
            // is shown.
            if (CommissionTransaction.CarrierUID == Guid.Empty)
            {
                return;
            }

            UpdateManager.ShowWaitForm("Matching Entries");

            foreach (var entry in CommissionTransaction.CommissionEntries)
            {
                Methods.MatchCommissionEntry(entry);
            }

            UpdateManager.CloseWaitForm();
        }

        public void RefreshProducers()
        {
            foreach (var entry in CommissionTransaction.CommissionEntries)
            {
                // Each entry costs one service call to fetch its policy term by PolicyTermUID.
                PolicyTermsView policyTermsView = ProxyManager.ThinDataServiceProxy.GetPolicyTermView(entry.PolicyTermUID);
                Methods.RefreshProducers(entry, policyTermsView);
            }
        }

        #endregion

        #endregion
    }
}
