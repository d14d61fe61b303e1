namespace Reports.Filters.Controls.Base
{
    partial class NumericRangeFilterControl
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
            this.filterRangeComboBoxControl1 = new Reports.Shared.Controls.FilterRangeComboBoxControl();
            this.fromCustomSpinEdit = new CustomControls.CustomSpinEdit();
            this.toCustomSpinEdit = new CustomControls.CustomSpinEdit();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.filterRangeComboBoxControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromCustomSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCustomSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // filterRangeComboBoxControl1
            // 
            this.filterRangeComboBoxControl1.EditValue = "From";
            this.filterRangeComboBoxControl1.FilterOperator = "From";
            this.filterRangeComboBoxControl1.Location = new System.Drawing.Point(0, 0);
            this.filterRangeComboBoxControl1.Name = "filterRangeComboBoxControl1";
            this.filterRangeComboBoxControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filterRangeComboBoxControl1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.filterRangeComboBoxControl1.Size = new System.Drawing.Size(106, 20);
            this.filterRangeComboBoxControl1.TabIndex = 5;
            this.filterRangeComboBoxControl1.ItemChanged += new System.EventHandler(this.filterRangeComboBoxControl1_ItemChanged);
            // 
            // fromCustomSpinEdit
            // 
            this.fromCustomSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fromCustomSpinEdit.Location = new System.Drawing.Point(110, 0);
            this.fromCustomSpinEdit.Name = "fromCustomSpinEdit";
            this.fromCustomSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.fromCustomSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fromCustomSpinEdit.Properties.Mask.EditMask = "n0";
            this.fromCustomSpinEdit.Size = new System.Drawing.Size(169, 20);
            this.fromCustomSpinEdit.TabIndex = 9;
            this.fromCustomSpinEdit.ValueChanged += new System.EventHandler(this.customSpinEdit1_ValueChanged);
            this.fromCustomSpinEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fromCustomSpinEdit_KeyDown);
            // 
            // toCustomSpinEdit
            // 
            this.toCustomSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.toCustomSpinEdit.Location = new System.Drawing.Point(298, 0);
            this.toCustomSpinEdit.Name = "toCustomSpinEdit";
            this.toCustomSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.toCustomSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.toCustomSpinEdit.Properties.Mask.EditMask = "n0";
            this.toCustomSpinEdit.Size = new System.Drawing.Size(169, 20);
            this.toCustomSpinEdit.TabIndex = 10;
            this.toCustomSpinEdit.ValueChanged += new System.EventHandler(this.customSpinEdit1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(281, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "to";
            // 
            // NumericRangeFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toCustomSpinEdit);
            this.Controls.Add(this.fromCustomSpinEdit);
            this.Controls.Add(this.filterRangeComboBoxControl1);
            this.Name = "NumericRangeFilterControl";
            this.Size = new System.Drawing.Size(468, 20);
            ((System.ComponentModel.ISupportInitialize)(this.filterRangeComboBoxControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromCustomSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCustomSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Reports.Shared.Controls.FilterRangeComboBoxControl filterRangeComboBoxControl1;
        private CustomControls.CustomSpinEdit fromCustomSpinEdit;
        private CustomControls.CustomSpinEdit toCustomSpinEdit;
        private System.Windows.Forms.Label label1;
    }
}
