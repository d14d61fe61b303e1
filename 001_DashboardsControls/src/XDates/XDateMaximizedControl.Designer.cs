namespace Dashboards.Controls.XDates
{
    partial class XDateMaximizedControl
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
            this.exDateGridControl1 = new SoldeLin.Policies.Controls.ExDateGridControl();
            this.toolMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newTransactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renewStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.completeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTransactionSubItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.newMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.newBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.quoteBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.renewBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.completeBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.cancelBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.transactionPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.editButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.exDateStatusBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.statusRepositoryItemCheckedComboBoxEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.activeFilterBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.activeRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).BeginInit();
            this.toolMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transactionPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemCheckedComboBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeRepositoryItemComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // filterPopupMenu
            // 
            this.filterPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.exDateStatusBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.activeFilterBarEditItem)});
            // 
            // toolBar
            // 
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newTransactionSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editButtonItem)});
            // 
            // exDateGridControl1
            // 
            this.exDateGridControl1.ContextMenuStrip = this.toolMenuStrip;
            this.exDateGridControl1.DataSource = typeof(Entities.Policies.ExDatesView);
            this.exDateGridControl1.DisableSaveLayout = false;
            this.exDateGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exDateGridControl1.Location = new System.Drawing.Point(0, 57);
            this.exDateGridControl1.Name = "exDateGridControl1";
            this.exDateGridControl1.Size = new System.Drawing.Size(596, 232);
            this.exDateGridControl1.TabIndex = 4;
            this.exDateGridControl1.DataSourceEmpty += new System.EventHandler(this.exDateGridControl1_DataSourceEmpty);
            this.exDateGridControl1.DataSourceAssigned += new System.EventHandler(this.exDateGridControl1_DataSourceAssigned);
            // 
            // toolMenuStrip
            // 
            this.toolMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTransactionToolStripMenuItem,
            this.editToolStripMenuItem});
            this.toolMenuStrip.Name = "toolMenuStrip";
            this.toolMenuStrip.Size = new System.Drawing.Size(163, 48);
            // 
            // newTransactionToolStripMenuItem
            // 
            this.newTransactionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.quoteToolStripMenuItem,
            this.renewStripMenuItem,
            this.toolStripSeparator1,
            this.completeToolStripMenuItem,
            this.cancelStripMenuItem});
            this.newTransactionToolStripMenuItem.Name = "newTransactionToolStripMenuItem";
            this.newTransactionToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.newTransactionToolStripMenuItem.Text = "New Transaction";
            this.newTransactionToolStripMenuItem.EnabledChanged += new System.EventHandler(this.newTransactionToolStripMenuItem_EnabledChanged);
            this.newTransactionToolStripMenuItem.VisibleChanged += new System.EventHandler(this.newTransactionToolStripMenuItem_VisibleChanged);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            this.newToolStripMenuItem.EnabledChanged += new System.EventHandler(this.newToolStripMenuItem_EnabledChanged);
            // 
            // quoteToolStripMenuItem
            // 
            this.quoteToolStripMenuItem.Name = "quoteToolStripMenuItem";
            this.quoteToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.quoteToolStripMenuItem.Text = "Quote";
            this.quoteToolStripMenuItem.Click += new System.EventHandler(this.quoteToolStripMenuItem_Click);
            this.quoteToolStripMenuItem.EnabledChanged += new System.EventHandler(this.quoteToolStripMenuItem_EnabledChanged);
            // 
            // renewStripMenuItem
            // 
            this.renewStripMenuItem.Name = "renewStripMenuItem";
            this.renewStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.renewStripMenuItem.Text = "Renew";
            this.renewStripMenuItem.Click += new System.EventHandler(this.renewStripMenuItem_Click);
            this.renewStripMenuItem.EnabledChanged += new System.EventHandler(this.renewStripMenuItem_EnabledChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(123, 6);
            // 
            // completeToolStripMenuItem
            // 
            this.completeToolStripMenuItem.Name = "completeToolStripMenuItem";
            this.completeToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.completeToolStripMenuItem.Text = "Complete";
            this.completeToolStripMenuItem.Click += new System.EventHandler(this.completeToolStripMenuItem_Click);
            this.completeToolStripMenuItem.EnabledChanged += new System.EventHandler(this.completeToolStripMenuItem_EnabledChanged);
            // 
            // cancelStripMenuItem
            // 
            this.cancelStripMenuItem.Name = "cancelStripMenuItem";
            this.cancelStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.cancelStripMenuItem.Text = "Cancel";
            this.cancelStripMenuItem.Click += new System.EventHandler(this.cancelStripMenuItem_Click);
            this.cancelStripMenuItem.EnabledChanged += new System.EventHandler(this.cancelStripMenuItem_EnabledChanged);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            this.editToolStripMenuItem.EnabledChanged += new System.EventHandler(this.editToolStripMenuItem_EnabledChanged);
            this.editToolStripMenuItem.VisibleChanged += new System.EventHandler(this.editToolStripMenuItem_VisibleChanged);
            // 
            // newTransactionSubItem
            // 
            this.newTransactionSubItem.ActAsDropDown = true;
            this.newTransactionSubItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.newTransactionSubItem.Caption = "New Transaction";
            this.newTransactionSubItem.DropDownControl = this.newMenu;
            this.newTransactionSubItem.Id = 8;
            this.newTransactionSubItem.Name = "newTransactionSubItem";
            this.newTransactionSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // newMenu
            // 
            this.newMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.quoteBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.renewBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.completeBarItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cancelBarItem)});
            this.newMenu.Manager = this.barManager;
            this.newMenu.Name = "newMenu";
            // 
            // newBarItem
            // 
            this.newBarItem.Caption = "New";
            this.newBarItem.Id = 4;
            this.newBarItem.Name = "newBarItem";
            this.newBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // quoteBarItem
            // 
            this.quoteBarItem.Caption = "Quote";
            this.quoteBarItem.Id = 16;
            this.quoteBarItem.Name = "quoteBarItem";
            this.quoteBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.quoteToolStripMenuItem_Click);
            // 
            // renewBarItem
            // 
            this.renewBarItem.Caption = "Renew";
            this.renewBarItem.Id = 14;
            this.renewBarItem.Name = "renewBarItem";
            this.renewBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // completeBarItem
            // 
            this.completeBarItem.Caption = "Complete";
            this.completeBarItem.Id = 15;
            this.completeBarItem.Name = "completeBarItem";
            this.completeBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // cancelBarItem
            // 
            this.cancelBarItem.Caption = "Cancel";
            this.cancelBarItem.Id = 6;
            this.cancelBarItem.Name = "cancelBarItem";
            this.cancelBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // transactionPopupMenu
            // 
            this.transactionPopupMenu.Manager = this.barManager;
            this.transactionPopupMenu.Name = "transactionPopupMenu";
            // 
            // editButtonItem
            // 
            this.editButtonItem.Caption = "Edit";
            this.editButtonItem.Id = 5;
            this.editButtonItem.Name = "editButtonItem";
            this.editButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.editButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // exDateStatusBarEditItem
            // 
            this.exDateStatusBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.exDateStatusBarEditItem.Caption = "Status";
            this.exDateStatusBarEditItem.Edit = this.statusRepositoryItemCheckedComboBoxEdit;
            this.exDateStatusBarEditItem.EditWidth = 150;
            this.exDateStatusBarEditItem.Id = 18;
            this.exDateStatusBarEditItem.Name = "exDateStatusBarEditItem";
            this.exDateStatusBarEditItem.EditValueChanged += new System.EventHandler(this.exDateStatusBarEditItem_EditValueChanged);
            // 
            // statusRepositoryItemCheckedComboBoxEdit
            // 
            this.statusRepositoryItemCheckedComboBoxEdit.AutoHeight = false;
            this.statusRepositoryItemCheckedComboBoxEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.statusRepositoryItemCheckedComboBoxEdit.Name = "statusRepositoryItemCheckedComboBoxEdit";
            // 
            // activeFilterBarEditItem
            // 
            this.activeFilterBarEditItem.AutoFillWidthInMenu = DevExpress.Utils.DefaultBoolean.False;
            this.activeFilterBarEditItem.Caption = "Active";
            this.activeFilterBarEditItem.Edit = this.activeRepositoryItemComboBox;
            this.activeFilterBarEditItem.EditWidth = 150;
            this.activeFilterBarEditItem.Id = 19;
            this.activeFilterBarEditItem.Name = "activeFilterBarEditItem";
            this.activeFilterBarEditItem.EditValueChanged += new System.EventHandler(this.activeFilterBarEditItem_EditValueChanged);
            // 
            // activeRepositoryItemComboBox
            // 
            this.activeRepositoryItemComboBox.AutoHeight = false;
            this.activeRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.activeRepositoryItemComboBox.Items.AddRange(new object[] {
            "Yes",
            "No",
            ""});
            this.activeRepositoryItemComboBox.Name = "activeRepositoryItemComboBox";
            this.activeRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // XDateMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.exDateGridControl1);
            this.Name = "XDateMaximizedControl";
            this.Controls.SetChildIndex(this.exDateGridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goToPopupMenu)).EndInit();
            this.toolMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.newMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transactionPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusRepositoryItemCheckedComboBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeRepositoryItemComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SoldeLin.Policies.Controls.ExDateGridControl exDateGridControl1;
        public System.Collections.Generic.List<Entities.Policies.ExDatesView> XDates { get; private set; }
        private System.Windows.Forms.ContextMenuStrip toolMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem newTransactionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renewStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cancelStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem completeToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem newBarItem;
        private DevExpress.XtraBars.BarLargeButtonItem editButtonItem;
        private DevExpress.XtraBars.BarButtonItem cancelBarItem;
        private DevExpress.XtraBars.BarLargeButtonItem newTransactionSubItem;
        private DevExpress.XtraBars.BarButtonItem quoteBarItem;
        private DevExpress.XtraBars.BarButtonItem renewBarItem;
        private DevExpress.XtraBars.BarButtonItem completeBarItem;
        private DevExpress.XtraBars.BarEditItem exDateStatusBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit statusRepositoryItemCheckedComboBoxEdit;
        private DevExpress.XtraBars.BarEditItem activeFilterBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox activeRepositoryItemComboBox;
        private DevExpress.XtraBars.PopupMenu transactionPopupMenu;
        private DevExpress.XtraBars.PopupMenu newMenu;
    }
}
