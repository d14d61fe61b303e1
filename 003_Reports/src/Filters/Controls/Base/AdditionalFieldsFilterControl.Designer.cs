namespace Reports.Filters.Controls.Base
{
    partial class AdditionalFieldsFilterControl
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
            this.itemBindingSource = new System.Windows.Forms.BindingSource();
            this.fieldNameCustomLookUpEdit = new CustomControls.CustomLookUpEdit();
            this.valueTrimEdit = new CustomControls.TrimEdit();
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldNameCustomLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTrimEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // itemBindingSource
            // 
            this.itemBindingSource.DataSource = typeof(Entities.Item);
            // 
            // fieldNameCustomLookUpEdit
            // 
            this.fieldNameCustomLookUpEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.fieldNameCustomLookUpEdit.Location = new System.Drawing.Point(0, 0);
            this.fieldNameCustomLookUpEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this.fieldNameCustomLookUpEdit.MinimumSize = new System.Drawing.Size(229, 20);
            this.fieldNameCustomLookUpEdit.Name = "fieldNameCustomLookUpEdit";
            this.fieldNameCustomLookUpEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.fieldNameCustomLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.fieldNameCustomLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value", 36, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near)});
            this.fieldNameCustomLookUpEdit.Properties.DataSource = this.itemBindingSource;
            this.fieldNameCustomLookUpEdit.Properties.DisplayMember = "Description";
            this.fieldNameCustomLookUpEdit.Properties.NullText = "";
            this.fieldNameCustomLookUpEdit.Properties.ShowFooter = false;
            this.fieldNameCustomLookUpEdit.Properties.ShowHeader = false;
            this.fieldNameCustomLookUpEdit.Properties.ShowLines = false;
            this.fieldNameCustomLookUpEdit.Properties.ValueMember = "Value";
            this.fieldNameCustomLookUpEdit.Size = new System.Drawing.Size(229, 20);
            this.fieldNameCustomLookUpEdit.TabIndex = 5;
            this.fieldNameCustomLookUpEdit.ToolTip = "Choose Additional Field Name";
            this.fieldNameCustomLookUpEdit.EditValueChanged += new System.EventHandler(this.fieldNameCustomLookUpEdit_EditValueChanged);
            // 
            // valueTrimEdit
            // 
            this.valueTrimEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.valueTrimEdit.Enabled = false;
            this.valueTrimEdit.Location = new System.Drawing.Point(235, 0);
            this.valueTrimEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this.valueTrimEdit.MinimumSize = new System.Drawing.Size(308, 20);
            this.valueTrimEdit.Name = "valueTrimEdit";
            this.valueTrimEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.valueTrimEdit.Size = new System.Drawing.Size(308, 20);
            this.valueTrimEdit.TabIndex = 6;
            this.valueTrimEdit.ToolTip = "Value to filter on";
            this.valueTrimEdit.TextChanged += new System.EventHandler(this.valueTrimEdit_TextChanged);
            this.valueTrimEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.valueTrimEdit_KeyDown);
            // 
            // AdditionalFieldsFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valueTrimEdit);
            this.Controls.Add(this.fieldNameCustomLookUpEdit);
            this.Name = "AdditionalFieldsFilterControl";
            this.Size = new System.Drawing.Size(543, 20);
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldNameCustomLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueTrimEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource itemBindingSource;
        private CustomControls.CustomLookUpEdit fieldNameCustomLookUpEdit;
        private CustomControls.TrimEdit valueTrimEdit;
    }
}
