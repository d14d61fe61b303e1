namespace SoldeLin.Entity.Controls
{
    partial class EntityFilterSelectionControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.okCancelControl1 = new CustomControls.OkCancelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.customerSearchControl1 = new SoldeLin.Customers.Controls.CustomerSearchControl();
            this.agencyRecordSearchControl1 = new SoldeLin.AgencyRecords.Controls.AgencyRecordSearchControl();
            this.agencyRecordsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.customersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRecordsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomizationMenu = false;
            this.customLayoutControl1.Controls.Add(this.okCancelControl1);
            this.customLayoutControl1.Controls.Add(this.customerSearchControl1);
            this.customLayoutControl1.Controls.Add(this.agencyRecordSearchControl1);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2128, 98, 250, 350);
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(279, 372);
            this.customLayoutControl1.TabIndex = 0;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // okCancelControl1
            // 
            this.okCancelControl1.Location = new System.Drawing.Point(2, 335);
            this.okCancelControl1.Name = "okCancelControl1";
            this.okCancelControl1.OkButtonText = "Ok";
            this.okCancelControl1.Size = new System.Drawing.Size(275, 35);
            this.okCancelControl1.TabIndex = 6;
            this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
            this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.agencyRecordsLayoutControlItem,
            this.customersLayoutControlItem,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(279, 372);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.okCancelControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 333);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 39);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(279, 39);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // customerSearchControl1
            // 
            this.customerSearchControl1.Location = new System.Drawing.Point(167, 0);
            this.customerSearchControl1.Name = "customerSearchControl1";
            this.customerSearchControl1.Size = new System.Drawing.Size(112, 333);
            this.customerSearchControl1.TabIndex = 5;
            this.customerSearchControl1.GridDoubleClicked += new System.EventHandler(this.okCancelControl1_OkClick);
            // 
            // agencyRecordSearchControl1
            // 
            this.agencyRecordSearchControl1.Location = new System.Drawing.Point(0, 0);
            this.agencyRecordSearchControl1.Name = "agencyRecordSearchControl1";
            this.agencyRecordSearchControl1.Size = new System.Drawing.Size(167, 333);
            this.agencyRecordSearchControl1.TabIndex = 4;
            this.agencyRecordSearchControl1.GridDoubleClicked += new System.EventHandler(this.okCancelControl1_OkClick);
            // 
            // agencyRecordsLayoutControlItem
            // 
            this.agencyRecordsLayoutControlItem.Control = this.agencyRecordSearchControl1;
            this.agencyRecordsLayoutControlItem.CustomizationFormText = "agencyRecordsLayoutControlItem";
            this.agencyRecordsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.agencyRecordsLayoutControlItem.Name = "agencyRecordsLayoutControlItem";
            this.agencyRecordsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.agencyRecordsLayoutControlItem.Size = new System.Drawing.Size(167, 333);
            this.agencyRecordsLayoutControlItem.Text = "agencyRecordsLayoutControlItem";
            this.agencyRecordsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.agencyRecordsLayoutControlItem.TextToControlDistance = 0;
            this.agencyRecordsLayoutControlItem.TextVisible = false;
            // 
            // customersLayoutControlItem
            // 
            this.customersLayoutControlItem.Control = this.customerSearchControl1;
            this.customersLayoutControlItem.CustomizationFormText = "customersLayoutControlItem";
            this.customersLayoutControlItem.Location = new System.Drawing.Point(167, 0);
            this.customersLayoutControlItem.Name = "customersLayoutControlItem";
            this.customersLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.customersLayoutControlItem.Size = new System.Drawing.Size(112, 333);
            this.customersLayoutControlItem.Text = "customersLayoutControlItem";
            this.customersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.customersLayoutControlItem.TextToControlDistance = 0;
            this.customersLayoutControlItem.TextVisible = false;
            // 
            // EntityFilterSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "EntityFilterSelectionControl";
            this.Size = new System.Drawing.Size(279, 372);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agencyRecordsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customersLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.CustomLayoutControl customLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private CustomControls.OkCancelControl okCancelControl1;
        private SoldeLin.Customers.Controls.CustomerSearchControl customerSearchControl1;
        private SoldeLin.AgencyRecords.Controls.AgencyRecordSearchControl agencyRecordSearchControl1;
        private DevExpress.XtraLayout.LayoutControlItem agencyRecordsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem customersLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
