namespace Reports.Shared.Controls {
    
    
    partial class DefaultDisplayControl {
        
        /// <summary> 
        ///Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent() {
            this.customLayoutControl1 = new global::CustomControls.CustomLayoutControl();
            this.buttonEdit1 = new global::DevExpress.XtraEditors.ButtonEdit();
            this.comboBoxEdit1 = new global::DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new global::DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new global::DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new global::DevExpress.XtraLayout.LayoutControlItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomizationMenu = false;
            this.customLayoutControl1.Controls.Add(this.buttonEdit1);
            this.customLayoutControl1.Controls.Add(this.comboBoxEdit1);
            this.customLayoutControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new global::System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new global::System.Drawing.Size(200, 49);
            this.customLayoutControl1.TabIndex = 0;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // buttonEdit1
            // 
            this.buttonEdit1.Location = new global::System.Drawing.Point(2, 26);
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit1.Size = new global::System.Drawing.Size(196, 20);
            this.buttonEdit1.StyleController = this.customLayoutControl1;
            this.buttonEdit1.TabIndex = 5;
            this.buttonEdit1.ButtonClick += new global::DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new global::System.Drawing.Point(2, 2);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = global::DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new global::System.Drawing.Size(196, 20);
            this.comboBoxEdit1.StyleController = this.customLayoutControl1;
            this.comboBoxEdit1.TabIndex = 4;
            this.comboBoxEdit1.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = global::DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new global::DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new global::DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new global::System.Drawing.Size(200, 49);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new global::System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new global::System.Drawing.Size(200, 24);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.buttonEdit1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new global::System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new global::System.Drawing.Size(200, 25);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new global::System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // DefaultDisplayControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "DefaultDisplayControl";
            this.Size = new global::System.Drawing.Size(200, 49);
            ((global::System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
        
        private global::System.ComponentModel.IContainer components;

        private global::CustomControls.CustomLayoutControl customLayoutControl1;
        private global::DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private global::DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private global::DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private global::DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
