namespace SoldeLin.CallCenter.Forms
{
    partial class FoundPhoneNumbersForm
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
            this.entitiesListBox = new System.Windows.Forms.ListBox();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.SuspendLayout();
            this.entitiesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entitiesListBox.Name = "entitiesListBox";
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.entitiesListBox);
            this.Controls.Add(this.okCancelControl1);
            this.Name = "FoundPhoneNumbersForm";
            this.Text = "Found Phone Numbers";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox entitiesListBox;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
