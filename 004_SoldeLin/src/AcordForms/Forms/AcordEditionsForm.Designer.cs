using System.Windows.Forms;

namespace SoldeLin.AcordForms.Forms
{
    partial class AcordEditionsForm
    {
        private ListBox editionsListBox;

        private void InitializeComponent()
        {
            this.editionsListBox = new ListBox { Dock = DockStyle.Fill };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            this.editionsListBox.DoubleClick += (s, e) => this.DialogResult = DialogResult.OK;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            this.AcceptButton = okButton;
            ((Form)this).CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.editionsListBox);
            this.Controls.Add(buttons);
            this.Name = "AcordEditionsForm";
            this.Text = "ACORD Forms";
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
