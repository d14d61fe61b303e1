namespace Reports.Shared.Forms
{
	partial class FieldSelectionForm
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
			this.datasetComboBox = new System.Windows.Forms.ComboBox();
			this.availableListBox = new System.Windows.Forms.ListBox();
			this.addButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.fieldsAddDeleteGridControl1 = new Reports.Shared.Controls.FieldsAddDeleteGridControl();
			this.extendedCheckBox = new System.Windows.Forms.CheckBox();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// datasetComboBox
			// 
			this.datasetComboBox.DisplayMember = "Name";
			this.datasetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.datasetComboBox.Location = new System.Drawing.Point(12, 12);
			this.datasetComboBox.Name = "datasetComboBox";
			this.datasetComboBox.Size = new System.Drawing.Size(220, 21);
			this.datasetComboBox.TabIndex = 0;
			this.datasetComboBox.SelectedIndexChanged += new System.EventHandler(this.datasetComboBox_SelectedIndexChanged);
			// 
			// availableListBox
			// 
			this.availableListBox.DisplayMember = "Description";
			this.availableListBox.Location = new System.Drawing.Point(12, 40);
			this.availableListBox.Name = "availableListBox";
			this.availableListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.availableListBox.Size = new System.Drawing.Size(220, 300);
			this.availableListBox.TabIndex = 1;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(240, 150);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(40, 23);
			this.addButton.Text = ">";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Location = new System.Drawing.Point(240, 180);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(40, 23);
			this.removeButton.Text = "<";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// fieldsAddDeleteGridControl1
			// 
			this.fieldsAddDeleteGridControl1.Location = new System.Drawing.Point(288, 40);
			this.fieldsAddDeleteGridControl1.Name = "fieldsAddDeleteGridControl1";
			this.fieldsAddDeleteGridControl1.Size = new System.Drawing.Size(250, 300);
			this.fieldsAddDeleteGridControl1.TabIndex = 2;
			// 
			// extendedCheckBox
			// 
			this.extendedCheckBox.AutoSize = true;
			this.extendedCheckBox.Location = new System.Drawing.Point(288, 14);
			this.extendedCheckBox.Name = "extendedCheckBox";
			this.extendedCheckBox.Text = "Include Mailing and Billing Fields";
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// FieldSelectionForm
			// 
			this.ClientSize = new System.Drawing.Size(552, 390);
			this.Controls.Add(this.datasetComboBox);
			this.Controls.Add(this.availableListBox);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.fieldsAddDeleteGridControl1);
			this.Controls.Add(this.extendedCheckBox);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "FieldSelectionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Report Fields";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox datasetComboBox;
		private System.Windows.Forms.ListBox availableListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button removeButton;
		private Reports.Shared.Controls.FieldsAddDeleteGridControl fieldsAddDeleteGridControl1;
		private System.Windows.Forms.CheckBox extendedCheckBox;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
