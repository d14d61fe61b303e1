namespace Dashboards.Controls.NewBusiness {
    partial class NewBusinessMaximizedControl {
        private System.ComponentModel.IContainer components;
        private Dashboards.Controls.Shared.LatestPolicyGridControl policyGridControl1;

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewBusinessMaximizedControl));
            this.policyGridControl1 = new Dashboards.Controls.Shared.LatestPolicyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // filterBarSubItem
            // 
            this.filterBarSubItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("filterBarSubItem.ImageOptions.Image")));
            // 
            // goToBarSubItem
            // 
            this.goToBarSubItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("goToBarSubItem.ImageOptions.Image")));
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
            // policyGridControl1
            // 
            this.policyGridControl1.DataSource = typeof(Entities.Policies.LatestPoliciesView);
            this.policyGridControl1.DisableSaveLayout = false;
            this.policyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyGridControl1.Location = new System.Drawing.Point(0, 57);
            this.policyGridControl1.Name = "policyGridControl1";
            this.policyGridControl1.Size = new System.Drawing.Size(596, 232);
            this.policyGridControl1.TabIndex = 5;
            // 
            // NewBusinessMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.policyGridControl1);
            this.Name = "NewBusinessMaximizedControl";
            this.Controls.SetChildIndex(this.policyGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
