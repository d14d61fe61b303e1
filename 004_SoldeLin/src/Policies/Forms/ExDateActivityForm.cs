using System;
using System.Windows.Forms;
using CustomControls;
using Entities.Constants;

namespace SoldeLin.Policies.Forms
{
    /// <summary>
    /// Asks the date of an X-date activity (a quote or a new business); OK keeps it in
    /// SelectedDate.
    /// </summary>
    public partial class ExDateActivityForm : FMCForm
    {
        public ExDateActivityForm(ExDateAction action)
        {
            InitializeComponent();
            Text = action == ExDateAction.QuoteActivity ? "Quote Date" : "New Business Date";
            activityDateEdit.EditValue = DateTime.Today;
            okCancelControl.OkClick += (s, e) => { DialogResult = DialogResult.OK; Close(); };
            okCancelControl.CancelClick += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        public DateTime? SelectedDate
        {
            get { return activityDateEdit.EditValue as DateTime?; }
        }
    }
}
