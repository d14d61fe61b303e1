using System;
using System.Collections.Generic;
using Entities;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of the file center: new file headers, attachment types, folders and file tags.
    /// </summary>
    public partial interface IThinDataService
    {
        FileHeader NewFileHeader(Guid entityUID, bool suppressFolderLookup = true);
        AttachmentFileType GetAttachmentFileTypeByExtention(string extention);
        FileFolder NewFileCabinet(string entityType);
        FileFolder NewFileFolder(Guid parentUID, string entityType);
        void SaveFileFolders(List<FileFolder> fileFolders);
        void MergeSubFolders(Guid folderUID);
        void MergeFolders(Guid folderUID, Guid? parentUID);
        List<FileHeadersView> GetFileHeadersViews(Guid entityUID);
        List<Tag> GetFileCenterTags();
        Tag GetTag(Guid uid);
    }
}
