namespace SoldeLin.Tags.Forms
{
    partial class TagEditForm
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
            this.tagsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.SuspendLayout();
            this.tagsCheckedListBox.CheckOnClick = true;
            this.tagsCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagsCheckedListBox.Name = "tagsCheckedListBox";
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            this.ClientSize = new System.Drawing.Size(300, 360);
            this.Controls.Add(this.tagsCheckedListBox);
            this.Controls.Add(this.okCancelControl1);
            this.Name = "TagEditForm";
            this.Text = "Tags";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox tagsCheckedListBox;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
