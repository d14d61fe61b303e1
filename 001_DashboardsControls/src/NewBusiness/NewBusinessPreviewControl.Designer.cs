namespace Dashboards.Controls.NewBusiness {
    partial class NewBusinessPreviewControl {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
