using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Filters.Controls
{
    partial class ClaimSimpleFilterControl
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
            this.claimNumberTextFilterControl = new TextFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lossTypeComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lossDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.closedYesNoFilterControl = new YesNoFilterControl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.claimNumberTextFilterControl);
            this.customLayoutControl1.Controls.Add(this.lossTypeComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.lossDateTimeRangeFilterControl);
            this.customLayoutControl1.Controls.Add(this.closedYesNoFilterControl);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(534, 96);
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
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 96);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // claimNumberTextFilterControl
            // 
            this.claimNumberTextFilterControl.Name = "claimNumberTextFilterControl";
            this.claimNumberTextFilterControl.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.claimNumberTextFilterControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.Text = "Claim Number";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lossTypeComboBoxFilterControl
            // 
            this.lossTypeComboBoxFilterControl.Name = "lossTypeComboBoxFilterControl";
            this.lossTypeComboBoxFilterControl.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lossTypeComboBoxFilterControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.Text = "Loss Type";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lossDateTimeRangeFilterControl
            // 
            this.lossDateTimeRangeFilterControl.Name = "lossDateTimeRangeFilterControl";
            this.lossDateTimeRangeFilterControl.TabIndex = 2;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lossDateTimeRangeFilterControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(534, 48);
            this.layoutControlItem3.Text = "Loss Date";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // closedYesNoFilterControl
            // 
            this.closedYesNoFilterControl.Name = "closedYesNoFilterControl";
            this.closedYesNoFilterControl.TabIndex = 3;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.closedYesNoFilterControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(257, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem4.Text = "Closed";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
            // 
            // ClaimSimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "ClaimSimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 96);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TextFilterControl claimNumberTextFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxFilterControl lossTypeComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DateTimeRangeFilterControl lossDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private YesNoFilterControl closedYesNoFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
