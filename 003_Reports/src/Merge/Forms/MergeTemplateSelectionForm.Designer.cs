namespace Reports.Merge.Forms
{
    partial class MergeTemplateSelectionForm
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
            this.mergeTemplateSelectionControl1 = new Reports.Merge.Controls.MergeTemplateSelectionControl();
            this.useWordCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.SuspendLayout();
            // 
            // mergeTemplateSelectionControl1
            // 
            this.mergeTemplateSelectionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeTemplateSelectionControl1.Name = "mergeTemplateSelectionControl1";
            this.mergeTemplateSelectionControl1.TabIndex = 0;
            this.mergeTemplateSelectionControl1.DoubleClicked += new System.EventHandler(this.mergeTemplateSelectionControl1_DoubleClicked);
            // 
            // useWordCheckEdit
            // 
            this.useWordCheckEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.useWordCheckEdit.Name = "useWordCheckEdit";
            this.useWordCheckEdit.Properties.Caption = "Open in Word";
            this.useWordCheckEdit.TabIndex = 1;
            // 
            // okCancelControl1
            // 
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.TabIndex = 2;
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            // 
            // MergeTemplateSelectionForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 380);
            this.Controls.Add(this.mergeTemplateSelectionControl1);
            this.Controls.Add(this.useWordCheckEdit);
            this.Controls.Add(this.okCancelControl1);
            this.Name = "MergeTemplateSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Template";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Reports.Merge.Controls.MergeTemplateSelectionControl mergeTemplateSelectionControl1;
        private DevExpress.XtraEditors.CheckEdit useWordCheckEdit;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
