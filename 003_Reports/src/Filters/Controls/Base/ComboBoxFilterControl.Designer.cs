namespace Reports.Filters.Controls.Base
{
    partial class ComboBoxFilterControl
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
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.selectionCustomCheckedComboBox = new CustomControls.CustomCheckedComboBox();
            this.choiceTrimComboBoxEdit = new CustomControls.TrimComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.choiceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectionCustomCheckedComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.choiceTrimComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.choiceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomizationMenu = false;
            this.customLayoutControl1.Controls.Add(this.selectionCustomCheckedComboBox);
            this.customLayoutControl1.Controls.Add(this.choiceTrimComboBoxEdit);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.MinimumSize = new System.Drawing.Size(0, 24);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2276, 174, 250, 350);
            this.customLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(314, 24);
            this.customLayoutControl1.TabIndex = 0;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // selectionCustomCheckedComboBox
            // 
            this.selectionCustomCheckedComboBox.Location = new System.Drawing.Point(80, 0);
            this.selectionCustomCheckedComboBox.Name = "selectionCustomCheckedComboBox";
            this.selectionCustomCheckedComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.selectionCustomCheckedComboBox.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.selectionCustomCheckedComboBox.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.selectionCustomCheckedComboBox.Size = new System.Drawing.Size(234, 20);
            this.selectionCustomCheckedComboBox.StyleController = this.customLayoutControl1;
            this.selectionCustomCheckedComboBox.TabIndex = 5;
            this.selectionCustomCheckedComboBox.EditValueChanged += new System.EventHandler(this.selectionCustomCheckedComboBox_EditValueChanged);
            this.selectionCustomCheckedComboBox.SizeChanged += new System.EventHandler(this.selectionCustomCheckedComboBox_SizeChanged);
            this.selectionCustomCheckedComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.selectionCustomCheckedComboBox_KeyDown);
            // 
            // choiceTrimComboBoxEdit
            // 
            this.choiceTrimComboBoxEdit.Location = new System.Drawing.Point(0, 0);
            this.choiceTrimComboBoxEdit.Name = "choiceTrimComboBoxEdit";
            this.choiceTrimComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.choiceTrimComboBoxEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.choiceTrimComboBoxEdit.Size = new System.Drawing.Size(76, 20);
            this.choiceTrimComboBoxEdit.StyleController = this.customLayoutControl1;
            this.choiceTrimComboBoxEdit.TabIndex = 4;
            this.choiceTrimComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.choiceTrimComboBoxEdit_SelectedIndexChanged);
            this.choiceTrimComboBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.choiceTrimComboBoxEdit_KeyDown);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.choiceLayoutControlItem,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(314, 24);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // choiceLayoutControlItem
            // 
            this.choiceLayoutControlItem.Control = this.choiceTrimComboBoxEdit;
            this.choiceLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.choiceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.choiceLayoutControlItem.MaxSize = new System.Drawing.Size(80, 20);
            this.choiceLayoutControlItem.MinSize = new System.Drawing.Size(80, 20);
            this.choiceLayoutControlItem.Name = "choiceLayoutControlItem";
            this.choiceLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 4, 0, 0);
            this.choiceLayoutControlItem.Size = new System.Drawing.Size(80, 24);
            this.choiceLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.choiceLayoutControlItem.Text = "choiceLayoutControlItem";
            this.choiceLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.choiceLayoutControlItem.TextToControlDistance = 0;
            this.choiceLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.selectionCustomCheckedComboBox;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(80, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(234, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // ComboBoxFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "ComboBoxFilterControl";
            this.Size = new System.Drawing.Size(314, 20);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectionCustomCheckedComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.choiceTrimComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.choiceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private CustomControls.CustomCheckedComboBox selectionCustomCheckedComboBox;
        private CustomControls.TrimComboBoxEdit choiceTrimComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem choiceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
