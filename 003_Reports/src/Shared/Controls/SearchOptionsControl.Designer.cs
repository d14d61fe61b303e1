namespace Reports.Shared.Controls
{
	partial class SearchOptionsControl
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
			this.categoryLabel = new System.Windows.Forms.Label();
			this.categoryComboBox = new System.Windows.Forms.ComboBox();
			this.searchLabel = new System.Windows.Forms.Label();
			this.searchComboBox = new System.Windows.Forms.ComboBox();
			this.currentCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// categoryLabel
			// 
			this.categoryLabel.AutoSize = true;
			this.categoryLabel.Location = new System.Drawing.Point(0, 7);
			this.categoryLabel.Name = "categoryLabel";
			this.categoryLabel.Text = "Search:";
			// 
			// categoryComboBox
			// 
			this.categoryComboBox.DisplayMember = "DisplayName";
			this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.categoryComboBox.Location = new System.Drawing.Point(50, 4);
			this.categoryComboBox.Name = "categoryComboBox";
			this.categoryComboBox.Size = new System.Drawing.Size(200, 21);
			this.categoryComboBox.TabIndex = 0;
			this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
			// 
			// searchLabel
			// 
			this.searchLabel.AutoSize = true;
			this.searchLabel.Location = new System.Drawing.Point(260, 7);
			this.searchLabel.Name = "searchLabel";
			this.searchLabel.Text = "Saved Search:";
			// 
			// searchComboBox
			// 
			this.searchComboBox.DisplayMember = "DisplayName";
			this.searchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.searchComboBox.Location = new System.Drawing.Point(345, 4);
			this.searchComboBox.Name = "searchComboBox";
			this.searchComboBox.Size = new System.Drawing.Size(230, 21);
			this.searchComboBox.TabIndex = 1;
			this.searchComboBox.SelectedIndexChanged += new System.EventHandler(this.searchComboBox_SelectedIndexChanged);
			// 
			// currentCheckBox
			// 
			this.currentCheckBox.AutoSize = true;
			this.currentCheckBox.Location = new System.Drawing.Point(590, 6);
			this.currentCheckBox.Name = "currentCheckBox";
			this.currentCheckBox.TabIndex = 2;
			this.currentCheckBox.CheckedChanged += new System.EventHandler(this.currentCheckBox_CheckedChanged);
			// 
			// SearchOptionsControl
			// 
			this.Controls.Add(this.categoryLabel);
			this.Controls.Add(this.categoryComboBox);
			this.Controls.Add(this.searchLabel);
			this.Controls.Add(this.searchComboBox);
			this.Controls.Add(this.currentCheckBox);
			this.Name = "SearchOptionsControl";
			this.Size = new System.Drawing.Size(845, 29);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label categoryLabel;
		private System.Windows.Forms.ComboBox categoryComboBox;
		private System.Windows.Forms.Label searchLabel;
		private System.Windows.Forms.ComboBox searchComboBox;
		private System.Windows.Forms.CheckBox currentCheckBox;
	}
}
