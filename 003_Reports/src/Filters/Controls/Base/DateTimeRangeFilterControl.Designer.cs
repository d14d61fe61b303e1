namespace Reports.Filters.Controls.Base
{
    partial class DateTimeRangeFilterControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            this.fromCustomDateEdit.DateTimeChanged -= new System.EventHandler(this.fromCustomDateEdit_DateTimeChanged);
            this.fromCustomDateEdit.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.fromCustomDateEdit_KeyDown);
            this.toCustomDateEdit.DateTimeChanged -= new System.EventHandler(this.toCustomDateEdit_DateTimeChanged);
            this.filterRangeComboBoxControl1.ItemChanged -= new System.EventHandler(this.filterRangeComboBoxControl1_ItemChanged);
            this.filterRangeComboBoxControl1.ItemChanged -= new System.EventHandler(this.filterRangeComboBoxControl1_ItemChanged);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fromCustomDateEdit = new CustomControls.CustomDateEdit();
            this.toCustomDateEdit = new CustomControls.CustomDateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.filterRangeComboBoxControl1 = new global::Reports.Shared.Controls.FilterRangeComboBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.fromCustomDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromCustomDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCustomDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCustomDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterRangeComboBoxControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // fromCustomDateEdit
            // 
            this.fromCustomDateEdit.EditValue = null;
            this.fromCustomDateEdit.Location = new System.Drawing.Point(110, 0);
            this.fromCustomDateEdit.Name = "fromCustomDateEdit";
            this.fromCustomDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.fromCustomDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fromCustomDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fromCustomDateEdit.Size = new System.Drawing.Size(169, 20);
            this.fromCustomDateEdit.TabIndex = 9;
            this.fromCustomDateEdit.DateTimeChanged += new System.EventHandler(this.fromCustomDateEdit_DateTimeChanged);
            this.fromCustomDateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fromCustomDateEdit_KeyDown);
            // 
            // toCustomDateEdit
            // 
            this.toCustomDateEdit.EditValue = null;
            this.toCustomDateEdit.Location = new System.Drawing.Point(298, 0);
            this.toCustomDateEdit.Name = "toCustomDateEdit";
            this.toCustomDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.toCustomDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.toCustomDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.toCustomDateEdit.Size = new System.Drawing.Size(169, 20);
            this.toCustomDateEdit.TabIndex = 10;
            this.toCustomDateEdit.DateTimeChanged += new System.EventHandler(this.toCustomDateEdit_DateTimeChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(281, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "to";
            // 
            // filterRangeComboBoxControl1
            // 
            this.filterRangeComboBoxControl1.EditValue = "From";
            this.filterRangeComboBoxControl1.FilterOperator = "From";
            this.filterRangeComboBoxControl1.Location = new System.Drawing.Point(0, 0);
            this.filterRangeComboBoxControl1.Name = "filterRangeComboBoxControl1";
            this.filterRangeComboBoxControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filterRangeComboBoxControl1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.filterRangeComboBoxControl1.Size = new System.Drawing.Size(106, 20);
            this.filterRangeComboBoxControl1.TabIndex = 5;
            this.filterRangeComboBoxControl1.ItemChanged += new System.EventHandler(this.filterRangeComboBoxControl1_ItemChanged);
            // 
            // DateTimeRangeFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toCustomDateEdit);
            this.Controls.Add(this.fromCustomDateEdit);
            this.Controls.Add(this.filterRangeComboBoxControl1);
            this.Name = "DateTimeRangeFilterControl";
            this.Size = new System.Drawing.Size(468, 20);
            ((System.ComponentModel.ISupportInitialize)(this.fromCustomDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fromCustomDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCustomDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCustomDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterRangeComboBoxControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::Reports.Shared.Controls.FilterRangeComboBoxControl filterRangeComboBoxControl1;
        private CustomControls.CustomDateEdit fromCustomDateEdit;
        private CustomControls.CustomDateEdit toCustomDateEdit;
        private System.Windows.Forms.Label label1;
    }
}
