namespace Reports
{
	partial class PrintMergeOptionsForm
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
			this.allRadioButton = new System.Windows.Forms.RadioButton();
			this.currentRadioButton = new System.Windows.Forms.RadioButton();
			this.rangeRadioButton = new System.Windows.Forms.RadioButton();
			this.fromSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.toLabel = new System.Windows.Forms.Label();
			this.toSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// allRadioButton
			// 
			this.allRadioButton.Checked = true;
			this.allRadioButton.Location = new System.Drawing.Point(16, 12);
			this.allRadioButton.Name = "allRadioButton";
			this.allRadioButton.Size = new System.Drawing.Size(200, 22);
			this.allRadioButton.TabIndex = 0;
			this.allRadioButton.TabStop = true;
			this.allRadioButton.Text = "All records";
			// 
			// currentRadioButton
			// 
			this.currentRadioButton.Location = new System.Drawing.Point(16, 38);
			this.currentRadioButton.Name = "currentRadioButton";
			this.currentRadioButton.Size = new System.Drawing.Size(200, 22);
			this.currentRadioButton.TabIndex = 1;
			this.currentRadioButton.Text = "Current record";
			// 
			// rangeRadioButton
			// 
			this.rangeRadioButton.Location = new System.Drawing.Point(16, 64);
			this.rangeRadioButton.Name = "rangeRadioButton";
			this.rangeRadioButton.Size = new System.Drawing.Size(60, 22);
			this.rangeRadioButton.TabIndex = 2;
			this.rangeRadioButton.Text = "From";
			// 
			// fromSpinEdit
			// 
			this.fromSpinEdit.Location = new System.Drawing.Point(80, 64);
			this.fromSpinEdit.Name = "fromSpinEdit";
			this.fromSpinEdit.Size = new System.Drawing.Size(60, 20);
			this.fromSpinEdit.TabIndex = 3;
			// 
			// toLabel
			// 
			this.toLabel.Location = new System.Drawing.Point(146, 66);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new System.Drawing.Size(24, 20);
			this.toLabel.Text = "to";
			// 
			// toSpinEdit
			// 
			this.toSpinEdit.Location = new System.Drawing.Point(172, 64);
			this.toSpinEdit.Name = "toSpinEdit";
			this.toSpinEdit.Size = new System.Drawing.Size(60, 20);
			this.toSpinEdit.TabIndex = 4;
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.TabIndex = 5;
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// PrintMergeOptionsForm
			// 
			this.ClientSize = new System.Drawing.Size(260, 140);
			this.Controls.Add(this.allRadioButton);
			this.Controls.Add(this.currentRadioButton);
			this.Controls.Add(this.rangeRadioButton);
			this.Controls.Add(this.fromSpinEdit);
			this.Controls.Add(this.toLabel);
			this.Controls.Add(this.toSpinEdit);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "PrintMergeOptionsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Records";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.RadioButton allRadioButton;
		private System.Windows.Forms.RadioButton currentRadioButton;
		private System.Windows.Forms.RadioButton rangeRadioButton;
		private DevExpress.XtraEditors.SpinEdit fromSpinEdit;
		private System.Windows.Forms.Label toLabel;
		private DevExpress.XtraEditors.SpinEdit toSpinEdit;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
