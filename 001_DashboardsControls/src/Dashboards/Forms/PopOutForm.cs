namespace Dashboards.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Classes;
    using Classes.Constants;
    using Controls.Base;
    using Controls.Shared.Hyperlinks;
    using CustomControls;
    using ReportEntities.Reports;
    using SystemShared;

    #region Public Classes

    /// <summary>
    ///     A pop out form class, needed to show different document tree nodes in a window that can be moved away from the main
    ///     window
    /// </summary>
    public class PopOutForm : EVLAFENForm
    {
        #region Fields, Properties and Delegates

        /// <summary>
        /// Stays null when the data overload of SetUpControl is used; the closing handler relies on
        /// that to skip the manager.
        /// </summary>
        private IDashboardManager _manager;

        private BaseMaximizedControl _maximizedControl;

        private IContainer components;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     The constructor for the pop out form
        /// </summary>
        public PopOutForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     The Setter for the main charts maximized control and dashboard manager - to update the control as things are
        ///     changed on the main window the manager is passed in to this form
        /// </summary>
        /// <param name="maximizedControl">The maximized maximized control associated with the small control that has been popped out</param>
        /// <param name="manager">The dashboard manager relating to the main charts window</param>
        public void SetUpControl(BaseMaximizedControl maximizedControl, IDashboardManager manager)
        {
            // The control must be added before the form is shown, because the Shown handler calls
            // into it.
            Controls.Add(maximizedControl);
            maximizedControl.Dock = DockStyle.Fill;
            _maximizedControl = maximizedControl;
            _manager = manager;
            // Subscribed here so this form hears about refreshes on the main window for as long as
            // the manager holds the handlers.
            _manager.DocumentRefreshed += DocumentRefreshed;
            _manager.DocumentRefreshing += DocumentRefreshing;
            // Assignment replaces any close handler the control already had, so the close button
            // only closes this form.
            _maximizedControl.CloseButtonClicked = CloseForm;

            // The control's Code is expected to match an entry in SystemTypes.DashboardCodes, and
            // the title takes that entry's Description.
            Text = "Dashboard: " + SystemTypes.DashboardCodes.FirstOrDefault(c => c.Code == _maximizedControl.Code).Description;
        }

        /// <summary>
        ///     A overloaded SetUp control for a pop out that does not need updating when changes to the main screen are made (i.e.
        ///     cust hyp, pol hyp
        /// </summary>
        /// <param name="maximizedControl">The maximized control to be set up</param>
        /// <param name="data">The data to be passed into the maximized control</param>
        public void SetUpControl(BaseMaximizedControl maximizedControl, object data)
        {
            Controls.Add(maximizedControl);
            maximizedControl.Dock = DockStyle.Fill;
            _maximizedControl = maximizedControl;
            _maximizedControl.CloseButtonClicked = CloseForm;
            // This overload has no manager, so the data passed here is the only data the control
            // gets; nothing from the main window refreshes it later.
            _maximizedControl.RefreshData(data);
            _maximizedControl.HideControls(true, true);
            // Any control that is not a CustomerHyperlinkMaximizedControl is titled as a policy
            // list.
            Text = maximizedControl is CustomerHyperlinkMaximizedControl ? "Customers" : "Policies";
        }

        /// <summary>
        ///     The method to be called when the closebutton is clicked on a maximized control
        /// </summary>
        /// <param name="sender">The maximized control that this form refers to (as it is the child control of this form)</param>
        private void CloseForm(BaseMaximizedControl sender)
        {
            // Closing raises FormClosing, which tells the manager to drop this control from its
            // pop outs.
            Close();
        }

        /// <summary>
        ///     Handles the page "refreshing" notification
        /// </summary>
        /// <param name="code">The relevant dashboard code</param>
        private void DocumentRefreshing(string code)
        {
            //no code here - as this popout will be used after the document has been refreshed
        }

        /// <summary>
        ///     Handles the notification that the document has been refreshed
        /// </summary>
        /// <param name="code">The relevant dashboard code</param>
        /// <param name="value">The new caption value</param>
        private void DocumentRefreshed(string code, object value)
        {
        }

        /// <summary>
        ///     Method to be called when the form is closed
        /// </summary>
        /// <param name="sender">The sender being the popout form</param>
        /// <param name="e">Event arguments</param>
        private void PopOutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //if the manager object is present since it is only passed into those with document changing capabilities
            if (_manager != null)
            {
                //tell the maximized control to remove itself from the list of pop out children. 
                _manager.RemoveMaximizedControlFromPopOut(_maximizedControl);
            }
        }

        /// <summary>
        ///     Lets the maximized control do its work once the form has been shown
        /// </summary>
        /// <param name="sender">The sender (this form)</param>
        /// <param name="e">The event args</param>
        private void PopOutForm_Shown(object sender, EventArgs e)
        {
            // Shown fires once, on first display, so PerformWhenShown runs once per form, after
            // the control has been laid out.
            _maximizedControl.PerformWhenShown();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Appearance.BackColor = Color.FromArgb(224, 224, 224);
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(542, 322);
            Location = new Point(0, 0);
            Name = "PopOutForm";
            Text = "PopOutForm";
            FormClosing += PopOutForm_FormClosing;
            Shown += PopOutForm_Shown;
            ResumeLayout(false);
        }

        #endregion
    }

    #endregion
}
