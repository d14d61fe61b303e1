/*
 * Shows the activities of one record in a desktop tab. Display stores the record's UID and fills
 * the wrapped activity grid with that record's activities from the data service.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Proxies;

namespace SoldeLin.Activities.Controls
{
    /// <summary>
    /// The activity tab of a customer or agency record: the activities logged for it, newest first.
    /// </summary>
    public class ActivityDesktopControl : BaseDesktopControl
    {
        private System.ComponentModel.IContainer components;
        private ActivityGridControl activityGridControl1;

        public ActivityDesktopControl()
        {
            InitializeComponent();
        }

        public void Display(Guid entityUID)
        {
            UID = entityUID;
            // Inside the designer the method returns after storing the UID, so no service call is
            // made.
            if (CustomControlMethods.IsDesignerHosted(this))
                return;

            activityGridControl1.DataSource = ProxyManager.ThinDataServiceProxy.GetEntityActivities(entityUID);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SetChildIndex 0 puts the fill-docked grid first in the z-order, so it is docked last and
        /// takes the space left by the base's other docked controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.activityGridControl1 = new ActivityGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // activityGridControl1
            // 
            this.activityGridControl1.Dock = DockStyle.Fill;
            this.activityGridControl1.Name = "activityGridControl1";
            this.activityGridControl1.TabIndex = 4;
            // 
            // ActivityDesktopControl
            // 
            this.Controls.Add(this.activityGridControl1);
            this.Controls.SetChildIndex(this.activityGridControl1, 0);
            this.Name = "ActivityDesktopControl";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
