namespace SoldeLin.Notes.Forms
{
    partial class NoteTemplateEditForm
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
            this.noteHeaderEditControl1 = new SoldeLin.Notes.Controls.NoteHeaderEditControl();
            this.taskEditControl1 = new SoldeLin.Tasks.Controls.TaskEditControl();
            this.emailEditControl1 = new SoldeLin.Email.Controls.EmailEditControl();
            this.noteRTFEditControl1 = new SoldeLin.Notes.Controls.NoteRTFEditControl();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.SuspendLayout();
            this.noteHeaderEditControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.noteHeaderEditControl1.Name = "noteHeaderEditControl1";
            this.taskEditControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.taskEditControl1.Name = "taskEditControl1";
            this.emailEditControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.emailEditControl1.Name = "emailEditControl1";
            this.noteRTFEditControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteRTFEditControl1.Name = "noteRTFEditControl1";
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            this.ClientSize = new System.Drawing.Size(600, 550);
            this.Controls.Add(this.noteRTFEditControl1);
            this.Controls.Add(this.emailEditControl1);
            this.Controls.Add(this.taskEditControl1);
            this.Controls.Add(this.noteHeaderEditControl1);
            this.Controls.Add(this.okCancelControl1);
            this.Name = "NoteTemplateEditForm";
            this.Text = "Note Template";
            this.ResumeLayout(false);
        }

        private SoldeLin.Notes.Controls.NoteHeaderEditControl noteHeaderEditControl1;
        private SoldeLin.Tasks.Controls.TaskEditControl taskEditControl1;
        private SoldeLin.Email.Controls.EmailEditControl emailEditControl1;
        private SoldeLin.Notes.Controls.NoteRTFEditControl noteRTFEditControl1;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
