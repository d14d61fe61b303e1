// Stand-in for the missing server: the pick lists of the report filter panel.
using System.Collections.Generic;
using Entities;

namespace Server
{
    public partial class ThinDataService
    {
        public List<TagsView> GetTagsView(bool activeOnly) => Db.Query<TagsView>("SELECT * FROM TagsView WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);

        public List<CSRsView> GetCSRs(bool activeOnly) => Db.Query<CSRsView>("SELECT * FROM CSRsView WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);

        public List<ProducersView> GetProducers(bool activeOnly) => Db.Query<ProducersView>("SELECT * FROM ProducersView WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);

        public List<PolicyLinesView> GetPolicyLines(bool activeOnly) => Db.Query<PolicyLinesView>("SELECT * FROM PolicyLinesView WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);

        public List<CarriersView> GetCarriersView(bool activeOnly) => Db.Query<CarriersView>("SELECT * FROM CarriersView WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);

        public List<AttachmentFileTypesView> GetAttachmentFileTypes() => Db.Query<AttachmentFileTypesView>("SELECT * FROM AttachmentFileTypesView ORDER BY Description");

        /// <summary>
        /// Each folder comes with the users that may see it.
        /// </summary>
        public List<FileFolder> GetFileFolders(string entityType)
        {
            var folders = Db.Query<FileFolder>("SELECT * FROM FileFolder WHERE EntityType = @p0 OR EntityType IS NULL ORDER BY DisplayName", entityType);
            foreach (FileFolder folder in folders)
                foreach (UserFolder userFolder in Db.Query<UserFolder>("SELECT * FROM UserFolder WHERE FolderUID = @p0", folder.UID))
                    folder.UserFolders.Add(userFolder);
            return folders;
        }

        public List<CategoriesView> GetCategories(bool activeOnly) => Db.Query<CategoriesView>("SELECT * FROM CategoriesView WHERE Active = 1 OR @p0 = 0 ORDER BY DisplayName", activeOnly);

        public List<LossTypesView> GetLossTypes() => Db.Query<LossTypesView>("SELECT * FROM LossTypesView ORDER BY Description");

        /// <summary>
        /// The server refreshes its action tags here after a report run; the replacement keeps no
        /// such cache, so there is nothing to refresh.
        /// </summary>
        public void GetActionTag()
        {
        }
    }
}
