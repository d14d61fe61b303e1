/*
 * A Windows Forms edit window for a policy transaction. It creates a PolicyEditPresenter, passing
 * itself as the IPolicyEditView, and hands saving, cancelling, installment work and customer
 * updates to it. SetBindings ties the editors and grids to the presenter's current transaction,
 * its term and its policy. The Set, Update and Reset methods let the presenter lock fields, show
 * or hide parts and reload the installments grid. The vehicle buttons call the risks' FormManager
 * directly, using the risk types last passed to UpdateRiskState, and then refresh the risks grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Entities.Constants;
using Entities.Risks;
using Proxies;
using SoldeLin.Policies.Classes;
using SoldeLin.Policies.Interfaces;

namespace SoldeLin.Policies.Forms
{
    /// <summary>
    /// Edit window of a policy transaction: the policy, its term, producers, installments and
    /// risks.
    /// </summary>
    public partial class PolicyEditForm : BaseEditForm, IPolicyEditView
    {
        /// <summary>
        /// Holds the risk types from the last UpdateRiskState call. It starts empty, so NewVehicle
        /// returns without doing anything until the presenter has supplied types.
        /// </summary>
        private List<RiskType> _riskTypes = new List<RiskType>();

        public PolicyEditForm()
        {
            InitializeComponent();
            // The presenter and every handler are made only at run time. Inside the designer none
            // exist, so the PolicyEditPresenter property is null there.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new PolicyEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
                // Buttons are created in code and appended to flow panels, so they appear in the
                // order they are added here.
                AddButton(installmentsButtonPanel, "Generate Installments", (s, e) => PolicyEditPresenter.GenerateInstallments());
                AddButton(installmentsButtonPanel, "Spread Unallocated", (s, e) => PolicyEditPresenter.SpreadUnallocatedOverRemainingInstallments());
                AddButton(risksButtonPanel, "New Vehicle", (s, e) => NewVehicle());
                AddButton(risksButtonPanel, "Edit Vehicle", (s, e) => EditVehicle());
                selectPolicyCustomerControl.CustomerChanged += (s, e) => CustomerChosen();
            }
        }

        /// <summary>
        /// Typed view of the base Presenter. The "as" cast gives null when no PolicyEditPresenter
        /// was created, as in the designer.
        /// </summary>
        public PolicyEditPresenter PolicyEditPresenter
        {
            get { return Presenter as PolicyEditPresenter; }
        }

        /// <summary>
        /// Makes an auto-sized button, wires the given handler to its Click event and appends the
        /// button to the panel.
        /// </summary>
        private static void AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            var button = new DevExpress.XtraEditors.SimpleButton { Text = text, AutoSize = true };
            button.Click += click;
            panel.Controls.Add(button);
        }

        /// <summary>
        /// A customer picked for a downloaded policy that had none takes over the policy.
        /// </summary>
        private void CustomerChosen()
        {
            // Reads the customer back from the policy, which SetBindings gave to the customer
            // control as its DataSource. Nothing is sent to the presenter while that control is
            // hidden or while the policy has no customer.
            Customer customer = PolicyEditPresenter.Transaction.PolicyTerm.Policy.Customer;
            if (selectPolicyCustomerControl.Visible && customer != null)
            {
                PolicyEditPresenter.UpdateCustomerInfo(customer.UID);
            }
        }

        public void New(PolicyTransactionType policyTransactionType, Guid customerUID)
        {
            PolicyEditPresenter.New(policyTransactionType, customerUID);
        }

        /// <summary>
        /// Passes back the presenter's result unchanged.
        /// </summary>
        public bool NewFromAL3(Guid al3TransactionUID, Guid? linkedToPolicyUID, Guid? customerUID)
        {
            return PolicyEditPresenter.NewFromAL3(al3TransactionUID, linkedToPolicyUID, customerUID);
        }

        public void Edit(Guid policyUID)
        {
            // Uses the base form's default edit path rather than a presenter method of its own.
            DefaultEdit(policyUID);
        }

        public void EditTerm(Guid policyTermUID)
        {
            PolicyEditPresenter.EditTerm(policyTermUID);
        }

        /// <summary>
        /// Rebinds the editors to whatever transaction the presenter holds now. The old bindings of
        /// the layout panel's controls are cleared first, because Windows Forms refuses a second
        /// binding to the same property of a control.
        /// </summary>
        public override void SetBindings()
        {
            var transaction = PolicyEditPresenter.Transaction;
            var term = transaction.PolicyTerm;
            // The line lookup shows each line's DisplayName and writes its UID into the policy's
            // PolicyLineUID.
            lineLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetPolicyLines(true);
            lineLookUpEdit.Properties.DisplayMember = "DisplayName";
            lineLookUpEdit.Properties.ValueMember = "UID";

            foreach (Control control in layoutPanel.Controls)
            {
                control.DataBindings.Clear();
            }
            // OnPropertyChanged writes every keystroke or pick straight into the entity, not only
            // when the editor is validated.
            policyNumberTextEdit.DataBindings.Add("EditValue", term.Policy, "PolicyNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            lineLookUpEdit.DataBindings.Add("EditValue", term.Policy, "PolicyLineUID", true, DataSourceUpdateMode.OnPropertyChanged);
            effectiveDateEdit.DataBindings.Add("EditValue", term, "EffectiveDate", true, DataSourceUpdateMode.OnPropertyChanged);
            expirationDateEdit.DataBindings.Add("EditValue", term, "ExpirationDate", true, DataSourceUpdateMode.OnPropertyChanged);
            // The box shows the expiration the term works out from a new effective date (Mono's bindings pass no PropertyChanged of their source to the control).
            ((System.ComponentModel.INotifyPropertyChanged)term).PropertyChanged += (sender, e) => { if (e.PropertyName == "ExpirationDate") expirationDateEdit.DataBindings["EditValue"].ReadValue(); };
            premiumSpinEdit.DataBindings.Add("EditValue", term, "FullTermPremium", true, DataSourceUpdateMode.OnPropertyChanged);
            installmentsSpinEdit.DataBindings.Add("EditValue", term, "NumberOfInstallments", true, DataSourceUpdateMode.OnPropertyChanged);
            downPaymentSpinEdit.DataBindings.Add("EditValue", term, "DownPayment", true, DataSourceUpdateMode.OnPropertyChanged);
            selectPolicyCustomerControl.DataSource = term.Policy;

            producerRepositoryItemLookUpEdit.DataSource = ProxyManager.ThinDataServiceProxy.GetProducers(false);
            riskTypeRepositoryItemLookUpEdit.DataSource = SystemShared.SystemTypes.RiskTypes;
            producersGridControl.DataSource = PolicyEditPresenter.Producers;
            // Installments go through ResetInstallmentBindings, so the presenter can reload just
            // that grid later.
            ResetInstallmentBindings();
            risksGridControl.DataSource = term.Risks;
        }

        public void SetEnabledByTransactionType(PolicyTransactionType transactionType)
        {
            // Only a starting transaction sets the policy number and line; the others keep them.
            bool starting = transactionType == PolicyTransactionType.NewBusiness || transactionType == PolicyTransactionType.Binder
                || transactionType == PolicyTransactionType.Renewal || transactionType == PolicyTransactionType.Rewrite
                || transactionType == PolicyTransactionType.Synchronization;
            policyNumberTextEdit.Enabled = starting;
            lineLookUpEdit.Enabled = starting;
            // The effective date follows the same rule as the number and line.
            effectiveDateEdit.Enabled = starting;
        }

        public void SetCustomerGroupVisibility(bool show)
        {
            selectPolicyCustomerControl.Visible = show;
        }

        public void ResetInstallmentBindings()
        {
            // ToList gives the grid a copy. Later changes to the term's installments stay hidden
            // until this method runs again.
            installmentsGridControl.DataSource = PolicyEditPresenter.Transaction.PolicyTerm.PolicyTermInstallments.ToList();
        }

        public void UpdateCoverageState(bool visible)
        {
            coveragesGridControl.Visible = visible;
        }

        public void UpdateRiskState(List<RiskType> riskTypes)
        {
            _riskTypes = riskTypes;
            // The vehicle buttons are enabled only when at least one given type has code 5CAR or
            // 5VEH. An empty list disables them.
            risksButtonPanel.Enabled = riskTypes.Any(r => r.Code == "5CAR" || r.Code == "5VEH");
        }

        private void NewVehicle()
        {
            // Uses the first matching type in list order. If no type matches, no vehicle is
            // created.
            var riskType = _riskTypes.FirstOrDefault(r => r.Code == "5CAR" || r.Code == "5VEH");
            if (riskType == null)
                return;
            Risks.Classes.FormManager.NewVehicle(PolicyEditPresenter.Transaction.PolicyTerm, null, riskType.Code, null);
            // Refreshes the grid, whose source is the term's Risks, so that a vehicle the form
            // manager added is shown.
            risksGridControl.RefreshDataSource();
        }

        private void EditVehicle()
        {
            var risk = (risksGridControl.MainView as DevExpress.XtraGrid.Views.Grid.GridView).GetFocusedRow() as Risk;
            // If no row is focused, or the focused row is not a Risk, no edit window opens.
            if (risk == null)
                return;
            Risks.Classes.FormManager.EditVehicle(risk, null);
            risksGridControl.RefreshDataSource();
        }
    }
}
