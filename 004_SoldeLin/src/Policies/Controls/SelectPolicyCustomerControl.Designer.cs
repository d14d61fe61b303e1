using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using CustomControls;

namespace SoldeLin.Policies.Controls
{
	partial class SelectPolicyCustomerControl
	{
        private System.ComponentModel.IContainer components = null;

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
            this.customSimpleButton1 = new CustomControls.CustomSimpleButton();
            this.customLookUpEdit1 = new CustomControls.CustomLookUpEdit();
            this.customerBindingSource = new System.Windows.Forms.BindingSource();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Policy);
            // 
            // styleController
            // 
            this.styleController.Appearance.BackColor = System.Drawing.Color.White;
            this.styleController.Appearance.ForeColor = System.Drawing.Color.Black;
            this.styleController.Appearance.Options.UseBackColor = true;
            this.styleController.Appearance.Options.UseForeColor = true;
            this.styleController.AppearanceFocused.BackColor = System.Drawing.Color.White;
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
            this.customLayoutControl1.Controls.Add(this.customSimpleButton1);
            this.customLayoutControl1.Controls.Add(this.customLookUpEdit1);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(437, 173);
            this.customLayoutControl1.StyleController = this.styleController;
            this.customLayoutControl1.TabIndex = 0;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // customSimpleButton1
            // 
            this.customSimpleButton1.Location = new System.Drawing.Point(383, 12);
            this.customSimpleButton1.Name = "customSimpleButton1";
            this.customSimpleButton1.Size = new System.Drawing.Size(32, 22);
            this.customSimpleButton1.StyleController = this.customLayoutControl1;
            this.customSimpleButton1.TabIndex = 5;
            this.customSimpleButton1.Text = "New";
            this.customSimpleButton1.Click += new System.EventHandler(this.customSimpleButton1_Click);
            // 
            // customLookUpEdit1
            // 
            this.customLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource, "CustomerUID", true));
            this.customLookUpEdit1.Location = new System.Drawing.Point(56, 12);
            this.customLookUpEdit1.Name = "customLookUpEdit1";
            this.customLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.customLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Active", "Active", 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", "Display Name", 74, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.customLookUpEdit1.Properties.DataSource = this.customerBindingSource;
            this.customLookUpEdit1.Properties.DisplayMember = "DisplayName";
            this.customLookUpEdit1.Properties.NullText = "";
            this.customLookUpEdit1.Properties.ShowFooter = false;
            this.customLookUpEdit1.Properties.ShowHeader = false;
            this.customLookUpEdit1.Properties.ValueMember = "UID";
            this.customLookUpEdit1.Size = new System.Drawing.Size(323, 22);
            this.customLookUpEdit1.StyleController = this.customLayoutControl1;
            this.customLookUpEdit1.TabIndex = 4;
            this.customLookUpEdit1.EditValueChanged += new System.EventHandler(this.customLookUpEdit1_EditValueChanged);
            this.customLookUpEdit1.Validated += new System.EventHandler(this.customLookUpEdit1_Validated);
            // 
            // customerBindingSource
            // 
            this.customerBindingSource.DataSource = typeof(Entities.CustomerSearchView);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 10, 10);
            this.layoutControlGroup1.Size = new System.Drawing.Size(437, 173);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.customLookUpEdit1;
            this.layoutControlItem1.CustomizationFormText = "Select";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(361, 153);
            this.layoutControlItem1.Text = "Select";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(31, 15);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.customSimpleButton1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(361, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(36, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(36, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(36, 153);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // SelectPolicyCustomerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.customLayoutControl1);
            this.FirstToFocus = this.customLookUpEdit1;
            this.Name = "SelectPolicyCustomerControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomLayoutControl customLayoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private CustomControls.CustomLookUpEdit customLookUpEdit1;
        private System.Windows.Forms.BindingSource customerBindingSource;
        private LayoutControlItem layoutControlItem1;
        private CustomSimpleButton customSimpleButton1;
        private LayoutControlItem layoutControlItem2;
    }
}
