using System.Windows.Forms;

namespace SoldeLin.AcordForms.Forms
{
    partial class HolderSelectForm
    {
        private CheckedListBox holdersListBox;

        private void InitializeComponent()
        {
            this.holdersListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "DisplayName" };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            this.AcceptButton = okButton;
            ((Form)this).CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.holdersListBox);
            this.Controls.Add(buttons);
            this.Name = "HolderSelectForm";
            this.Text = "Select Holders";
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
