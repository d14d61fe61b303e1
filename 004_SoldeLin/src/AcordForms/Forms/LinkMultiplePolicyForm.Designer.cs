using System.Windows.Forms;

namespace SoldeLin.AcordForms.Forms
{
    partial class LinkMultiplePolicyForm
    {
        private static readonly string[] Slots = { "A", "B", "C", "D", "E", "F" };
        private ComboBox[] policyComboBoxes;
        private TextBox[] insurerTextBoxes;
        private Button okButton;

        private void InitializeComponent()
        {
            TableLayoutPanel layoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(6) };
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.policyComboBoxes = new ComboBox[Slots.Length];
            this.insurerTextBoxes = new TextBox[Slots.Length];
            for (int i = 0; i < Slots.Length; i++)
            {
                this.policyComboBoxes[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "PolicyNumber", Dock = DockStyle.Fill };
                this.insurerTextBoxes[i] = new TextBox { Dock = DockStyle.Fill, MaxLength = 1 };
                layoutPanel.Controls.Add(new Label { Text = "Slot " + Slots[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                layoutPanel.Controls.Add(this.policyComboBoxes[i], 1, i);
                layoutPanel.Controls.Add(this.insurerTextBoxes[i], 2, i);
            }
            this.okButton = new Button { Text = "OK" };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(this.okButton);
            this.AcceptButton = this.okButton;
            ((Form)this).CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(layoutPanel);
            this.Controls.Add(buttons);
            this.Name = "LinkMultiplePolicyForm";
            this.Text = "Link Policies";
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
