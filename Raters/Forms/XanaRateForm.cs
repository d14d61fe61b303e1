/*
 * Shows a quote's line, rating state, effective date and term for comparative rating. The quote is
 * either passed in or built from XanaRateData by loading an existing quote or creating one for a
 * customer. State, date and term are bound to the quote, so edits land on it as they are typed. OK
 * saves the quote as the current user and closes with OK. Cancel closes with Cancel and does not
 * save, though bound edits have already changed the in-memory quote. Results opens a modal list of
 * the transaction results fetched for the quote's UID.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities.Quotes;
using Proxies;
using Raters.Classes;
using SoldeLin.Quotes.Forms;
using SystemShared;

namespace Raters.Forms
{
    /// <summary>
    /// The comparative rater window: the quote's line, state, date and term; OK saves the quote,
    /// Results shows the carriers' rates returned for it.
    /// </summary>
    public partial class XanaRateForm : FMCForm
    {
        /// <summary>
        /// The quote that the bindings write into, that OK saves and whose UID Results queries.
        /// </summary>
        private readonly Quote _quote;

        /// <summary>
        /// The chained constructor runs first and sets the line combo from the quote. The body then
        /// replaces that value with the line carried in the rater data.
        /// </summary>
        public XanaRateForm(XanaRateData xanaRateData) : this(NewQuote(xanaRateData))
        {
            insuranceLineComboBoxEdit.EditValue = xanaRateData.InsuranceLine;
        }

        public XanaRateForm(Quote quote)
        {
            InitializeComponent();
            _quote = quote;
            Text = "Comparative Rater";
            var line = quote.QuoteLines.FirstOrDefault();
            // With no quote lines, FirstOrDefault gives null and null is passed to
            // ConvertQuoteType. The combo is not bound, so this form does not write its value back
            // to the quote.
            insuranceLineComboBoxEdit.EditValue = XanaRate.ConvertQuoteType(line == null ? null : line.QuoteType);
            // OnPropertyChanged pushes each edit into the quote at once, so SaveAndClose needs no
            // separate copy step before saving.
            ratingStateTextEdit.DataBindings.Add("EditValue", quote, "RatingState", true, DataSourceUpdateMode.OnPropertyChanged);
            effectiveDateEdit.DataBindings.Add("EditValue", quote, "EffectiveDate", true, DataSourceUpdateMode.OnPropertyChanged);
            termTextEdit.DataBindings.Add("EditValue", quote, "Term", true, DataSourceUpdateMode.OnPropertyChanged);
            resultsButton.Text = "Results";
            resultsButton.Click += (s, e) => ShowResults();
            okCancelControl.OkClick += (s, e) => SaveAndClose();
            // Closes with Cancel and does not call SaveQuote.
            okCancelControl.CancelClick += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        /// <summary>
        /// Must be static because it builds the quote before the instance exists, as the argument
        /// to the chained constructor.
        /// </summary>
        private static Quote NewQuote(XanaRateData xanaRateData)
        {
            // With a QuoteUID the stored quote is loaded; without one a new quote is created for
            // CustomerUID.
            Quote quote = xanaRateData.QuoteUID.HasValue
                ? ProxyManager.ThinDataServiceProxy.GetQuote(xanaRateData.QuoteUID.Value)
                : ProxyManager.ThinDataServiceProxy.NewQuote(xanaRateData.CustomerUID);
            // Both values are set on loaded and new quotes alike, replacing any rater code or
            // state a loaded quote had.
            quote.RaterCode = "XanaR";
            quote.RatingState = xanaRateData.RatingState;
            return quote;
        }

        private void SaveAndClose()
        {
            ProxyManager.ThinDataServiceProxy.SaveQuote(_quote, SystemGlobals.User.UID, true);
            // The result is set only after SaveQuote returns, so an exception from saving leaves
            // the form open.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ShowResults()
        {
            // The using block disposes the results form once the modal dialog returns.
            using (var form = new QuoteLineTransactionResultsForm())
            {
                form.SetUp(ProxyManager.ThinDataServiceProxy.GetQuoteLineTransactionResults(_quote.UID));
                form.ShowDialog(this);
            }
        }
    }
}
