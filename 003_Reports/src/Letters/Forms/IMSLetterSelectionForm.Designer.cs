namespace Reports.Letters.Forms
{
	partial class IMSLetterSelectionForm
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
			this.letterGridControl1 = new Reports.Letters.Controls.LetterGridControl();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// letterGridControl1
			// 
			this.letterGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.letterGridControl1.Name = "letterGridControl1";
			this.letterGridControl1.TabIndex = 0;
			this.letterGridControl1.GridDoubleClicked += new System.EventHandler(this.letterGridControl1_GridDoubleClicked);
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.TabIndex = 2;
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// IMSLetterSelectionForm
			// 
			this.ClientSize = new System.Drawing.Size(420, 380);
			this.Controls.Add(this.letterGridControl1);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "IMSLetterSelectionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open Letter";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Reports.Letters.Controls.LetterGridControl letterGridControl1;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
