namespace Reports.Merge.Controls
{
    partial class MergeTemplateSelectionPopupControl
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
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.mergeTemplateSelectionControl1 = new Reports.Merge.Controls.MergeTemplateSelectionControl();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerEdit1.EditValue = "";
            this.popupContainerEdit1.Location = new System.Drawing.Point(0, 0);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Size = new System.Drawing.Size(365, 20);
            this.popupContainerEdit1.TabIndex = 0;
            this.popupContainerEdit1.Popup += new System.EventHandler(this.popupContainerEdit1_Popup);
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.mergeTemplateSelectionControl1);
            this.popupContainerControl1.Location = new System.Drawing.Point(94, 79);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(315, 311);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // mergeTemplateSelectionControl1
            // 
            this.mergeTemplateSelectionControl1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.mergeTemplateSelectionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeTemplateSelectionControl1.Location = new System.Drawing.Point(0, 0);
            this.mergeTemplateSelectionControl1.MergeTemplateViewSelected = null;
            this.mergeTemplateSelectionControl1.Name = "mergeTemplateSelectionControl1";
            this.mergeTemplateSelectionControl1.Selected = null;
            this.mergeTemplateSelectionControl1.SendMessage = null;
            this.mergeTemplateSelectionControl1.Size = new System.Drawing.Size(315, 311);
            this.mergeTemplateSelectionControl1.TabIndex = 0;
            // 
            // MergeTemplateSelectionPopupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.popupContainerEdit1);
            this.Name = "MergeTemplateSelectionPopupControl";
            this.Size = new System.Drawing.Size(365, 22);
            this.Load += new System.EventHandler(this.MergeTemplateSelectionPopupControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private MergeTemplateSelectionControl mergeTemplateSelectionControl1;
    }
}
