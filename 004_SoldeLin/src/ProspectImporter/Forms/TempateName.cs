/*
 * Dialog asking for a template name: OK closes it only when text is entered, and callers read the
 * trimmed name back through TemplateName.
 */
using System;
using System.Windows.Forms;
using CustomControls;

namespace SoldeLin.ProspectImporter.Forms
{
    /// <summary>
    /// Asks for the name of a template; OK needs a name.
    /// </summary>
    public partial class TempateName : FMCForm
    {
        public TempateName()
        {
            InitializeComponent();
        }

        public string TemplateName
        {
            get { return txtName.Text.Trim(); }
            set { txtName.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is refused here, so an OK result never yields an empty
            // TemplateName.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                MessageBox.Show("You must enter a name for the template.", "Template Name");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
