using System;
using System.Windows.Forms;
using Common.Constants;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// Base of the program's windows. A form given an FMC (the main window's FormManagerControl)
    /// is listed there while it is open. RefreshCallbackMethod tells the opener about a saved
    /// record (or, with RefreshOnClose, about any close); CancelCallbackMethod runs when the form
    /// closes without being saved.
    /// </summary>
    public partial class FMCForm : XtraForm
    {
        public delegate void CancelCallbackDelegate();

        private bool _listed;

        public FMCForm()
        {
            InitializeComponent();
            FormClosing += FMCForm_FormClosing;
        }

        public FormManagerControl FMC { get; set; }

        public RefreshCallbackDelegate RefreshCallbackMethod { get; set; }

        public CancelCallbackDelegate CancelCallbackMethod { get; set; }

        public bool RefreshOnClose { get; set; }

        /// <summary>
        /// The bar item that Ctrl+S clicks.
        /// </summary>
        public DevExpress.XtraBars.BarItem SaveButton { get; set; }

        /// <summary>
        /// The bar item that Escape clicks.
        /// </summary>
        public new DevExpress.XtraBars.BarItem CancelButton { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            DevExpress.XtraBars.BarItem item = keyData == (Keys.Control | Keys.S) ? SaveButton : keyData == Keys.Escape ? CancelButton : null;
            if (item != null && item.Enabled)
            {
                item.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shows the form modally. With addToFormManager the form is listed in FMC while it is
        /// open, as a form shown with Show is.
        /// </summary>
        public DialogResult ShowDialog(bool addToFormManager)
        {
            if (addToFormManager)
            {
                AddToFormManager();
            }

            return ShowDialog();
        }

        protected override void OnShown(EventArgs e)
        {
            if (!Modal)
            {
                AddToFormManager();
            }

            base.OnShown(e);
        }

        private void AddToFormManager()
        {
            if (FMC != null && !_listed)
            {
                FMC.AddForm(this);
                _listed = true;
            }
        }

        /// <summary>What the refresh callback is given on close: the form's record (none here).</summary>
        protected virtual object CallbackValue => null;

        /// <summary>
        /// Runs the callbacks: the refresh when RefreshOnClose is set, the cancel when the form was
        /// not closed with OK.
        /// </summary>
        protected virtual void FMCForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }

            if (RefreshOnClose && RefreshCallbackMethod != null)
            {
                RefreshCallbackMethod(CallbackValue);
            }

            if (DialogResult != DialogResult.OK && CancelCallbackMethod != null)
            {
                CancelCallbackMethod();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (FMC != null && _listed)
            {
                FMC.RemoveForm(this);
                _listed = false;
            }

            base.OnFormClosed(e);
        }
    }
}
