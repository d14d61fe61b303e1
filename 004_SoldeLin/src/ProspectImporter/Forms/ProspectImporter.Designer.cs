namespace SoldeLin.ProspectImporter.Forms
{
    partial class ProspectImporter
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
            this.btnTags = new CustomControls.CustomSimpleButton();
            this.cmbCSR = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbProducer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbAgencyLocation = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnRun = new CustomControls.CustomSimpleButton();
            this.btnCancel = new CustomControls.CustomSimpleButton();
            this.txtTags = new System.Windows.Forms.TextBox();
            this.cmbSelectTemplate = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnView = new CustomControls.CustomSimpleButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnSave = new CustomControls.CustomSimpleButton();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.chkMissingColumnNames = new System.Windows.Forms.CheckBox();
            this.btnTemplate = new DevExpress.XtraEditors.DropDownButton();
            this.chkFirstRow = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCustomerLine = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTags
            // 
            this.btnTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTags.Location = new System.Drawing.Point(493, 92);
            this.btnTags.Name = "btnTags";
            this.btnTags.Size = new System.Drawing.Size(76, 22);
            this.btnTags.TabIndex = 28;
            this.btnTags.Text = "Tags...";
            this.btnTags.Click += new System.EventHandler(this.customSimpleButton1_Click);
            // 
            // cmbCSR
            // 
            this.cmbCSR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCSR.FormattingEnabled = true;
            this.cmbCSR.Location = new System.Drawing.Point(45, 55);
            this.cmbCSR.Name = "cmbCSR";
            this.cmbCSR.Size = new System.Drawing.Size(121, 21);
            this.cmbCSR.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "CSR";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Producer";
            // 
            // cmbProducer
            // 
            this.cmbProducer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbProducer.FormattingEnabled = true;
            this.cmbProducer.Location = new System.Drawing.Point(228, 55);
            this.cmbProducer.Name = "cmbProducer";
            this.cmbProducer.Size = new System.Drawing.Size(121, 21);
            this.cmbProducer.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(355, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "Agency Location";
            // 
            // cmbAgencyLocation
            // 
            this.cmbAgencyLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAgencyLocation.FormattingEnabled = true;
            this.cmbAgencyLocation.Location = new System.Drawing.Point(448, 55);
            this.cmbAgencyLocation.Name = "cmbAgencyLocation";
            this.cmbAgencyLocation.Size = new System.Drawing.Size(121, 21);
            this.cmbAgencyLocation.TabIndex = 33;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(12, 162);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(557, 333);
            this.dataGridView1.TabIndex = 35;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.Location = new System.Drawing.Point(493, 566);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(76, 22);
            this.btnRun.TabIndex = 36;
            this.btnRun.Text = "Run";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(411, 566);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 22);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtTags
            // 
            this.txtTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTags.Enabled = false;
            this.txtTags.Location = new System.Drawing.Point(231, 93);
            this.txtTags.Name = "txtTags";
            this.txtTags.Size = new System.Drawing.Size(258, 21);
            this.txtTags.TabIndex = 40;
            // 
            // cmbSelectTemplate
            // 
            this.cmbSelectTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSelectTemplate.FormattingEnabled = true;
            this.cmbSelectTemplate.Location = new System.Drawing.Point(451, 135);
            this.cmbSelectTemplate.Name = "cmbSelectTemplate";
            this.cmbSelectTemplate.Size = new System.Drawing.Size(121, 21);
            this.cmbSelectTemplate.TabIndex = 41;
            this.cmbSelectTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbSelectTemplate_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(358, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 42;
            this.label4.Text = "Select Template";
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Enabled = false;
            this.txtFile.Location = new System.Drawing.Point(175, 15);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(325, 21);
            this.txtFile.TabIndex = 43;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(13, 134);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(87, 22);
            this.btnView.TabIndex = 44;
            this.btnView.Text = "View Document";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.progressBar.Location = new System.Drawing.Point(12, 527);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(557, 23);
            this.progressBar.TabIndex = 45;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblMessage.Location = new System.Drawing.Point(13, 501);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(556, 23);
            this.lblMessage.TabIndex = 46;
            this.lblMessage.Text = "N/A";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(12, 566);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 22);
            this.btnSave.TabIndex = 47;
            this.btnSave.Text = "Save Template";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dropDownButton1.Location = new System.Drawing.Point(506, 13);
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(66, 23);
            this.dropDownButton1.TabIndex = 48;
            this.dropDownButton1.Text = "Open";
            this.dropDownButton1.Click += new System.EventHandler(this.dropDownButton1_Click);
            // 
            // chkMissingColumnNames
            // 
            this.chkMissingColumnNames.AutoSize = true;
            this.chkMissingColumnNames.Location = new System.Drawing.Point(106, 137);
            this.chkMissingColumnNames.Name = "chkMissingColumnNames";
            this.chkMissingColumnNames.Size = new System.Drawing.Size(101, 17);
            this.chkMissingColumnNames.TabIndex = 59;
            this.chkMissingColumnNames.Text = "No Header Row";
            this.chkMissingColumnNames.UseVisualStyleBackColor = true;
            this.chkMissingColumnNames.CheckedChanged += new System.EventHandler(this.chkMissingColumnNames_CheckedChanged);
            // 
            // btnTemplate
            // 
            this.btnTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplate.Location = new System.Drawing.Point(232, 134);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(120, 23);
            this.btnTemplate.TabIndex = 64;
            this.btnTemplate.Text = "External Templates";
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // chkFirstRow
            // 
            this.chkFirstRow.AutoSize = true;
            this.chkFirstRow.Location = new System.Drawing.Point(106, 120);
            this.chkFirstRow.Name = "chkFirstRow";
            this.chkFirstRow.Size = new System.Drawing.Size(120, 17);
            this.chkFirstRow.TabIndex = 65;
            this.chkFirstRow.Text = "Ignore Header Row";
            this.chkFirstRow.UseVisualStyleBackColor = true;
            this.chkFirstRow.CheckedChanged += new System.EventHandler(this.chkFirstRow_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 67;
            this.label5.Text = "Customer Line";
            // 
            // cmbCustomerLine
            // 
            this.cmbCustomerLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCustomerLine.FormattingEnabled = true;
            this.cmbCustomerLine.Location = new System.Drawing.Point(91, 92);
            this.cmbCustomerLine.Name = "cmbCustomerLine";
            this.cmbCustomerLine.Size = new System.Drawing.Size(121, 21);
            this.cmbCustomerLine.TabIndex = 66;
            this.cmbCustomerLine.SelectedIndexChanged += new System.EventHandler(this.cmbCustomerLine_SelectedIndexChanged);
            // 
            // ProspectImporter
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 599);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbCustomerLine);
            this.Controls.Add(this.chkFirstRow);
            this.Controls.Add(this.btnTemplate);
            this.Controls.Add(this.chkMissingColumnNames);
            this.Controls.Add(this.dropDownButton1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbSelectTemplate);
            this.Controls.Add(this.txtTags);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbAgencyLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbProducer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCSR);
            this.Controls.Add(this.btnTags);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(594, 631);
            this.Name = "ProspectImporter";
            this.Text = "Prospect Importer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProspectImporter_FormClosing);
            this.Load += new System.EventHandler(this.ProspectImporter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomControls.CustomSimpleButton btnTags;
        private System.Windows.Forms.ComboBox cmbCSR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbProducer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbAgencyLocation;
        private System.Windows.Forms.DataGridView dataGridView1;
        private CustomControls.CustomSimpleButton btnRun;
        private CustomControls.CustomSimpleButton btnCancel;
        private System.Windows.Forms.TextBox txtTags;
        private System.Windows.Forms.ComboBox cmbSelectTemplate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFile;
        private CustomControls.CustomSimpleButton btnView;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblMessage;
        private CustomControls.CustomSimpleButton btnSave;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private System.Windows.Forms.CheckBox chkMissingColumnNames;
        private DevExpress.XtraEditors.DropDownButton btnTemplate;
        private System.Windows.Forms.CheckBox chkFirstRow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbCustomerLine;
    }
}
