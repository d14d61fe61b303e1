namespace SoldeLin.Contacts.Forms
{
    partial class ContactEditForm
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
            this.salutationTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.salutationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.firstNameTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.firstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.middleNameTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.middleNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lastNameTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.lastNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.emailTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.emailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mobilePhoneTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.mobilePhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.homePhoneTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.homePhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.businessPhoneTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.businessPhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.faxPhoneTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.faxPhoneTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mailingStreetTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.mailingStreetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mailingCityTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.mailingCityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mailingStateTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.mailingStateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mailingZipTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.mailingZipTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.streetTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.streetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.cityTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.cityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.stateTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.stateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.zipTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.zipTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.driverCheckEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.driverCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.dateOfBirthDateEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.dateOfBirthDateEdit = new DevExpress.XtraEditors.DateEdit();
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
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.salutationTextEditLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.salutationTextEdit, 1, 0);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.firstNameTextEditLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.firstNameTextEdit, 1, 1);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.middleNameTextEditLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.middleNameTextEdit, 1, 2);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.lastNameTextEditLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.lastNameTextEdit, 1, 3);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.emailTextEditLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.emailTextEdit, 1, 4);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.mobilePhoneTextEditLabel, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.mobilePhoneTextEdit, 1, 5);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.homePhoneTextEditLabel, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.homePhoneTextEdit, 1, 6);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.businessPhoneTextEditLabel, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.businessPhoneTextEdit, 1, 7);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.faxPhoneTextEditLabel, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.faxPhoneTextEdit, 1, 8);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.mailingStreetTextEditLabel, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.mailingStreetTextEdit, 1, 9);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.mailingCityTextEditLabel, 0, 10);
            this.tableLayoutPanel.Controls.Add(this.mailingCityTextEdit, 1, 10);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.mailingStateTextEditLabel, 0, 11);
            this.tableLayoutPanel.Controls.Add(this.mailingStateTextEdit, 1, 11);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.mailingZipTextEditLabel, 0, 12);
            this.tableLayoutPanel.Controls.Add(this.mailingZipTextEdit, 1, 12);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.streetTextEditLabel, 0, 13);
            this.tableLayoutPanel.Controls.Add(this.streetTextEdit, 1, 13);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.cityTextEditLabel, 0, 14);
            this.tableLayoutPanel.Controls.Add(this.cityTextEdit, 1, 14);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.stateTextEditLabel, 0, 15);
            this.tableLayoutPanel.Controls.Add(this.stateTextEdit, 1, 15);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.zipTextEditLabel, 0, 16);
            this.tableLayoutPanel.Controls.Add(this.zipTextEdit, 1, 16);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.driverCheckEditLabel, 0, 17);
            this.tableLayoutPanel.Controls.Add(this.driverCheckEdit, 1, 17);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.dateOfBirthDateEditLabel, 0, 18);
            this.tableLayoutPanel.Controls.Add(this.dateOfBirthDateEdit, 1, 18);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel.RowCount = 19;
            // 
            // salutationTextEditLabel
            // 
            this.salutationTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.salutationTextEditLabel.Name = "salutationTextEditLabel";
            this.salutationTextEditLabel.Text = "Salutation";
            // 
            // salutationTextEdit
            // 
            this.salutationTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salutationTextEdit.Name = "salutationTextEdit";
            this.salutationTextEdit.Size = new System.Drawing.Size(200, 20);
            this.salutationTextEdit.TabIndex = 0;
            // 
            // firstNameTextEditLabel
            // 
            this.firstNameTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.firstNameTextEditLabel.Name = "firstNameTextEditLabel";
            this.firstNameTextEditLabel.Text = "First Name";
            // 
            // firstNameTextEdit
            // 
            this.firstNameTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstNameTextEdit.Name = "firstNameTextEdit";
            this.firstNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.firstNameTextEdit.TabIndex = 1;
            // 
            // middleNameTextEditLabel
            // 
            this.middleNameTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.middleNameTextEditLabel.Name = "middleNameTextEditLabel";
            this.middleNameTextEditLabel.Text = "Middle Name";
            // 
            // middleNameTextEdit
            // 
            this.middleNameTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.middleNameTextEdit.Name = "middleNameTextEdit";
            this.middleNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.middleNameTextEdit.TabIndex = 2;
            // 
            // lastNameTextEditLabel
            // 
            this.lastNameTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lastNameTextEditLabel.Name = "lastNameTextEditLabel";
            this.lastNameTextEditLabel.Text = "Last Name *";
            // 
            // lastNameTextEdit
            // 
            this.lastNameTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastNameTextEdit.Name = "lastNameTextEdit";
            this.lastNameTextEdit.Size = new System.Drawing.Size(200, 20);
            this.lastNameTextEdit.TabIndex = 3;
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
            this.emailTextEdit.TabIndex = 4;
            // 
            // mobilePhoneTextEditLabel
            // 
            this.mobilePhoneTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mobilePhoneTextEditLabel.Name = "mobilePhoneTextEditLabel";
            this.mobilePhoneTextEditLabel.Text = "Mobile Phone";
            // 
            // mobilePhoneTextEdit
            // 
            this.mobilePhoneTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mobilePhoneTextEdit.Name = "mobilePhoneTextEdit";
            this.mobilePhoneTextEdit.Size = new System.Drawing.Size(200, 20);
            this.mobilePhoneTextEdit.TabIndex = 5;
            // 
            // homePhoneTextEditLabel
            // 
            this.homePhoneTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.homePhoneTextEditLabel.Name = "homePhoneTextEditLabel";
            this.homePhoneTextEditLabel.Text = "Home Phone";
            // 
            // homePhoneTextEdit
            // 
            this.homePhoneTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.homePhoneTextEdit.Name = "homePhoneTextEdit";
            this.homePhoneTextEdit.Size = new System.Drawing.Size(200, 20);
            this.homePhoneTextEdit.TabIndex = 6;
            // 
            // businessPhoneTextEditLabel
            // 
            this.businessPhoneTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.businessPhoneTextEditLabel.Name = "businessPhoneTextEditLabel";
            this.businessPhoneTextEditLabel.Text = "Business Phone";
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
            // mailingStreetTextEditLabel
            // 
            this.mailingStreetTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mailingStreetTextEditLabel.Name = "mailingStreetTextEditLabel";
            this.mailingStreetTextEditLabel.Text = "Mailing Street";
            // 
            // mailingStreetTextEdit
            // 
            this.mailingStreetTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailingStreetTextEdit.Name = "mailingStreetTextEdit";
            this.mailingStreetTextEdit.Size = new System.Drawing.Size(200, 20);
            this.mailingStreetTextEdit.TabIndex = 9;
            // 
            // mailingCityTextEditLabel
            // 
            this.mailingCityTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mailingCityTextEditLabel.Name = "mailingCityTextEditLabel";
            this.mailingCityTextEditLabel.Text = "Mailing City";
            // 
            // mailingCityTextEdit
            // 
            this.mailingCityTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailingCityTextEdit.Name = "mailingCityTextEdit";
            this.mailingCityTextEdit.Size = new System.Drawing.Size(200, 20);
            this.mailingCityTextEdit.TabIndex = 10;
            // 
            // mailingStateTextEditLabel
            // 
            this.mailingStateTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mailingStateTextEditLabel.Name = "mailingStateTextEditLabel";
            this.mailingStateTextEditLabel.Text = "Mailing State";
            // 
            // mailingStateTextEdit
            // 
            this.mailingStateTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailingStateTextEdit.Name = "mailingStateTextEdit";
            this.mailingStateTextEdit.Size = new System.Drawing.Size(200, 20);
            this.mailingStateTextEdit.TabIndex = 11;
            // 
            // mailingZipTextEditLabel
            // 
            this.mailingZipTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mailingZipTextEditLabel.Name = "mailingZipTextEditLabel";
            this.mailingZipTextEditLabel.Text = "Mailing Zip";
            // 
            // mailingZipTextEdit
            // 
            this.mailingZipTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailingZipTextEdit.Name = "mailingZipTextEdit";
            this.mailingZipTextEdit.Size = new System.Drawing.Size(200, 20);
            this.mailingZipTextEdit.TabIndex = 12;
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
            this.streetTextEdit.TabIndex = 13;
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
            this.cityTextEdit.TabIndex = 14;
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
            this.stateTextEdit.TabIndex = 15;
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
            this.zipTextEdit.TabIndex = 16;
            // 
            // driverCheckEditLabel
            // 
            this.driverCheckEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.driverCheckEditLabel.Name = "driverCheckEditLabel";
            this.driverCheckEditLabel.Text = "Driver";
            // 
            // driverCheckEdit
            // 
            this.driverCheckEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.driverCheckEdit.Name = "driverCheckEdit";
            this.driverCheckEdit.Size = new System.Drawing.Size(200, 20);
            this.driverCheckEdit.TabIndex = 17;
            // 
            // dateOfBirthDateEditLabel
            // 
            this.dateOfBirthDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dateOfBirthDateEditLabel.Name = "dateOfBirthDateEditLabel";
            this.dateOfBirthDateEditLabel.Text = "Date of Birth";
            // 
            // dateOfBirthDateEdit
            // 
            this.dateOfBirthDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateOfBirthDateEdit.Name = "dateOfBirthDateEdit";
            this.dateOfBirthDateEdit.Size = new System.Drawing.Size(200, 20);
            this.dateOfBirthDateEdit.TabIndex = 18;
            // 
            // ContactEditForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 638);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.Name = "ContactEditForm";
            this.Text = "Contact";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl salutationTextEditLabel;
        private DevExpress.XtraEditors.TextEdit salutationTextEdit;
        private DevExpress.XtraEditors.LabelControl firstNameTextEditLabel;
        private DevExpress.XtraEditors.TextEdit firstNameTextEdit;
        private DevExpress.XtraEditors.LabelControl middleNameTextEditLabel;
        private DevExpress.XtraEditors.TextEdit middleNameTextEdit;
        private DevExpress.XtraEditors.LabelControl lastNameTextEditLabel;
        private DevExpress.XtraEditors.TextEdit lastNameTextEdit;
        private DevExpress.XtraEditors.LabelControl emailTextEditLabel;
        private DevExpress.XtraEditors.TextEdit emailTextEdit;
        private DevExpress.XtraEditors.LabelControl mobilePhoneTextEditLabel;
        private DevExpress.XtraEditors.TextEdit mobilePhoneTextEdit;
        private DevExpress.XtraEditors.LabelControl homePhoneTextEditLabel;
        private DevExpress.XtraEditors.TextEdit homePhoneTextEdit;
        private DevExpress.XtraEditors.LabelControl businessPhoneTextEditLabel;
        private DevExpress.XtraEditors.TextEdit businessPhoneTextEdit;
        private DevExpress.XtraEditors.LabelControl faxPhoneTextEditLabel;
        private DevExpress.XtraEditors.TextEdit faxPhoneTextEdit;
        private DevExpress.XtraEditors.LabelControl mailingStreetTextEditLabel;
        private DevExpress.XtraEditors.TextEdit mailingStreetTextEdit;
        private DevExpress.XtraEditors.LabelControl mailingCityTextEditLabel;
        private DevExpress.XtraEditors.TextEdit mailingCityTextEdit;
        private DevExpress.XtraEditors.LabelControl mailingStateTextEditLabel;
        private DevExpress.XtraEditors.TextEdit mailingStateTextEdit;
        private DevExpress.XtraEditors.LabelControl mailingZipTextEditLabel;
        private DevExpress.XtraEditors.TextEdit mailingZipTextEdit;
        private DevExpress.XtraEditors.LabelControl streetTextEditLabel;
        private DevExpress.XtraEditors.TextEdit streetTextEdit;
        private DevExpress.XtraEditors.LabelControl cityTextEditLabel;
        private DevExpress.XtraEditors.TextEdit cityTextEdit;
        private DevExpress.XtraEditors.LabelControl stateTextEditLabel;
        private DevExpress.XtraEditors.TextEdit stateTextEdit;
        private DevExpress.XtraEditors.LabelControl zipTextEditLabel;
        private DevExpress.XtraEditors.TextEdit zipTextEdit;
        private DevExpress.XtraEditors.LabelControl driverCheckEditLabel;
        private DevExpress.XtraEditors.CheckEdit driverCheckEdit;
        private DevExpress.XtraEditors.LabelControl dateOfBirthDateEditLabel;
        private DevExpress.XtraEditors.DateEdit dateOfBirthDateEdit;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
