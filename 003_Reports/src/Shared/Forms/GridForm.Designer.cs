namespace Reports.Shared.Forms
{
	partial class GridForm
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
			this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.exportToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.cleanupToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.recordsToolStripLabel = new System.Windows.Forms.ToolStripLabel();
			this.reportGridControl1 = new Reports.Shared.Controls.ReportGridControl(false);
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.refreshToolStripButton,
			this.printToolStripButton,
			this.exportToolStripDropDownButton,
			this.cleanupToolStripDropDownButton,
			this.recordsToolStripLabel});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// refreshToolStripButton
			// 
			this.refreshToolStripButton.Name = "refreshToolStripButton";
			this.refreshToolStripButton.Text = "Refresh";
			this.refreshToolStripButton.Click += new System.EventHandler(this.refreshToolStripButton_Click);
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Text = "Print";
			this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
			// 
			// exportToolStripDropDownButton
			// 
			this.exportToolStripDropDownButton.Name = "exportToolStripDropDownButton";
			this.exportToolStripDropDownButton.Text = "Export";
			// 
			// cleanupToolStripDropDownButton
			// 
			this.cleanupToolStripDropDownButton.Name = "cleanupToolStripDropDownButton";
			this.cleanupToolStripDropDownButton.Text = "Clean Up";
			// 
			// recordsToolStripLabel
			// 
			this.recordsToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.recordsToolStripLabel.Name = "recordsToolStripLabel";
			// 
			// reportGridControl1
			// 
			this.reportGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportGridControl1.Name = "reportGridControl1";
			this.reportGridControl1.TabIndex = 0;
			// 
			// GridForm
			// 
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.reportGridControl1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "GridForm";
			this.Text = "Report";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton refreshToolStripButton;
		private System.Windows.Forms.ToolStripButton printToolStripButton;
		private System.Windows.Forms.ToolStripDropDownButton exportToolStripDropDownButton;
		private System.Windows.Forms.ToolStripDropDownButton cleanupToolStripDropDownButton;
		private System.Windows.Forms.ToolStripLabel recordsToolStripLabel;
		private Reports.Shared.Controls.ReportGridControl reportGridControl1;
	}
}
