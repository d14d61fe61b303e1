/*
 * Wraps two buttons so that a dialog handles OK and Cancel through this control's own events;
 * their captions and the OK button's visibility are set from outside.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// The OK and Cancel buttons at the foot of a dialog; their clicks are OkClick and CancelClick.
    /// </summary>
    public partial class OkCancelControl : XtraUserControl
    {
        public OkCancelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Browsable(true) lists the event in the designer's property grid, so a form can wire it
        /// there.
        /// </summary>
        [Browsable(true)]
        public event EventHandler OkClick;

        [Browsable(true)]
        public event EventHandler CancelClick;

        public string OkButtonText
        {
            get { return okButton.Text; }
            set { okButton.Text = value; }
        }

        public string CancelButtonText
        {
            get { return cancelButton.Text; }
            set { cancelButton.Text = value; }
        }

        public bool OkButtonVisible
        {
            get { return okButton.Visible; }
            set { okButton.Visible = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Passes this control as sender, not the inner button, so handlers see the
            // OkCancelControl.
            OkClick?.Invoke(this, e);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CancelClick?.Invoke(this, e);
        }
    }
}
