-- File center: attachment types, folders and their users, file headers with the file's bytes, file tags, rights (004 FileCenter).
-- Tables that another area may create too are made only if missing, with the same columns or more.
CREATE TABLE IF NOT EXISTS AttachmentFileType (UID TEXT PRIMARY KEY, Description TEXT NOT NULL, Extension TEXT, FileType TEXT, MaxFileSize INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS FileFolder (UID TEXT PRIMARY KEY, ParentUID TEXT, DisplayName TEXT NOT NULL, FolderType TEXT, EntityType TEXT,
  AllowFiles INTEGER NOT NULL DEFAULT 0, AllowChildren INTEGER NOT NULL DEFAULT 0, AllowRelocate INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS UserFolder (FolderUID TEXT NOT NULL, UserUID TEXT NOT NULL, PRIMARY KEY (FolderUID, UserUID));
CREATE TABLE IF NOT EXISTS FileHeader (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, Description TEXT, FileTypeUID TEXT, FolderUID TEXT, EntryStamp TEXT,
  Summary TEXT, IsDocument INTEGER NOT NULL DEFAULT 0, Locked INTEGER NOT NULL DEFAULT 0, PolicyUID TEXT, CategoryUID TEXT, EntryUserUID TEXT, ChangeStamp TEXT, ChangeUserUID TEXT,
  FileName TEXT, FileType TEXT, FileSize INTEGER NOT NULL DEFAULT 0, FileData BLOB);
CREATE TABLE IF NOT EXISTS FileTags (FileHeaderUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (FileHeaderUID, TagUID));
CREATE TABLE IF NOT EXISTS NoteLink (NoteHeaderUID TEXT NOT NULL, Section TEXT NOT NULL, ItemUID TEXT NOT NULL, PRIMARY KEY (NoteHeaderUID, Section, ItemUID));
CREATE TABLE IF NOT EXISTS Category (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS FileCenterRights (UserUID TEXT PRIMARY KEY, AllowView INTEGER NOT NULL DEFAULT 0, AllowFolderSetup INTEGER NOT NULL DEFAULT 0,
  AllowNewDocument INTEGER NOT NULL DEFAULT 0, AllowNewAttachment INTEGER NOT NULL DEFAULT 0, AllowUnlockedAttachments INTEGER NOT NULL DEFAULT 0);

CREATE VIEW IF NOT EXISTS AttachmentFileTypesView AS SELECT UID, Description, Extension, FileType FROM AttachmentFileType;

-- One row per stored file, with the names of its entity, folder, category and users.
CREATE VIEW IF NOT EXISTS FileHeadersView AS
SELECT f.UID, f.EntityUID, f.FolderUID AS FileFolderUID, f.Description, f.IsDocument, f.Locked, f.FileSize, f.FileType, f.Summary, f.CategoryUID,
  c.DisplayName AS CategoryDisplayName, e.EntityName AS EntityDisplayName, d.DisplayName AS FileFolderDisplayName, f.EntryStamp, COALESCE(f.ChangeStamp, f.EntryStamp) AS ChangeStamp,
  f.PolicyUID, eu.DisplayName AS EntryUserDisplayName, cu.DisplayName AS ChangeUserDisplayName
FROM FileHeader f LEFT JOIN Entity e ON e.UID = f.EntityUID LEFT JOIN FileFolder d ON d.UID = f.FolderUID LEFT JOIN Category c ON c.UID = f.CategoryUID
  LEFT JOIN [User] eu ON eu.UID = f.EntryUserUID LEFT JOIN [User] cu ON cu.UID = f.ChangeUserUID;
