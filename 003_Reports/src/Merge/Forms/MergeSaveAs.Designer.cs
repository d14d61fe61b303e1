namespace Reports.Merge.Forms
{
    partial class MergeSaveAs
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
            this.descriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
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
            // descriptionMemoEdit
            // 
            this.descriptionMemoEdit.Location = new System.Drawing.Point(96, 38);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Size = new System.Drawing.Size(280, 80);
            this.descriptionMemoEdit.TabIndex = 1;
            // 
            // okCancelControl1
            // 
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.TabIndex = 2;
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            // 
            // MergeSaveAs
            // 
            this.ClientSize = new System.Drawing.Size(390, 170);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionMemoEdit);
            this.Controls.Add(this.okCancelControl1);
            this.Name = "MergeSaveAs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label nameLabel;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private System.Windows.Forms.Label descriptionLabel;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
