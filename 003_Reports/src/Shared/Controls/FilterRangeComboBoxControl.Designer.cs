namespace Reports.Shared.Controls
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;

	public partial class FilterRangeComboBoxControl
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
            fProperties = new RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)fProperties).BeginInit();
            SuspendLayout();
            // 
            // fProperties
            // 
            fProperties.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            fProperties.Name = "fProperties";
            KeyDown += new System.Windows.Forms.KeyEventHandler(FilterRangeComboBoxControl_KeyDown);
            // 
            // FilterRangeComboBoxControl
            // 
            ((System.ComponentModel.ISupportInitialize)fProperties).EndInit();
            ResumeLayout(false);
        }

        private RepositoryItemComboBox fProperties;
    }
}
