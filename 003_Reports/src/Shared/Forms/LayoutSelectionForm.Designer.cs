namespace Reports.Shared.Forms
{
	partial class LayoutSelectionForm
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
			this.layoutGridControl1 = new Reports.Shared.Controls.LayoutGridControl();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// layoutGridControl1
			// 
			this.layoutGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutGridControl1.Name = "layoutGridControl1";
			this.layoutGridControl1.TabIndex = 0;
			this.layoutGridControl1.GridDoubleClicked += new System.EventHandler(this.layoutGridControl1_GridDoubleClicked);
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.TabIndex = 1;
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// LayoutSelectionForm
			// 
			this.ClientSize = new System.Drawing.Size(400, 360);
			this.Controls.Add(this.layoutGridControl1);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "LayoutSelectionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Report Layout";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Reports.Shared.Controls.LayoutGridControl layoutGridControl1;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
