namespace SoldeLin.Entity.Forms
{
    partial class EntityPopoutForm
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Name = "EntityPopoutForm";
            this.Text = "Pop Out";
            this.ResumeLayout(false);
        }
    }
}
