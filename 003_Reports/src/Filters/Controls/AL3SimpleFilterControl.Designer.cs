using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Filters.Controls
{
    partial class AL3SimpleFilterControl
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
            this.machineAddressComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lobComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.transactionComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.downloadDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.processedYesNoFilterControl = new YesNoFilterControl();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.machineAddressComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.lobComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.transactionComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.downloadDateTimeRangeFilterControl);
            this.customLayoutControl1.Controls.Add(this.processedYesNoFilterControl);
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
            // machineAddressComboBoxFilterControl
            // 
            this.machineAddressComboBoxFilterControl.Name = "machineAddressComboBoxFilterControl";
            this.machineAddressComboBoxFilterControl.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.machineAddressComboBoxFilterControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.Text = "Carrier";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lobComboBoxFilterControl
            // 
            this.lobComboBoxFilterControl.Name = "lobComboBoxFilterControl";
            this.lobComboBoxFilterControl.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lobComboBoxFilterControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.Text = "Line";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // transactionComboBoxFilterControl
            // 
            this.transactionComboBoxFilterControl.Name = "transactionComboBoxFilterControl";
            this.transactionComboBoxFilterControl.TabIndex = 2;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.transactionComboBoxFilterControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem3.Text = "Transaction";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // downloadDateTimeRangeFilterControl
            // 
            this.downloadDateTimeRangeFilterControl.Name = "downloadDateTimeRangeFilterControl";
            this.downloadDateTimeRangeFilterControl.TabIndex = 3;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.downloadDateTimeRangeFilterControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(534, 48);
            this.layoutControlItem4.Text = "Downloaded";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
            // 
            // processedYesNoFilterControl
            // 
            this.processedYesNoFilterControl.Name = "processedYesNoFilterControl";
            this.processedYesNoFilterControl.TabIndex = 4;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.processedYesNoFilterControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(257, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem5.Text = "Processed";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 13);
            // 
            // AL3SimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "AL3SimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 120);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private ComboBoxFilterControl machineAddressComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxFilterControl lobComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private ComboBoxFilterControl transactionComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DateTimeRangeFilterControl downloadDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private YesNoFilterControl processedYesNoFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
