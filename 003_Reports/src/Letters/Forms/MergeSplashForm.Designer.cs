namespace Reports.Letters.Forms
{
	partial class MergeSplashForm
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
			this.noteButton = new DevExpress.XtraEditors.SimpleButton();
			this.taskButton = new DevExpress.XtraEditors.SimpleButton();
			this.emailButton = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// noteButton
			// 
			this.noteButton.Location = new System.Drawing.Point(12, 12);
			this.noteButton.Name = "noteButton";
			this.noteButton.Size = new System.Drawing.Size(100, 28);
			this.noteButton.TabIndex = 0;
			this.noteButton.Text = "Notes";
			this.noteButton.Click += new System.EventHandler(this.noteButton_Click);
			// 
			// taskButton
			// 
			this.taskButton.Location = new System.Drawing.Point(118, 12);
			this.taskButton.Name = "taskButton";
			this.taskButton.Size = new System.Drawing.Size(100, 28);
			this.taskButton.TabIndex = 1;
			this.taskButton.Text = "Tasks";
			this.taskButton.Click += new System.EventHandler(this.taskButton_Click);
			// 
			// emailButton
			// 
			this.emailButton.Location = new System.Drawing.Point(224, 12);
			this.emailButton.Name = "emailButton";
			this.emailButton.Size = new System.Drawing.Size(100, 28);
			this.emailButton.TabIndex = 2;
			this.emailButton.Text = "E-mails";
			this.emailButton.Click += new System.EventHandler(this.emailButton_Click);
			// 
			// MergeSplashForm
			// 
			this.ClientSize = new System.Drawing.Size(336, 52);
			this.Controls.Add(this.noteButton);
			this.Controls.Add(this.taskButton);
			this.Controls.Add(this.emailButton);
			this.Name = "MergeSplashForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Send Letter To";
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton noteButton;
		private DevExpress.XtraEditors.SimpleButton taskButton;
		private DevExpress.XtraEditors.SimpleButton emailButton;
	}
}
