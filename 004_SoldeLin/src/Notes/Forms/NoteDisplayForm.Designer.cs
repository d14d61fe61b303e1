namespace SoldeLin.Notes.Forms
{
    partial class NoteDisplayForm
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
            this.noteDisplayControl1 = new SoldeLin.Notes.Controls.NoteDisplayControl();
            this.SuspendLayout();
            this.noteDisplayControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteDisplayControl1.Name = "noteDisplayControl1";
            this.noteDisplayControl1.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.noteDisplayControl1);
            this.Name = "NoteDisplayForm";
            this.Text = "Note";
            this.ResumeLayout(false);
        }

        private SoldeLin.Notes.Controls.NoteDisplayControl noteDisplayControl1;
    }
}
