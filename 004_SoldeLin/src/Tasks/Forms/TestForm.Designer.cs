namespace SoldeLin.Tasks.Forms
{
    partial class TestForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.taskDesktopControl1 = new SoldeLin.Tasks.Controls.TaskDesktopControl();
            this.SuspendLayout();
            // 
            // taskDesktopControl1
            // 
            this.taskDesktopControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskDesktopControl1.Location = new System.Drawing.Point(0, 0);
            this.taskDesktopControl1.Name = "taskDesktopControl1";
            this.taskDesktopControl1.Size = new System.Drawing.Size(686, 420);
            this.taskDesktopControl1.TabIndex = 0;
            // 
            // TestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 420);
            this.Controls.Add(this.taskDesktopControl1);
            this.Name = "TestForm";
            this.Text = "TestForm";
            this.ResumeLayout(false);
        }

        #endregion

        private SoldeLin.Tasks.Controls.TaskDesktopControl taskDesktopControl1;
    }
}
