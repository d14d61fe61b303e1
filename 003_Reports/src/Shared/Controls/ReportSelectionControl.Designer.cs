namespace Reports.Shared.Controls
{
	partial class ReportSelectionControl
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
			this.categoryLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.findTextBox = new System.Windows.Forms.TextBox();
			this.reportListBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// categoryLookUpEdit
			// 
			this.categoryLookUpEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.categoryLookUpEdit.Name = "categoryLookUpEdit";
			this.categoryLookUpEdit.Properties.DisplayMember = "DisplayName";
			this.categoryLookUpEdit.Properties.ValueMember = "UID";
			this.categoryLookUpEdit.Size = new System.Drawing.Size(258, 20);
			this.categoryLookUpEdit.TabIndex = 0;
			this.categoryLookUpEdit.EditValueChanged += new System.EventHandler(this.categoryLookUpEdit_EditValueChanged);
			// 
			// findTextBox
			// 
			this.findTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.findTextBox.Name = "findTextBox";
			this.findTextBox.TabIndex = 1;
			this.findTextBox.Visible = false;
			this.findTextBox.TextChanged += new System.EventHandler(this.findTextBox_TextChanged);
			// 
			// reportListBox
			// 
			this.reportListBox.DisplayMember = "DisplayName";
			this.reportListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportListBox.IntegralHeight = false;
			this.reportListBox.Name = "reportListBox";
			this.reportListBox.TabIndex = 2;
			this.reportListBox.SelectedIndexChanged += new System.EventHandler(this.reportListBox_SelectedIndexChanged);
			this.reportListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.reportListBox_KeyDown);
			// 
			// ReportSelectionControl
			// 
			this.Controls.Add(this.reportListBox);
			this.Controls.Add(this.findTextBox);
			this.Controls.Add(this.categoryLookUpEdit);
			this.Name = "ReportSelectionControl";
			this.Size = new System.Drawing.Size(258, 381);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LookUpEdit categoryLookUpEdit;
		private System.Windows.Forms.TextBox findTextBox;
		private System.Windows.Forms.ListBox reportListBox;
	}
}
