/*
 * Entity Framework ObjectContext over the QuoteEntities container that exposes one lazily created
 * ObjectSet per entity set. Each constructor runs Initialize after the base class is built;
 * Initialize turns off proxy creation and subscribes to ObjectMaterialized. Any entity loaded from
 * the store that implements IObjectWithChangeTracker is then marked unchanged, with its tracking
 * flag kept as it was. Its reference key values are then stored through the context. The ObjectSet
 * properties share no state beyond their own cached fields and the context itself.
 */
namespace Entities.Quotes
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    using Entities.Quotes;
    
    public class QuoteEntities : ObjectContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework read the named connection string from the
        /// application configuration instead of treating this as a literal connection string.
        /// </summary>
        public const string ConnectionString = "name=QuoteEntities";
        /// <summary>
        /// Every constructor passes this as the default container, so the entity set names in the
        /// properties below are resolved within it.
        /// </summary>
        public const string ContainerName = "QuoteEntities";
    
        #region Constructors
    
        /// <summary>
        /// Uses the configured named connection; like the other two constructors, it calls
        /// Initialize only after the base context exists.
        /// </summary>
        public QuoteEntities()
            : base(ConnectionString, ContainerName)
        {
            Initialize();
        }
    
        /// <summary>
        /// The caller's string replaces the configured name, but the container name stays fixed.
        /// </summary>
        public QuoteEntities(string connectionString)
            : base(connectionString, ContainerName)
        {
            Initialize();
        }
    
        /// <summary>
        /// Wraps an already built EntityConnection instead of opening one from a connection string.
        /// </summary>
        public QuoteEntities(EntityConnection connection)
            : base(connection, ContainerName)
        {
            Initialize();
        }
    
        /// <summary>
        /// Must run in every constructor; a context built without it would hand out proxies and
        /// skip the materialization handling.
        /// </summary>
        private void Initialize()
        {
            // With proxies off, queries return instances of the entity classes themselves, not
            // generated runtime subclasses.
            ContextOptions.ProxyCreationEnabled = false;
            // Subscribing here covers every query run through this context, since the event fires
            // once per object it materializes.
            ObjectMaterialized += new ObjectMaterializedEventHandler(HandleObjectMaterialized);
        }
    
        /// <summary>
        /// Runs for each materialized object; objects that do not implement
        /// IObjectWithChangeTracker pass through untouched.
        /// </summary>
        void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            var entity = e.Entity as IObjectWithChangeTracker;
            if (entity != null)
            {
                // The flag is saved first because MarkAsUnchanged runs between the read and the
                // restore and may change it.
                var changeTrackingEnabled = entity.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    entity.MarkAsUnchanged();
                }
                finally
                {
                    // The finally block puts back the saved value even if MarkAsUnchanged throws,
                    // so a failed call cannot leave tracking switched the other way.
                    entity.ChangeTracker.ChangeTrackingEnabled = changeTrackingEnabled;
                }
    
                // Runs only after the entity is marked unchanged and its flag is restored.
                this.StoreReferenceKeyValues(entity);
            }
        }

        #endregion
        #region ObjectSet Properties
    
        /// <summary>
        /// Null until the first read of QuoteLines; the getter then creates the set once and
        /// returns the cached instance on later reads.
        /// </summary>
        private ObjectSet<QuoteLine> _quoteLines;
        public ObjectSet<QuoteLine> QuoteLines
        {
            // The string must equal the entity set name in the container, or CreateObjectSet
            // throws on the first access.
            get { return _quoteLines  ?? (_quoteLines = base.CreateObjectSet<QuoteLine>("QuoteLines")); }
        }
    
        private ObjectSet<Quote> _quotes;
        public ObjectSet<Quote> Quotes
        {
            get { return _quotes  ?? (_quotes = base.CreateObjectSet<Quote>("Quotes")); }
        }
    
        private ObjectSet<QuoteType> _quoteTypes;
        public ObjectSet<QuoteType> QuoteTypes
        {
            get { return _quoteTypes  ?? (_quoteTypes = base.CreateObjectSet<QuoteType>("QuoteTypes")); }
        }
    
        private ObjectSet<Rater> _raters;
        public ObjectSet<Rater> Raters
        {
            get { return _raters  ?? (_raters = base.CreateObjectSet<Rater>("Raters")); }
        }
    
        /// <summary>
        /// Same lazy pattern as the sets above: each getter assigns its field inside the
        /// null-coalescing expression and returns it in the same step.
        /// </summary>
        private ObjectSet<QuotesView> _quotesViews;
        public ObjectSet<QuotesView> QuotesViews
        {
            get { return _quotesViews  ?? (_quotesViews = base.CreateObjectSet<QuotesView>("QuotesViews")); }
        }
    
        private ObjectSet<UserRater> _userRaters;
        public ObjectSet<UserRater> UserRaters
        {
            get { return _userRaters  ?? (_userRaters = base.CreateObjectSet<UserRater>("UserRaters")); }
        }
    
        private ObjectSet<QuoteLineTransactionNode> _quoteLineTransactionNodes;
        public ObjectSet<QuoteLineTransactionNode> QuoteLineTransactionNodes
        {
            get { return _quoteLineTransactionNodes  ?? (_quoteLineTransactionNodes = base.CreateObjectSet<QuoteLineTransactionNode>("QuoteLineTransactionNodes")); }
        }
    
        private ObjectSet<QuoteLineTransactionResult> _quoteLineTransactionResults;
        public ObjectSet<QuoteLineTransactionResult> QuoteLineTransactionResults
        {
            get { return _quoteLineTransactionResults  ?? (_quoteLineTransactionResults = base.CreateObjectSet<QuoteLineTransactionResult>("QuoteLineTransactionResults")); }
        }
    
        private ObjectSet<QuoteLineTransaction> _quoteLineTransactions;
        public ObjectSet<QuoteLineTransaction> QuoteLineTransactions
        {
            get { return _quoteLineTransactions  ?? (_quoteLineTransactions = base.CreateObjectSet<QuoteLineTransaction>("QuoteLineTransactions")); }
        }
    
        private ObjectSet<QuoteLineCoverage> _quoteLineCoverages;
        public ObjectSet<QuoteLineCoverage> QuoteLineCoverages
        {
            get { return _quoteLineCoverages  ?? (_quoteLineCoverages = base.CreateObjectSet<QuoteLineCoverage>("QuoteLineCoverages")); }
        }
    
        private ObjectSet<RaterCoverage> _raterCoverages;
        public ObjectSet<RaterCoverage> RaterCoverages
        {
            get { return _raterCoverages  ?? (_raterCoverages = base.CreateObjectSet<RaterCoverage>("RaterCoverages")); }
        }
    
        private ObjectSet<QuoteLinesView> _quoteLinesViews;
        public ObjectSet<QuoteLinesView> QuoteLinesViews
        {
            get { return _quoteLinesViews  ?? (_quoteLinesViews = base.CreateObjectSet<QuoteLinesView>("QuoteLinesViews")); }
        }
    
        private ObjectSet<QuoteVehiclesView> _quoteVehiclesViews;
        public ObjectSet<QuoteVehiclesView> QuoteVehiclesViews
        {
            get { return _quoteVehiclesViews  ?? (_quoteVehiclesViews = base.CreateObjectSet<QuoteVehiclesView>("QuoteVehiclesViews")); }
        }
    
        private ObjectSet<QuoteRiskCoveragesView> _quoteRiskCoveragesViews;
        public ObjectSet<QuoteRiskCoveragesView> QuoteRiskCoveragesViews
        {
            get { return _quoteRiskCoveragesViews  ?? (_quoteRiskCoveragesViews = base.CreateObjectSet<QuoteRiskCoveragesView>("QuoteRiskCoveragesViews")); }
        }
    
        private ObjectSet<QuoteLineDriversView> _quoteLineDriversViews;
        public ObjectSet<QuoteLineDriversView> QuoteLineDriversViews
        {
            get { return _quoteLineDriversViews  ?? (_quoteLineDriversViews = base.CreateObjectSet<QuoteLineDriversView>("QuoteLineDriversViews")); }
        }
    
        private ObjectSet<QuoteTransactionResultsView> _quoteTransactionResultsViews;
        public ObjectSet<QuoteTransactionResultsView> QuoteTransactionResultsViews
        {
            get { return _quoteTransactionResultsViews  ?? (_quoteTransactionResultsViews = base.CreateObjectSet<QuoteTransactionResultsView>("QuoteTransactionResultsViews")); }
        }
    
        /// <summary>
        /// Created only when first read, so a context that never touches this set never builds it.
        /// </summary>
        private ObjectSet<XanaRateMasterCoverage> _xanaRateMasterCoverages;
        public ObjectSet<XanaRateMasterCoverage> XanaRateMasterCoverages
        {
            get { return _xanaRateMasterCoverages  ?? (_xanaRateMasterCoverages = base.CreateObjectSet<XanaRateMasterCoverage>("XanaRateMasterCoverages")); }
        }
    
        private ObjectSet<RaterSetting> _raterSettings;
        public ObjectSet<RaterSetting> RaterSettings
        {
            get { return _raterSettings  ?? (_raterSettings = base.CreateObjectSet<RaterSetting>("RaterSettings")); }
        }
    
        private ObjectSet<XanaRateMasterPriorCarrier> _xanaRateMasterPriorCarriers;
        public ObjectSet<XanaRateMasterPriorCarrier> XanaRateMasterPriorCarriers
        {
            get { return _xanaRateMasterPriorCarriers  ?? (_xanaRateMasterPriorCarriers = base.CreateObjectSet<XanaRateMasterPriorCarrier>("XanaRateMasterPriorCarriers")); }
        }
    
        private ObjectSet<XanaRateMasterCompany> _xanaRateMasterCompanies;
        public ObjectSet<XanaRateMasterCompany> XanaRateMasterCompanies
        {
            // Each call on a new context instance builds its own set, because the cache lives in
            // an instance field.
            get { return _xanaRateMasterCompanies  ?? (_xanaRateMasterCompanies = base.CreateObjectSet<XanaRateMasterCompany>("XanaRateMasterCompanies")); }
        }

        #endregion
    }
}
