namespace Reports.Shared.Forms
{
  partial class AdminCleanupForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
      this.dateCustomDateEdit = new CustomControls.CustomDateEdit();
      this.okCancelControl1 = new CustomControls.OkCancelControl();
      this.lookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.itemBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lookupEditLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.dateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
      this.customLayoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dateCustomDateEdit.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateCustomDateEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookupEditLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateLayoutControlItem)).BeginInit();
      this.SuspendLayout();
      // 
      // customLayoutControl1
      // 
      this.customLayoutControl1.AllowCustomization = false;
      this.customLayoutControl1.Controls.Add(this.dateCustomDateEdit);
      this.customLayoutControl1.Controls.Add(this.okCancelControl1);
      this.customLayoutControl1.Controls.Add(this.lookUpEdit);
      this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
      this.customLayoutControl1.Name = "customLayoutControl1";
      this.customLayoutControl1.Root = this.layoutControlGroup1;
      this.customLayoutControl1.Size = new System.Drawing.Size(278, 106);
      this.customLayoutControl1.TabIndex = 0;
      this.customLayoutControl1.Text = "customLayoutControl1";
      // 
      // dateCustomDateEdit
      // 
      this.dateCustomDateEdit.EditValue = null;
      this.dateCustomDateEdit.Location = new System.Drawing.Point(12, 36);
      this.dateCustomDateEdit.Name = "dateCustomDateEdit";
      this.dateCustomDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateCustomDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateCustomDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
      this.dateCustomDateEdit.Size = new System.Drawing.Size(254, 20);
      this.dateCustomDateEdit.StyleController = this.customLayoutControl1;
      this.dateCustomDateEdit.TabIndex = 6;
      // 
      // okCancelControl1
      // 
      this.okCancelControl1.Location = new System.Drawing.Point(12, 60);
      this.okCancelControl1.Name = "okCancelControl1";
      this.okCancelControl1.Size = new System.Drawing.Size(254, 34);
      this.okCancelControl1.TabIndex = 5;
      this.okCancelControl1.OkClick += new System.EventHandler(this.okCancelControl1_OkClick);
      this.okCancelControl1.CancelClick += new System.EventHandler(this.okCancelControl1_CancelClick);
      // 
      // lookUpEdit
      // 
      this.lookUpEdit.Location = new System.Drawing.Point(12, 12);
      this.lookUpEdit.Name = "lookUpEdit";
      this.lookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.lookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 76, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
      this.lookUpEdit.Properties.DataSource = this.itemBindingSource;
      this.lookUpEdit.Properties.DisplayMember = "Description";
      this.lookUpEdit.Properties.ValueMember = "Value";
      this.lookUpEdit.Size = new System.Drawing.Size(254, 20);
      this.lookUpEdit.StyleController = this.customLayoutControl1;
      this.lookUpEdit.TabIndex = 4;
      // 
      // itemBindingSource
      // 
      this.itemBindingSource.DataSource = typeof(Entities.Item);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lookupEditLayoutControlItem,
            this.layoutControlItem2,
            this.dateLayoutControlItem});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Size = new System.Drawing.Size(278, 106);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // lookupEditLayoutControlItem
      // 
      this.lookupEditLayoutControlItem.Control = this.lookUpEdit;
      this.lookupEditLayoutControlItem.CustomizationFormText = "lookupEditLayoutControlItem";
      this.lookupEditLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this.lookupEditLayoutControlItem.Name = "lookupEditLayoutControlItem";
      this.lookupEditLayoutControlItem.Size = new System.Drawing.Size(258, 24);
      this.lookupEditLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.lookupEditLayoutControlItem.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.okCancelControl1;
      this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(258, 38);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // dateLayoutControlItem
      // 
      this.dateLayoutControlItem.Control = this.dateCustomDateEdit;
      this.dateLayoutControlItem.CustomizationFormText = "dateLayoutControlItem";
      this.dateLayoutControlItem.Location = new System.Drawing.Point(0, 24);
      this.dateLayoutControlItem.Name = "dateLayoutControlItem";
      this.dateLayoutControlItem.Size = new System.Drawing.Size(258, 24);
      this.dateLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.dateLayoutControlItem.TextVisible = false;
      this.dateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // AdminCleanupForm
      // 
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(278, 106);
      this.Controls.Add(this.customLayoutControl1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Location = new System.Drawing.Point(0, 0);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AdminCleanupForm";
      this.Text = "AdminCleanupForm";
      ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
      this.customLayoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dateCustomDateEdit.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateCustomDateEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lookupEditLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateLayoutControlItem)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private CustomControls.CustomLayoutControl customLayoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private CustomControls.OkCancelControl okCancelControl1;
    private DevExpress.XtraEditors.LookUpEdit lookUpEdit;
    private System.Windows.Forms.BindingSource itemBindingSource;
    private DevExpress.XtraLayout.LayoutControlItem lookupEditLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private CustomControls.CustomDateEdit dateCustomDateEdit;
    private DevExpress.XtraLayout.LayoutControlItem dateLayoutControlItem;
  }
}
