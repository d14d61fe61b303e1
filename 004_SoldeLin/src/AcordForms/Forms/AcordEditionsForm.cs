using System.Collections.Generic;
using System.Linq;
using CustomControls;
using Entities;
using Proxies;

namespace SoldeLin.AcordForms.Forms
{
    /// <summary>
    /// Picks an ACORD edition (form, edition date, state); Selected is null when cancelled.
    /// </summary>
    public partial class AcordEditionsForm : FMCForm
    {
        public AcordEditionsForm()
        {
            InitializeComponent();
        }

        public AcordEdition Selected { get; private set; }

        public void ShowForms()
        {
            Show(ProxyManager.ThinDataServiceProxy.GetAcordEditions());
        }

        /// <summary>Offers the editions set up as the given form number.</summary>
        public void ShowFormsByFormNumber(int formNumber)
        {
            Show(ProxyManager.ThinDataServiceProxy.GetAcordEditions().Where(e => e.SetupFormNumber == formNumber).ToList());
        }

        private void Show(List<AcordEdition> editions)
        {
            editionsListBox.DataSource = editions;
            editionsListBox.DisplayMember = "Description";
            Selected = ShowDialog(false) == System.Windows.Forms.DialogResult.OK ? editionsListBox.SelectedItem as AcordEdition : null;
        }
    }
}
