/*
 * Edit window of one X-date. The presenter built in the constructor holds the ExDate and takes the
 * Save and Cancel clicks. SetBindings fills the line, carrier and producer lists from the thin
 * data service and ties each editor to an ExDate property.
 */
using System.Windows.Forms;
using CustomControls;
using Proxies;
using SoldeLin.Policies.Classes;

namespace SoldeLin.Policies.Forms
{
    /// <summary>
    /// Edit window of an X-date (a prospect's expiration date held elsewhere).
    /// </summary>
    public partial class ExDateEditForm : BaseEditForm
    {
        public ExDateEditForm()
        {
            InitializeComponent();
            // Skipped in the designer so that no presenter or service calls run at design time.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new ExDateEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
            }
        }

        /// <summary>
        /// Null when Presenter is not an ExDateEditPresenter.
        /// </summary>
        private ExDateEditPresenter ExDateEditPresenter
        {
            get { return Presenter as ExDateEditPresenter; }
        }

        public override void SetBindings()
        {
            lineLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetPolicyLines(true);
            lineLookUpEdit.Properties.DisplayMember = "DisplayName";
            // ValueMember UID makes each lookup's EditValue a UID, matching the PolicyLineUID,
            // CarrierUID and ProducerUID properties bound below.
            lineLookUpEdit.Properties.ValueMember = "UID";
            carrierLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetCarriersView(true);
            carrierLookUpEdit.Properties.DisplayMember = "DisplayName";
            carrierLookUpEdit.Properties.ValueMember = "UID";
            producerLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetProducers(true);
            producerLookUpEdit.Properties.DisplayMember = "DisplayName";
            producerLookUpEdit.Properties.ValueMember = "UID";

            var exDate = ExDateEditPresenter.ExDate;
            // Cleared first because adding a second binding to the same EditValue property throws,
            // so SetBindings can be called more than once.
            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            // OnPropertyChanged writes each change into the ExDate as it is edited, not only when
            // the editor is left.
            exDateEdit.DataBindings.Add("EditValue", exDate, "ExpirationDate", true, DataSourceUpdateMode.OnPropertyChanged);
            lineLookUpEdit.DataBindings.Add("EditValue", exDate, "PolicyLineUID", true, DataSourceUpdateMode.OnPropertyChanged);
            carrierLookUpEdit.DataBindings.Add("EditValue", exDate, "CarrierUID", true, DataSourceUpdateMode.OnPropertyChanged);
            premiumSpinEdit.DataBindings.Add("EditValue", exDate, "Premium", true, DataSourceUpdateMode.OnPropertyChanged);
            producerLookUpEdit.DataBindings.Add("EditValue", exDate, "ProducerUID", true, DataSourceUpdateMode.OnPropertyChanged);
            commentsMemoEdit.DataBindings.Add("EditValue", exDate, "Comments", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
