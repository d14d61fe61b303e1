namespace Reports.Filters.Controls.Base
{
    partial class BaseFilterPageControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.customFilterControl = new Reports.Controls.CustomFilterControl();
            this.SuspendLayout();
            // 
            // customFilterControl
            // 
            this.customFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customFilterControl.Location = new System.Drawing.Point(0, 0);
            this.customFilterControl.Name = "customFilterControl";
            this.customFilterControl.Size = new System.Drawing.Size(678, 271);
            this.customFilterControl.TabIndex = 0;
            // 
            // BaseFilterPageControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customFilterControl);
            this.Name = "BaseFilterPageControl";
            this.Size = new System.Drawing.Size(678, 271);
            this.ResumeLayout(false);
        }

        #endregion

        private Reports.Controls.CustomFilterControl customFilterControl;
    }
}
