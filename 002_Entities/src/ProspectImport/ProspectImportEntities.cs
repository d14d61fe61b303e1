namespace Entities.ProspectImport
{
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class ProspectImportEntities : global::System.Data.Objects.ObjectContext
    {
        /// <summary>
        /// Refers to a named entry in the application configuration, not to a literal connection
        /// string.
        /// </summary>
        public const string ConnectionString = "name=ProspectImportEntities";
        public const string ContainerName = "ProspectImportEntities";
    
        #region Constructors
    
        /// <summary>
        /// Initializes a new ProspectImportEntities object using the connection string found in the 'ProspectImportEntities' section of the application configuration file.
        /// </summary>
        public ProspectImportEntities() : 
                base("name=ProspectImportEntities", "ProspectImportEntities")
        {
            this.Initialize();
        }
    
        /// <summary>
        /// Initialize a new ProspectImportEntities object.
        /// </summary>
        public ProspectImportEntities(string connectionString) : 
                base(connectionString, "ProspectImportEntities")
        {
            this.Initialize();
        }
    
        /// <summary>
        /// Initialize a new ProspectImportEntities object.
        /// </summary>
        public ProspectImportEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "ProspectImportEntities")
        {
            this.Initialize();
        }
    
        private void Initialize()
        {
            // Proxies stay off so materialized objects are the plain self-tracking types the
            // handler below expects.
            this.ContextOptions.ProxyCreationEnabled = false;
            // Every constructor runs this, so all loaded entities pass through the materialization
            // handler.
            this.ObjectMaterialized += HandleObjectMaterialized;
        }
        /// <summary>
        /// Common OnObjectMaterialized event handler; marks change-tracked entities as unchanged after they're materialized from the database
        /// </summary>
        /// <param name="sender">The ObjectContext instance raising the event.</param>
        /// <param name="e">Arguments related to the event.</param>
        private void HandleObjectMaterialized(object sender, global::System.Data.Objects.ObjectMaterializedEventArgs e)
        {
            // Entities that do not implement IObjectWithChangeTracker are left exactly as loaded.
            var entity = e.Entity as IObjectWithChangeTracker;
            if (entity != null)
            {
                // Captures the tracking flag because MarkAsUnchanged may change it; the finally
                // block puts it back even if marking throws.
                var originalChangeTrackingEnabled = entity.ChangeTracker.ChangeTrackingEnabled;
                try
                {
                    entity.MarkAsUnchanged();
                }
                finally
                {
                    entity.ChangeTracker.ChangeTrackingEnabled = originalChangeTrackingEnabled;
                }
                // Records foreign key values only after the entity is marked unchanged, so they
                // describe its loaded state.
                this.StoreReferenceKeyValues(entity);
            }
        }
        #endregion

        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<global::Entities.ProspectImport.ImportKey> ImportKeys
        {
            get
            {
                // Creates the set on first access and reuses it for the life of the context; the
                // name must match the entity set in the model.
                return _importKeys  ?? (_importKeys = CreateObjectSet<global::Entities.ProspectImport.ImportKey>("ImportKeys"));
            }
        }
        private global::System.Data.Objects.ObjectSet<global::Entities.ProspectImport.ImportKey> _importKeys;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<global::Entities.ProspectImport.ProspectImport> ProspectImports
        {
            get
            {
                return _prospectImports  ?? (_prospectImports = CreateObjectSet<global::Entities.ProspectImport.ProspectImport>("ProspectImports"));
            }
        }
        private global::System.Data.Objects.ObjectSet<global::Entities.ProspectImport.ProspectImport> _prospectImports;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<global::Entities.ProspectImport.ProspectImportTemplate> ProspectImportTemplates
        {
            get
            {
                return _prospectImportTemplates  ?? (_prospectImportTemplates = CreateObjectSet<global::Entities.ProspectImport.ProspectImportTemplate>("ProspectImportTemplates"));
            }
        }
        private global::System.Data.Objects.ObjectSet<global::Entities.ProspectImport.ProspectImportTemplate> _prospectImportTemplates;

        #endregion

    }
}
