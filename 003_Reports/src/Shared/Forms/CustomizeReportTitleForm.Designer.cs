namespace Reports.Shared.Forms
{
	partial class CustomizeReportTitleForm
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
			this.titleLabel = new System.Windows.Forms.Label();
			this.titleTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(12, 15);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Text = "Report Title:";
			// 
			// titleTextEdit
			// 
			this.titleTextEdit.Location = new System.Drawing.Point(90, 12);
			this.titleTextEdit.Name = "titleTextEdit";
			this.titleTextEdit.Size = new System.Drawing.Size(300, 20);
			this.titleTextEdit.TabIndex = 0;
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.TabIndex = 1;
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// CustomizeReportTitleForm
			// 
			this.ClientSize = new System.Drawing.Size(404, 80);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.titleTextEdit);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "CustomizeReportTitleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Customize Report Title";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label titleLabel;
		private DevExpress.XtraEditors.TextEdit titleTextEdit;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
