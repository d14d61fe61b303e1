using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Controls
{
    partial class PolicySimpleFilterControl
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
            this.policyNumberTextFilterControl = new TextFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lineComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.carrierComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.effectiveDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.expirationDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.premiumMonetaryRangeFilterControl = new MonetaryRangeFilterControl();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.activeYesNoFilterControl = new YesNoFilterControl();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.policyNumberTextFilterControl);
            this.customLayoutControl1.Controls.Add(this.lineComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.carrierComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.effectiveDateTimeRangeFilterControl);
            this.customLayoutControl1.Controls.Add(this.expirationDateTimeRangeFilterControl);
            this.customLayoutControl1.Controls.Add(this.premiumMonetaryRangeFilterControl);
            this.customLayoutControl1.Controls.Add(this.activeYesNoFilterControl);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(534, 144);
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
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 144);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // policyNumberTextFilterControl
            // 
            this.policyNumberTextFilterControl.Name = "policyNumberTextFilterControl";
            this.policyNumberTextFilterControl.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.policyNumberTextFilterControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.Text = "Policy Number";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lineComboBoxFilterControl
            // 
            this.lineComboBoxFilterControl.Name = "lineComboBoxFilterControl";
            this.lineComboBoxFilterControl.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lineComboBoxFilterControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.Text = "Line";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // carrierComboBoxFilterControl
            // 
            this.carrierComboBoxFilterControl.Name = "carrierComboBoxFilterControl";
            this.carrierComboBoxFilterControl.TabIndex = 2;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.carrierComboBoxFilterControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem3.Text = "Carrier";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // effectiveDateTimeRangeFilterControl
            // 
            this.effectiveDateTimeRangeFilterControl.Name = "effectiveDateTimeRangeFilterControl";
            this.effectiveDateTimeRangeFilterControl.TabIndex = 3;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.effectiveDateTimeRangeFilterControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(534, 24);
            this.layoutControlItem4.Text = "Effective";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
            // 
            // expirationDateTimeRangeFilterControl
            // 
            this.expirationDateTimeRangeFilterControl.Name = "expirationDateTimeRangeFilterControl";
            this.expirationDateTimeRangeFilterControl.TabIndex = 4;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.expirationDateTimeRangeFilterControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(534, 24);
            this.layoutControlItem5.Text = "Expiration";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 13);
            // 
            // premiumMonetaryRangeFilterControl
            // 
            this.premiumMonetaryRangeFilterControl.Name = "premiumMonetaryRangeFilterControl";
            this.premiumMonetaryRangeFilterControl.TabIndex = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.premiumMonetaryRangeFilterControl;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(534, 24);
            this.layoutControlItem6.Text = "Premium";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(72, 13);
            // 
            // activeYesNoFilterControl
            // 
            this.activeYesNoFilterControl.Name = "activeYesNoFilterControl";
            this.activeYesNoFilterControl.TabIndex = 6;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.activeYesNoFilterControl;
            this.layoutControlItem7.Location = new System.Drawing.Point(257, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem7.Text = "Active";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(72, 13);
            // 
            // PolicySimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "PolicySimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 144);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TextFilterControl policyNumberTextFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxFilterControl lineComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private ComboBoxFilterControl carrierComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DateTimeRangeFilterControl effectiveDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DateTimeRangeFilterControl expirationDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private MonetaryRangeFilterControl premiumMonetaryRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private YesNoFilterControl activeYesNoFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
