using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SystemShared;
using Entities.Activities;
using SoldeLin.Activities.Controls;
using Entities;
using DashboardMethods = Dashboards.Classes.DashboardMethods;

namespace Dashboards.Controls.Activities
{
    partial class ActivitiesMaximizedControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            this.activityGridControl1.CurrentChanged -= new EventHandler(this.CurrentItemChanged);
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.activityGridControl1 = new SoldeLin.Activities.Controls.ActivityGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            // 
            // statusBar
            // 
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            // 
            // activityGridControl1
            // 
            this.activityGridControl1.DataSource = typeof(Entities.Activities.ActivitiesView);
            this.activityGridControl1.DisableSaveLayout = false;
            this.activityGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityGridControl1.Location = new System.Drawing.Point(0, 57);
            this.activityGridControl1.Name = "activityGridControl1";
            this.activityGridControl1.Size = new System.Drawing.Size(596, 232);
            this.activityGridControl1.TabIndex = 4;
            // 
            // ActivitiesMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.activityGridControl1);
            this.Name = "ActivitiesMaximizedControl";
            this.Controls.SetChildIndex(this.activityGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SoldeLin.Activities.Controls.ActivityGridControl activityGridControl1;

        #region Properties
        public List<ActivitiesView> Activities { get; private set; }
        #endregion
    }
}
