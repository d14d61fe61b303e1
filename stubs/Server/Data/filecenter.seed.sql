-- File center seed: the allowed attachment types (size in KB), a cabinet with folders for customers and for agency records, every user on each folder, rights.
INSERT OR IGNORE INTO AttachmentFileType (UID, Description, Extension, FileType, MaxFileSize) VALUES
 ('2a1b0c9d-8e7f-4a6b-5c4d-3e2f1a0b9c01', 'PDF Document', '.pdf', 'PDF', 20480),
 ('2a1b0c9d-8e7f-4a6b-5c4d-3e2f1a0b9c02', 'Image', '.jpg', 'JPG', 10240),
 ('2a1b0c9d-8e7f-4a6b-5c4d-3e2f1a0b9c03', 'Word Document', '.docx', 'DOCX', 10240),
 ('2a1b0c9d-8e7f-4a6b-5c4d-3e2f1a0b9c04', 'Excel Workbook', '.xlsx', 'XLSX', 10240),
 ('2a1b0c9d-8e7f-4a6b-5c4d-3e2f1a0b9c05', 'Text File', '.txt', 'TXT', 1024),
 ('2a1b0c9d-8e7f-4a6b-5c4d-3e2f1a0b9c06', 'E-mail Message', '.eml', 'EML', 10240);

INSERT OR IGNORE INTO FileFolder (UID, ParentUID, DisplayName, FolderType, EntityType, AllowFiles, AllowChildren, AllowRelocate) VALUES
 ('f0100000-0000-4000-8000-000000000001', NULL, 'Customer Files', 'C', 'C', 0, 1, 0),
 ('f0100000-0000-4000-8000-000000000002', 'f0100000-0000-4000-8000-000000000001', 'Correspondence', 'F', 'C', 1, 1, 1),
 ('f0100000-0000-4000-8000-000000000003', 'f0100000-0000-4000-8000-000000000001', 'Policies', 'F', 'C', 1, 1, 1),
 ('f0100000-0000-4000-8000-000000000004', 'f0100000-0000-4000-8000-000000000003', 'Declarations', 'F', 'C', 1, 1, 1),
 ('f0100000-0000-4000-8000-000000000005', NULL, 'Agency Record Files', 'C', 'R', 0, 1, 0),
 ('f0100000-0000-4000-8000-000000000006', 'f0100000-0000-4000-8000-000000000005', 'Agreements', 'F', 'R', 1, 1, 1);

INSERT OR IGNORE INTO UserFolder (FolderUID, UserUID) SELECT f.UID, u.UID FROM FileFolder f, [User] u WHERE f.FolderType = 'F';

INSERT OR IGNORE INTO FileCenterRights (UserUID, AllowView, AllowFolderSetup, AllowNewDocument, AllowNewAttachment, AllowUnlockedAttachments) VALUES
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 1, 1, 1, 1, 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 1, 0, 1, 1, 0),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103', 0, 0, 0, 0, 0);

INSERT OR IGNORE INTO Tag (UID, DisplayName, Active, ShowInFileCenter, ShowInNotes) VALUES
 ('f0300000-0000-4000-8000-000000000001', 'Signed', 1, 1, 0),
 ('f0300000-0000-4000-8000-000000000002', 'Needs Review', 1, 1, 1);

INSERT OR IGNORE INTO FileHeader (UID, EntityUID, Description, Summary, IsDocument, Locked, FolderUID, FileTypeUID, EntryStamp, EntryUserUID, FileName, FileType, FileSize, FileData) VALUES
 ('f0200000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'Driver list', 'Drivers for the renewal.', 0, 0, 'f0100000-0000-4000-8000-000000000002',
  '2a1b0c9d-8e7f-4a6b-5c4d-3e2f1a0b9c05', '2026-03-02 10:15:00.000', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 'drivers.txt', 'TXT', 0, CAST('Robert Miller, Susan Miller' AS BLOB));
