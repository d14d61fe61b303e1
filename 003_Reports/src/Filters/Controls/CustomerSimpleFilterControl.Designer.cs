using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Filters.Controls
{
    partial class CustomerSimpleFilterControl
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
            this.nameTextFilterControl = new TextFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.agencyComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.producerComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.csrComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cityTextFilterControl = new TextFilterControl();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.stateComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.customerSinceDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.activeYesNoFilterControl = new YesNoFilterControl();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.additionalFieldsFilterControl = new AdditionalFieldsFilterControl();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.nameTextFilterControl);
            this.customLayoutControl1.Controls.Add(this.agencyComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.producerComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.csrComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.cityTextFilterControl);
            this.customLayoutControl1.Controls.Add(this.stateComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.customerSinceDateTimeRangeFilterControl);
            this.customLayoutControl1.Controls.Add(this.activeYesNoFilterControl);
            this.customLayoutControl1.Controls.Add(this.additionalFieldsFilterControl);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(534, 180);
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
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 180);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // nameTextFilterControl
            // 
            this.nameTextFilterControl.Name = "nameTextFilterControl";
            this.nameTextFilterControl.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.nameTextFilterControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.Text = "Name";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // agencyComboBoxFilterControl
            // 
            this.agencyComboBoxFilterControl.Name = "agencyComboBoxFilterControl";
            this.agencyComboBoxFilterControl.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.agencyComboBoxFilterControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.Text = "Agency";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // producerComboBoxFilterControl
            // 
            this.producerComboBoxFilterControl.Name = "producerComboBoxFilterControl";
            this.producerComboBoxFilterControl.TabIndex = 2;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.producerComboBoxFilterControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem3.Text = "Producer";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // csrComboBoxFilterControl
            // 
            this.csrComboBoxFilterControl.Name = "csrComboBoxFilterControl";
            this.csrComboBoxFilterControl.TabIndex = 3;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.csrComboBoxFilterControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem4.Text = "CSR";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
            // 
            // cityTextFilterControl
            // 
            this.cityTextFilterControl.Name = "cityTextFilterControl";
            this.cityTextFilterControl.TabIndex = 4;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cityTextFilterControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem5.Text = "City";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 13);
            // 
            // stateComboBoxFilterControl
            // 
            this.stateComboBoxFilterControl.Name = "stateComboBoxFilterControl";
            this.stateComboBoxFilterControl.TabIndex = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.stateComboBoxFilterControl;
            this.layoutControlItem6.Location = new System.Drawing.Point(257, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem6.Text = "State";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(72, 13);
            // 
            // customerSinceDateTimeRangeFilterControl
            // 
            this.customerSinceDateTimeRangeFilterControl.Name = "customerSinceDateTimeRangeFilterControl";
            this.customerSinceDateTimeRangeFilterControl.TabIndex = 6;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.customerSinceDateTimeRangeFilterControl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(534, 36);
            this.layoutControlItem7.Text = "Customer Since";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(72, 13);
            // 
            // activeYesNoFilterControl
            // 
            this.activeYesNoFilterControl.Name = "activeYesNoFilterControl";
            this.activeYesNoFilterControl.TabIndex = 7;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.activeYesNoFilterControl;
            this.layoutControlItem8.Location = new System.Drawing.Point(257, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem8.Text = "Active";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(72, 13);
            // 
            // additionalFieldsFilterControl
            // 
            this.additionalFieldsFilterControl.Name = "additionalFieldsFilterControl";
            this.additionalFieldsFilterControl.TabIndex = 8;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.additionalFieldsFilterControl;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(534, 24);
            this.layoutControlItem9.Text = "Additional";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(72, 13);
            // 
            // CustomerSimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "CustomerSimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 180);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TextFilterControl nameTextFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxFilterControl agencyComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private ComboBoxFilterControl producerComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private ComboBoxFilterControl csrComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private TextFilterControl cityTextFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private ComboBoxFilterControl stateComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DateTimeRangeFilterControl customerSinceDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private YesNoFilterControl activeYesNoFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private AdditionalFieldsFilterControl additionalFieldsFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
