using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Filters.Controls
{
    partial class ActivitySimpleFilterControl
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
            this.sectionComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityTypeComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.userComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.activityDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.sectionComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.activityTypeComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.userComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.activityDateTimeRangeFilterControl);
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
            // sectionComboBoxFilterControl
            // 
            this.sectionComboBoxFilterControl.Name = "sectionComboBoxFilterControl";
            this.sectionComboBoxFilterControl.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.sectionComboBoxFilterControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.Text = "Section";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // activityTypeComboBoxFilterControl
            // 
            this.activityTypeComboBoxFilterControl.Name = "activityTypeComboBoxFilterControl";
            this.activityTypeComboBoxFilterControl.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.activityTypeComboBoxFilterControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.Text = "Activity";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // userComboBoxFilterControl
            // 
            this.userComboBoxFilterControl.Name = "userComboBoxFilterControl";
            this.userComboBoxFilterControl.TabIndex = 2;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.userComboBoxFilterControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(257, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem3.Text = "User";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // activityDateTimeRangeFilterControl
            // 
            this.activityDateTimeRangeFilterControl.Name = "activityDateTimeRangeFilterControl";
            this.activityDateTimeRangeFilterControl.TabIndex = 3;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.activityDateTimeRangeFilterControl;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(534, 48);
            this.layoutControlItem4.Text = "Date";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
            // 
            // ActivitySimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "ActivitySimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 96);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private ComboBoxFilterControl sectionComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ComboBoxFilterControl activityTypeComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private ComboBoxFilterControl userComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DateTimeRangeFilterControl activityDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
