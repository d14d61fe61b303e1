namespace SoldeLin.CallCenter.Forms
{
    partial class SelectNoteForm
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
            this.notesListBox = new System.Windows.Forms.ListBox();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.SuspendLayout();
            this.notesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesListBox.Name = "notesListBox";
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.notesListBox);
            this.Controls.Add(this.okCancelControl1);
            this.Name = "SelectNoteForm";
            this.Text = "Select Note";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox notesListBox;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
