namespace Reports.Shared.Forms
{
    partial class SQLEditor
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLEditor));
            this.btnCommentOut = new DevExpress.XtraEditors.SimpleButton();
            this.btnCommentIn = new DevExpress.XtraEditors.SimpleButton();
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            this.tabNavigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabNavigationPage2 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnBackupTable = new DevExpress.XtraEditors.SimpleButton();
            this.btnExecute = new DevExpress.XtraEditors.SimpleButton();
            this.btnRedo = new DevExpress.XtraEditors.SimpleButton();
            this.btnUndo = new DevExpress.XtraEditors.SimpleButton();
            this.btnBackupDB = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.lblUsedForFocus = new System.Windows.Forms.Label();
            this.chkIntel = new System.Windows.Forms.CheckBox();
            this.chkUseSyntax = new System.Windows.Forms.CheckBox();
            this.richTextboxSyntax1 = new Reports.Shared.Controls.RichTextboxSyntax();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            this.tabNavigationPage1.SuspendLayout();
            this.tabNavigationPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCommentOut
            // 
            this.btnCommentOut.Location = new System.Drawing.Point(13, 12);
            this.btnCommentOut.Name = "btnCommentOut";
            this.btnCommentOut.Size = new System.Drawing.Size(89, 23);
            this.btnCommentOut.TabIndex = 12;
            this.btnCommentOut.Text = "Comment Out";
            this.btnCommentOut.Click += new System.EventHandler(this.btnCommentOut_Click_1);
            // 
            // btnCommentIn
            // 
            this.btnCommentIn.Location = new System.Drawing.Point(108, 12);
            this.btnCommentIn.Name = "btnCommentIn";
            this.btnCommentIn.Size = new System.Drawing.Size(75, 23);
            this.btnCommentIn.TabIndex = 13;
            this.btnCommentIn.Text = "Comment In";
            this.btnCommentIn.Click += new System.EventHandler(this.btnCommentIn_Click_1);
            // 
            // tabPane1
            // 
            this.tabPane1.Controls.Add(this.tabNavigationPage1);
            this.tabPane1.Controls.Add(this.tabNavigationPage2);
            this.tabPane1.Location = new System.Drawing.Point(12, 289);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPage1,
            this.tabNavigationPage2});
            this.tabPane1.RegularSize = new System.Drawing.Size(1088, 452);
            this.tabPane1.SelectedPage = this.tabNavigationPage2;
            this.tabPane1.Size = new System.Drawing.Size(1088, 452);
            this.tabPane1.TabIndex = 17;
            this.tabPane1.Text = "tabPane1";
            // 
            // tabNavigationPage1
            // 
            this.tabNavigationPage1.Caption = "Results";
            this.tabNavigationPage1.Controls.Add(this.flowLayoutPanel1);
            this.tabNavigationPage1.Name = "tabNavigationPage1";
            this.tabNavigationPage1.Size = new System.Drawing.Size(1070, 407);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1070, 407);
            this.flowLayoutPanel1.TabIndex = 7;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // tabNavigationPage2
            // 
            this.tabNavigationPage2.Caption = "Messages";
            this.tabNavigationPage2.Controls.Add(this.txtOutput);
            this.tabNavigationPage2.Name = "tabNavigationPage2";
            this.tabNavigationPage2.Size = new System.Drawing.Size(1070, 407);
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(3, 3);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutput.Size = new System.Drawing.Size(1064, 401);
            this.txtOutput.TabIndex = 4;
            // 
            // btnBackupTable
            // 
            this.btnBackupTable.Location = new System.Drawing.Point(1043, 12);
            this.btnBackupTable.Name = "btnBackupTable";
            this.btnBackupTable.Size = new System.Drawing.Size(75, 23);
            this.btnBackupTable.TabIndex = 18;
            this.btnBackupTable.Text = "Backup Table";
            this.btnBackupTable.Visible = false;
            this.btnBackupTable.Click += new System.EventHandler(this.btnBackupTable_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnExecute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageOptions.Image")));
            this.btnExecute.Location = new System.Drawing.Point(281, 12);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(85, 23);
            this.btnExecute.TabIndex = 16;
            this.btnExecute.Text = "Execute";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRedo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRedo.ImageOptions.Image")));
            this.btnRedo.Location = new System.Drawing.Point(235, 12);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(40, 23);
            this.btnRedo.TabIndex = 15;
            this.btnRedo.Text = "Redo";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnUndo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageOptions.Image")));
            this.btnUndo.Location = new System.Drawing.Point(189, 12);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(40, 23);
            this.btnUndo.TabIndex = 14;
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnBackupDB
            // 
            this.btnBackupDB.Location = new System.Drawing.Point(962, 12);
            this.btnBackupDB.Name = "btnBackupDB";
            this.btnBackupDB.Size = new System.Drawing.Size(75, 23);
            this.btnBackupDB.TabIndex = 19;
            this.btnBackupDB.Text = "Backup DB";
            this.btnBackupDB.Click += new System.EventHandler(this.btnBackupDB_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(881, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 20;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblUsedForFocus
            // 
            this.lblUsedForFocus.AutoSize = true;
            this.lblUsedForFocus.Location = new System.Drawing.Point(317, 3);
            this.lblUsedForFocus.Name = "lblUsedForFocus";
            this.lblUsedForFocus.Size = new System.Drawing.Size(0, 13);
            this.lblUsedForFocus.TabIndex = 21;
            // 
            // chkIntel
            // 
            this.chkIntel.AutoSize = true;
            this.chkIntel.Location = new System.Drawing.Point(666, 16);
            this.chkIntel.Name = "chkIntel";
            this.chkIntel.Size = new System.Drawing.Size(78, 17);
            this.chkIntel.TabIndex = 23;
            this.chkIntel.Text = "Intellisense";
            this.chkIntel.UseVisualStyleBackColor = true;
            // 
            // chkUseSyntax
            // 
            this.chkUseSyntax.AutoSize = true;
            this.chkUseSyntax.Location = new System.Drawing.Point(750, 16);
            this.chkUseSyntax.Name = "chkUseSyntax";
            this.chkUseSyntax.Size = new System.Drawing.Size(116, 17);
            this.chkUseSyntax.TabIndex = 24;
            this.chkUseSyntax.Text = "Syntax Highlighting";
            this.chkUseSyntax.UseVisualStyleBackColor = true;
            this.chkUseSyntax.CheckedChanged += new System.EventHandler(this.chkUseSyntax_CheckedChanged);
            // 
            // richTextboxSyntax1
            // 
            this.richTextboxSyntax1.AcceptsTab = true;
            this.richTextboxSyntax1.EnableColoredSyntax = true;
            this.richTextboxSyntax1.IsUndoRedo = false;
            this.richTextboxSyntax1.Location = new System.Drawing.Point(13, 45);
            this.richTextboxSyntax1.Name = "richTextboxSyntax1";
            this.richTextboxSyntax1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.richTextboxSyntax1.Size = new System.Drawing.Size(1075, 237);
            this.richTextboxSyntax1.TabIndex = 22;
            this.richTextboxSyntax1.Text = "";
            this.richTextboxSyntax1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextboxSyntax1_KeyDown);
            this.richTextboxSyntax1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextboxSyntax1_KeyPress);
            this.richTextboxSyntax1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextboxSyntax1_KeyUp);
            // 
            // SQLEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 749);
            this.Controls.Add(this.chkUseSyntax);
            this.Controls.Add(this.chkIntel);
            this.Controls.Add(this.richTextboxSyntax1);
            this.Controls.Add(this.lblUsedForFocus);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnBackupDB);
            this.Controls.Add(this.btnBackupTable);
            this.Controls.Add(this.tabPane1);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnCommentIn);
            this.Controls.Add(this.btnCommentOut);
            this.Name = "SQLEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQLEditor";
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            this.tabNavigationPage1.ResumeLayout(false);
            this.tabNavigationPage2.ResumeLayout(false);
            this.tabNavigationPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnCommentOut;
        private DevExpress.XtraEditors.SimpleButton btnCommentIn;
        private DevExpress.XtraEditors.SimpleButton btnUndo;
        private DevExpress.XtraEditors.SimpleButton btnRedo;
        private DevExpress.XtraEditors.SimpleButton btnExecute;
        private DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage2;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage1;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnBackupTable;
        private DevExpress.XtraEditors.SimpleButton btnBackupDB;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private System.Windows.Forms.Label lblUsedForFocus;
        private Reports.Shared.Controls.RichTextboxSyntax richTextboxSyntax1;
        private System.Windows.Forms.CheckBox chkIntel;
        private System.Windows.Forms.CheckBox chkUseSyntax;
    }
}
