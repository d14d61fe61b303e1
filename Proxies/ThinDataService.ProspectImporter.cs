/*
 * Declares the prospect import calls: import key upkeep and lookup by old table name, templates,
 * and saved imports with their run status. It also declares an agencies list whose activeOnly flag
 * defaults to false.
 */
using System;
using System.Collections.Generic;
using Entities;
using Entities.ProspectImport;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of the prospect import: its keys, templates and saved imports.
    /// </summary>
    public partial interface IThinDataService
    {
        void ImportKeyTableUpdate();
        List<ImportKey> GetImportKeys(string oldTable);
        void SaveImportKey(ImportKey key);
        List<ProspectImportTemplate> GetProspectImportTemplates();
        void SaveProspectImportTemplates(ProspectImportTemplate template);
        List<ProspectImport> GetProspectImports();
        ProspectImport GetProspectImport(Guid uid);
        void SaveProspectImport(ProspectImport prospectImport);
        /// <summary>
        /// Records a run against an import, with a completion flag.
        /// </summary>
        void UpdateProspectImportRun(Guid uid, bool isComplete);
        List<AgenciesView> GetAgenciesViews(bool activeOnly = false);
    }
}
