/*
 * Edit panel for a quote's seven fields. On each data source assignment, every control in the
 * layout drops its old bindings; if the source is a Quote, each editor is then bound to its
 * matching quote property, with edits written back as the value changes.
 */
using System.Windows.Forms;
using CustomControls;
using Entities.Quotes;
using SoldeLin.Quotes.Classes;

namespace SoldeLin.Quotes.Controls
{
    /// <summary>
    /// The fields of a third-party quote. DataSource is the quote.
    /// </summary>
    public partial class QuoteEditControl : BaseDataContainerControl
    {
        public QuoteEditControl()
        {
            InitializeComponent();
        }

        public QuoteEditPresenter EditPresenter { get; set; }

        protected override void OnDataSourceAssigned(object sender, System.EventArgs e)
        {
            // Clearing first keeps bindings from an earlier quote from piling up, since adding a
            // second EditValue binding to the same control would throw.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            // A null or non-Quote source leaves every editor unbound.
            var quote = DataSource as Quote;
            if (quote != null)
            {
                // Formatting is on, so values are converted between the editor and the property
                // type.
                raterCodeTextEdit.DataBindings.Add("EditValue", quote, "RaterCode", true, DataSourceUpdateMode.OnPropertyChanged);
                ratingStateTextEdit.DataBindings.Add("EditValue", quote, "RatingState", true, DataSourceUpdateMode.OnPropertyChanged);
                effectiveDateEdit.DataBindings.Add("EditValue", quote, "EffectiveDate", true, DataSourceUpdateMode.OnPropertyChanged);
                termTextEdit.DataBindings.Add("EditValue", quote, "Term", true, DataSourceUpdateMode.OnPropertyChanged);
                paymentOptionTextEdit.DataBindings.Add("EditValue", quote, "PaymentOption", true, DataSourceUpdateMode.OnPropertyChanged);
                transactionTypeTextEdit.DataBindings.Add("EditValue", quote, "TransactionType", true, DataSourceUpdateMode.OnPropertyChanged);
                leadSourceTextEdit.DataBindings.Add("EditValue", quote, "LeadSource", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            base.OnDataSourceAssigned(sender, e);
        }
    }
}
