namespace CustomControls
{
    partial class FormManagerControl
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
            this.formsListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // formsListBox
            // 
            this.formsListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.formsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formsListBox.IntegralHeight = false;
            this.formsListBox.Location = new System.Drawing.Point(0, 0);
            this.formsListBox.Name = "formsListBox";
            this.formsListBox.Size = new System.Drawing.Size(200, 150);
            this.formsListBox.TabIndex = 0;
            this.formsListBox.DoubleClick += new System.EventHandler(this.formsListBox_DoubleClick);
            // 
            // FormManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.formsListBox);
            this.Name = "FormManagerControl";
            this.Size = new System.Drawing.Size(200, 150);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox formsListBox;
    }
}
