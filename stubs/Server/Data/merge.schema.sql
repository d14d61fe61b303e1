-- Merge templates and their categories, merged letters and merge actions (003 Merge).
CREATE TABLE IF NOT EXISTS MergeTemplateCategory (UID TEXT PRIMARY KEY, ParentUID TEXT, DisplayName TEXT, Description TEXT);
CREATE TABLE IF NOT EXISTS MergeTemplate (UID TEXT PRIMARY KEY, DisplayName TEXT, Description TEXT, MergeTemplateCategoryUID TEXT, DataCategoryUID TEXT,
  Hidden INTEGER NOT NULL DEFAULT 0, Sections TEXT, RTF TEXT, WordDocument BLOB);
CREATE VIEW IF NOT EXISTS MergeTemplateView AS
SELECT UID, DisplayName, Description, MergeTemplateCategoryUID, DataCategoryUID, Hidden, WordDocument IS NOT NULL AS IsWordDoc, Sections, RTF AS RtfContent,
  WordDocument AS WordDocumentData FROM MergeTemplate;
CREATE TABLE IF NOT EXISTS MergedLetter (UID TEXT PRIMARY KEY, TemplateUID TEXT, EntityUID TEXT, UserUID TEXT, DisplayName TEXT, Description TEXT, DateRan TEXT,
  Locked INTEGER NOT NULL DEFAULT 0, RTF TEXT);
CREATE VIEW IF NOT EXISTS MergedLetterView AS
SELECT m.UID, m.TemplateUID, m.DisplayName, m.Description, m.EntityUID, e.EntityName, m.DateRan, m.UserUID, u.DisplayName AS UserName, m.Locked
FROM MergedLetter m LEFT JOIN Entity e ON e.UID = m.EntityUID LEFT JOIN [User] u ON u.UID = m.UserUID;
CREATE TABLE IF NOT EXISTS MergeAction (UID TEXT PRIMARY KEY, EntityUID TEXT, RecordUID TEXT, RecordData BLOB, RecordType TEXT, RunDate TEXT, Description TEXT,
  Sent INTEGER NOT NULL DEFAULT 0, MergeActionSection TEXT, ScheduleUID TEXT, UserUID TEXT);
