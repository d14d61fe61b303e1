/*
 * Sets up an Entity Framework object context over policy data that exposes lazily created entity
 * sets and a stored-function query for ex-date rows. Every constructor runs Initialize, which
 * switches off proxy creation and hooks materialization so that each loaded entity carrying a
 * self-tracking change tracker starts out unchanged. PolicyContext reuses the application's
 * IMSEntities connection string and points it at the policy model instead.
 */
using System;

namespace Entities.Policies
{
    public class PolicyContext : PolicyEntities
    {
        public PolicyContext()
            : base(System.Configuration.ConfigurationManager.ConnectionStrings["IMSEntities"].ConnectionString.Replace("IMSModel", "Policies.PolicyModel"))
        {
        }
    }

    public class PolicyEntities : System.Data.Objects.ObjectContext
    {
        /// <summary>
        /// The name= form makes Entity Framework look up a connection string called PolicyEntities
        /// in the application configuration.
        /// </summary>
        public const string ConnectionString = "name=PolicyEntities";
        public const string ContainerName = "PolicyEntities";

        #region Constructors
    
        public PolicyEntities()
            : base(ConnectionString, ContainerName)
        {
            this.Initialize();
        }
        
        public PolicyEntities(string connectionString)
            : base(connectionString, ContainerName)
        {
            this.Initialize();
        }
        
        public PolicyEntities(System.Data.EntityClient.EntityConnection connection)
            : base(connection, ContainerName)
        {
            this.Initialize();
        }
        
        private void Initialize()
        {
            // With proxy creation off, materialized objects are instances of the plain entity
            // classes rather than runtime-generated subclasses.
            ContextOptions.ProxyCreationEnabled = false;
            ObjectMaterialized += HandleObjectMaterialized;
        }
        
        /// <summary>
        /// Runs once for each entity the context builds from query results; entities without
        /// IObjectWithChangeTracker pass through untouched.
        /// </summary>
        private void HandleObjectMaterialized(object sender, System.Data.Objects.ObjectMaterializedEventArgs e)
        {
            var objectWithChangeTracker = e.Entity as IObjectWithChangeTracker;
            if (objectWithChangeTracker != null)
            {
                // The flag is saved first so that whatever MarkAsUnchanged does to it, the finally
                // block restores the entity's previous tracking setting, even if the call throws.
                var originalChangeTrackingEnabled = objectWithChangeTracker.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    objectWithChangeTracker.MarkAsUnchanged();
                }
                finally
                {
                    objectWithChangeTracker.ChangeTracker.ChangeTrackingEnabled = originalChangeTrackingEnabled;
                }
                // Only runs after the entity has been reset to unchanged.
                this.StoreReferenceKeyValues(objectWithChangeTracker);
            }
        }
        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// Each set field stays null until its property is first read, then holds the same
        /// ObjectSet for the rest of the context's lifetime; the other set fields below follow this
        /// pattern.
        /// </summary>
        private System.Data.Objects.ObjectSet<ExDate> _exDates;
        public System.Data.Objects.ObjectSet<ExDate> ExDates
        {
            get { return _exDates  ?? (_exDates = CreateObjectSet<ExDate>("ExDates")); }
        }
    
        private System.Data.Objects.ObjectSet<ExDatesView> _exDatesViews;
        public System.Data.Objects.ObjectSet<ExDatesView> ExDatesViews
        {
            get { return _exDatesViews  ?? (_exDatesViews = CreateObjectSet<ExDatesView>("ExDatesViews")); }
        }
    
        private System.Data.Objects.ObjectSet<AL3SyncAddress> _aL3SyncAddresses;
        public System.Data.Objects.ObjectSet<AL3SyncAddress> AL3SyncAddresses
        {
            get { return _aL3SyncAddresses  ?? (_aL3SyncAddresses = CreateObjectSet<AL3SyncAddress>("AL3SyncAddresses")); }
        }
    
        private System.Data.Objects.ObjectSet<PrimaryAddressesView> _primaryAddressesViews;
        public System.Data.Objects.ObjectSet<PrimaryAddressesView> PrimaryAddressesViews
        {
            get { return _primaryAddressesViews  ?? (_primaryAddressesViews = CreateObjectSet<PrimaryAddressesView>("PrimaryAddressesViews")); }
        }
    
        private System.Data.Objects.ObjectSet<AL3SyncAddressesView> _aL3SyncAddressesViews;
        public System.Data.Objects.ObjectSet<AL3SyncAddressesView> AL3SyncAddressesViews
        {
            get { return _aL3SyncAddressesViews  ?? (_aL3SyncAddressesViews = CreateObjectSet<AL3SyncAddressesView>("AL3SyncAddressesViews")); }
        }
    
        private System.Data.Objects.ObjectSet<PolicyProducersView> _policyProducersViews;
        public System.Data.Objects.ObjectSet<PolicyProducersView> PolicyProducersViews
        {
            get { return _policyProducersViews  ?? (_policyProducersViews = CreateObjectSet<PolicyProducersView>("PolicyProducersViews")); }
        }
    
        private System.Data.Objects.ObjectSet<LatestPolicyProducersView> _latestPolicyProducersViews;
        public System.Data.Objects.ObjectSet<LatestPolicyProducersView> LatestPolicyProducersViews
        {
            get { return _latestPolicyProducersViews  ?? (_latestPolicyProducersViews = CreateObjectSet<LatestPolicyProducersView>("LatestPolicyProducersViews")); }
        }

        #endregion

        public virtual System.Data.Objects.ObjectResult<ExDatesView> GetExDates(Nullable<global::System.Guid> entityUID)
        {
            // A null entityUID still yields a parameter typed as Guid with no value, so the
            // function receives a typed null rather than an untyped parameter.
            var entityUIDParameter = entityUID.HasValue ?
                new System.Data.Objects.ObjectParameter("EntityUID", entityUID) :
                new System.Data.Objects.ObjectParameter("EntityUID", typeof(global::System.Guid));
    	
            // Uses the context's default merge option; the overload below lets the caller choose
            // how results merge with entities already tracked.
            return ExecuteFunction<ExDatesView>("GetExDates", entityUIDParameter);
        }
        public System.Data.Objects.ObjectResult<ExDatesView> GetExDates(Nullable<global::System.Guid> entityUID, System.Data.Objects.MergeOption mergeOption)
        {
            var entityUIDParameter = entityUID.HasValue ?
                new System.Data.Objects.ObjectParameter("EntityUID", entityUID) :
                new System.Data.Objects.ObjectParameter("EntityUID", typeof(global::System.Guid));
    	
            return ExecuteFunction<ExDatesView>("GetExDates", mergeOption, entityUIDParameter);
        }
    }
}
