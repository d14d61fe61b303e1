namespace Reports.Shared.Forms
{
	partial class QueryDisplayForm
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
			this.queryMemoEdit = new System.Windows.Forms.TextBox();
			this.parametersMemoEdit = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// queryMemoEdit
			// 
			this.queryMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queryMemoEdit.Multiline = true;
			this.queryMemoEdit.Name = "queryMemoEdit";
			this.queryMemoEdit.ReadOnly = true;
			this.queryMemoEdit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			// 
			// parametersMemoEdit
			// 
			this.parametersMemoEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.parametersMemoEdit.Height = 110;
			this.parametersMemoEdit.Multiline = true;
			this.parametersMemoEdit.Name = "parametersMemoEdit";
			this.parametersMemoEdit.ReadOnly = true;
			this.parametersMemoEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// QueryDisplayForm
			// 
			this.ClientSize = new System.Drawing.Size(640, 420);
			this.Controls.Add(this.queryMemoEdit);
			this.Controls.Add(this.parametersMemoEdit);
			this.Name = "QueryDisplayForm";
			this.Text = "Query Viewer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox queryMemoEdit;
		private System.Windows.Forms.TextBox parametersMemoEdit;
	}
}
