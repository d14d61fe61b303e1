namespace Reports.Letters.Forms
{
	partial class SaveLetterForm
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
			this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.letterCategoryTreeControl1 = new Reports.Letters.Controls.LetterCategoryTreeControl();
			this.okCancelControl1 = new CustomControls.OkCancelControl();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(12, 12);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(80, 20);
			this.nameLabel.Text = "Name:";
			// 
			// nameTextEdit
			// 
			this.nameTextEdit.Location = new System.Drawing.Point(96, 10);
			this.nameTextEdit.Name = "nameTextEdit";
			this.nameTextEdit.Size = new System.Drawing.Size(280, 20);
			this.nameTextEdit.TabIndex = 0;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(12, 40);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(80, 20);
			this.descriptionLabel.Text = "Description:";
			// 
			// descriptionTextEdit
			// 
			this.descriptionTextEdit.Location = new System.Drawing.Point(96, 38);
			this.descriptionTextEdit.Name = "descriptionTextEdit";
			this.descriptionTextEdit.Size = new System.Drawing.Size(280, 20);
			this.descriptionTextEdit.TabIndex = 1;
			// 
			// letterCategoryTreeControl1
			// 
			this.letterCategoryTreeControl1.Location = new System.Drawing.Point(12, 68);
			this.letterCategoryTreeControl1.Name = "letterCategoryTreeControl1";
			this.letterCategoryTreeControl1.Size = new System.Drawing.Size(364, 200);
			this.letterCategoryTreeControl1.TabIndex = 2;
			// 
			// okCancelControl1
			// 
			this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelControl1.Name = "okCancelControl1";
			this.okCancelControl1.TabIndex = 3;
			this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
			this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
			// 
			// SaveLetterForm
			// 
			this.ClientSize = new System.Drawing.Size(390, 320);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.nameTextEdit);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.descriptionTextEdit);
			this.Controls.Add(this.letterCategoryTreeControl1);
			this.Controls.Add(this.okCancelControl1);
			this.Name = "SaveLetterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label nameLabel;
		private DevExpress.XtraEditors.TextEdit nameTextEdit;
		private System.Windows.Forms.Label descriptionLabel;
		private DevExpress.XtraEditors.TextEdit descriptionTextEdit;
		private Reports.Letters.Controls.LetterCategoryTreeControl letterCategoryTreeControl1;
		private CustomControls.OkCancelControl okCancelControl1;
	}
}
