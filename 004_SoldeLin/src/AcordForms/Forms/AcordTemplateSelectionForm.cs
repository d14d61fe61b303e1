using System;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.AcordForms.Classes;

namespace SoldeLin.AcordForms.Forms
{
    /// <summary>
    /// The ACORD template desktop: the agency's templates, a new form from one for the customer,
    /// and new or edited templates.
    /// </summary>
    public partial class AcordTemplateSelectionForm : FMCForm
    {
        private Guid _customerUID;
        private Common.Constants.RefreshCallbackDelegate _refreshMethod;

        public AcordTemplateSelectionForm()
        {
            InitializeComponent();
            newFromTemplateButton.Click += (s, e) => Open(t => FormManager.NewAcordFormFromTemplate(_customerUID, t.UID, _refreshMethod));
            editTemplateButton.Click += (s, e) => Open(t => FormManager.EditAcordForm(t.UID, null));
            newTemplateButton.Click += (s, e) =>
            {
                FormManager.NewAcordFormTemplate();
                DialogResult = DialogResult.OK;
            };
        }

        public void Display(Guid customerUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            _customerUID = customerUID;
            _refreshMethod = refreshMethod;
            templatesListBox.DataSource = ProxyManager.ThinDataServiceProxy.GetAcordTemplates();
            templatesListBox.DisplayMember = "AlternateDescription";
            newFromTemplateButton.Enabled = customerUID != Guid.Empty;
        }

        private void Open(Func<AcordForm, bool> open)
        {
            if (templatesListBox.SelectedItem is AcordForm template && open(template))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
