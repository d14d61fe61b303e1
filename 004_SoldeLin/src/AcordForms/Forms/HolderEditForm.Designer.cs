using System.Windows.Forms;

namespace SoldeLin.AcordForms.Forms
{
    partial class HolderEditForm
    {
        private TableLayoutPanel layoutPanel;
        private TextBox nameTextBox, street1TextBox, street2TextBox, cityTextBox, stateTextBox, zipTextBox, emailTextBox, faxTextBox, descriptionTextBox;
        private CheckBox appendCheckBox;
        private GroupBox slotsGroupBox;
        private Button okButton, cancelButton;

        private void InitializeComponent()
        {
            this.layoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6), AutoScroll = true };
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.nameTextBox = new TextBox();
            this.street1TextBox = new TextBox();
            this.street2TextBox = new TextBox();
            this.cityTextBox = new TextBox();
            this.stateTextBox = new TextBox();
            this.zipTextBox = new TextBox();
            this.emailTextBox = new TextBox();
            this.faxTextBox = new TextBox();
            this.descriptionTextBox = new TextBox { Multiline = true, Height = 70, ScrollBars = ScrollBars.Vertical };
            this.appendCheckBox = new CheckBox { Text = "Append to the form's description of operations", AutoSize = true };
            this.slotsGroupBox = new GroupBox { Text = "Additional insured / subrogation waived (per policy slot)", Height = 80, Dock = DockStyle.Bottom };
            this.okButton = new Button { Text = "OK" };
            this.cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            string[] labels = { "Name", "Street", "Street 2", "City", "State", "Zip", "E-mail", "Fax", "Description of operations", "" };
            Control[] editors = { nameTextBox, street1TextBox, street2TextBox, cityTextBox, stateTextBox, zipTextBox, emailTextBox, faxTextBox, descriptionTextBox, appendCheckBox };
            for (int i = 0; i < editors.Length; i++)
            {
                editors[i].Dock = DockStyle.Fill;
                this.layoutPanel.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                this.layoutPanel.Controls.Add(editors[i], 1, i);
            }
            string[] slots = { "A", "B", "C", "D", "E", "F" };
            for (int i = 0; i < slots.Length; i++)
            {
                this.slotsGroupBox.Controls.Add(new CheckBox { Text = slots[i] + " insured", Tag = "IsAdditionalInsured" + slots[i], ThreeState = true, Left = 8 + i * 78, Top = 20, Width = 76 });
                this.slotsGroupBox.Controls.Add(new CheckBox { Text = slots[i] + " waived", Tag = "IsSubrogationWaived" + slots[i], ThreeState = true, Left = 8 + i * 78, Top = 48, Width = 76 });
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(this.cancelButton);
            buttons.Controls.Add(this.okButton);
            this.AcceptButton = this.okButton;
            ((Form)this).CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(500, 520);
            this.Controls.Add(this.layoutPanel);
            this.Controls.Add(this.slotsGroupBox);
            this.Controls.Add(buttons);
            this.Name = "HolderEditForm";
            this.Text = "Holder";
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
