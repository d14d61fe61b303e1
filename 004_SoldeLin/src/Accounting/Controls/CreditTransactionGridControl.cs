using System;
using System.Drawing;
using CustomControls;
using DevExpress.XtraGrid.Views.Grid;
using Entities.Accounting;

namespace SoldeLin.Accounting.Controls
{
    /// <summary>
    /// A customer's credit memos (CRMEM) and credit disbursements (CRPAY); voided ones are struck through.
    /// UpdateControls tells the owner to set its actions again, when rows arrive or another row
    /// is selected.
    /// </summary>
    public partial class CreditTransactionGridControl : BaseGridControl
    {
        public event EventHandler UpdateControls;

        public CreditTransactionGridControl() : base()
        {
            InitializeComponent();
            DataSourceAssigned += (sender, e) => UpdateControls?.Invoke(this, EventArgs.Empty);
        }

        public LedgerTransactionsView Selected()
        {
            return base.Selected<LedgerTransactionsView>();
        }

        protected override void OnCurrentChanged(object sender, EventArgs e)
        {
            base.OnCurrentChanged(sender, e);
            UpdateControls?.Invoke(this, EventArgs.Empty);
        }

        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            LedgerTransactionsView row = gridView.GetRow(e.RowHandle) as LedgerTransactionsView;
            if (row != null && row.Voided)
            {
                e.Appearance.Font = new Font(e.Appearance.Font ?? Font, FontStyle.Strikeout);
            }
        }
    }
}
