namespace Reports.Shared.Forms
{
	partial class SaveReportForm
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
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.categoryLabel = new System.Windows.Forms.Label();
			this.categoryComboBox = new System.Windows.Forms.ComboBox();
			this.completeCheckBox = new System.Windows.Forms.CheckBox();
			this.defaultDisplayControl1 = new Reports.Shared.Controls.DefaultDisplayControl();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(12, 15);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Text = "Name:";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(90, 12);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(300, 20);
			this.nameTextBox.TabIndex = 0;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(12, 41);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Text = "Description:";
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Location = new System.Drawing.Point(90, 38);
			this.descriptionTextBox.Multiline = true;
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Size = new System.Drawing.Size(300, 60);
			this.descriptionTextBox.TabIndex = 1;
			// 
			// categoryLabel
			// 
			this.categoryLabel.AutoSize = true;
			this.categoryLabel.Location = new System.Drawing.Point(12, 107);
			this.categoryLabel.Name = "categoryLabel";
			this.categoryLabel.Text = "Category:";
			// 
			// categoryComboBox
			// 
			this.categoryComboBox.DisplayMember = "DisplayName";
			this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.categoryComboBox.Location = new System.Drawing.Point(90, 104);
			this.categoryComboBox.Name = "categoryComboBox";
			this.categoryComboBox.Size = new System.Drawing.Size(300, 21);
			this.categoryComboBox.TabIndex = 2;
			// 
			// completeCheckBox
			// 
			this.completeCheckBox.AutoSize = true;
			this.completeCheckBox.Location = new System.Drawing.Point(90, 131);
			this.completeCheckBox.Name = "completeCheckBox";
			this.completeCheckBox.TabIndex = 3;
			this.completeCheckBox.Text = "Complete (runs with these filters without opening the report screen)";
			// 
			// defaultDisplayControl1
			// 
			this.defaultDisplayControl1.Location = new System.Drawing.Point(12, 156);
			this.defaultDisplayControl1.Name = "defaultDisplayControl1";
			this.defaultDisplayControl1.Size = new System.Drawing.Size(378, 50);
			this.defaultDisplayControl1.TabIndex = 4;
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// SaveReportForm
			// 
			this.ClientSize = new System.Drawing.Size(404, 250);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.categoryLabel);
			this.Controls.Add(this.categoryComboBox);
			this.Controls.Add(this.completeCheckBox);
			this.Controls.Add(this.defaultDisplayControl1);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "SaveReportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Report";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.Label categoryLabel;
		private System.Windows.Forms.ComboBox categoryComboBox;
		private System.Windows.Forms.CheckBox completeCheckBox;
		private Reports.Shared.Controls.DefaultDisplayControl defaultDisplayControl1;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
