namespace SoldeLin.Contacts.Forms
{
    partial class AddressEditForm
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
            this.typeLookUpEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.street1TextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.street1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.street2TextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.street2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.cityTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.cityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.stateTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.stateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.zipTextEditLabel = new DevExpress.XtraEditors.LabelControl();
            this.zipTextEdit = new DevExpress.XtraEditors.TextEdit();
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
            this.tableLayoutPanel.Controls.Add(this.typeLookUpEditLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.typeLookUpEdit, 1, 0);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.street1TextEditLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.street1TextEdit, 1, 1);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.street2TextEditLabel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.street2TextEdit, 1, 2);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.cityTextEditLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.cityTextEdit, 1, 3);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.stateTextEditLabel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.stateTextEdit, 1, 4);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Controls.Add(this.zipTextEditLabel, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.zipTextEdit, 1, 5);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel.RowCount = 6;
            // 
            // typeLookUpEditLabel
            // 
            this.typeLookUpEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.typeLookUpEditLabel.Name = "typeLookUpEditLabel";
            this.typeLookUpEditLabel.Text = "Type *";
            // 
            // typeLookUpEdit
            // 
            this.typeLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeLookUpEdit.Name = "typeLookUpEdit";
            this.typeLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this.typeLookUpEdit.TabIndex = 0;
            // 
            // street1TextEditLabel
            // 
            this.street1TextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.street1TextEditLabel.Name = "street1TextEditLabel";
            this.street1TextEditLabel.Text = "Street *";
            // 
            // street1TextEdit
            // 
            this.street1TextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.street1TextEdit.Name = "street1TextEdit";
            this.street1TextEdit.Size = new System.Drawing.Size(200, 20);
            this.street1TextEdit.TabIndex = 1;
            // 
            // street2TextEditLabel
            // 
            this.street2TextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.street2TextEditLabel.Name = "street2TextEditLabel";
            this.street2TextEditLabel.Text = "Street 2";
            // 
            // street2TextEdit
            // 
            this.street2TextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.street2TextEdit.Name = "street2TextEdit";
            this.street2TextEdit.Size = new System.Drawing.Size(200, 20);
            this.street2TextEdit.TabIndex = 2;
            // 
            // cityTextEditLabel
            // 
            this.cityTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cityTextEditLabel.Name = "cityTextEditLabel";
            this.cityTextEditLabel.Text = "City *";
            // 
            // cityTextEdit
            // 
            this.cityTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cityTextEdit.Name = "cityTextEdit";
            this.cityTextEdit.Size = new System.Drawing.Size(200, 20);
            this.cityTextEdit.TabIndex = 3;
            // 
            // stateTextEditLabel
            // 
            this.stateTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.stateTextEditLabel.Name = "stateTextEditLabel";
            this.stateTextEditLabel.Text = "State *";
            // 
            // stateTextEdit
            // 
            this.stateTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stateTextEdit.Name = "stateTextEdit";
            this.stateTextEdit.Size = new System.Drawing.Size(200, 20);
            this.stateTextEdit.TabIndex = 4;
            // 
            // zipTextEditLabel
            // 
            this.zipTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.zipTextEditLabel.Name = "zipTextEditLabel";
            this.zipTextEditLabel.Text = "Zip *";
            // 
            // zipTextEdit
            // 
            this.zipTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zipTextEdit.Name = "zipTextEdit";
            this.zipTextEdit.Size = new System.Drawing.Size(200, 20);
            this.zipTextEdit.TabIndex = 5;
            // 
            // AddressEditForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 274);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.Name = "AddressEditForm";
            this.Text = "Address";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl typeLookUpEditLabel;
        private DevExpress.XtraEditors.LookUpEdit typeLookUpEdit;
        private DevExpress.XtraEditors.LabelControl street1TextEditLabel;
        private DevExpress.XtraEditors.TextEdit street1TextEdit;
        private DevExpress.XtraEditors.LabelControl street2TextEditLabel;
        private DevExpress.XtraEditors.TextEdit street2TextEdit;
        private DevExpress.XtraEditors.LabelControl cityTextEditLabel;
        private DevExpress.XtraEditors.TextEdit cityTextEdit;
        private DevExpress.XtraEditors.LabelControl stateTextEditLabel;
        private DevExpress.XtraEditors.TextEdit stateTextEdit;
        private DevExpress.XtraEditors.LabelControl zipTextEditLabel;
        private DevExpress.XtraEditors.TextEdit zipTextEdit;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
