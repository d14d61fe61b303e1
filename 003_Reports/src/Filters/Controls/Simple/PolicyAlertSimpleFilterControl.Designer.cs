using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Filters.Controls.Simple
{
    partial class PolicyAlertSimpleFilterControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.customLayoutControl1 = new CustomLayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.alertTypeComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.alertLobComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.countyComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.alertDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.resolvedYesNoFilterControl = new YesNoFilterControl();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.alertTypeComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.alertLobComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.countyComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.alertDateTimeRangeFilterControl);
            this.customLayoutControl1.Controls.Add(this.resolvedYesNoFilterControl);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(534, 120);
            this.customLayoutControl1.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 120);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // alertTypeComboBoxFilterControl
            // 
            this.alertTypeComboBoxFilterControl.Name = "alertTypeComboBoxFilterControl";
            this.alertTypeComboBoxFilterControl.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.alertTypeComboBoxFilterControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.Text = "Alert";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // alertLobComboBoxFilterControl
            // 
            this.alertLobComboBoxFilterControl.Name = "alertLobComboBoxFilterControl";
            this.alertLobComboBoxFilterControl.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.alertLobComboBoxFilterControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.Text = "Line";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // countyComboBoxFilterControl
            // 
            this.countyComboBoxFilterControl.Name = "countyComboBoxFilterControl";
            this.countyComboBoxFilterControl.TabIndex = 2;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.countyComboBoxFilterControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem3.Text = "County";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // alertDateTimeRangeFilterControl
            // 
            this.alertDateTimeRangeFilterControl.Name = "alertDateTimeRangeFilterControl";
            this.alertDateTimeRangeFilterControl.TabIndex = 3;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.alertDateTimeRangeFilterControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(534, 48);
            this.layoutControlItem4.Text = "Alert Date";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
            // 
            // resolvedYesNoFilterControl
            // 
            this.resolvedYesNoFilterControl.Name = "resolvedYesNoFilterControl";
            this.resolvedYesNoFilterControl.TabIndex = 4;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.resolvedYesNoFilterControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(257, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem5.Text = "Resolved";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 13);
            // 
            // PolicyAlertSimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "PolicyAlertSimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 120);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private ComboBoxFilterControl alertTypeComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxFilterControl alertLobComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private ComboBoxFilterControl countyComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DateTimeRangeFilterControl alertDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private YesNoFilterControl resolvedYesNoFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
