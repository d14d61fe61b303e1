namespace Reports.Shared.Forms
{
	partial class ReportPreview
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.previewTextBox = new System.Windows.Forms.TextBox();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.printToolStripButton,
			this.saveToolStripButton});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Text = "Print";
			this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Text = "Save";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// previewTextBox
			// 
			this.previewTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewTextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.previewTextBox.Multiline = true;
			this.previewTextBox.Name = "previewTextBox";
			this.previewTextBox.ReadOnly = true;
			this.previewTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.previewTextBox.WordWrap = false;
			// 
			// ReportPreview
			// 
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.previewTextBox);
			this.Controls.Add(this.toolStrip1);
			this.Name = "ReportPreview";
			this.Text = "Report Preview";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton printToolStripButton;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.TextBox previewTextBox;
	}
}
