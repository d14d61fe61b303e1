/*
 * An Entity Framework ObjectContext for policy alerts. Each constructor reaches the database by a
 * different route (a named configuration entry, a raw connection string, or an existing
 * EntityConnection), always against the PolicyAlertEntities container, and then calls Initialize.
 * Initialize turns off proxy creation and hooks materialization, so every entity loaded that
 * implements IObjectWithChangeTracker is marked unchanged and has StoreReferenceKeyValues called
 * on it. The object set properties build their sets lazily and cache them for the life of the
 * context.
 */
namespace Entities.PolicyAlerts
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    
    public class PolicyAlertEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// The "name=" form makes Entity Framework look up the PolicyAlertEntities connection
        /// string in the application configuration rather than treating the text as a connection
        /// string.
        /// </summary>
        public PolicyAlertEntities()
            : base("name=PolicyAlertEntities", "PolicyAlertEntities")
        {
            Initialize();
        }
    
        public PolicyAlertEntities(string connectionString)
            : base(connectionString, "PolicyAlertEntities")
        {
            Initialize();
        }
    
        public PolicyAlertEntities(EntityConnection connection)
            : base(connection, "PolicyAlertEntities")
        {
            Initialize();
        }
    
        private void Initialize()
        {
            // With proxy creation off, queries return instances of the declared entity classes
            // instead of runtime-generated subclasses, so change tracking rests on each entity's
            // own ChangeTracker.
            ContextOptions.ProxyCreationEnabled = false;
            ObjectMaterialized += new ObjectMaterializedEventHandler(HandleObjectMaterialized);
    
    
        }

        private void HandleObjectMaterialized(object sender, ObjectMaterializedEventArgs e)
        {
            // Entities that do not implement IObjectWithChangeTracker are left exactly as Entity
            // Framework materialized them.
            var entity = e.Entity as IObjectWithChangeTracker;
            if (entity != null)
            {
                // The flag is captured before MarkAsUnchanged and put back in the finally block,
                // so whatever that call does to ChangeTrackingEnabled, the entity leaves this
                // handler with its original setting, even if the call throws.
                bool previousTrackingState = entity.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    entity.MarkAsUnchanged();
                }
                finally { entity.ChangeTracker.ChangeTrackingEnabled = previousTrackingState; }
                // This runs only after the tracking flag has been restored and only for entities
                // that implement IObjectWithChangeTracker.
                this.StoreReferenceKeyValues(entity);
            }
        }

        #endregion
    
        #region ObjectSet Properties
    
        private ObjectSet<PolicyAlertsView> _policyAlertsViews;
        public ObjectSet<PolicyAlertsView> PolicyAlertsViews
        {
            // The first read creates the set for the "PolicyAlertsViews" entity set and stores it.
            // Later reads on the same context return that same instance. Each string passed to
            // CreateObjectSet in these getters must match an entity set name in the model.
            get  { return _policyAlertsViews  ?? (_policyAlertsViews = CreateObjectSet<PolicyAlertsView>("PolicyAlertsViews")); }
        }
    
        private ObjectSet<PolicyAlert> _policyAlerts;
        public ObjectSet<PolicyAlert> PolicyAlerts
        {
            get  { return _policyAlerts  ?? (_policyAlerts = CreateObjectSet<PolicyAlert>("PolicyAlerts")); }
        }
    
        private ObjectSet<ActivityNoteTransaction> _activityNoteTransactions;
        public ObjectSet<ActivityNoteTransaction> ActivityNoteTransactions
        {
            get  { return _activityNoteTransactions  ?? (_activityNoteTransactions = CreateObjectSet<ActivityNoteTransaction>("ActivityNoteTransactions")); }
        }
    
        private ObjectSet<ClaimTransaction> _claimTransactions;
        public ObjectSet<ClaimTransaction> ClaimTransactions
        {
            get  { return _claimTransactions  ?? (_claimTransactions = CreateObjectSet<ClaimTransaction>("ClaimTransactions")); }
        }
    
        private ObjectSet<ActivityNoteType> _activityNoteTypes;
        public ObjectSet<ActivityNoteType> ActivityNoteTypes
        {
            get  { return _activityNoteTypes  ?? (_activityNoteTypes = CreateObjectSet<ActivityNoteType>("ActivityNoteTypes")); }
        }
    
        private ObjectSet<AlertHeader> _alertHeaders;
        public ObjectSet<AlertHeader> AlertHeaders
        {
            get  { return _alertHeaders  ?? (_alertHeaders = CreateObjectSet<AlertHeader>("AlertHeaders")); }
        }
    
        private ObjectSet<AlertStatusType> _alertStatusTypes;
        public ObjectSet<AlertStatusType> AlertStatusTypes
        {
            get  { return _alertStatusTypes  ?? (_alertStatusTypes = CreateObjectSet<AlertStatusType>("AlertStatusTypes")); }
        }
    
        private ObjectSet<AlertType> _alertTypes;
        public ObjectSet<AlertType> AlertTypes
        {
            get  { return _alertTypes  ?? (_alertTypes = CreateObjectSet<AlertType>("AlertTypes")); }
        }
    
        private ObjectSet<AlertsView> _alertsViews;
        public ObjectSet<AlertsView> AlertsViews
        {
            get  { return _alertsViews  ?? (_alertsViews = CreateObjectSet<AlertsView>("AlertsViews")); }
        }
    
        private ObjectSet<AlertHeadersView> _alertHeadersViews;
        public ObjectSet<AlertHeadersView> AlertHeadersViews
        {
            get  { return _alertHeadersViews  ?? (_alertHeadersViews = CreateObjectSet<AlertHeadersView>("AlertHeadersViews")); }
        }
    
        private ObjectSet<PremiumChangeAlertTransaction> _premiumChangeAlertTransactions;
        public ObjectSet<PremiumChangeAlertTransaction> PremiumChangeAlertTransactions
        {
            get  { return _premiumChangeAlertTransactions  ?? (_premiumChangeAlertTransactions = CreateObjectSet<PremiumChangeAlertTransaction>("PremiumChangeAlertTransactions")); }
        }

        #endregion
        /// <summary>
        /// These equal the literals used by the constructors: the configuration name in the
        /// parameterless one and the container name in all three.
        /// </summary>
        public const string ConnectionString = "name=PolicyAlertEntities";
        public const string ContainerName = "PolicyAlertEntities";
    }
}
