namespace SoldeLin.Quotes.Controls
{
    partial class QuoteEditControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label raterCodeTextEditLabel;
        private DevExpress.XtraEditors.TextEdit raterCodeTextEdit;
        private System.Windows.Forms.Label ratingStateTextEditLabel;
        private DevExpress.XtraEditors.TextEdit ratingStateTextEdit;
        private System.Windows.Forms.Label effectiveDateEditLabel;
        private DevExpress.XtraEditors.DateEdit effectiveDateEdit;
        private System.Windows.Forms.Label termTextEditLabel;
        private DevExpress.XtraEditors.TextEdit termTextEdit;
        private System.Windows.Forms.Label paymentOptionTextEditLabel;
        private DevExpress.XtraEditors.TextEdit paymentOptionTextEdit;
        private System.Windows.Forms.Label transactionTypeTextEditLabel;
        private DevExpress.XtraEditors.TextEdit transactionTypeTextEdit;
        private System.Windows.Forms.Label leadSourceTextEditLabel;
        private DevExpress.XtraEditors.TextEdit leadSourceTextEdit;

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
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.raterCodeTextEditLabel = new System.Windows.Forms.Label();
            this.raterCodeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ratingStateTextEditLabel = new System.Windows.Forms.Label();
            this.ratingStateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.effectiveDateEditLabel = new System.Windows.Forms.Label();
            this.effectiveDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.termTextEditLabel = new System.Windows.Forms.Label();
            this.termTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.paymentOptionTextEditLabel = new System.Windows.Forms.Label();
            this.paymentOptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.transactionTypeTextEditLabel = new System.Windows.Forms.Label();
            this.transactionTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.leadSourceTextEditLabel = new System.Windows.Forms.Label();
            this.leadSourceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 2;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.layoutPanel.RowCount = 7;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // raterCodeTextEdit
            // 
            this.raterCodeTextEditLabel.AutoSize = true;
            this.raterCodeTextEditLabel.Text = "Rater";
            this.raterCodeTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.raterCodeTextEdit.Name = "raterCodeTextEdit";
            this.raterCodeTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.raterCodeTextEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.raterCodeTextEdit, 1, 0);
            // 
            // ratingStateTextEdit
            // 
            this.ratingStateTextEditLabel.AutoSize = true;
            this.ratingStateTextEditLabel.Text = "Rating State";
            this.ratingStateTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ratingStateTextEdit.Name = "ratingStateTextEdit";
            this.ratingStateTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.ratingStateTextEditLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.ratingStateTextEdit, 1, 1);
            // 
            // effectiveDateEdit
            // 
            this.effectiveDateEditLabel.AutoSize = true;
            this.effectiveDateEditLabel.Text = "Effective Date";
            this.effectiveDateEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.effectiveDateEdit.Name = "effectiveDateEdit";
            this.effectiveDateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.effectiveDateEditLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.effectiveDateEdit, 1, 2);
            // 
            // termTextEdit
            // 
            this.termTextEditLabel.AutoSize = true;
            this.termTextEditLabel.Text = "Term";
            this.termTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.termTextEdit.Name = "termTextEdit";
            this.termTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.termTextEditLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.termTextEdit, 1, 3);
            // 
            // paymentOptionTextEdit
            // 
            this.paymentOptionTextEditLabel.AutoSize = true;
            this.paymentOptionTextEditLabel.Text = "Payment Option";
            this.paymentOptionTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.paymentOptionTextEdit.Name = "paymentOptionTextEdit";
            this.paymentOptionTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.paymentOptionTextEditLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.paymentOptionTextEdit, 1, 4);
            // 
            // transactionTypeTextEdit
            // 
            this.transactionTypeTextEditLabel.AutoSize = true;
            this.transactionTypeTextEditLabel.Text = "Transaction";
            this.transactionTypeTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.transactionTypeTextEdit.Name = "transactionTypeTextEdit";
            this.transactionTypeTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.transactionTypeTextEditLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.transactionTypeTextEdit, 1, 5);
            // 
            // leadSourceTextEdit
            // 
            this.leadSourceTextEditLabel.AutoSize = true;
            this.leadSourceTextEditLabel.Text = "Lead Source";
            this.leadSourceTextEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.leadSourceTextEdit.Name = "leadSourceTextEdit";
            this.leadSourceTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.leadSourceTextEditLabel, 0, 6);
            this.layoutPanel.Controls.Add(this.leadSourceTextEdit, 1, 6);
            // 
            // QuoteEditControl
            // 
            this.Controls.Add(this.layoutPanel);
            this.Name = "QuoteEditControl";
            this.Size = new System.Drawing.Size(560, 290);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
