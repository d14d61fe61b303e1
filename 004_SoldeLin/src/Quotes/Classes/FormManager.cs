/*
 * Opens the windows used to create or edit quotes. New rater quotes are seeded into a XanaRateData
 * with the customer, insurance line, rating state and refresh callback. That data goes to a
 * private DisplayEditForm, which attaches the shared FormManagerControl and the callback and shows
 * the XanaRateForm without blocking. Editing first loads the quote and sends it either to the
 * XanaRateForm or to the third-party QuoteEditForm, depending on its rater code. The third-party
 * entry points set the callback on a QuoteEditForm, load it through one of its own methods, then
 * show it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Common.Constants;
using Entities.Classes;
using SoldeLin.Quotes.Forms;
using Raters.Classes;
using Entities;
using Raters.Forms;

namespace SoldeLin.Quotes.Classes
{
    /// <summary>
    /// Handles Forms to edit Entities
    /// </summary>
    public static class FormManager
    {
        /// <summary>
        /// Read through to Core.Shared.UpdateManager.FMC on every access, so forms always receive
        /// the shared control current at the time they are opened.
        /// </summary>
        public static FormManagerControl FMC { get { return Core.Shared.UpdateManager.FMC; } }

        public static void NewQuote(RefreshCallbackDelegate refreshMethod)
        {
            // No customer is set here, so the form starts with only the default insurance line and
            // rating state.
            XanaRateData xrd = new XanaRateData()
            {
                InsuranceLine = XanaRate.GetInsuranceLine(),
                RatingState = XanaRate.GetRatingState(),
                RefreshMethod = refreshMethod
            };

            DisplayEditForm(xrd, refreshMethod);
        }

        /// <summary>
        /// Creates new Quote for Customer
        /// </summary>
        /// <param name="customerUID"></param>
        /// <param name="refreshMethod"></param>
        public static void NewQuote(Guid customerUID, RefreshCallbackDelegate refreshMethod)
        {
            XanaRateData xrd = new XanaRateData()
            {
                CustomerUID = customerUID,
                InsuranceLine = XanaRate.GetInsuranceLine(),
                RatingState = XanaRate.GetRatingState(),
                RefreshMethod = refreshMethod
            };

            DisplayEditForm(xrd, refreshMethod);
        }

        /// <summary>
        /// Creates new Quote for Customer
        /// </summary>
        /// <param name="customerUID"></param>
        /// <param name="refreshMethod"></param>
        public static void NewQuote(Guid customerUID, RefreshCallbackDelegate refreshMethod, string insuranceLine, string ratingState)
        {
            // A null, empty or whitespace argument falls back to the parameterless default; for
            // example insuranceLine "  " uses GetInsuranceLine() while ratingState "TX" uses
            // GetRatingState("TX").
            XanaRateData xrd = new XanaRateData()
            {
                CustomerUID = customerUID,
                InsuranceLine = !string.IsNullOrWhiteSpace(insuranceLine) ? XanaRate.GetInsuranceLine(insuranceLine) : XanaRate.GetInsuranceLine(),
                RatingState = !string.IsNullOrWhiteSpace(ratingState) ? XanaRate.GetRatingState(ratingState) : XanaRate.GetRatingState(),
                RefreshMethod = refreshMethod
            };

            DisplayEditForm(xrd, refreshMethod);
        }

        public static void NewQuoteFromPolicy(Guid policyUID, RefreshCallbackDelegate refreshMethod)
        {
            // Three service lookups in sequence: the policy, then its customer, then the display
            // name of its policy line.
            Policy policy = Proxies.ProxyManager.ThinDataServiceProxy.GetPolicy(policyUID, true);
            Customer customer = Proxies.ProxyManager.ThinDataServiceProxy.GetCustomer(policy.CustomerUID);
            string policyType = Proxies.ProxyManager.ThinDataServiceProxy.GetPolicyLine(policy.PolicyLineUID).DisplayName;

            //Adding default state
            Address ca = Proxies.ProxyManager.ThinDataServiceProxy.GetContact(customer.PrimaryContactUID, true).Addresses.Where(a => a.AddressType == "M").FirstOrDefault();

            Proxies.ProxyManager.ThinDataServiceProxy.NewQuote(customer.UID);

            XanaRateData xrd = new XanaRateData()
            {
                PolicyUID = policyUID,
                CustomerUID = customer.UID,
                InsuranceLine = XanaRate.GetInsuranceLine(),
                RatingState = ca == null || string.IsNullOrWhiteSpace(ca.State) ? XanaRate.GetRatingState() : XanaRate.GetRatingState(true, ca.State),
                RefreshMethod = refreshMethod
            };

            DisplayEditForm(xrd, refreshMethod);
        }

        public static void EditQuote(Guid quoteUID, RefreshCallbackDelegate refreshMethod)
        {
            Entities.Quotes.Quote quote = Proxies.ProxyManager.ThinDataServiceProxy.GetQuote(quoteUID);

            // An unknown quote UID opens nothing and gives no message.
            if (quote == null)
            {
                return;
            }

            // Exact, case-sensitive match; any other code, including null, goes to the third-party
            // editor.
            if (quote.RaterCode == "XanaR")
            {
                Entities.Quotes.QuoteLine ql = quote.QuoteLines.FirstOrDefault();

                XanaRateData xrd = new XanaRateData()
                {
                    Applicant = quote.ApplicantUID,
                    CustomerUID = quote.CustomerUID,
                    QuoteUID = quote.UID,
                    RefreshMethod = refreshMethod,
                    RatingState = XanaRate.GetRatingState(quote.RatingState)
                };

                if (quote.CoApplicantUID.HasValue) { xrd.CoApplicant = quote.CoApplicantUID.Value; }
                if (quote.ITCQuoteNumber.HasValue) { xrd.ITCQuoteNumber = quote.ITCQuoteNumber.Value; }
                if (ql != null && !string.IsNullOrWhiteSpace(ql.QuoteType)) { xrd.InsuranceLine = XanaRate.ConvertQuoteType(ql.QuoteType); }

                // The XanaRateForm is opened from the loaded quote entity, using the Quote
                // overload of DisplayEditForm.
                DisplayEditForm(quote, refreshMethod);

            }
            else
            {
                Edit3rdPartyQuote(quoteUID, refreshMethod);
            }
        }

        /// <summary>
        /// The cast to FMCForm throws InvalidCastException if XanaRateForm does not derive from it.
        /// RefreshOnClose makes the callback run when the form closes, and Show returns at once
        /// because the window is modeless.
        /// </summary>
        private static void DisplayEditForm(XanaRateData xrd, RefreshCallbackDelegate refreshMethod)
        {
            Form quoteForm = new XanaRateForm(xrd);
            FMCForm fmcForm = (FMCForm)quoteForm;
            fmcForm.FMC = (FormManagerControl)FormManager.FMC;
            fmcForm.RefreshCallbackMethod = refreshMethod;
            fmcForm.RefreshOnClose = true;
            fmcForm.Show();
        }

        /// <summary>
        /// Displays the Quote
        /// </summary>
        /// <param name="quote"></param>
        /// <param name="refreshMethod"></param>
        private static void DisplayEditForm(Entities.Quotes.Quote quote, RefreshCallbackDelegate refreshMethod)
        {
            Form quoteForm = new XanaRateForm(quote);
            FMCForm fmcForm = (FMCForm)quoteForm;
            fmcForm.FMC = (FormManagerControl)FormManager.FMC;
            fmcForm.RefreshCallbackMethod = refreshMethod;
            fmcForm.RefreshOnClose = true;
            fmcForm.Show();
        }

        public static void New3rdPartyQuote(Guid customerUID, RefreshCallbackDelegate refreshMethod)
        {
            // These third-party paths set the callback but not FMC or RefreshOnClose, unlike
            // DisplayEditForm.
            Form form = new QuoteEditForm();

            QuoteEditForm qef = (QuoteEditForm)form;

            qef.RefreshCallbackMethod = refreshMethod;

            // The callback is assigned before DefaultNew loads the new quote, so it is already
            // present while the form is filled.
            qef.DefaultNew(customerUID);

            FMCForm fmcForm = (FMCForm)form;
            fmcForm.Show();
        }

        public static void New3rdPartyQuoteFromPolicy(Guid policyUID, RefreshCallbackDelegate refreshMethod)
        {
            Form form = new QuoteEditForm();

            QuoteEditForm qef = (QuoteEditForm)form;

            qef.RefreshCallbackMethod = refreshMethod;

            // QuoteEditForm creates the quote from the policy itself; no rating state or address
            // lookup happens on this path.
            qef.NewQuoteFromPolicy(policyUID);

            FMCForm fmcForm = (FMCForm)form;
            fmcForm.Show();
        }

        public static void Edit3rdPartyQuote(Guid quoteUID, RefreshCallbackDelegate refreshMethod)
        {
            Form form = new QuoteEditForm();

            QuoteEditForm qef = (QuoteEditForm)form;

            qef.RefreshCallbackMethod = refreshMethod;

            // DefaultEdit loads the quote by its UID inside the form.
            qef.DefaultEdit(quoteUID);

            FMCForm fmcForm = (FMCForm)form;
            fmcForm.Show();
        }
    }

}
