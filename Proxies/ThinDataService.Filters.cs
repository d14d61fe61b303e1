/*
 * Declares the lists that feed a report filter panel. Most take an activeOnly flag, file folders
 * are keyed by entity type, and GetActionTag returns nothing.
 */
using System.Collections.Generic;
using Entities;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The pick lists of the report filter panel.
    /// </summary>
    public partial interface IThinDataService
    {
        List<TagsView> GetTagsView(bool activeOnly);
        List<CSRsView> GetCSRs(bool activeOnly);
        List<ProducersView> GetProducers(bool activeOnly);
        List<PolicyLinesView> GetPolicyLines(bool activeOnly);
        List<CarriersView> GetCarriersView(bool activeOnly);
        /// <summary>
        /// Takes no activeOnly flag, unlike most lists here.
        /// </summary>
        List<AttachmentFileTypesView> GetAttachmentFileTypes();
        List<FileFolder> GetFileFolders(string entityType);
        List<CategoriesView> GetCategories(bool activeOnly);
        List<LossTypesView> GetLossTypes();
        void GetActionTag();
    }
}
