// Stand-in for the missing server: file center headers, attachment types, folders and file tags.
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;

namespace Server
{
    public partial class ThinDataService
    {
        /// <summary>
        /// With the folder lookup, the header starts in the first folder that takes files of the
        /// entity's type.
        /// </summary>
        public FileHeader NewFileHeader(Guid entityUID, bool suppressFolderLookup = true)
        {
            var header = new FileHeader { UID = Guid.NewGuid(), EntityUID = entityUID };
            header.Entity = Db.QueryOne<MainEntity>("SELECT UID, EntityName AS DisplayName, EntityType FROM Entity WHERE UID = @p0", entityUID);
            if (!suppressFolderLookup && header.Entity != null)
                header.FileFolderUID = Db.QueryOne<FileFolder>("SELECT UID FROM FileFolder WHERE AllowFiles = 1 AND FolderType = 'F' AND EntityType = @p0 ORDER BY DisplayName", FileCenterData.EntityTypeCode(header.Entity.EntityType))?.UID ?? Guid.Empty;
            return header.MarkAsAdded();
        }

        public AttachmentFileType GetAttachmentFileTypeByExtention(string extention) =>
            Db.QueryOne<AttachmentFileType>("SELECT * FROM AttachmentFileType WHERE UPPER(FileType) = UPPER(@p0)", extention);

        public FileFolder NewFileCabinet(string entityType) =>
            new FileFolder { UID = Guid.NewGuid(), DisplayName = "New Cabinet", FolderType = "C", EntityType = entityType, AllowChildren = true }.MarkAsAdded();

        public FileFolder NewFileFolder(Guid parentUID, string entityType) =>
            new FileFolder { UID = Guid.NewGuid(), ParentUID = parentUID, DisplayName = "New Folder", FolderType = "F", EntityType = entityType, AllowFiles = true, AllowChildren = true, AllowRelocate = true }.MarkAsAdded();

        /// <summary>
        /// Deleted folders go with their user rights; the others are written with theirs.
        /// </summary>
        public void SaveFileFolders(List<FileFolder> fileFolders)
        {
            foreach (FileFolder folder in fileFolders)
            {
                Db.Execute("DELETE FROM UserFolder WHERE FolderUID = @p0", folder.UID);
                if (folder.ChangeTracker.State == ObjectState.Deleted)
                {
                    Db.Execute("DELETE FROM FileFolder WHERE UID = @p0", folder.UID);
                    continue;
                }
                Db.Save("FileFolder", folder);
                foreach (UserFolder userFolder in folder.UserFolders)
                    Db.Save("UserFolder", userFolder);
            }
        }

        /// <summary>
        /// The files of every folder below go into this one, and those folders are removed.
        /// </summary>
        public void MergeSubFolders(Guid folderUID)
        {
            foreach (Guid child in Db.Query<FileFolder>("SELECT UID FROM FileFolder WHERE ParentUID = @p0", folderUID).Select(f => f.UID))
            {
                MergeSubFolders(child);
                MergeFolders(child, folderUID);
            }
        }

        /// <summary>
        /// The folder's files and sub-folders move to the parent, and the folder is removed.
        /// </summary>
        public void MergeFolders(Guid folderUID, Guid? parentUID)
        {
            Db.Execute("UPDATE FileHeader SET FolderUID = @p1 WHERE FolderUID = @p0", folderUID, parentUID);
            Db.Execute("UPDATE FileFolder SET ParentUID = @p1 WHERE ParentUID = @p0", folderUID, parentUID);
            Db.Execute("DELETE FROM UserFolder WHERE FolderUID = @p0", folderUID);
            Db.Execute("DELETE FROM FileFolder WHERE UID = @p0", folderUID);
        }

        public List<FileHeadersView> GetFileHeadersViews(Guid entityUID) =>
            Db.Query<FileHeadersView>("SELECT * FROM FileHeadersView WHERE EntityUID = @p0 ORDER BY EntryStamp DESC", entityUID);

        public List<Tag> GetFileCenterTags() => Db.Query<Tag>("SELECT UID, DisplayName, ShowInNotes FROM Tag WHERE Active = 1 AND ShowInFileCenter = 1 ORDER BY DisplayName");

