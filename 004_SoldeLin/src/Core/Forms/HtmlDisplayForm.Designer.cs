namespace SoldeLin.Core.Forms
{
    partial class HtmlDisplayForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.htmlControl1 = new IMSHtml.Controls.HtmlControl();
            this.SuspendLayout();
            // 
            // htmlControl1
            // 
            this.htmlControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlControl1.IsWebBrowserContextMenuEnabled = false;
            this.htmlControl1.Location = new System.Drawing.Point(0, 0);
            this.htmlControl1.MinimumSize = new System.Drawing.Size(20, 20);
            this.htmlControl1.Name = "htmlControl1";
            this.htmlControl1.Size = new System.Drawing.Size(700, 500);
            this.htmlControl1.TabIndex = 0;
            // 
            // HtmlDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.htmlControl1);
            this.Name = "HtmlDisplayForm";
            this.Text = "HtmlDisplayForm";
            this.ResumeLayout(false);
        }

        #endregion

        private IMSHtml.Controls.HtmlControl htmlControl1;
    }
}
