namespace SoldeLin.AgencyRecords.Forms
{
    partial class AgencyRecordEditForm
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

        #region Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.nameTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.shortNameTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.shortNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.agencyLookUpEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.agencyLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.activeCheckEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.activeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.firstNameTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.firstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lastNameTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.lastNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.emailTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.emailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.businessPhoneTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.businessPhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.faxPhoneTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.faxPhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.streetTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.streetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.cityTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.cityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.stateTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.stateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.zipTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.zipTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.commentsMemoEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.commentsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.tagsSimpleButtonLabel = new DevExpress.XtraEditors.LabelControl();
            this.tagsSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.saveButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveClick);
            this.cancelButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CancelClick);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel.Controls.Add(this.nameTextEditLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.nameTextEdit, 1, 0);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.shortNameTextEditLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.shortNameTextEdit, 1, 1);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.agencyLookUpEditLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.agencyLookUpEdit, 1, 2);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.activeCheckEditLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.activeCheckEdit, 1, 3);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.firstNameTextEditLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.firstNameTextEdit, 1, 4);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.lastNameTextEditLabel, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.lastNameTextEdit, 1, 5);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.emailTextEditLabel, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.emailTextEdit, 1, 6);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.businessPhoneTextEditLabel, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.businessPhoneTextEdit, 1, 7);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.faxPhoneTextEditLabel, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.faxPhoneTextEdit, 1, 8);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.streetTextEditLabel, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.streetTextEdit, 1, 9);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.cityTextEditLabel, 0, 10);
            this.tableLayoutPanel.Controls.Add(this.cityTextEdit, 1, 10);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.stateTextEditLabel, 0, 11);
            this.tableLayoutPanel.Controls.Add(this.stateTextEdit, 1, 11);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.zipTextEditLabel, 0, 12);
            this.tableLayoutPanel.Controls.Add(this.zipTextEdit, 1, 12);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.commentsMemoEditLabel, 0, 13);
            this.tableLayoutPanel.Controls.Add(this.commentsMemoEdit, 1, 13);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.Controls.Add(this.tagsSimpleButtonLabel, 0, 14);
            this.tableLayoutPanel.Controls.Add(this.tagsSimpleButton, 1, 14);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel.RowCount = 16;
            // 
            // nameTextEditLabel
            // 
            this.nameTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameTextEditLabel.Name = "nameTextEditLabel";
            this.nameTextEditLabel.Text = "Name *";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.nameTextEdit.TabIndex = 0;
            // 
            // shortNameTextEditLabel
            // 
            this.shortNameTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shortNameTextEditLabel.Name = "shortNameTextEditLabel";
            this.shortNameTextEditLabel.Text = "Short Name";
            // 
            // shortNameTextEdit
            // 
            this.shortNameTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shortNameTextEdit.Name = "shortNameTextEdit";
            this.shortNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.shortNameTextEdit.TabIndex = 1;
            // 
            // agencyLookUpEditLabel
            // 
            this.agencyLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.agencyLookUpEditLabel.Name = "agencyLookUpEditLabel";
            this.agencyLookUpEditLabel.Text = "Agency";
            // 
            // agencyLookUpEdit
            // 
            this.agencyLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agencyLookUpEdit.Name = "agencyLookUpEdit";
            this.agencyLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this.agencyLookUpEdit.TabIndex = 2;
            // 
            // activeCheckEditLabel
            // 
            this.activeCheckEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.activeCheckEditLabel.Name = "activeCheckEditLabel";
            this.activeCheckEditLabel.Text = "Active";
            // 
            // activeCheckEdit
            // 
            this.activeCheckEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activeCheckEdit.Name = "activeCheckEdit";
            this.activeCheckEdit.Size = new System.Drawing.Size(200, 20);
            this.activeCheckEdit.TabIndex = 3;
            // 
            // firstNameTextEditLabel
            // 
            this.firstNameTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.firstNameTextEditLabel.Name = "firstNameTextEditLabel";
            this.firstNameTextEditLabel.Text = "Contact First Name";
            // 
            // firstNameTextEdit
            // 
            this.firstNameTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstNameTextEdit.Name = "firstNameTextEdit";
            this.firstNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.firstNameTextEdit.TabIndex = 4;
            // 
            // lastNameTextEditLabel
            // 
            this.lastNameTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lastNameTextEditLabel.Name = "lastNameTextEditLabel";
            this.lastNameTextEditLabel.Text = "Contact Last Name";
            // 
            // lastNameTextEdit
            // 
            this.lastNameTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastNameTextEdit.Name = "lastNameTextEdit";
            this.lastNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.lastNameTextEdit.TabIndex = 5;
            // 
            // emailTextEditLabel
            // 
            this.emailTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.emailTextEditLabel.Name = "emailTextEditLabel";
            this.emailTextEditLabel.Text = "E-mail";
            // 
            // emailTextEdit
            // 
            this.emailTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailTextEdit.Name = "emailTextEdit";
            this.emailTextEdit.Size = new System.Drawing.Size(200, 20);
            this.emailTextEdit.TabIndex = 6;
            // 
            // businessPhoneTextEditLabel
            // 
            this.businessPhoneTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.businessPhoneTextEditLabel.Name = "businessPhoneTextEditLabel";
            this.businessPhoneTextEditLabel.Text = "Phone";
            // 
            // businessPhoneTextEdit
            // 
            this.businessPhoneTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.businessPhoneTextEdit.Name = "businessPhoneTextEdit";
            this.businessPhoneTextEdit.Size = new System.Drawing.Size(200, 20);
            this.businessPhoneTextEdit.TabIndex = 7;
            // 
            // faxPhoneTextEditLabel
            // 
            this.faxPhoneTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.faxPhoneTextEditLabel.Name = "faxPhoneTextEditLabel";
            this.faxPhoneTextEditLabel.Text = "Fax";
            // 
            // faxPhoneTextEdit
            // 
            this.faxPhoneTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faxPhoneTextEdit.Name = "faxPhoneTextEdit";
            this.faxPhoneTextEdit.Size = new System.Drawing.Size(200, 20);
            this.faxPhoneTextEdit.TabIndex = 8;
            // 
            // streetTextEditLabel
            // 
            this.streetTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.streetTextEditLabel.Name = "streetTextEditLabel";
            this.streetTextEditLabel.Text = "Street";
            // 
            // streetTextEdit
            // 
            this.streetTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.streetTextEdit.Name = "streetTextEdit";
            this.streetTextEdit.Size = new System.Drawing.Size(200, 20);
            this.streetTextEdit.TabIndex = 9;
            // 
            // cityTextEditLabel
            // 
            this.cityTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cityTextEditLabel.Name = "cityTextEditLabel";
            this.cityTextEditLabel.Text = "City";
            // 
            // cityTextEdit
            // 
            this.cityTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cityTextEdit.Name = "cityTextEdit";
            this.cityTextEdit.Size = new System.Drawing.Size(200, 20);
            this.cityTextEdit.TabIndex = 10;
            // 
            // stateTextEditLabel
            // 
            this.stateTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.stateTextEditLabel.Name = "stateTextEditLabel";
            this.stateTextEditLabel.Text = "State";
            // 
            // stateTextEdit
            // 
            this.stateTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateTextEdit.Name = "stateTextEdit";
            this.stateTextEdit.Size = new System.Drawing.Size(200, 20);
            this.stateTextEdit.TabIndex = 11;
            // 
            // zipTextEditLabel
            // 
            this.zipTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.zipTextEditLabel.Name = "zipTextEditLabel";
            this.zipTextEditLabel.Text = "Zip";
            // 
            // zipTextEdit
            // 
            this.zipTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zipTextEdit.Name = "zipTextEdit";
            this.zipTextEdit.Size = new System.Drawing.Size(200, 20);
            this.zipTextEdit.TabIndex = 12;
            // 
            // commentsMemoEditLabel
            // 
            this.commentsMemoEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.commentsMemoEditLabel.Name = "commentsMemoEditLabel";
            this.commentsMemoEditLabel.Text = "Comments";
            // 
            // commentsMemoEdit
            // 
            this.commentsMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commentsMemoEdit.Name = "commentsMemoEdit";
            this.commentsMemoEdit.Size = new System.Drawing.Size(200, 56);
            this.commentsMemoEdit.TabIndex = 13;
            // 
            // tagsSimpleButtonLabel
            // 
            this.tagsSimpleButtonLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tagsSimpleButtonLabel.Name = "tagsSimpleButtonLabel";
            this.tagsSimpleButtonLabel.Text = "Tags";
            // 
            // tagsSimpleButton
            // 
            this.tagsSimpleButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.tagsSimpleButton.Name = "tagsSimpleButton";
            this.tagsSimpleButton.Size = new System.Drawing.Size(200, 24);
            this.tagsSimpleButton.TabIndex = 14;
            this.tagsSimpleButton.Text = "Tags...";
            this.tagsSimpleButton.Click += new System.EventHandler(this.tagsSimpleButton_Click);
            // 
            // AgencyRecordEditForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 562);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.Name = "AgencyRecordEditForm";
            this.Text = "Agency Record";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl nameTextEditLabel;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl shortNameTextEditLabel;
        private DevExpress.XtraEditors.TextEdit shortNameTextEdit;
        private DevExpress.XtraEditors.LabelControl agencyLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit agencyLookUpEdit;
        private DevExpress.XtraEditors.LabelControl activeCheckEditLabel;
        private DevExpress.XtraEditors.CheckEdit activeCheckEdit;
        private DevExpress.XtraEditors.LabelControl firstNameTextEditLabel;
        private DevExpress.XtraEditors.TextEdit firstNameTextEdit;
        private DevExpress.XtraEditors.LabelControl lastNameTextEditLabel;
        private DevExpress.XtraEditors.TextEdit lastNameTextEdit;
        private DevExpress.XtraEditors.LabelControl emailTextEditLabel;
        private DevExpress.XtraEditors.TextEdit emailTextEdit;
        private DevExpress.XtraEditors.LabelControl businessPhoneTextEditLabel;
        private DevExpress.XtraEditors.TextEdit businessPhoneTextEdit;
        private DevExpress.XtraEditors.LabelControl faxPhoneTextEditLabel;
        private DevExpress.XtraEditors.TextEdit faxPhoneTextEdit;
        private DevExpress.XtraEditors.LabelControl streetTextEditLabel;
        private DevExpress.XtraEditors.TextEdit streetTextEdit;
        private DevExpress.XtraEditors.LabelControl cityTextEditLabel;
        private DevExpress.XtraEditors.TextEdit cityTextEdit;
        private DevExpress.XtraEditors.LabelControl stateTextEditLabel;
        private DevExpress.XtraEditors.TextEdit stateTextEdit;
        private DevExpress.XtraEditors.LabelControl zipTextEditLabel;
        private DevExpress.XtraEditors.TextEdit zipTextEdit;
        private DevExpress.XtraEditors.LabelControl commentsMemoEditLabel;
        private DevExpress.XtraEditors.MemoEdit commentsMemoEdit;
        private DevExpress.XtraEditors.LabelControl tagsSimpleButtonLabel;
        private DevExpress.XtraEditors.SimpleButton tagsSimpleButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
