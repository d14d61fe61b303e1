namespace SoldeLin.Policies.Forms
{
    partial class PolicyDisplayForm
    {
        private System.ComponentModel.IContainer components = null;
        private SoldeLin.Policies.Controls.PolicyDisplayControl policyDisplayControl1;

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
            this.policyDisplayControl1 = new SoldeLin.Policies.Controls.PolicyDisplayControl();
            this.SuspendLayout();
            // 
            // policyDisplayControl1
            // 
            this.policyDisplayControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policyDisplayControl1.Name = "policyDisplayControl1";
            this.policyDisplayControl1.ShowEntityHeader = true;
            // 
            // PolicyDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.policyDisplayControl1);
            this.Name = "PolicyDisplayForm";
            this.Text = "Policy";
            this.ResumeLayout(false);
        }
    }
}
