namespace SoldeLin.Quotes.Forms {
    partial class QuoteLineTransactionResultsForm {
        private System.ComponentModel.IContainer components = null;
        private SoldeLin.Quotes.Controls.QuoteLineTransactionResultsDesktopControl quoteLineTransactionResultsDesktopControl1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.quoteLineTransactionResultsDesktopControl1 = new SoldeLin.Quotes.Controls.QuoteLineTransactionResultsDesktopControl();
            this.SuspendLayout();
            // 
            // quoteLineTransactionResultsDesktopControl1
            // 
            this.quoteLineTransactionResultsDesktopControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quoteLineTransactionResultsDesktopControl1.Location = new System.Drawing.Point(0, 0);
            this.quoteLineTransactionResultsDesktopControl1.Name = "quoteLineTransactionResultsDesktopControl1";
            this.quoteLineTransactionResultsDesktopControl1.ParentUID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.quoteLineTransactionResultsDesktopControl1.Size = new System.Drawing.Size(800, 450);
            this.quoteLineTransactionResultsDesktopControl1.TabIndex = 0;
            // 
            // QuoteLineTransactionResultsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.quoteLineTransactionResultsDesktopControl1);
            this.Name = "QuoteLineTransactionResultsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QuoteLineTransactionResultsForm";
            this.ResumeLayout(false);
        }
    }
}
