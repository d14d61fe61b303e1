using System.Windows.Forms;

namespace SoldeLin.AcordForms.Forms
{
    partial class AcordTemplateSelectionForm
    {
        private ListBox templatesListBox;
        private Button newFromTemplateButton, editTemplateButton, newTemplateButton;

        private void InitializeComponent()
        {
            this.templatesListBox = new ListBox { Dock = DockStyle.Fill };
            this.newFromTemplateButton = new Button { Text = "New Form", Width = 100 };
            this.editTemplateButton = new Button { Text = "Edit Template", Width = 100 };
            this.newTemplateButton = new Button { Text = "New Template", Width = 100 };
            Button closeButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(closeButton);
            buttons.Controls.Add(this.newTemplateButton);
            buttons.Controls.Add(this.editTemplateButton);
            buttons.Controls.Add(this.newFromTemplateButton);
            ((Form)this).CancelButton = closeButton;
            this.ClientSize = new System.Drawing.Size(460, 340);
            this.Controls.Add(this.templatesListBox);
            this.Controls.Add(buttons);
            this.Name = "AcordTemplateSelectionForm";
            this.Text = "ACORD Templates";
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
