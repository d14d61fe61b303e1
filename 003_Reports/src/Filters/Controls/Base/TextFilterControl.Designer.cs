namespace Reports.Filters.Controls.Base
{
    partial class TextFilterControl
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
            this.trimEdit1 = new CustomControls.TrimEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trimEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // trimEdit1
            // 
            this.trimEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trimEdit1.Location = new System.Drawing.Point(0, 0);
            this.trimEdit1.Name = "trimEdit1";
            this.trimEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.trimEdit1.Size = new System.Drawing.Size(289, 20);
            this.trimEdit1.TabIndex = 5;
            this.trimEdit1.TextChanged += new System.EventHandler(this.trimEdit1_TextChanged);
            this.trimEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trimEdit1_KeyDown);
            // 
            // TextFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trimEdit1);
            this.Name = "TextFilterControl";
            this.Size = new System.Drawing.Size(289, 20);
            ((System.ComponentModel.ISupportInitialize)(this.trimEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CustomControls.TrimEdit trimEdit1;
    }
}
