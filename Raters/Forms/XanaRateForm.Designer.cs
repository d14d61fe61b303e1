namespace Raters.Forms
{
    partial class XanaRateForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label insuranceLineComboBoxEditLabel;
        private DevExpress.XtraEditors.TextEdit insuranceLineComboBoxEdit;
        private System.Windows.Forms.Label ratingStateTextEditLabel;
        private DevExpress.XtraEditors.TextEdit ratingStateTextEdit;
        private System.Windows.Forms.Label effectiveDateEditLabel;
        private DevExpress.XtraEditors.DateEdit effectiveDateEdit;
        private System.Windows.Forms.Label termTextEditLabel;
        private DevExpress.XtraEditors.TextEdit termTextEdit;
        private DevExpress.XtraEditors.SimpleButton resultsButton;
        private CustomControls.OkCancelControl okCancelControl;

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
            this.insuranceLineComboBoxEditLabel = new System.Windows.Forms.Label();
            this.insuranceLineComboBoxEdit = new DevExpress.XtraEditors.TextEdit();
            this.ratingStateTextEditLabel = new System.Windows.Forms.Label();
            this.ratingStateTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.effectiveDateEditLabel = new System.Windows.Forms.Label();
            this.effectiveDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.termTextEditLabel = new System.Windows.Forms.Label();
            this.termTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.resultsButton = new DevExpress.XtraEditors.SimpleButton();
            this.okCancelControl = new CustomControls.OkCancelControl();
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
            this.layoutPanel.RowCount = 6;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // insuranceLineComboBoxEdit
            // 
            this.insuranceLineComboBoxEditLabel.AutoSize = true;
            this.insuranceLineComboBoxEditLabel.Text = "Insurance Line";
            this.insuranceLineComboBoxEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.insuranceLineComboBoxEdit.Name = "insuranceLineComboBoxEdit";
            this.insuranceLineComboBoxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.insuranceLineComboBoxEditLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.insuranceLineComboBoxEdit, 1, 0);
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
            // resultsButton
            // 
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsButton.Height = 24;
            this.layoutPanel.Controls.Add(this.resultsButton, 0, 4);
            this.layoutPanel.SetColumnSpan(this.resultsButton, 2);
            // 
            // okCancelControl
            // 
            this.okCancelControl.Name = "okCancelControl";
            this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Controls.Add(this.okCancelControl, 0, 5);
            this.layoutPanel.SetColumnSpan(this.okCancelControl, 2);
            // 
            // XanaRateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(380, 270);
            this.Controls.Add(this.layoutPanel);
            this.Name = "XanaRateForm";
            this.Text = "XanaRateForm";
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
