/*
 * Shows quote line transaction results in a form filled by one docked control; SetUp passes the
 * list unchanged to that control.
 */
using Entities.Quotes;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SoldeLin.Quotes.Forms {
    public partial class QuoteLineTransactionResultsForm : Form {
        public QuoteLineTransactionResultsForm() {
            InitializeComponent();
        }

        public void SetUp(List<QuoteLineTransactionResult> transactionResults) {
            quoteLineTransactionResultsDesktopControl1.SetUp(transactionResults);
        }
    }
}
