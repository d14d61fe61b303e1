namespace Reports.Shared.Forms
{
	partial class EnglishDisplayForm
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
			this.summaryMemoEdit = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// summaryMemoEdit
			// 
			this.summaryMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.summaryMemoEdit.Multiline = true;
			this.summaryMemoEdit.Name = "summaryMemoEdit";
			this.summaryMemoEdit.ReadOnly = true;
			this.summaryMemoEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// EnglishDisplayForm
			// 
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(this.summaryMemoEdit);
			this.Name = "EnglishDisplayForm";
			this.Text = "Filter Summary";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox summaryMemoEdit;
	}
}
