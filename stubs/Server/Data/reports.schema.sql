-- Report screens (003 Main and Shared): what a saved report keeps beyond its filter, the layouts' classes, favourite tiles,
-- reports captured by actions, and the users' report rights.
ALTER TABLE Report ADD COLUMN DisplayName TEXT;
ALTER TABLE Report ADD COLUMN Simple INTEGER;
ALTER TABLE Report ADD COLUMN IsComplete INTEGER;
ALTER TABLE Report ADD COLUMN IncludeCoverPage INTEGER;
ALTER TABLE Report ADD COLUMN FilterRoot TEXT;
ALTER TABLE Report ADD COLUMN FilterString TEXT;
ALTER TABLE Report ADD COLUMN SqlQueryText TEXT;
ALTER TABLE Report ADD COLUMN Parameters BLOB;
ALTER TABLE Report ADD COLUMN EntryStamp TEXT;
ALTER TABLE Report ADD COLUMN EntryUID TEXT;
ALTER TABLE Report ADD COLUMN ChangeStamp TEXT;
ALTER TABLE Report ADD COLUMN ChangeUID TEXT;
ALTER TABLE ReportLayout ADD COLUMN ReportClass TEXT;
ALTER TABLE ReportDataset ADD COLUMN Letter INTEGER;
ALTER TABLE ReportFavorite ADD COLUMN Sequence INTEGER NOT NULL DEFAULT 0;
ALTER TABLE Profile ADD COLUMN HasReportRights INTEGER NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS ReportRights (UserUID TEXT PRIMARY KEY, AllowNew INTEGER NOT NULL DEFAULT 0, AllowEdit INTEGER NOT NULL DEFAULT 0,
  AllowDelete INTEGER NOT NULL DEFAULT 0, AllowPrint INTEGER NOT NULL DEFAULT 0, AllowExport INTEGER NOT NULL DEFAULT 0);
-- The data a report action captured (GZip of the data contract XML of a list of Type), shown later as grid or layout
CREATE TABLE IF NOT EXISTS ReportAction (UID TEXT PRIMARY KEY, ReportUID TEXT NOT NULL, LayoutUID TEXT, LetterUID TEXT, Type TEXT, Data BLOB, RunDate TEXT);
CREATE VIEW IF NOT EXISTS ReportFavoritesView AS
SELECT f.UID, f.UserUID, f.ReportUID, IFNULL(r.DisplayName, r.Name) AS DisplayName, r.CategoryUID, f.Sequence FROM ReportFavorite f JOIN Report r ON r.UID = f.ReportUID;
-- Result views of the search screen's file section
CREATE VIEW IF NOT EXISTS FileResultReport AS
SELECT f.UID, f.EntityUID, e.EntityName, e.AgencyUID, f.Description AS FileName, f.Description, f.FolderUID, d.DisplayName AS FolderName, f.EntryStamp
FROM FileHeader f JOIN Entity e ON e.UID = f.EntityUID LEFT JOIN FileFolder d ON d.UID = f.FolderUID;
