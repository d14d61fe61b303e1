/*
 * Resolves a policy view from a key that names a policy, a term or a transaction, and renders it
 * through the base display with a policy HTML template. It shows a wait form first, and closes it
 * itself if no view is found. After rendering it records the customer and policy keys and the
 * section code for the displayed policy.
 */
using Entities;
using Entities.Constants;
using SoldeLin.Core.Shared;
using Proxies;
using System;
using System.ComponentModel;

namespace SoldeLin.Policies.Controls
{
    public class PolicyDisplayControl : Core.Controls.ReportToRTFDisplayControl
    {
        private IContainer components;

        public PolicyDisplayControl()
        {
            InitializeComponent();
        }

        public void Display(Guid uid, PolicyLevel level)
        {
            UpdateManager.ShowWaitForm("Building Display", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);

            PoliciesView iView = null;

            // A level outside these three cases leaves iView null and takes the early return
            // below.
            switch(level)
            {
                case PolicyLevel.POLICY:
                    iView = ProxyManager.ThinDataServiceProxy.GetPolicyView(uid, true);
                    break;

                case PolicyLevel.TERM:
                    PolicyTermsView iPTView = ProxyManager.ThinDataServiceProxy.GetPolicyTermView(uid);
                    // The null-conditional chain turns a missing term, or a term with no parent
                    // policy, into null rather than an exception.
                    iView = iPTView?.PoliciesView;
                    break;

                case PolicyLevel.TRANSACTION:
                    PolicyTransactionsView iPTXView = ProxyManager.ThinDataServiceProxy.GetPolicyTransactionView(uid);
                    iView = iPTXView?.PolicyTermsView?.PoliciesView;
                    break;
            }

            if (iView == null)
            {
                // The wait form shown above would otherwise stay open on this early return.
                UpdateManager.CloseWaitForm();
                return;
            }
            string iHTML = IMSHtml.ResourceAccessor.PolicyHTML();
            if (ShowEntityHeader)
                iHTML = iHTML.Replace(IMSHtml.Classes.Constants.EntityInsertTag, IMSHtml.ResourceAccessor.EntityInfoHeaderHTML());

            this.Display(iView, iHTML, true);

            // These are read from the resolved policy view, so they name the policy even when uid
            // was a term or transaction key.
            EntityUID = iView.CustomerUID;
            LinkedToUID = iView.UID;
            SectionFilterUID = iView.UID;
            SectionCode = "POL";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
