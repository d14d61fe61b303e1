using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls;
using Entities.Quotes;

namespace SoldeLin.Quotes.Controls
{
    /// <summary>
    /// The carriers' rating results of a quote line, in a grid filling the control.
    /// </summary>
    public class QuoteLineTransactionResultsDesktopControl : BaseDesktopControl
    {
        private readonly QuoteLineTransactionResultsGridControl _gridControl = new QuoteLineTransactionResultsGridControl { Dock = DockStyle.Fill };

        public QuoteLineTransactionResultsDesktopControl()
        {
            Controls.Add(_gridControl);
            // Filled last, below the base desktop's bars.
            _gridControl.BringToFront();
        }

        public void SetUp(List<QuoteLineTransactionResult> transactionResults)
        {
            _gridControl.DataSource = transactionResults;
        }
    }
}
