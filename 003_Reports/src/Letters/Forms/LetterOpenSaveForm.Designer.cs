namespace Reports.Letters.Forms
{
	partial class LetterOpenSaveForm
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
			this.systemRadioButton = new System.Windows.Forms.RadioButton();
			this.fileSystemRadioButton = new System.Windows.Forms.RadioButton();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// systemRadioButton
			// 
			this.systemRadioButton.Checked = true;
			this.systemRadioButton.Location = new System.Drawing.Point(16, 16);
			this.systemRadioButton.Name = "systemRadioButton";
			this.systemRadioButton.Size = new System.Drawing.Size(280, 24);
			this.systemRadioButton.TabIndex = 0;
			this.systemRadioButton.TabStop = true;
			// 
			// fileSystemRadioButton
			// 
			this.fileSystemRadioButton.Location = new System.Drawing.Point(16, 46);
			this.fileSystemRadioButton.Name = "fileSystemRadioButton";
			this.fileSystemRadioButton.Size = new System.Drawing.Size(280, 24);
			this.fileSystemRadioButton.TabIndex = 1;
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.TabIndex = 2;
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// LetterOpenSaveForm
			// 
			this.ClientSize = new System.Drawing.Size(320, 130);
			this.Controls.Add(this.systemRadioButton);
			this.Controls.Add(this.fileSystemRadioButton);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "LetterOpenSaveForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.RadioButton systemRadioButton;
		private System.Windows.Forms.RadioButton fileSystemRadioButton;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
