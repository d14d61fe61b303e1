using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Filters.Controls.Simple
{
    partial class OrphanSimpleFilterControl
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
            this.customLayoutControl1 = new CustomLayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.hasPoliciesComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.hasCarrierComboBoxFilterControl = new ComboBoxFilterControl();
            this.notPoliciesComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.notCarrierComboBoxFilterControl = new ComboBoxFilterControl();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            this.SuspendLayout();
            // 
            // styleController
            // 
            this.styleController.Appearance.BackColor = System.Drawing.Color.White;
            this.styleController.Appearance.ForeColor = System.Drawing.Color.Black;
            this.styleController.Appearance.Options.UseBackColor = true;
            this.styleController.Appearance.Options.UseForeColor = true;
            this.styleController.AppearanceFocused.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.styleController.AppearanceFocused.ForeColor = System.Drawing.Color.Blue;
            this.styleController.AppearanceFocused.Options.UseBackColor = true;
            this.styleController.AppearanceFocused.Options.UseForeColor = true;
            this.styleController.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.styleController.AppearanceReadOnly.ForeColor = System.Drawing.Color.DarkGray;
            this.styleController.AppearanceReadOnly.Options.UseBackColor = true;
            this.styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomizationMenu = false;
            this.customLayoutControl1.Controls.Add(this.notCarrierComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.notPoliciesComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.hasCarrierComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.hasPoliciesComboBoxFilterControl);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(534, 217);
            this.customLayoutControl1.TabIndex = 0;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 217);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // hasPoliciesComboBoxFilterControl
            // 
            this.hasPoliciesComboBoxFilterControl.Location = new System.Drawing.Point(87, 11);
            this.hasPoliciesComboBoxFilterControl.Name = "hasPoliciesComboBoxFilterControl";
            this.hasPoliciesComboBoxFilterControl.Size = new System.Drawing.Size(179, 22);
            this.hasPoliciesComboBoxFilterControl.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.hasPoliciesComboBoxFilterControl;
            this.layoutControlItem1.CustomizationFormText = "Has";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(201, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Has";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // hasCarrierComboBoxFilterControl
            // 
            this.hasCarrierComboBoxFilterControl.Location = new System.Drawing.Point(296, 11);
            this.hasCarrierComboBoxFilterControl.Name = "hasCarrierComboBoxFilterControl";
            this.hasCarrierComboBoxFilterControl.Size = new System.Drawing.Size(227, 22);
            this.hasCarrierComboBoxFilterControl.TabIndex = 5;
            // 
            // notPoliciesComboBoxFilterControl
            // 
            this.notPoliciesComboBoxFilterControl.Location = new System.Drawing.Point(87, 35);
            this.notPoliciesComboBoxFilterControl.Name = "notPoliciesComboBoxFilterControl";
            this.notPoliciesComboBoxFilterControl.Size = new System.Drawing.Size(179, 22);
            this.notPoliciesComboBoxFilterControl.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.notPoliciesComboBoxFilterControl;
            this.layoutControlItem3.CustomizationFormText = "Does Not Have";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(201, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem3.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Does Not Have";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // notCarrierComboBoxFilterControl
            // 
            this.notCarrierComboBoxFilterControl.Location = new System.Drawing.Point(296, 35);
            this.notCarrierComboBoxFilterControl.Name = "notCarrierComboBoxFilterControl";
            this.notCarrierComboBoxFilterControl.Size = new System.Drawing.Size(227, 22);
            this.notCarrierComboBoxFilterControl.TabIndex = 7;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(514, 149);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.hasCarrierComboBoxFilterControl;
            this.layoutControlItem2.CustomizationFormText = "With";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(201, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = " With";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(25, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.notCarrierComboBoxFilterControl;
            this.layoutControlItem4.CustomizationFormText = "With";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(201, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem4.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = " With";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(25, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(257, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignWithChildren;
            this.layoutControlGroup2.Size = new System.Drawing.Size(257, 48);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // OrphanSimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "OrphanSimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 217);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private ComboBoxFilterControl notCarrierComboBoxFilterControl;
        private ComboBoxFilterControl notPoliciesComboBoxFilterControl;
        private ComboBoxFilterControl hasCarrierComboBoxFilterControl;
        private ComboBoxFilterControl hasPoliciesComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
