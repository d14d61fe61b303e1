namespace Reports.Filters.Controls.Base
{
    partial class YesNoFilterControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.trimComboBoxEdit1 = new CustomControls.TrimComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // trimComboBoxEdit1
            // 
            this.trimComboBoxEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trimComboBoxEdit1.Location = new System.Drawing.Point(0, 0);
            this.trimComboBoxEdit1.Name = "trimComboBoxEdit1";
            this.trimComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.trimComboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.trimComboBoxEdit1.Size = new System.Drawing.Size(212, 20);
            this.trimComboBoxEdit1.TabIndex = 1;
            this.trimComboBoxEdit1.TextChanged += new System.EventHandler(this.trimComboBoxEdit1_TextChanged);
            this.trimComboBoxEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trimComboBoxEdit1_KeyDown);
            // 
            // YesNoFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trimComboBoxEdit1);
            this.Name = "YesNoFilterControl";
            this.Size = new System.Drawing.Size(212, 20);
            ((System.ComponentModel.ISupportInitialize)(this.trimComboBoxEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CustomControls.TrimComboBoxEdit trimComboBoxEdit1;
    }
}
