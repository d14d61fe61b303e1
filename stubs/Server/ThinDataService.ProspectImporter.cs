// Stand-in for the missing server: the prospect import's saved imports, templates and row keys.
using System;
using System.Collections.Generic;
using Entities;
using Entities.ProspectImport;

namespace Server
{
    public partial class ThinDataService
    {
        /// <summary>
        /// Keys of imported customers that are no longer on file are dropped, so their rows import again.
        /// </summary>
        public void ImportKeyTableUpdate() => Db.Execute("DELETE FROM ImportKey WHERE NewTable = 'Customers' AND NewID NOT IN (SELECT UID FROM Entity)");

        public List<ImportKey> GetImportKeys(string oldTable) => Db.Query<ImportKey>("SELECT * FROM ImportKey WHERE OldTable = @p0", oldTable);

        public void SaveImportKey(ImportKey key) => Db.Save("ImportKey", key);

        public List<ProspectImportTemplate> GetProspectImportTemplates() => Db.Query<ProspectImportTemplate>("SELECT * FROM ProspectImportTemplate ORDER BY Description");

        public void SaveProspectImportTemplates(ProspectImportTemplate template) => Db.Save("ProspectImportTemplate", template);

        public List<ProspectImport> GetProspectImports() => Db.Query<ProspectImport>("SELECT * FROM ProspectImport ORDER BY CreateDate DESC");

        public ProspectImport GetProspectImport(Guid uid) => Db.QueryOne<ProspectImport>("SELECT * FROM ProspectImport WHERE UID = @p0", uid);

        public void SaveProspectImport(ProspectImport prospectImport) => Db.Save("ProspectImport", prospectImport);

        public void UpdateProspectImportRun(Guid uid, bool isComplete) =>
            Db.Execute("UPDATE ProspectImport SET ImportRunDateTime = @p1, IsComplete = @p2 WHERE UID = @p0", uid, DateTime.Now, isComplete);

        public List<AgenciesView> GetAgenciesViews(bool activeOnly = false) =>
            Db.Query<AgenciesView>("SELECT UID, DisplayName, Active FROM Agency WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);
    }
}
