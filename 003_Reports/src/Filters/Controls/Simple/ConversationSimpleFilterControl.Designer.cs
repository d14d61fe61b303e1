using CustomControls;
using Reports.Filters.Controls.Base;

namespace Reports.Filters.Controls.Simple
{
    partial class ConversationSimpleFilterControl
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
            this.userComboBoxFilterControl = new ComboBoxFilterControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.messageTextFilterControl = new TextFilterControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.conversationDateTimeRangeFilterControl = new DateTimeRangeFilterControl();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.userComboBoxFilterControl);
            this.customLayoutControl1.Controls.Add(this.messageTextFilterControl);
            this.customLayoutControl1.Controls.Add(this.conversationDateTimeRangeFilterControl);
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
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(534, 96);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // userComboBoxFilterControl
            // 
            this.userComboBoxFilterControl.Name = "userComboBoxFilterControl";
            this.userComboBoxFilterControl.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.userComboBoxFilterControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem1.Text = "User";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
            // 
            // messageTextFilterControl
            // 
            this.messageTextFilterControl.Name = "messageTextFilterControl";
            this.messageTextFilterControl.TabIndex = 1;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.messageTextFilterControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem2.Text = "Message";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // conversationDateTimeRangeFilterControl
            // 
            this.conversationDateTimeRangeFilterControl.Name = "conversationDateTimeRangeFilterControl";
            this.conversationDateTimeRangeFilterControl.TabIndex = 2;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.conversationDateTimeRangeFilterControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(534, 48);
            this.layoutControlItem3.Text = "Date";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // ConversationSimpleFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "ConversationSimpleFilterControl";
            this.Size = new System.Drawing.Size(534, 96);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private ComboBoxFilterControl userComboBoxFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private TextFilterControl messageTextFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DateTimeRangeFilterControl conversationDateTimeRangeFilterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
