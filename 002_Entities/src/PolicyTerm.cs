/*
 * Models one term of a policy as a serializable, change-tracked entity. It holds the term's dates,
 * billing settings and premiums, and its related transactions, producers, interests and
 * installments. Every primitive setter goes through OnPropertyChanged, which marks the tracker
 * Modified and raises _propertyChanged. Once EnableChangeEvents has attached AfterPropertyChanged,
 * edits to dates and premiums cascade into related values. The installment methods build a payment
 * schedule from NewWrittenPremium, NumberOfInstallments and DownPayment, then push rounding
 * residue onto the regular installments. Fixup handlers keep both ends of each relationship in
 * step, and they stay idle while IsDeserializing is true.
 */
namespace Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    using Entities.Classes;
    using System.Collections.Specialized;
    using Entities.Classes.Extensions;
    using Entities.Risks;
    using Entities.Risks.Interfaces;
    using Entities.Interfaces;

    /// <summary>
    /// KnownType lets DataContractSerializer resolve the related entity types, and IsReference =
    /// true preserves shared references so cycles such as term to policy to terms serialize.
    /// </summary>
    [KnownType(typeof(PolicyTransaction))]
    [KnownType(typeof(Policy))]
    [KnownType(typeof(PolicyTermProducer))]
    [KnownType(typeof(WrittenPremiumAggregate))]
    [KnownType(typeof(Interest))]
    [KnownType(typeof(PolicyTermInstallment))]
    [DataContract(IsReference = true)]
    public class PolicyTerm : INavigationEntity, IRiskParent, IObjectWithChangeTracker, INotifyPropertyChanged, IDataErrorInfo
    {
        #region Custom Properties
        /// <summary>
        /// Returns Guid.Empty instead of failing while no Policy is attached.
        /// </summary>
        public System.Guid CustomerUID
        {
            get
            {
                if (this.Policy == null)
                    return System.Guid.Empty;
                return this.Policy.CustomerUID;
            }
        }

        /// <summary>
        /// Hands this term, not the parent argument, to every risk currently in Risks.
        /// </summary>
        public void WireUp(object parent = null)
        {
            Risks.ForEach(r =>
            {
                r.WireUp(this);
            });
        }

        /// <summary>
        /// Subscribed to the live risk collection, so every added risk is wired to this term at
        /// once; removed items are not touched here.
        /// </summary>
        private void RisksCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (var risk in e.NewItems)
                    (risk as Risk).WireUp(this);
        }

        /// <summary>
        /// The risk goes into DeletedRisks before it leaves Risks, so it stays reachable through
        /// GetAllRisks and serialized DeletedRisks. The removal raises CollectionChanged with only
        /// OldItems, which RisksCollectionChanged ignores.
        /// </summary>
        public void RemoveRisk(Risk risk)
        {
            DeletedRisks.Add(risk);
            Risks.Remove(risk);
        }

        /// <summary>
        /// Builds a fresh collection, live risks first and deleted ones after; it has no
        /// CollectionChanged subscription, so adding to the result neither wires risks nor changes
        /// Risks.
        /// </summary>
        public ObservableCollection<Risk> GetAllRisks()
        {
            var collection = new ObservableCollection<Risk>();
            Risks.ForEach(collection.Add);
            DeletedRisks.ForEach(collection.Add);
            return collection;
        }

        /// <summary>
        /// Created lazily by GetRisksCollection or replaced by the Risks setter; both paths attach
        /// RisksCollectionChanged.
        /// </summary>
        private ObservableCollection<Risk> _risks;

        [DataMember]
        public ObservableCollection<Risk> Risks
        {
            get { return GetRisksCollection(); }
            // A replacement collection gets the handler for later additions, and WireUp covers the
            // risks it already contains, since those never raise CollectionChanged.
            set
            {
                _risks = value;
                _risks.CollectionChanged += RisksCollectionChanged;
                WireUp(null);
            }
        }

        /// <summary>
        /// Lazy creation subscribes the handler immediately, so a risk added right after first
        /// access is still wired.
        /// </summary>
        private ObservableCollection<Risk> GetRisksCollection()
        {
            if (_risks == null)
            {
                _risks = new ObservableCollection<Risk>();
                _risks.CollectionChanged += RisksCollectionChanged;
            }
            return _risks;
        }

        private ObservableCollection<Risk> _deletedRisks;

        [DataMember]
        public ObservableCollection<Risk> DeletedRisks
        {
            // Lazily created with no handler, so moving a risk here leaves its wiring as it was.
            get { return _deletedRisks ?? (_deletedRisks = new ObservableCollection<Risk>()); }
            set { _deletedRisks = value; }
        }

        [DataMember]
        public int BillDaysBefore { get; set; }

        /// <summary>
        /// Billing starts on EffectiveDate, so the first generated installment is billed on the
        /// term's effective date.
        /// </summary>
        public DateTime BillingStartDate
        {
            get { return EffectiveDate; }
        }

        public PolicyTransaction PolicyTransaction
        {
            // Yields the transaction only when exactly one exists; zero or several give null.
            get { return PolicyTransactions.Count != 1 ? null : PolicyTransactions.FirstOrDefault(); }
        }

        public int TermLength
        {
            // Recomputed on each read from the two dates; OnExpirationDateChanged copies it to
            // Policy and the installment code divides it by NumberOfInstallments.
            get { return Methods.MonthsBetweenDates(this.EffectiveDate, this.ExpirationDate); }
        }

        /// <summary>
        /// A nonzero value replaces WrittenPremium in NewWrittenPremium; zero means the aggregate's
        /// figure is used.
        /// </summary>
        public decimal WrittenPremiumForEdit { get; set; }
        public decimal WrittenPremium
        {
            get
            {
                // Zero when there is no aggregate or its WrittenPremium is null.
                return this.WrittenPremiumAggregate == null ? decimal.Zero : this.WrittenPremiumAggregate.WrittenPremium.GetValueOrDefault();
            }
        }

        public bool IsBeginningOfTerm
        {
            get
            {
                // PolicyTransactions must be non-empty when this is read, because First throws on
                // an empty sequence; the null check only covers a null element.
                var firstTransaction = PolicyTransactions.First();
                return firstTransaction != null && firstTransaction.IsAStartingTransaction;
            }
        }

        public decimal NewWrittenPremium
        {
            get
            {
                var transaction = PolicyTransactions.FirstOrDefault();

                // Without transactions the result is 0. IsBeginningOfTerm is only evaluated after
                // FirstOrDefault found one, so it cannot hit an empty list here. Example:
                // ChangeInPremium 150, WrittenPremiumForEdit 0, WrittenPremium 1000 gives 1150;
                // with WrittenPremiumForEdit 1200 it gives 1350.
                return transaction != null ? IsBeginningOfTerm ? this.OriginalPremium : (transaction.ChangeInPremium + (WrittenPremiumForEdit == 0 ? WrittenPremium : WrittenPremiumForEdit)) : Convert.ToDecimal(0);
            }
        }

        /// <summary>
        /// Raised with this term as sender after installment amounts or dates are produced or
        /// changed through the installment methods.
        /// </summary>
        public event EventHandler PolicyTermLineItemsChanged;
        public event EventHandler InstallmentsChanged;

        /// <summary>
        /// Only four property names trigger logic. Cascades stop because setters skip equal values.
        /// Example: OriginalPremium set to 500 copies 500 into FullTermPremium; that raises
        /// OnFullTermPremiumChanged, which assigns 500 back to OriginalPremium, and that setter
        /// does nothing because the value is unchanged.
        /// </summary>
        private void AfterPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "EffectiveDate":
                    OnEffectiveDateChanged(this, EventArgs.Empty);
                    break;
                case "ExpirationDate":
                    OnExpirationDateChanged(this, EventArgs.Empty);
                    break;
                case "OriginalPremium":
                    OnOriginalPremiumChanged(this, EventArgs.Empty);
                    break;
                case "FullTermPremium":
                    OnFullTermPremiumChanged(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// Attaches to the same private event that outside INotifyPropertyChanged subscribers use.
        /// Calling this twice adds the handler twice, so each change would cascade twice.
        /// </summary>
        public void EnableChangeEvents()
        {
            this._propertyChanged += this.AfterPropertyChanged;
        }

        /// <summary>
        /// Removes one subscription; derived dates and premiums stop updating until
        /// EnableChangeEvents is called again.
        /// </summary>
        public void DisableChangeEvents()
        {
            this._propertyChanged -= this.AfterPropertyChanged;
        }

        /// <summary>
        /// Derives ExpirationDate from the policy: TermLength months for a policy that is not a
        /// binder, BinderLength days for a binder. Example: 15 Jan plus 12 months gives 15 Jan of
        /// the next year. A transaction that starts the term (new business, renewal, ...) is
        /// effective when the term starts. Needs Policy to be set, and does nothing while
        /// EffectiveDate is unset.
        /// </summary>
        protected virtual void OnEffectiveDateChanged(object sender, EventArgs e)
        {
            if (EffectiveDate != default(DateTime))
            {
                // When neither length is positive, ExpirationDate is left as it was. Setting it
                // re-enters AfterPropertyChanged, so OnExpirationDateChanged then writes the
                // recomputed TermLength back to Policy for a term that is not a binder.
                if (!Policy.IsBinder && Policy.TermLength > 0)
                    this.ExpirationDate = EffectiveDate.AddMonths(Policy.TermLength);
                else if (Policy.IsBinder && Policy.BinderLength > 0)
                    this.ExpirationDate = EffectiveDate.AddDays(Policy.BinderLength);

                // Only the first transaction is considered; later ones keep their own effective
                // dates.
                var transaction = this.PolicyTransactions.FirstOrDefault();
                if (transaction != null && transaction.IsAStartingTransaction)
                    transaction.EffectiveDate = EffectiveDate;
            }
        }

        /// <summary>
        /// Both dates must be set and the policy must not be a binder before Policy.TermLength is
        /// overwritten; binder terms leave it alone. Policy must be non-null once both dates are
        /// set.
        /// </summary>
        protected virtual void OnExpirationDateChanged(object sender, EventArgs e)
        {
            if (ExpirationDate != default(DateTime))
                if (EffectiveDate != default(DateTime) && !Policy.IsBinder)
                    Policy.TermLength = TermLength;
        }

        /// <summary>
        /// Relies on IsBeginningOfTerm, so PolicyTransactions must not be empty. Setting
        /// FullTermPremium here triggers OnFullTermPremiumChanged, which writes the same value back
        /// and stops.
        /// </summary>
        protected virtual void OnOriginalPremiumChanged(object sender, EventArgs e)
        {
            if (this.IsBeginningOfTerm)
            {
                this.FullTermPremium = this.OriginalPremium;

                var transaction = this.PolicyTransactions.First();

                // A first transaction of type "BND" gets no premium change; any other type gets
                // the full OriginalPremium.
                transaction.ChangeInPremium = transaction.TransactionType == "BND" ? 0 : this.OriginalPremium;
            }
        }

        /// <summary>
        /// Mirrors OnOriginalPremiumChanged, so the two premiums stay equal only while the term is
        /// at its beginning; later edits to either one leave the other alone.
        /// </summary>
        protected virtual void OnFullTermPremiumChanged(object sender, EventArgs e)
        {
            if (this.IsBeginningOfTerm)
                this.OriginalPremium = this.FullTermPremium;
        }

        /// <summary>
        /// Raises nothing when no handler is attached.
        /// </summary>
        protected virtual void OnPolicyTermsLineItemsChanged(object sender, EventArgs e)
        {
            if (this.PolicyTermLineItemsChanged != null)
            {
                this.PolicyTermLineItemsChanged(sender, e);
            }
        }

        /// <summary>
        /// Raises nothing when no handler is attached.
        /// </summary>
        protected virtual void OnInstallmentsChanged(object sender, EventArgs e)
        {
            if (this.InstallmentsChanged != null)
            {
                this.InstallmentsChanged(sender, e);
            }
        }

        #region Installement Methods

        /// <summary>
        /// DueDate is BillingTerms days after billing. Example: billed 1 Mar with BillingTerms 30
        /// is due 31 Mar. No change events are raised here; callers raise them once the whole
        /// schedule is done.
        /// </summary>
        public PolicyTermInstallment AddInstallment(DateTime effectiveDate, DateTime billingDate, decimal amount, bool isDownPayment)
        {
            var installment = new PolicyTermInstallment
            {
                UID = System.Guid.NewGuid(),
                EffectiveDate = effectiveDate,
                BillingDate = billingDate,
                DueDate = billingDate.AddDays(this.BillingTerms),
                IsDownPayment = isDownPayment,
                Amount = amount
            };

            // Adding raises FixupPolicyTermInstallments, which sets installment.PolicyTerm and,
            // while tracking is on, starts tracking the installment and records the addition.
            PolicyTermInstallments.Add(installment);
            return installment;
        }

        /// <summary>
        /// Marked Deleted, the installment leaves PolicyTermInstallments and the term's tracker
        /// records the removal, so the delete goes out with the term. No amounts are spread again
        /// here.
        /// </summary>
        public void DeleteInstallment(PolicyTermInstallment installment)
        {
            // Only the installment's own state changes; it stays in PolicyTermInstallments.
            // GetNumberOfInstallments skips it from then on.
            installment.ChangeTracker.State = ObjectState.Deleted;
            ThrowInstallmentsChangedEvent();
            ThrowPolicyTermsLineItemsChangedEvent();
        }

        /// <summary>
        /// Runs only on an empty schedule with both dates set. Example: TermLength 12,
        /// NumberOfInstallments 4, DownPayment 100, NewWrittenPremium 1000 gives a 3-month step:
        /// 100 on the start date, then 300 at +3, +6 and +9 months for both effective and billing
        /// dates.
        /// </summary>
        public void GenerateInstallments()
        {
            if (this.PolicyTermInstallments.Count == 0 && this.TermLength > 0 && this.BillingStartDate != default(DateTime) && this.EffectiveDate != default(DateTime))
            {
                int monthsDifferece = this.GetInstallmentLengthInMonths();
                var currentBillingDate = this.BillingStartDate;
                var currentEffectiveDate = this.EffectiveDate;

                // Stops before anything is added; GetInstallmentLengthInMonths has already
                // returned 0 in this case.
                if (this.NumberOfInstallments == 0) return;

                for (var i = 1; i <= this.NumberOfInstallments; i++)
                {
                    // Only the first installment can be a down payment, and only when DownPayment
                    // is positive; otherwise every installment is regular.
                    bool isDownPayment = this.DownPayment > 0 && i == 1;

                    if (isDownPayment)
                    {
                        AddInstallment(currentEffectiveDate, currentBillingDate, DownPayment, isDownPayment);
                    }
                    else
                    {
                        // The down payment is excluded from both the count and the total. With
                        // DownPayment > 0 and a single installment, the loop only reaches the
                        // down-payment branch, so this never divides by zero.
                        int numberOfPayments = this.DownPayment > 0 ? this.NumberOfInstallments - 1 : this.NumberOfInstallments;
                        decimal newWrittenPremium = this.NewWrittenPremium - this.DownPayment;
                        // The rounded share can leave a remainder. Example: 1000 over 3 payments
                        // gives 333.33 each, leaving 0.01 unallocated for
                        // MakePennyAdjustmentOnUnallocated to place.
                        decimal amount = this.CalculateEvenSplit(newWrittenPremium, numberOfPayments);
                        AddInstallment(currentEffectiveDate, currentBillingDate, amount, isDownPayment);
                    }
                    // Both dates advance by the same whole-month step, so billing and effective
                    // dates keep the gap they started with.
                    currentBillingDate = currentBillingDate.AddMonths(monthsDifferece);
                    currentEffectiveDate = currentEffectiveDate.AddMonths(monthsDifferece);
                }

                // Balancing runs before the events, so listeners see final amounts.
                MakePennyAdjustmentOnUnallocated();
                OnInstallmentsChanged(this, EventArgs.Empty);
                OnPolicyTermsLineItemsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Does nothing unless at least one undeleted regular installment exists. Otherwise it
        /// rebalances and raises both change events.
        /// </summary>
        public void SpreadUnallocatedOverRemainingInstallments()
        {
            if (this.GetNumberOfInstallments(false) == 0) return;

            MakePennyAdjustmentOnUnallocated();
            OnInstallmentsChanged(this, EventArgs.Empty);
            OnPolicyTermsLineItemsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Walks the non-down-payment installments from the latest effective date back, letting
        /// each one take its share of the rounding difference. It then calls itself again while
        /// UnallocatedAmount is still not zero and a regular installment is left to take it.
        /// </summary>
        public void MakePennyAdjustmentOnUnallocated()
        {
            if (!this.IsBalanced())
            {
                // Down payments are never adjusted. Later installments are visited first, so
                // residue lands at the end of the schedule.
                foreach (var installment in this.PolicyTermInstallments.Where(n => n.IsDownPayment == false).OrderByDescending(v => v.EffectiveDate))
                {
                    installment.MakePennyAdjustmentOnUnallocated();
                }
            }
            // The undeleted-regular-installment count guards the repeat; with none left, the
            // method returns even if still unbalanced.
            if (!this.IsBalanced() && this.GetNumberOfInstallments(false) > 0)
            {
                this.MakePennyAdjustmentOnUnallocated();
            }
        }

        /// <summary>
        /// Adds a zero-amount regular installment one step after those already present, or returns
        /// null when TermLength or a date is missing.
        /// </summary>
        public PolicyTermInstallment AddNextInstallmentInSequence(bool assignUnallocated)
        {
            if (this.TermLength > 0 && this.BillingStartDate != default(DateTime) && this.EffectiveDate != default(DateTime))
            {
                // Step times the number of undeleted installments, down payment included. Example:
                // 3-month step with 2 undeleted installments places the new one 6 months after
                // EffectiveDate and BillingStartDate. With NumberOfInstallments 0 the step is 0,
                // so it lands on the start dates.
                int monthsDifference = GetMonthsFromBillStart();

                var effectiveDate = this.EffectiveDate.AddMonths(monthsDifference);
                var billingDate = this.BillingStartDate.AddMonths(monthsDifference);

                return AddInstallment(effectiveDate, billingDate, 0, false);
            }
            return null;
        }

        /// <summary>
        /// Public entry points for raising the events after callers edit installments directly.
        /// </summary>
        public void ThrowInstallmentsChangedEvent()
        {
            OnInstallmentsChanged(this, EventArgs.Empty);
        }

        public void ThrowPolicyTermsLineItemsChangedEvent()
        {
            OnPolicyTermsLineItemsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Integer division drops leftover months. Example: 12 months over 5 installments gives a
        /// 2-month step, so the fifth installment falls at +8 months and nothing is scheduled for
        /// months 10 to 12.
        /// </summary>
        private int GetInstallmentLengthInMonths()
        {
            if (this.TermLength > 0 && this.NumberOfInstallments > 0)
                return this.TermLength / this.NumberOfInstallments;

            return 0;
        }

        private int GetMonthsFromBillStart()
        {
            return GetInstallmentLengthInMonths() * this.GetNumberOfInstallments(true);
        }

        public int GetNumberOfInstallments(bool includeDownPayment)
        {
            // Installments marked Deleted are left out of both counts; false also drops down
            // payments.
            var undeletedInstallments = this.PolicyTermInstallments.Where(i => i.ChangeTracker.State != ObjectState.Deleted).ToList();
            return (!includeDownPayment) ? undeletedInstallments.Count(i => i.IsDownPayment == false) : undeletedInstallments.Count;
        }

        public decimal UnallocatedAmount
        {
            // Sums every installment in the collection, whatever its tracker state. Positive means
            // under-allocated, negative over-allocated. Example: 1000 minus (100 + 300 + 300 +
            // 299.99) leaves 0.01.
            get { return this.NewWrittenPremium - this.PolicyTermInstallments.Sum(i => i.Amount); }
        }

        public bool IsBalanced()
        {
            // Exact decimal comparison, so even 0.01 counts as unbalanced.
            return this.UnallocatedAmount == decimal.Zero;
        }

        /// <summary>
        /// splitCount must be nonzero, since decimal division by zero throws. Math.Round with two
        /// places rounds midpoints to even. Example: 100 / 3 gives 33.33.
        /// </summary>
        public decimal CalculateEvenSplit(decimal totalAmount, int splitCount)
        {
            return Math.Round(totalAmount / splitCount, 2);
        }

        #endregion
        #endregion
        #region Primitive Properties
    
        [Required]
        [DataMember]
        public global::System.Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                // Equal values are ignored, so reassigning the same UID neither marks the entity
                // Modified nor raises an event.
                if (_uID != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private global::System.Guid _uID;
    
        [Required]
        [DataMember]
        public int SID
        {
            get
            {
                return _sID;
            }
            set
            {
                if (_sID != value)
                {
                    _sID = value;
                    OnPropertyChanged("SID");
                }
            }
        }
        private int _sID;
    
        [Required]
        [DataMember]
        public global::System.Guid PolicyUID
        {
            get
            {
                return _policyUID;
            }
            set
            {
                if (_policyUID != value)
                {
                    // The old key is recorded before the change, so the tracker can report the
                    // original foreign key.
                    ChangeTracker.RecordOriginalValue("PolicyUID", _policyUID);
                    // Skipped during deserialization, where the key and the Policy reference can
                    // arrive in either order. Otherwise a loaded Policy with another UID is
                    // detached, which removes this term from that policy's PolicyTerms through
                    // FixupPolicy.
                    if (!IsDeserializing)
                    {
                        if (Policy != null && Policy.UID != value)
                        {
                            Policy = null;
                        }
                    }
                    _policyUID = value;
                    OnPropertyChanged("PolicyUID");
                }
            }
        }
        private global::System.Guid _policyUID;
    
        [Required]
        [DataMember]
        public global::System.DateTime EffectiveDate
        {
            get
            {
                return _effectiveDate;
            }
            set
            {
                // When change events are enabled, raising this drives OnEffectiveDateChanged and
                // through it ExpirationDate and the first transaction's date.
                if (_effectiveDate != value)
                {
                    _effectiveDate = value;
                    OnPropertyChanged("EffectiveDate");
                }
            }
        }
        private global::System.DateTime _effectiveDate;
    
        [Required]
        [DataMember]
        public global::System.DateTime ExpirationDate
        {
            get
            {
                return _expirationDate;
            }
            set
            {
                if (_expirationDate != value)
                {
                    _expirationDate = value;
                    OnPropertyChanged("ExpirationDate");
                }
            }
        }
        private global::System.DateTime _expirationDate;
    
        [Required]
        [DataMember]
        [StringLength(1)]
        public string BillingMethod
        {
            get
            {
                return _billingMethod;
            }
            set
            {
                if (_billingMethod != value)
                {
                    _billingMethod = value;
                    OnPropertyChanged("BillingMethod");
                }
            }
        }
        private string _billingMethod;
    
        [Required]
        [DataMember]
        [StringLength(2)]
        public string BillingCycle
        {
            get
            {
                return _billingCycle;
            }
            set
            {
                if (_billingCycle != value)
                {
                    _billingCycle = value;
                    OnPropertyChanged("BillingCycle");
                }
            }
        }
        private string _billingCycle;
    
        [Required]
        [DataMember]
        public int Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    OnPropertyChanged("Version");
                }
            }
        }
        private int _version;
    
        [Required]
        [DataMember]
        public int NumberOfInstallments
        {
            get
            {
                return _numberOfInstallments;
            }
            set
            {
                if (_numberOfInstallments != value)
                {
                    _numberOfInstallments = value;
                    OnPropertyChanged("NumberOfInstallments");
                }
            }
        }
        private int _numberOfInstallments;
    
        [Required]
        [DataMember]
        public bool OverrideAgencyRate
        {
            get
            {
                return _overrideAgencyRate;
            }
            set
            {
                if (_overrideAgencyRate != value)
                {
                    _overrideAgencyRate = value;
                    OnPropertyChanged("OverrideAgencyRate");
                }
            }
        }
        private bool _overrideAgencyRate;
    
        [Required]
        [DataMember]
        public double AgencyRate
        {
            get
            {
                return _agencyRate;
            }
            set
            {
                if (_agencyRate != value)
                {
                    _agencyRate = value;
                    OnPropertyChanged("AgencyRate");
                }
            }
        }
        private double _agencyRate;
    
        [Required]
        [DataMember]
        [StringLength(5)]
        public string AgencyRateType
        {
            get
            {
                return _agencyRateType;
            }
            set
            {
                if (_agencyRateType != value)
                {
                    _agencyRateType = value;
                    OnPropertyChanged("AgencyRateType");
                }
            }
        }
        private string _agencyRateType;
    
        [Required]
        [DataMember]
        public decimal FullTermPremium
        {
            get
            {
                return _fullTermPremium;
            }
            set
            {
                if (_fullTermPremium != value)
                {
                    _fullTermPremium = value;
                    OnPropertyChanged("FullTermPremium");
                }
            }
        }
        private decimal _fullTermPremium;
    
        [Required]
        [DataMember]
        public decimal OriginalPremium
        {
            get
            {
                return _originalPremium;
            }
            set
            {
                if (_originalPremium != value)
                {
                    _originalPremium = value;
                    OnPropertyChanged("OriginalPremium");
                }
            }
        }
        private decimal _originalPremium;
    
        [Required]
        [DataMember]
        public decimal DownPayment
        {
            get
            {
                return _downPayment;
            }
            set
            {
                if (_downPayment != value)
                {
                    _downPayment = value;
                    OnPropertyChanged("DownPayment");
                }
            }
        }
        private decimal _downPayment;
    
        [Required]
        [DataMember]
        public int BillingTerms
        {
            get
            {
                return _billingTerms;
            }
            set
            {
                if (_billingTerms != value)
                {
                    _billingTerms = value;
                    OnPropertyChanged("BillingTerms");
                }
            }
        }
        private int _billingTerms;
    
        [Required]
        [DataMember]
        public decimal QuotedPremium
        {
            get
            {
                return _quotedPremium;
            }
            set
            {
                if (_quotedPremium != value)
                {
                    _quotedPremium = value;
                    OnPropertyChanged("QuotedPremium");
                }
            }
        }
        private decimal _quotedPremium;
    
        [DataMember]
        public Nullable<global::System.Guid> LatestTransaction
        {
            get
            {
                return _latestTransaction;
            }
            set
            {
                if (_latestTransaction != value)
                {
                    _latestTransaction = value;
                    OnPropertyChanged("LatestTransaction");
                }
            }
        }
        private Nullable<global::System.Guid> _latestTransaction;
    
        [DataMember]
        [StringLength(50)]
        public string StartOfTermPolicyNumber
        {
            get
            {
                return _startOfTermPolicyNumber;
            }
            set
            {
                if (_startOfTermPolicyNumber != value)
                {
                    _startOfTermPolicyNumber = value;
                    OnPropertyChanged("StartOfTermPolicyNumber");
                }
            }
        }
        private string _startOfTermPolicyNumber;

        #endregion
        #region Navigation Properties
    
        [DataMember]
        public TrackableCollection<PolicyTransaction> PolicyTransactions
        {
            get
            {
                if (_policyTransactions == null)
                {
                    _policyTransactions = new TrackableCollection<PolicyTransaction>();
                    _policyTransactions.CollectionChanged += FixupPolicyTransactions;
                }
                return _policyTransactions;
            }
            set
            {
                // Replacement is refused while tracking is on. Otherwise the fixup handler moves
                // from the old collection to the new one; items already in the new collection are
                // not fixed up, since only later changes raise CollectionChanged.
                if (!ReferenceEquals(_policyTransactions, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_policyTransactions != null)
                    {
                        _policyTransactions.CollectionChanged -= FixupPolicyTransactions;
                    }
                    _policyTransactions = value;
                    if (_policyTransactions != null)
                    {
                        _policyTransactions.CollectionChanged += FixupPolicyTransactions;
                    }
                    OnNavigationPropertyChanged("PolicyTransactions");
                }
            }
        }
        private TrackableCollection<PolicyTransaction> _policyTransactions;
    
        [DataMember]
        public Policy Policy
        {
            get
            {
                return _policy;
            }
            set
            {
                // The field is assigned before FixupPolicy runs, so the fixup reads the new value
                // from Policy and gets the old one as its argument.
                if (!ReferenceEquals(_policy, value))
                {
                    var previousValue = _policy;
                    _policy = value;
                    FixupPolicy(previousValue);
                    OnNavigationPropertyChanged("Policy");
                }
            }
        }
        private Policy _policy;
    
        [DataMember]
        public TrackableCollection<PolicyTermProducer> PolicyTermProducers
        {
            get
            {
                if (_policyTermProducers == null)
                {
                    _policyTermProducers = new TrackableCollection<PolicyTermProducer>();
                    _policyTermProducers.CollectionChanged += FixupPolicyTermProducers;
                }
                return _policyTermProducers;
            }
            set
            {
                // Besides the fixup handler, each producer's cascade-delete handler moves with the
                // collection, so deleting this term cascades only to producers in the current
                // collection.
                if (!ReferenceEquals(_policyTermProducers, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_policyTermProducers != null)
                    {
                        _policyTermProducers.CollectionChanged -= FixupPolicyTermProducers;
                        foreach (var item in _policyTermProducers)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _policyTermProducers = value;
                    if (_policyTermProducers != null)
                    {
                        _policyTermProducers.CollectionChanged += FixupPolicyTermProducers;
                        foreach (var item in _policyTermProducers)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("PolicyTermProducers");
                }
            }
        }
        private TrackableCollection<PolicyTermProducer> _policyTermProducers;
    
        [DataMember]
        public WrittenPremiumAggregate WrittenPremiumAggregate
        {
            get
            {
                return _writtenPremiumAggregate;
            }
            set
            {
                // Same order as Policy: assign first, then let FixupWrittenPremiumAggregate
                // reconcile the previous aggregate.
                if (!ReferenceEquals(_writtenPremiumAggregate, value))
                {
                    var previousValue = _writtenPremiumAggregate;
                    _writtenPremiumAggregate = value;
                    FixupWrittenPremiumAggregate(previousValue);
                    OnNavigationPropertyChanged("WrittenPremiumAggregate");
                }
            }
        }
        private WrittenPremiumAggregate _writtenPremiumAggregate;
    
        [DataMember]
        public TrackableCollection<Interest> Interests
        {
            get
            {
                if (_interests == null)
                {
                    _interests = new TrackableCollection<Interest>();
                    _interests.CollectionChanged += FixupInterests;
                }
                return _interests;
            }
            set
            {
                // Follows the same rule as PolicyTransactions: refused while tracking is on, and
                // only the fixup handler moves.
                if (!ReferenceEquals(_interests, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_interests != null)
                    {
                        _interests.CollectionChanged -= FixupInterests;
                    }
                    _interests = value;
                    if (_interests != null)
                    {
                        _interests.CollectionChanged += FixupInterests;
                    }
                    OnNavigationPropertyChanged("Interests");
                }
            }
        }
        private TrackableCollection<Interest> _interests;
    
        [DataMember]
        public TrackableCollection<PolicyTermInstallment> PolicyTermInstallments
        {
            get
            {
                if (_policyTermInstallments == null)
                {
                    _policyTermInstallments = new TrackableCollection<PolicyTermInstallment>();
                    _policyTermInstallments.CollectionChanged += FixupPolicyTermInstallments;
                }
                return _policyTermInstallments;
            }
            set
            {
                // Follows the same rule as PolicyTransactions: refused while tracking is on, and
                // only the fixup handler moves.
                if (!ReferenceEquals(_policyTermInstallments, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_policyTermInstallments != null)
                    {
                        _policyTermInstallments.CollectionChanged -= FixupPolicyTermInstallments;
                    }
                    _policyTermInstallments = value;
                    if (_policyTermInstallments != null)
                    {
                        _policyTermInstallments.CollectionChanged += FixupPolicyTermInstallments;
                    }
                    OnNavigationPropertyChanged("PolicyTermInstallments");
                }
            }
        }
        private TrackableCollection<PolicyTermInstallment> _policyTermInstallments;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted stay as they are, so a new entity is still inserted and a deleted
            // one is still removed. Any other state becomes Modified, even while tracking is off.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Reference and collection swaps raise the event but leave the tracker state alone; the
        /// fixup methods record those changes instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// External subscribers share _propertyChanged with AfterPropertyChanged, so the cascades
        /// and outside handlers run on the same event in subscription order.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created on first access and subscribed to state changes at once, so deletion can
            // clear navigation properties even for an entity built without a tracker.
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // Moves the deletion handler from the old tracker to the new one, so only one tracker
            // drives ClearNavigationProperties.
            set
            {
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clears the entity's links to related entities as it moves into the Deleted state.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        #endregion
        #region Association Fixup
    
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// Set before members are filled, so setters and fixup handlers skip relationship repair
        /// while the serializer populates the object.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking starts only after the object is complete, so values set during
            // deserialization are not recorded as edits.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Each collection Clear and reference reset goes through the matching setter or fixup,
            // so related entities are updated as they are detached.
            PolicyTransactions.Clear();
            Policy = null;
            PolicyTermProducers.Clear();
            WrittenPremiumAggregate = null;
            Interests.Clear();
            PolicyTermInstallments.Clear();
        }
    
        private void FixupPolicy(Policy previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removes this term from the policy it leaves, keeping that policy's PolicyTerms
            // consistent.
            if (previousValue != null && previousValue.PolicyTerms.Contains(this))
            {
                previousValue.PolicyTerms.Remove(this);
            }

            if (Policy != null)
            {
                if (!Policy.PolicyTerms.Contains(this))
                {
                    Policy.PolicyTerms.Add(this);
                }
                // Copies the key; since it now matches Policy.UID, the PolicyUID setter keeps the
                // reference.
                PolicyUID = Policy.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original drops the entry, so setting the reference
                // back cancels the change; otherwise the previous policy is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Policy")
                    && (ChangeTracker.OriginalValues["Policy"] == Policy))
                {
                    ChangeTracker.OriginalValues.Remove("Policy");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Policy", previousValue);
                }
                if (Policy != null && !Policy.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A newly attached policy starts tracking too, so its later edits are recorded
                    // alongside this term's.
                    Policy.StartTracking();
                }
            }
        }
    
        private void FixupWrittenPremiumAggregate(WrittenPremiumAggregate previousValue)
        {
            // Cascade-delete wiring runs even during deserialization, before the early return, so
            // a deserialized aggregate is still deleted with its term.
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }

            if (WrittenPremiumAggregate != null)
            {
                ChangeTracker.ObjectStateChanging += WrittenPremiumAggregate.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            // The old aggregate is unlinked only if it still points at this term.
            if (previousValue != null && previousValue.PolicyTerm == this)
            {
                previousValue.PolicyTerm = null;
            }

            if (WrittenPremiumAggregate != null)
            {
                WrittenPremiumAggregate.PolicyTerm = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WrittenPremiumAggregate")
                    && (ChangeTracker.OriginalValues["WrittenPremiumAggregate"] == WrittenPremiumAggregate))
                {
                    ChangeTracker.OriginalValues.Remove("WrittenPremiumAggregate");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("WrittenPremiumAggregate", previousValue);
                    // A replaced aggregate that already exists in the store is marked deleted; one
                    // still in Added state is dropped without a delete.
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (WrittenPremiumAggregate != null && !WrittenPremiumAggregate.ChangeTracker.ChangeTrackingEnabled)
                {
                    WrittenPremiumAggregate.StartTracking();
                }
            }
        }
    
        private void FixupPolicyTransactions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PolicyTransaction item in e.NewItems)
                {
                    // Sets the inverse reference on each added transaction; when tracking is on,
                    // an untracked item starts tracking and the addition is recorded.
                    item.PolicyTerm = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PolicyTransactions", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PolicyTransaction item in e.OldItems)
                {
                    // The inverse reference is cleared only if it still points here, so a
                    // transaction already moved to another term keeps its new parent.
                    if (item.PolicyTerm == this)
                    {
                        item.PolicyTerm = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PolicyTransactions", item);
                    }
                }
            }
        }
    
        private void FixupPolicyTermProducers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PolicyTermProducer item in e.NewItems)
                {
                    item.PolicyTerm = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PolicyTermProducers", item);
                    }
                    // Subscribed whether or not tracking is on, so deleting the term cascades to
                    // every producer added after creation.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (PolicyTermProducer item in e.OldItems)
                {
                    if (item.PolicyTerm == this)
                    {
                        item.PolicyTerm = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PolicyTermProducers", item);
                        // Removing a stored producer marks it deleted rather than orphaning it; an
                        // Added one is simply dropped.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        private void FixupInterests(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Interest item in e.NewItems)
                {
                    // Interests link many terms, so the reverse list is updated with Contains
                    // checks; without them the two sides would keep adding each other.
                    if (!item.PolicyTerms.Contains(this))
                    {
                        item.PolicyTerms.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Interests", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Interest item in e.OldItems)
                {
                    if (item.PolicyTerms.Contains(this))
                    {
                        item.PolicyTerms.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Interests", item);
                    }
                }
            }
        }
    
        private void FixupPolicyTermInstallments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PolicyTermInstallment item in e.NewItems)
                {
                    // Sets the inverse reference on each added installment; when tracking is on,
                    // an untracked item starts tracking and the addition is recorded.
                    item.PolicyTerm = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("PolicyTermInstallments", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (PolicyTermInstallment item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, and the removal
                    // is recorded, but the installment is not marked deleted.
                    if (item.PolicyTerm == this)
                    {
                        item.PolicyTerm = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("PolicyTermInstallments", item);
                    }
                }
            }
        }
    
        #endregion

        #region Validation

        public string Error
        {
            // The same text is returned whatever the entity's state; per-property messages come
            // from the indexer.
            get { return "Error occurred"; }
        }

        public string this[string name]
        {
            // Per-property validation is delegated to Methods.GetGenericValidationError with this
            // entity and the property name.
            get { return Methods.GetGenericValidationError(this, name); }
        }

        #endregion
    }
}
