namespace SoldeLin.Tasks.Forms
{
    partial class VerificationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            try
            {
                customLayoutControl1.Dispose();
                dataRepeaterContainer1.Dispose();
                layoutControlGroup1.Dispose();
                layoutControlItem1.Dispose();
                okCancelControl1.Dispose();
            }
            catch (System.Exception)
            {
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.dataRepeaterContainer1 = new CustomControls.DataRepeaterContainer();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomization = false;
            this.customLayoutControl1.Controls.Add(this.dataRepeaterContainer1);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(540, 214);
            this.customLayoutControl1.TabIndex = 0;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // dataRepeaterContainer1
            // 
            this.dataRepeaterContainer1.AllowItemSelection = true;
            this.dataRepeaterContainer1.Appearance.BackColor = System.Drawing.Color.White;
            this.dataRepeaterContainer1.Appearance.Options.UseBackColor = true;
            this.dataRepeaterContainer1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.dataRepeaterContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataRepeaterContainer1.ItemColorEven = System.Drawing.Color.Gainsboro;
            this.dataRepeaterContainer1.ItemColorOdd = System.Drawing.Color.White;
            this.dataRepeaterContainer1.ItemHeight = 0;
            this.dataRepeaterContainer1.ItemTextColor = System.Drawing.Color.Empty;
            this.dataRepeaterContainer1.ItemTextColorSelected = System.Drawing.Color.Empty;
            this.dataRepeaterContainer1.ItemType = null;
            this.dataRepeaterContainer1.Location = new System.Drawing.Point(12, 12);
            this.dataRepeaterContainer1.Name = "dataRepeaterContainer1";
            this.dataRepeaterContainer1.OverrideItemColor = false;
            this.dataRepeaterContainer1.SequenceFieldName = null;
            this.dataRepeaterContainer1.Size = new System.Drawing.Size(516, 190);
            this.dataRepeaterContainer1.TabIndex = 5;
            this.dataRepeaterContainer1.OnItemSubmit += new System.EventHandler(this.dataRepeaterContainer1_OnItemSubmit);
            this.dataRepeaterContainer1.OnItemCancel += new System.EventHandler(this.dataRepeaterContainer1_OnItemCancel);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(540, 214);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dataRepeaterContainer1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(520, 194);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // okCancelControl1
            // 
            this.okCancelControl1.CancelButtonText = "Close";
            this.okCancelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelControl1.Location = new System.Drawing.Point(0, 214);
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkButtonText = "Accept All";
            this.okCancelControl1.Size = new System.Drawing.Size(540, 41);
            this.okCancelControl1.TabIndex = 1;
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            // 
            // VerificationForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(540, 255);
            this.Controls.Add(this.customLayoutControl1);
            this.Controls.Add(this.okCancelControl1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "VerificationForm";
            this.Text = "Verify Tasks";
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CustomControls.CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private CustomControls.DataRepeaterContainer dataRepeaterContainer1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private CustomControls.OkCancelControl okCancelControl1;
    }
}
