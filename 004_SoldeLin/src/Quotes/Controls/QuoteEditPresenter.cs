using DevExpress.XtraWaitForm;
using Entities.Quotes;
using Entities.Classes;
using Common.Constants;
using CustomControls;
using SystemShared;
using SoldeLin.Core.Shared;
using SoldeLin.Quotes.Forms;
using System.Windows.Forms;

using SoldeLin.Quotes.Interfaces;
using SoldeLin.Quotes.Classes;
using SoldeLin.Quotes.Controls;

using Raters.Classes;
using System.IO;

namespace SoldeLin.Quotes.Classes
{
    /// <summary>
    /// IEditPresenter for Quote
    /// </summary>
    public class QuoteEditPresenter : BaseEditPresenter
    {
        public Quote Quote
        {
            get { return _entity as Quote; }
            set { _entity = value; }
        }

        /// <summary>
        /// Typed IQuoteEditView
        /// </summary>
        private IQuoteEditView QuoteEditView { get { return _view as IQuoteEditView; } }

        public QuoteEditPresenter(IQuoteEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            NewMethod = customerUID => Proxies.ProxyManager.ThinDataServiceProxy.NewQuote(customerUID);
            SelectMethod = uid => Proxies.ProxyManager.ThinDataServiceProxy.GetQuote(uid);
            SaveMethod = SaveQuote;
        }

        /// <summary>
        /// A new quote for the policy's customer, starting when the policy's latest term ends.
        /// </summary>
        public void NewQuoteFromPolicy(System.Guid policyUID)
        {
            Entities.Policy policy = Proxies.ProxyManager.ThinDataServiceProxy.GetPolicy(policyUID, true);
            Quote quote = Proxies.ProxyManager.ThinDataServiceProxy.NewQuote(policy.CustomerUID);
            Entities.PolicyTerm term = System.Linq.Enumerable.LastOrDefault(System.Linq.Enumerable.OrderBy(policy.PolicyTerms, t => t.EffectiveDate));
            if (term != null)
            {
                quote.EffectiveDate = term.ExpirationDate;
            }

            _entity = quote;
            DataState = CustomControls.Constants.DataState.New;
            SetRestorePoint();
            UpdateView("New");
        }

        /// <summary>
        /// Keeps a copy of the original data
        /// </summary>
        public override void SetRestorePoint()
        {
            // The clone is the state restored on cancel; it must be taken before edits begin.
            OriginalEntity = Quote.Clone<Quote>();
        }

        private void SaveQuote(object quote)
        {
            Proxies.ProxyManager.ThinDataServiceProxy.SaveQuote((Quote)quote, SystemGlobals.User.UID, true);
        }

        /// <summary>
        /// Validates, checks that a rater is configured and, when it uses an external program, that
        /// the program exists, then saves the quote and writes the rater XML. Each failed check shows a message and
        /// stops before anything is sent.
        /// </summary>
        public void SaveAndRate()
        {
            if (!QuoteEditView.ValidateData())
            {
                return;
            }

            if (QuoteEditView.UserRater == null)
            {
                MessageBox.Show("No Rater setup in Admin.", "Rater Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (QuoteEditView.UserRater.Rater.HasExternalEXE && !File.Exists(QuoteEditView.UserRater.ExternalEXEPath))
            {
                MessageBox.Show("Rater is not installed.", "Rater Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UpdateManager.ShowWaitForm("Sending to rater", ShowFormOnTopMode.AboveParent);

            SaveQuote(Quote);

            // If this throws, the wait form stays open and PresenterSaved is not called.
            new Raters.Classes.Raters().CreateRaterXML(QuoteEditView.UserRater, Quote);

            UpdateManager.CloseWaitForm();
            // Runs only after the XML has been created.
            QuoteEditView.PresenterSaved();
        }

        protected override void UpdateView(string uidText)
        {
            // Without a view there is nothing to update; the base call still runs.
            if (HasView)
            {
                _view.DataState = DataState;
                _view.BuildCaption(string.Empty, "Quote", "");
            }

            base.UpdateView(uidText);
        }
    }
}
