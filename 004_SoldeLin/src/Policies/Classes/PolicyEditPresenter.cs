/*
 * Creates, loads, shows and saves a policy transaction for an IPolicyEditView. The edited
 * transaction sits in the base class's _entity and is read as Transaction, from which the term,
 * policy and customer are reached. Producers is a separate working list, filled from the term or
 * the customer whenever the view is refreshed and merged back into the term just before the
 * service save. Every way a transaction arrives (New, NewOnTerm, NewFromAL3 or a load) sets
 * _entity first and then calls UpdateView, which fills Producers and wires the term and policy
 * change events that later calls rely on. Saving runs an overlap check, the producer merge, the
 * service save, triggers, a background policy refresh, a broadcast and a customer status prompt,
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Entities.Classes;
using Entities.Risks;
using SoldeLin.Core.Classes;
using SoldeLin.Core.Shared;
using SoldeLin.Customers.Forms;
using SoldeLin.Policies.Interfaces;
using SystemShared;

namespace SoldeLin.Policies.Classes
{
    /// <summary>
    /// SaveMethod and SelectMethod hold the save and load routines handed to the base presenter;
    /// EditTerm swaps the load routine from policy lookup to term lookup.
    /// </summary>
    public class PolicyEditPresenter : BaseEditPresenter
    {
        #region Properties

        /// <summary>
        /// Reads through Transaction, so it has a value only once a transaction has been set or
        /// loaded.
        /// </summary>
        public Guid PolicyUID
        {
            get { return Transaction.PolicyTerm.PolicyUID; }
        }

        /// <summary>
        /// Cast with as: it yields null if _view is not an IPolicyEditView, and the constructor
        /// always stores one.
        /// </summary>
        private IPolicyEditView PolicyEditView
        {
            get { return _view as IPolicyEditView; }
            set { _view = value; }
        }

        /// <summary>
        /// Working copies of the term's producers, edited apart from the term and merged into
        /// PolicyTermProducers by ProducerUID on save.
        /// </summary>
        public List<PolicyTermProducer> Producers { get; set; }

        /// <summary>
        /// By default a load treats its UID as a policy UID and fetches the policy's latest
        /// transaction.
        /// </summary>
        public PolicyEditPresenter(IPolicyEditView view)
        {
            _view = view;
            SplashScreenManager = UpdateManager.SplashScreenManager;
            Producers = new List<PolicyTermProducer>();
            SaveMethod = SavePolicyTransaction;
            SelectMethod = GetLatestPolicyTransaction;
        }

        private object GetLatestPolicyTransaction(Guid policyUID)
        {
            return Proxies.ProxyManager.ThinDataServiceProxy.GetLatestPolicyTransaction(policyUID);
        }

        /// <summary>
        /// Loads by term UID instead; NewOnTerm and EditTerm use it to reach a term and its policy.
        /// </summary>
        private object GetPolicyTermTransaction(Guid policyTermUID)
        {
            return Proxies.ProxyManager.ThinDataServiceProxy.GetPolicyTermTransaction(policyTermUID);
        }

        /// <summary>
        /// New business and binders are a new policy for the customer (the UID), with one term
        /// starting today. Every other type goes on the policy term the UID names (as the display's
        /// term audit link hands it): a renewal as the term's next term, the others as a transaction
        /// of the term.
        /// </summary>
        public void New(Entities.Constants.PolicyTransactionType transactionType, Guid uid)
        {
            if (transactionType != Entities.Constants.PolicyTransactionType.NewBusiness && transactionType != Entities.Constants.PolicyTransactionType.Binder)
            {
                NewOnTerm(transactionType, uid);
                return;
            }
            // The term's end date is derived from TermLength, so a fresh policy runs from today to
            // twelve months on.
            var policy = new Policy { UID = Guid.NewGuid(), TermLength = 12, Active = true };
            var term = new PolicyTerm { UID = Guid.NewGuid(), PolicyUID = policy.UID, BillingMethod = "D", BillingCycle = "M" };
            policy.PolicyTerms.Add(term);
            term.EffectiveDate = DateTime.Today;
            term.ExpirationDate = DateTime.Today.AddMonths(policy.TermLength);
            // The stored type is a code string, found by TransactionCode from the enum value.
            var transaction = new PolicyTransaction { UID = Guid.NewGuid(), PolicyTermUID = term.UID, EffectiveDate = DateTime.Today, TransactionType = TransactionCode(transactionType) };
            term.PolicyTransactions.Add(transaction);

            // _entity must be set before UpdateCustomerInfo, which writes the customer onto
            // Transaction's policy.
            _entity = transaction;
            // Here uid is a customer UID; if no customer is found the policy stays without one and
            // the caption shows "Unassigned".
            UpdateCustomerInfo(uid);
            DataState = CustomControls.Constants.DataState.New;
            UpdateView("New");
        }

        /// <summary>
        /// A transaction within the term is effective today, or when the term starts if that is later.
        /// </summary>
        private void NewOnTerm(Entities.Constants.PolicyTransactionType transactionType, Guid policyTermUID)
        {
            // The term is reached through one of its transactions, which also brings its policy
            // for TermLength and PolicyTerms.
            PolicyTerm term = ((PolicyTransaction)GetPolicyTermTransaction(policyTermUID)).PolicyTerm;
            if (transactionType == Entities.Constants.PolicyTransactionType.Renewal)
            {
                // Billing settings carry over from the term being renewed, and the new term is
                // added to the same policy.
                var renewal = new PolicyTerm { UID = Guid.NewGuid(), PolicyUID = term.PolicyUID, BillingMethod = term.BillingMethod, BillingCycle = term.BillingCycle };
                term.Policy.PolicyTerms.Add(renewal);
                // The renewal starts on the old term's expiration date and lasts TermLength
                // months, so a 12-month policy's term ending on day X renews to X plus 12 months.
                renewal.EffectiveDate = term.ExpirationDate;
                renewal.ExpirationDate = term.ExpirationDate.AddMonths(term.Policy.TermLength);
                // The renewal starts from the term's producers and risks (vehicles with their drivers), as new rows of its own.
                foreach (PolicyTermProducer producer in term.PolicyTermProducers)
                    renewal.PolicyTermProducers.Add(new PolicyTermProducer { ProducerUID = producer.ProducerUID, SplitPercent = producer.SplitPercent, Rate = producer.Rate, RateType = producer.RateType, OverrideRate = producer.OverrideRate });
                foreach (Risk risk in term.Risks)
                {
                    // Each clone gets a fresh UID and is marked added, so saving inserts new risk
                    // rows for the renewal instead of updating the old term's risks.
                    Risk copy = risk.Clone();
                    copy.MarkAsAdded().UID = Guid.NewGuid();
                    renewal.Risks.Add(copy);
                }
                // From here on the transaction is attached to the renewal term, not the term the
                // UID named.
                term = renewal;
            }
            // A renewal takes effect when its term starts; any other type takes the later of the
            // term start and today, so a term that has not started yet gives its start date. A
            // termAudit is stored with the Audit code.
            var transaction = new PolicyTransaction { UID = Guid.NewGuid(), PolicyTermUID = term.UID, EffectiveDate = transactionType == Entities.Constants.PolicyTransactionType.Renewal ? term.EffectiveDate : new[] { term.EffectiveDate, DateTime.Today }.Max(),
                TransactionType = TransactionCode(transactionType == Entities.Constants.PolicyTransactionType.termAudit ? Entities.Constants.PolicyTransactionType.Audit : transactionType) };
            term.PolicyTransactions.Add(transaction);

            _entity = transaction;
            DataState = CustomControls.Constants.DataState.New;
            UpdateView("New");
        }

        /// <summary>
        /// Scans the fixed code list and returns the first code whose mapped type equals the
        /// requested one; if none matches, "NBS" is returned. With two codes for one type, the
        /// earlier one in the list wins.
        /// </summary>
        private static string TransactionCode(Entities.Constants.PolicyTransactionType transactionType)
        {
            foreach (string code in new[] { "NBS", "BND", "XLC", "XLN", "RWX", "PCH", "PAB", "REI", "RWL", "REW", "RIX" })
                if (Methods.GetPolicyTransactionTypeFromCode(code) == transactionType)
                    return code;
            return "NBS";
        }

        public void EditTerm(Guid policyTermUID)
        {
            // SelectMethod stays switched, so any later Edit on this presenter also treats its UID
            // as a term UID.
            SelectMethod = GetPolicyTermTransaction;
            Edit(policyTermUID);
        }

        public override void Dispose()
        {
            Producers = null;
            base.Dispose();
        }

        #endregion

        #region Public Methods

        private void SavePolicyTransaction(object policyTransaction)
        {
            // "RIX" transactions skip the overlap check; for the others, answering No throws
            // before the producers are merged or anything is sent to the service.
            if ((policyTransaction as PolicyTransaction).TransactionType != "RIX" && Proxies.ProxyManager.ThinDataServiceProxy.CheckIfTermOverlaps((PolicyTransaction)policyTransaction))
            {
                if (
                    MessageBox.Show(
                        "Policy term overlaps an existing term for this policy. Do you wish to continue saving?",
                        "Policy Term Overlap Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
                    DialogResult.No)
                    throw new Exception("Please adjust previous term dates and try again.");
            }

            // Producers is merged into the term before the save call so producer changes travel
            // with the transaction.
            Transaction.PolicyTerm.PolicyTermProducers.UpdateEntityKeyCollection(Producers, "ProducerUID", true);

            Proxies.ProxyManager.ThinDataServiceProxy.SavePolicyTransaction(policyTransaction, SystemGlobals.User.UID);

            var savedPolicyTransaction = policyTransaction as PolicyTransaction;

            //trigger code
            if (savedPolicyTransaction.PolicyTerm.Policy.ChangeTracker.State == ObjectState.Added)
            {
                ActionsShared.Classes.TriggerHandler.FireTrigger(savedPolicyTransaction.PolicyTerm.Policy.CustomerUID,
                    ActionsShared.Classes.TriggerHandler.BuildTriggerDictionary("POL", savedPolicyTransaction.PolicyTerm.PolicyUID), SystemGlobals.User.UID, "POLC");
            }
            if (savedPolicyTransaction.PolicyTerm.Policy.ChangeTracker.State == ObjectState.Modified ||
                savedPolicyTransaction.PolicyTerm.ChangeTracker.State == ObjectState.Modified ||
                savedPolicyTransaction.ChangeTracker.State == ObjectState.Modified)
            {
                ActionsShared.Classes.TriggerHandler.FireTrigger(savedPolicyTransaction.PolicyTerm.Policy.CustomerUID,
                    ActionsShared.Classes.TriggerHandler.BuildTriggerDictionary("POL", savedPolicyTransaction.PolicyTerm.PolicyUID), SystemGlobals.User.UID, "POLM");
            }
            if (savedPolicyTransaction.ChangeTracker.State == ObjectState.Added)
            {
                ActionsShared.Classes.TriggerHandler.FireTrigger(savedPolicyTransaction.PolicyTerm.Policy.CustomerUID,
                    ActionsShared.Classes.TriggerHandler.BuildTriggerDictionary("POL", savedPolicyTransaction.PolicyTerm.Policy.UID),
                    SystemGlobals.User.UID, savedPolicyTransaction.TransactionType == "PCH" ? "POLEN" : "POLT", savedPolicyTransaction.TransactionType);
            }

            try
            {
                // The policy refresh runs on a background thread so the save returns without
                // waiting; the catch covers only creating and starting the thread, not errors
                // raised inside UpdatePolicy.
                new Thread(delegate() { UpdateManager.UpdatePolicy((policyTransaction as PolicyTransaction).PolicyTerm.Policy.UID); }) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, false);
            }

            // Tells other listeners that this policy changed, with this application's UID as
            // sender.
            Globals.MessageSwitchboard.SendMessage("POL", (policyTransaction as PolicyTransaction).PolicyTerm.Policy.UID, SystemGlobals.ApplicationUID);

            try
            {
                // Check Status of Customer
                var customer = (policyTransaction as PolicyTransaction).PolicyTerm.Policy.Customer;

                // if NOT a customer, we're not concerned about this status
                // if NOT active, don't need to change their status
                // First, we check to see if they currently have a policy. 
                // If they don't, we'll give them a choice on the Customer to set them as Inactive or Prospect

                if ((customer == null) || customer.CustomerType == "P" || !customer.Active)
                    return;



                // Only when the customer has no active policy left is the status dialog shown; "I"
                // makes the customer inactive, "P" a prospect, and any other result changes
                // nothing.
                if (!Proxies.ProxyManager.ThinDataServiceProxy.CheckIfAnyActivePolicies(customer.UID))
                {
                    CustomerStatusForm form = new CustomerStatusForm();
                    form.ShowDialog(false);
                    String result = form.Status;
                    form.Dispose();

                    switch (result)
                    {
                        case "I":
                            Proxies.ProxyManager.ThinDataServiceProxy.SetCustomerAsInactive(customer.UID);
                            break;
                        case "P":
                            Proxies.ProxyManager.ThinDataServiceProxy.SetCustomerAsProspect(customer.UID);
                            break;
                    }
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Null whenever _entity is not a PolicyTransaction, which UpdateView treats as no data.
        /// </summary>
        public PolicyTransaction Transaction { get { return _entity as PolicyTransaction; } }

        private void AL3TransactionError()
        {
            CloseWaitForm();
        }

        /// <summary>
        /// With a non-empty linked policy UID the AL3 transaction becomes a new transaction on that
        /// policy; otherwise it becomes a new policy, given the customer only when a non-empty
        /// customer UID is passed. The wait form is closed on every path; false means an exception
        /// or no transaction came back.
        /// </summary>
        public bool NewFromAL3(Guid al3TransactionUID, Guid? linkedToPolicyUID, Guid? customerUID = null)
        {
            ShowWaitForm("Creating new record");

            try
            {
                if (linkedToPolicyUID != null && linkedToPolicyUID != Guid.Empty)
                    _entity = Proxies.ProxyManager.ThinDataServiceProxy.NewPolicyTransactionFromAL3Transaction(al3TransactionUID, linkedToPolicyUID.Value);
                else
                {
                    _entity = Proxies.ProxyManager.ThinDataServiceProxy.NewPolicyFromAL3Transaction(al3TransactionUID);
                    if (customerUID != null && customerUID != Guid.Empty)
                        UpdateCustomerInfo(customerUID.Value);
                }
            }
            catch (Exception ex)
            {
                SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, false);
                AL3TransactionError();
                return false;
            }

            if (Transaction == null)
            {
                AL3TransactionError();
                return false;
            }

            DataState = CustomControls.Constants.DataState.New;
            UpdateView("New");
            CloseWaitForm();
            return true;
        }

        protected override void UpdateView(string uidText)
        {
            // With no transaction the view is set to the Null state and the base update and event
            // wiring are skipped.
            if (Transaction == null)
            {
                _view.DataState = CustomControls.Constants.DataState.Null;
                return;
            }

            if (HasView)
            {
                _view.DataState = DataState;

                string customerDescription = Transaction.PolicyTerm.Policy.Customer != null ? Transaction.PolicyTerm.Policy.Customer.DisplayName : "Unassigned";
                // The stored code is mapped back to the enum for the caption text and for which
                // controls the view enables.
                Entities.Constants.PolicyTransactionType trns = Methods.GetPolicyTransactionTypeFromCode(Transaction.TransactionType);
                _view.BuildCaption(Transaction.PolicyTerm.Policy.PolicyNumber, "Transaction - " + Methods.GetPolicyTransactionDescription(trns), customerDescription);

                PolicyEditView.SetEnabledByTransactionType(trns);
                
                // The customer controls are shown only while the policy has no customer.
                PolicyEditView.SetCustomerGroupVisibility(Transaction.PolicyTerm.Policy.CustomerUID == Guid.Empty);

                UpdateViewState(null, EventArgs.Empty);

                // Producers is rebuilt as fresh copies each time, so edits in the view do not
                // touch the term's rows until the merge on save.
                Producers.Clear();
                foreach (var producer in Transaction.PolicyTerm.PolicyTermProducers)
                    Producers.Add(new PolicyTermProducer
                    {
                        OverrideRate = producer.OverrideRate, PolicyTermUID = producer.PolicyTermUID,
                        ProducerUID = producer.ProducerUID, Rate = producer.Rate, RateType = producer.RateType,
                        SplitPercent = producer.SplitPercent
                    });
                //handle default producer from customer
                if (Producers.Count == 0 && Transaction.PolicyTerm.Policy.Customer != null && Transaction.PolicyTerm.Policy.Customer.ProducerUID.HasValue)
                {
                    var prod = new PolicyTermProducer
                                   {
                                       ProducerUID = Transaction.PolicyTerm.Policy.Customer.ProducerUID,
                                       SplitPercent = 100
                                   };
                    Producers.Add(prod);
                }

                //ensures new term will be saved
                if (Transaction.PolicyTerm.ChangeTracker.State == ObjectState.Added)
                {
                    // Tracking is paused while the new term's producer list is replaced with an
                    // empty one; its producers, such as those copied for a renewal, are already
                    // held in Producers and come back through the merge on save.
                    Transaction.PolicyTerm.StopTracking();
                    Transaction.PolicyTerm.PolicyTermProducers = new TrackableCollection<PolicyTermProducer>();
                    Transaction.PolicyTerm.StartTracking();
                }
            }

            // Runs even when there is no view, so the term and policy events are hooked on every
            // refresh that has a transaction.
            SetPropertyEvents();

            base.UpdateView(uidText);
        }

        private void ResetInstallmentsBindings(object sender, EventArgs e)
        {
            PolicyEditView.ResetInstallmentBindings();
        }

        private void UpdateViewState(object sender, EventArgs e)
        {
            // Looks up the policy's line; without one the view's coverage and risk state is left
            // as it was.
            var line = Proxies.ProxyManager.ThinDataServiceProxy.GetPolicyLine(Transaction.PolicyTerm.Policy.PolicyLineUID);
            if (line == null)
                return;

            // Coverage is enabled if any risk type on the line's AL3 line is flagged NotARisk; the
            // risk list holds the others on that line.
            var coverageState = SystemTypes.RiskTypes.Any(r => r.NotARisk && r.Line == line.AL3Line);
            var riskTypes = SystemTypes.RiskTypes.Where(r => !r.NotARisk && r.Line == line.AL3Line).ToList();

            PolicyEditView.UpdateCoverageState(coverageState);
            PolicyEditView.UpdateRiskState(riskTypes);
        }

        private void SetPropertyEvents()
        {
            // Installment changes rebind the installment grid, and a change of policy line
            // recomputes coverage and risk state.
            Transaction.PolicyTerm.InstallmentsChanged += ResetInstallmentsBindings;
            Transaction.PolicyTerm.Policy.PolicyLineUIDChanged += UpdateViewState;
            // Change events are enabled only after both handlers are attached.
            Transaction.PolicyTerm.EnableChangeEvents();
        }

        public void GenerateInstallments()
        {
            // The term builds the installments itself; the presenter only forwards the call.
            Transaction.PolicyTerm.GenerateInstallments();
        }

        public void NewInstallment()
        {
        }

        public void EditInstallment(PolicyTermInstallment installment)
        {
        }

        public void DeleteInstallment(PolicyTermInstallment installment)
        {
            Transaction.PolicyTerm.DeleteInstallment(installment);
        }

        public void AddNewInstallmentForUnallocated()
        {
            Transaction.PolicyTerm.AddNextInstallmentInSequence(true);
        }

        public void AddUnallocatedToInstallment(PolicyTermInstallment installment)
        {
        }

        public void SpreadUnallocatedOverRemainingInstallments()
        {
            Transaction.PolicyTerm.SpreadUnallocatedOverRemainingInstallments();
        }

        public override void SetRestorePoint()
        {
            // The restore point is a clone of the whole transaction held as OriginalEntity.
            OriginalEntity = Transaction.Clone<PolicyTransaction>();
        }

        public void UpdateCustomerInfo(Guid customerUID)
        {
            // An unknown customer leaves the policy and Producers as they were.
            Customer customer = Proxies.ProxyManager.ThinDataServiceProxy.GetThinCustomer(customerUID);

            if (customer != null)
            {
                // The customer's CSR and agency are copied onto the policy along with the customer
                // and its UID.
                Transaction.PolicyTerm.Policy.Customer = customer;

                Transaction.PolicyTerm.Policy.CustomerUID = customer.UID;
                Transaction.PolicyTerm.Policy.CSRUID = customer.CSRUID;
                Transaction.PolicyTerm.Policy.AgencyUID = customer.AgencyUID;

                // Producers is reset to the customer's producer at a 100 percent split, or left
                // empty if the customer has none.
                Producers.Clear();
                if (customer.ProducerUID.HasValue)
                {
                    var prod = new PolicyTermProducer { ProducerUID = customer.ProducerUID, SplitPercent = 100 };
                    Producers.Add(prod);
                }
            }
        }

        /// <summary>
        /// Uses the address of the term's first risk: it gets the customer's primary contact, is
        /// saved, and every risk of the term is pointed at it. Nothing happens without a risk or an
        /// address.
        /// </summary>
        public void NorvetroCrazyAL3Stuff(Customer customer, PolicyTransaction policyTransaction)
        {
            Risk firstRisk = policyTransaction.PolicyTerm.Risks.FirstOrDefault();
            Address address = firstRisk != null ? firstRisk.Address : null;
            if (address != null)
            {
                address.ContactUID = customer.PrimaryContactUID;
                Proxies.ProxyManager.ThinDataServiceProxy.SaveAddress(address);
                Proxies.ProxyManager.ThinDataServiceProxy.UpdateRisksLocation(policyTransaction.PolicyTerm.Risks.ToList(), address.UID);
            }
        }
    }
}
