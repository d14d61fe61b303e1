namespace SoldeLin.Policies.Forms
{
    partial class ExDateDisplayForm
    {
        private System.ComponentModel.IContainer components = null;
        private SoldeLin.Policies.Controls.ExDateDisplayControl exDateDisplayControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.exDateDisplayControl1 = new SoldeLin.Policies.Controls.ExDateDisplayControl();
            this.SuspendLayout();
            // 
            // exDateDisplayControl1
            // 
            this.exDateDisplayControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDateDisplayControl1.Name = "exDateDisplayControl1";
            this.exDateDisplayControl1.ShowEntityHeader = true;
            // 
            // ExDateDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.exDateDisplayControl1);
            this.Name = "ExDateDisplayForm";
            this.Text = "X-Date";
            this.ResumeLayout(false);
        }
    }
}
