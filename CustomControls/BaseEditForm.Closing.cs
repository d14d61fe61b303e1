using System.Windows.Forms;

namespace CustomControls
{
    public partial class BaseEditForm
    {
        /// <summary>
        /// Set by a form's closing handler when it blocked the close (a note that must be saved):
        /// the form stays open with its record as it is.
        /// </summary>
        protected bool DoNotResetClose { get; set; }

        /// <summary>Set when the presenter saved or cancelled: the close that follows is theirs.</summary>
        private bool _presenterClosed;

        /// <summary>Set while the closing step runs the presenter's Cancel: the form is closing already.</summary>
        private bool _resettingClose;

        /// <summary>
        /// A close that is neither a save nor a cancel (the close box, Form.Close) runs the
        /// presenter's Cancel, as the Cancel button does; the form stays open when that Cancel keeps
        /// it (an ACORD form the user chose to save, whose save did not go through).
        /// </summary>
        protected override void FMCForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!e.Cancel && !DoNotResetClose && !_presenterClosed && Presenter != null)
            {
                _resettingClose = true;
                Presenter.Cancel();
                _resettingClose = false;
                e.Cancel = !_presenterClosed;
            }

            base.FMCForm_FormClosing(sender, e);
        }
    }
}
