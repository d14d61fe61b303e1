using System.Windows.Forms;

namespace SoldeLin.AcordForms.Forms
{
    partial class LinkPolicyForm
    {
        private ListBox policiesListBox;
        private Button okButton;

        private void InitializeComponent()
        {
            this.policiesListBox = new ListBox { Dock = DockStyle.Fill };
            this.okButton = new Button { Text = "OK" };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(this.okButton);
            this.AcceptButton = this.okButton;
            ((Form)this).CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size(380, 300);
            this.Controls.Add(this.policiesListBox);
            this.Controls.Add(buttons);
            this.Name = "LinkPolicyForm";
            this.Text = "Link Policy";
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
