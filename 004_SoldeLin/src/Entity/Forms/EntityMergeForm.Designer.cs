namespace SoldeLin.Entity.Forms
{
    partial class EntityMergeForm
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
            this.entityFilterSelectionControl1 = new SoldeLin.Entity.Controls.EntityFilterSelectionControl();
            this.SuspendLayout();
            this.entityFilterSelectionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityFilterSelectionControl1.Name = "entityFilterSelectionControl1";
            this.entityFilterSelectionControl1.OKClick += new System.EventHandler(this.entityFilterSelectionControl1_OKClick);
            this.entityFilterSelectionControl1.CancelClick += new System.EventHandler(this.entityFilterSelectionControl1_CancelClick);
            this.ClientSize = new System.Drawing.Size(560, 480);
            this.Controls.Add(this.entityFilterSelectionControl1);
            this.Name = "EntityMergeForm";
            this.Text = "Merge";
            this.ResumeLayout(false);
        }

        private SoldeLin.Entity.Controls.EntityFilterSelectionControl entityFilterSelectionControl1;
    }
}