        public Tag GetTag(Guid uid) => Db.QueryOne<Tag>("SELECT UID, DisplayName, ShowInNotes FROM Tag WHERE UID = @p0", uid);
    }

    /// <summary>
    /// The file center's rows: a header keeps its file's bytes in its own row.
    /// </summary>
    public partial class ThickDataService
    {
        public FileHeader GetFileHeader(Guid uid, bool includeImages)
        {
            FileHeader header = Db.QueryOne<FileHeader>("SELECT UID, EntityUID, Description, Summary, IsDocument, Locked, FolderUID AS FileFolderUID, PolicyUID, CategoryUID FROM FileHeader WHERE UID = @p0", uid);
            if (header == null)
                return null;
            header.File = Db.QueryOne<FileContent>("SELECT FileName, FileType, FileSize, CASE WHEN @p1 THEN FileData END AS FileData FROM FileHeader WHERE UID = @p0", uid, includeImages);
            header.Entity = Db.QueryOne<MainEntity>("SELECT UID, EntityName AS DisplayName, EntityType FROM Entity WHERE UID = @p0", header.EntityUID);
            foreach (Tag tag in Db.Query<Tag>("SELECT t.UID, t.DisplayName, t.ShowInNotes FROM FileTags f JOIN Tag t ON t.UID = f.TagUID WHERE f.FileHeaderUID = @p0", uid))
                header.Tags.Add(tag);
            return header;
        }

        /// <summary>
        /// Without images the stored bytes are kept as they are.
        /// </summary>
        public void SaveFileHeader(FileHeader fileHeader, Guid userUID, bool includeImages)
        {
            bool exists = Db.Scalar("SELECT COUNT(*) FROM FileHeader WHERE UID = @p0", fileHeader.UID).ToString() != "0";
            if (!exists)
                Db.Execute("INSERT INTO FileHeader (UID, EntityUID, EntryStamp, EntryUserUID) VALUES (@p0, @p1, @p2, @p3)", fileHeader.UID, fileHeader.EntityUID, DateTime.Now, userUID);
            Db.Execute("UPDATE FileHeader SET EntityUID = @p1, Description = @p2, Summary = @p3, IsDocument = @p4, Locked = @p5, FolderUID = @p6, PolicyUID = @p7, CategoryUID = @p8, " +
                "FileName = @p9, FileType = @p10, FileSize = @p11, FileTypeUID = (SELECT UID FROM AttachmentFileType WHERE UPPER(FileType) = UPPER(@p10)), ChangeStamp = @p12, ChangeUserUID = @p13 WHERE UID = @p0",
                fileHeader.UID, fileHeader.EntityUID, fileHeader.Description, fileHeader.Summary, fileHeader.IsDocument, fileHeader.Locked,
                fileHeader.FileFolderUID == Guid.Empty ? (Guid?)null : fileHeader.FileFolderUID, fileHeader.PolicyUID, fileHeader.CategoryUID,
                fileHeader.File.FileName, fileHeader.File.FileType, fileHeader.File.FileSize, DateTime.Now, userUID);
            if (includeImages)
                Db.Execute("UPDATE FileHeader SET FileData = @p1 WHERE UID = @p0", fileHeader.UID, fileHeader.File.FileData);
            Db.Execute("DELETE FROM FileTags WHERE FileHeaderUID = @p0", fileHeader.UID);
            foreach (Tag tag in fileHeader.Tags)
                Db.Execute("INSERT INTO FileTags (FileHeaderUID, TagUID) VALUES (@p0, @p1)", fileHeader.UID, tag.UID);
            foreach (NoteHeader noteHeader in fileHeader.NoteHeaders)
                Db.Execute("INSERT OR IGNORE INTO NoteLink (NoteHeaderUID, Section, ItemUID) VALUES (@p0, 'File', @p1)", noteHeader.UID, fileHeader.UID);
            fileHeader.MarkAsUnchanged();
        }
    }

    internal static class FileCenterData
    {
        /// <summary>
        /// Folders are kept per kind of entity: "R" for agency records, "C" for customers.
        /// </summary>
        public static string EntityTypeCode(string entityType) =>
            entityType == "R" || entityType == "Agency Record" ? "R" : "C";
    }
}
