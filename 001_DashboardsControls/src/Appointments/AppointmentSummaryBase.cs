/*
 * A summary pane that shows the current user's appointments for today as HTML, fetched from the
 * thin data service and passed to summaryHtmlControl1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Entities.Constants;
using SoldeLin.Entity.Controls;
using Proxies;
using SystemShared;
using Entities.Appointments;

namespace Dashboards.Controls.Appointments
{
    public class AppointmentSummaryBase : SummaryPaneControl
    {
        #region Member Variables

        private IContainer components;

        #endregion

        #region Constructors and Destructors

        public AppointmentSummaryBase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        public void FilterAndDisplay(List<AppointmentsView> appointments)
        {
            // The appointments argument is not used; the range runs from midnight today to Today +
            // 1 day - 1 minute, i.e. 23:59 today.
            var data = ProxyManager.ThinDataServiceProxy.GetAppointmentSummary(DateTime.Today, DateTime.Today.AddDays(1).AddMinutes(-1), SystemGlobals.User.UID);
            this.summaryHtmlControl1.DisplayAppointments(data);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // summaryHtmlControl1
            // 
            this.summaryHtmlControl1.Appearance.BackColor = Color.White;
            this.summaryHtmlControl1.Appearance.Options.UseBackColor = true;
            this.summaryHtmlControl1.Location = new Point(0, 0);
            this.summaryHtmlControl1.Size = new Size(539, 442);
            // 
            // AppointmentSummaryBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "AppointmentSummaryBase";
            this.Size = new Size(539, 442);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
