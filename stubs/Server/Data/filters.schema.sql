-- Report filter panel (003 Filters): the records the report sections search, their search and result views, the tag tables,
-- the aggregate views and the pick lists of the filters. Tables that another area may create first are made only if missing.

CREATE TABLE IF NOT EXISTS Producer (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS Entity (UID TEXT PRIMARY KEY, EntityName TEXT NOT NULL, EntityType TEXT NOT NULL, CustomerType TEXT, AgencyUID TEXT, ProducerUID TEXT,
  CSRUID TEXT, City TEXT, State TEXT, Zip TEXT, CustomerSince TEXT, Active INTEGER NOT NULL DEFAULT 1, Field1 TEXT, Field2 TEXT, Field3 TEXT, Field4 TEXT, Field5 TEXT,
  Field6 TEXT, Field7 TEXT, Field8 TEXT, Field9 TEXT, Field10 TEXT, Field11 TEXT, Field12 TEXT);
CREATE TABLE IF NOT EXISTS Contact (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, FirstName TEXT, LastName TEXT, Email TEXT, State TEXT, DateOfBirth TEXT);
CREATE TABLE IF NOT EXISTS Policy (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, PolicyNumber TEXT, PolicyLineUID TEXT, CarrierUID TEXT, AgencyUID TEXT,
  EffectiveDate TEXT, ExpirationDate TEXT, FullTermPremium NUMERIC, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS Tag (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Active INTEGER NOT NULL DEFAULT 1, ShowInAgencyRecords INTEGER NOT NULL DEFAULT 0,
  ShowInContacts INTEGER NOT NULL DEFAULT 0, ShowInCustomers INTEGER NOT NULL DEFAULT 0, ShowInFileCenter INTEGER NOT NULL DEFAULT 0, ShowInNotes INTEGER NOT NULL DEFAULT 0,
  ShowInPolicies INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS EntityTags (EntityUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (EntityUID, TagUID));
CREATE TABLE IF NOT EXISTS ContactTags (ContactUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (ContactUID, TagUID));
CREATE TABLE IF NOT EXISTS PolicyTags (PolicyUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (PolicyUID, TagUID));
CREATE TABLE IF NOT EXISTS NoteTags (NoteHeaderUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (NoteHeaderUID, TagUID));
CREATE TABLE IF NOT EXISTS FileTags (FileHeaderUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (FileHeaderUID, TagUID));
CREATE TABLE IF NOT EXISTS Category (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS NoteHeader (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, Description TEXT, Text TEXT, CategoryUID TEXT, EnteredByUID TEXT, EntryStamp TEXT,
  IsEmail INTEGER NOT NULL DEFAULT 0, Subject TEXT, EmailTo TEXT);
CREATE TABLE IF NOT EXISTS PolicyNotes (NoteHeaderUID TEXT NOT NULL, PolicyUID TEXT NOT NULL, PRIMARY KEY (NoteHeaderUID, PolicyUID));
CREATE TABLE IF NOT EXISTS AttachmentFileType (UID TEXT PRIMARY KEY, Description TEXT NOT NULL, Extension TEXT);
CREATE TABLE IF NOT EXISTS FileFolder (UID TEXT PRIMARY KEY, ParentUID TEXT, DisplayName TEXT NOT NULL, FolderType TEXT, EntityType TEXT);
CREATE TABLE IF NOT EXISTS FileHeader (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, Description TEXT, FileTypeUID TEXT, FolderUID TEXT, EntryStamp TEXT);
CREATE TABLE IF NOT EXISTS ActivitySection (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS ActivityType (UID TEXT PRIMARY KEY, Code TEXT, Description TEXT NOT NULL, IsExDate INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS Activity (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, Section TEXT, ActivityTypeUID TEXT, UserUID TEXT, ActivityDate TEXT);
CREATE TABLE IF NOT EXISTS CommissionStatementLine (UID TEXT PRIMARY KEY, CarrierUID TEXT, ProducerUID TEXT, PolicyNumber TEXT, StatementDate TEXT, CommissionAmount NUMERIC,
  CustomerAgencyUID TEXT, PolicyAgencyUID TEXT);
CREATE TABLE IF NOT EXISTS LossType (UID TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS Claim (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, PolicyUID TEXT, ClaimNumber TEXT, LossTypeUID TEXT, LossDate TEXT, Closed INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS ClaimNote (UID TEXT PRIMARY KEY, ClaimUID TEXT, ClaimNoteType TEXT, Text TEXT);
CREATE TABLE IF NOT EXISTS Vehicle (UID TEXT PRIMARY KEY, PolicyUID TEXT NOT NULL, Make TEXT, Model TEXT, Year INTEGER, VIN TEXT, CoverageCode TEXT);
CREATE TABLE IF NOT EXISTS AL3Download (UID TEXT PRIMARY KEY, MachineAddress TEXT, PolicyNumber TEXT, LOBCode TEXT, TransactionCode TEXT, DownloadDate TEXT,
  Processed INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS AcordForm (UID TEXT PRIMARY KEY, EntityUID TEXT, Name TEXT, EntryStamp TEXT);
CREATE TABLE IF NOT EXISTS CallLog (UID TEXT PRIMARY KEY, EntityUID TEXT, CallerName TEXT, PhoneNumber TEXT, UserUID TEXT, CallDate TEXT);
CREATE TABLE IF NOT EXISTS ExDate (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, XDate TEXT, PolicyLineUID TEXT, ProducerUID TEXT, ActivityTypeUID TEXT);
CREATE TABLE IF NOT EXISTS ConversationMessage (UID TEXT PRIMARY KEY, UserUID TEXT, MessageText TEXT, ConversationDate TEXT);
CREATE TABLE IF NOT EXISTS PolicyAlert (UID TEXT PRIMARY KEY, PolicyUID TEXT NOT NULL, AlertType TEXT, AlertLOB TEXT, County TEXT, AlertDate TEXT, Resolved INTEGER NOT NULL DEFAULT 0);
-- The lists that a report filter's lookup column picks from (ReportCustomField.SourceUID): table, description and value columns.
CREATE TABLE IF NOT EXISTS ReportSourceList (UID TEXT PRIMARY KEY, TableName TEXT NOT NULL, DescriptionField TEXT NOT NULL, ValueField TEXT NOT NULL, ActiveField TEXT);
-- The parts of a saved report.
CREATE TABLE IF NOT EXISTS ReportPiece (UID TEXT PRIMARY KEY, ReportUID TEXT NOT NULL, Section TEXT, QueryString TEXT, SerializedData BLOB, FilterString TEXT);
CREATE TABLE IF NOT EXISTS ReportRequiredField (UID TEXT PRIMARY KEY, ReportUID TEXT NOT NULL, Section TEXT, FieldName TEXT, DefaultValue TEXT);
CREATE TABLE IF NOT EXISTS ReportDisplayField (UID TEXT PRIMARY KEY, ReportUID TEXT, DatasetCode TEXT, FieldName TEXT, AliasFieldName TEXT, SequenceNumber INTEGER NOT NULL DEFAULT 0,
  DisplayInSearch INTEGER NOT NULL DEFAULT 0, DistinctField INTEGER NOT NULL DEFAULT 0, Locked INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS ReportOrderBy (UID TEXT PRIMARY KEY, ReportUID TEXT NOT NULL, FieldName TEXT, SequenceNumber INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS ReportFavorite (UID TEXT PRIMARY KEY, UserUID TEXT NOT NULL, ReportUID TEXT NOT NULL);

-- Pick lists
CREATE VIEW IF NOT EXISTS TagsView AS SELECT UID, DisplayName, Active, ShowInAgencyRecords, ShowInContacts, ShowInCustomers, ShowInFileCenter, ShowInNotes, ShowInPolicies FROM Tag;
CREATE VIEW IF NOT EXISTS ProducersView AS SELECT UID, DisplayName, Active FROM Producer;
CREATE VIEW IF NOT EXISTS CSRsView AS SELECT UID, DisplayName, Active FROM [User];
CREATE VIEW IF NOT EXISTS PolicyLinesView AS SELECT UID, DisplayName, Active FROM PolicyLine;
CREATE VIEW IF NOT EXISTS CarriersView AS SELECT c.UID, c.DisplayName, c.Active, (SELECT group_concat(DISTINCT d.MachineAddress) FROM AL3Download d WHERE d.MachineAddress LIKE c.ShortName || '%') AS MachineAddress FROM Carrier c;
CREATE VIEW IF NOT EXISTS CategoriesView AS SELECT UID, DisplayName, Active FROM Category;
CREATE VIEW IF NOT EXISTS LossTypesView AS SELECT UID, Description FROM LossType;
CREATE VIEW IF NOT EXISTS AttachmentFileTypesView AS SELECT UID, Description, Extension FROM AttachmentFileType;
CREATE VIEW IF NOT EXISTS AL3LOBCodesView AS SELECT AL3CodeValue AS AL3Code, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID = 'LOBCD';

-- Whose records: the rights SQL of the filters excludes or keeps these
CREATE VIEW IF NOT EXISTS AgencyRecords AS SELECT UID AS EntityUID FROM Entity WHERE EntityType = 'Agency Record';
CREATE VIEW IF NOT EXISTS Customers AS SELECT UID AS EntityUID FROM Entity WHERE EntityType <> 'Agency Record';

-- Search views, one per filter section (ReportDatasetCode.Name = ReportEntities.ReportViews class)
CREATE VIEW IF NOT EXISTS CustomerSearchReport AS
SELECT e.UID AS EntityUID, e.EntityName, e.EntityType, e.CustomerType, e.AgencyUID, e.ProducerUID, e.CSRUID, e.City, e.State, e.Zip, e.CustomerSince, e.Active,
  e.Field1, e.Field2, e.Field3, e.Field4, e.Field5, e.Field6, e.Field7, e.Field8, e.Field9, e.Field10, e.Field11, e.Field12, NULL AS EntityTagUID,
  (SELECT COUNT(*) FROM Policy p WHERE p.EntityUID = e.UID AND p.Active = 1) AS PolicyCount,
  (SELECT SUM(p.FullTermPremium) FROM Policy p WHERE p.EntityUID = e.UID AND p.Active = 1) AS PolicyPremium,
  NULL AS PolicyCarrierUID, NULL AS PolicyLineUID, NULL AS OpenTasks, NULL AS XDates
FROM Entity e WHERE e.EntityType <> 'Agency Record';
CREATE VIEW IF NOT EXISTS AgencyRecordSearchReport AS
SELECT UID AS EntityUID, EntityName, City, State, Active, AgencyUID FROM Entity WHERE EntityType = 'Agency Record';
CREATE VIEW IF NOT EXISTS ContactSearchReport AS
SELECT c.UID, c.EntityUID, c.FirstName, c.LastName, TRIM(IFNULL(c.FirstName, '') || ' ' || IFNULL(c.LastName, '')) AS DisplayName, c.Email, c.State, c.DateOfBirth, NULL AS ContactTagUID
FROM Contact c JOIN Entity e ON e.UID = c.EntityUID WHERE e.EntityType <> 'Agency Record';
CREATE VIEW IF NOT EXISTS AgencyRecordsContactSearchReport AS
SELECT c.UID, c.EntityUID, c.FirstName, c.LastName, c.Email, c.State FROM Contact c JOIN Entity e ON e.UID = c.EntityUID WHERE e.EntityType = 'Agency Record';
CREATE VIEW IF NOT EXISTS PolicySearchReport AS
SELECT p.UID AS PolicyUID, p.EntityUID, p.PolicyNumber, p.PolicyLineUID, p.CarrierUID AS PolicyCarrierUID, p.EffectiveDate, p.ExpirationDate, p.FullTermPremium,
  p.Active AS PolicyActive, p.AgencyUID AS PolicyAgencyUID, NULL AS PolicyTagUID
FROM Policy p;
CREATE VIEW IF NOT EXISTS ActivePolicySearchReport AS
SELECT UID AS PolicyUID, EntityUID, PolicyLineUID, CarrierUID AS PolicyCarrierUID FROM Policy WHERE Active = 1;
CREATE VIEW IF NOT EXISTS NoteSearchReport AS
SELECT n.UID AS NoteHeaderUID, n.EntityUID, e.EntityName, e.EntityType, n.Description, n.Text AS NoteText, n.CategoryUID, n.EnteredByUID, n.EntryStamp, NULL AS NoteTagUID, NULL AS LinkedToPolicy
FROM NoteHeader n JOIN Entity e ON e.UID = n.EntityUID WHERE n.IsEmail = 0;
CREATE VIEW IF NOT EXISTS EmailSearchReport AS
SELECT n.UID AS NoteHeaderUID, n.EntityUID, e.EntityType, n.Subject, n.EmailTo, n.EntryStamp FROM NoteHeader n JOIN Entity e ON e.UID = n.EntityUID WHERE n.IsEmail = 1;
CREATE VIEW IF NOT EXISTS NoteTextView AS SELECT UID AS NoteHeaderUID, Text FROM NoteHeader;
CREATE VIEW IF NOT EXISTS FileSearchReport AS
SELECT f.UID AS FileHeaderUID, f.EntityUID, e.EntityType, f.Description, f.FileTypeUID, f.FolderUID, f.EntryStamp, NULL AS FileTagUID FROM FileHeader f JOIN Entity e ON e.UID = f.EntityUID;
CREATE VIEW IF NOT EXISTS TaskSearchReport AS
SELECT t.UID, t.EntityUID, e.EntityName, t.Description, t.AssignedToUID, t.DueDate, t.Completed, n.EntryStamp
FROM Task t LEFT JOIN Entity e ON e.UID = t.EntityUID LEFT JOIN NoteHeader n ON n.UID = t.NoteHeaderUID;
CREATE VIEW IF NOT EXISTS ActivitySearchReport AS SELECT UID, EntityUID, Section, ActivityTypeUID, UserUID, ActivityDate FROM Activity;
CREATE VIEW IF NOT EXISTS CommissionSearchReport AS
SELECT UID, CarrierUID, ProducerUID, PolicyNumber, StatementDate, CommissionAmount, CustomerAgencyUID, PolicyAgencyUID FROM CommissionStatementLine;
CREATE VIEW IF NOT EXISTS ClaimSearchReport AS SELECT UID, EntityUID, PolicyUID, ClaimNumber, LossTypeUID, LossDate, Closed FROM Claim;
CREATE VIEW IF NOT EXISTS VehicleSearchReport AS SELECT v.UID, v.PolicyUID, p.EntityUID, v.Make, v.Model, v.Year, v.VIN FROM Vehicle v JOIN Policy p ON p.UID = v.PolicyUID;
CREATE VIEW IF NOT EXISTS AL3SearchReport AS SELECT UID, MachineAddress, PolicyNumber, LOBCode, TransactionCode, DownloadDate, Processed FROM AL3Download;
CREATE VIEW IF NOT EXISTS AcordFormSearchReport AS SELECT UID, EntityUID, Name, EntryStamp FROM AcordForm;
CREATE VIEW IF NOT EXISTS ConversationSearchReport AS SELECT UID, UserUID, MessageText, ConversationDate FROM ConversationMessage;
CREATE VIEW IF NOT EXISTS CallCenterSearchReport AS SELECT UID, EntityUID, CallerName, PhoneNumber, UserUID, CallDate FROM CallLog;
CREATE VIEW IF NOT EXISTS ExDateSearchReport AS SELECT UID, EntityUID, XDate, PolicyLineUID, ProducerUID FROM ExDate;
CREATE VIEW IF NOT EXISTS PolicyAlertSearchReport AS
SELECT a.UID, a.PolicyUID, p.PolicyNumber, a.AlertType, a.AlertLOB, a.County, a.AlertDate, a.Resolved, p.AgencyUID AS PolicyAgencyUID, e.AgencyUID AS CustomerAgencyUID
FROM PolicyAlert a JOIN Policy p ON p.UID = a.PolicyUID JOIN Entity e ON e.UID = p.EntityUID;

-- Result views: each row with the letter fields (LetterResultReport) of its customer's primary contact, CSR and producer, and its agency's name
CREATE VIEW IF NOT EXISTS CustomerResultReport AS
SELECT e.UID, e.EntityName, e.EntityType, e.AgencyUID, e.City, e.State, e.Active, x.*, x.DateOfBirth AS DOB, x.CsrName AS CustomerCSRName,
  x.ProducerName AS CustomerProducerName, a.DisplayName AS AgencyName
FROM Entity e JOIN AuxiliaryPrimaryContactReportView x ON x.EntityUID = e.UID LEFT JOIN Agency a ON a.UID = e.AgencyUID WHERE e.EntityType <> 'Agency Record';
CREATE VIEW IF NOT EXISTS PolicyResultReport AS
SELECT p.UID, p.UID AS PolicyUID, e.EntityName, p.PolicyNumber, p.EffectiveDate, p.ExpirationDate, p.AgencyUID, p.Active AS PolicyActive, x.*,
  x.DateOfBirth AS DOB, x.CsrName AS CustomerCSRName, x.ProducerName AS CustomerProducerName, a.DisplayName AS AgencyName
FROM Policy p JOIN Entity e ON e.UID = p.EntityUID JOIN AuxiliaryPrimaryContactReportView x ON x.EntityUID = p.EntityUID LEFT JOIN Agency a ON a.UID = p.AgencyUID;

-- Counts the customer filter's "Open Tasks" and "X Date" clauses test
CREATE VIEW IF NOT EXISTS EntityTaskCountView AS SELECT e.UID AS EntityUID, (SELECT COUNT(*) FROM Task t WHERE t.EntityUID = e.UID AND t.Completed = 0) AS TaskCount FROM Entity e;
CREATE VIEW IF NOT EXISTS EntityXDateCountView AS SELECT e.UID AS EntityUID, (SELECT COUNT(*) FROM ExDate x WHERE x.EntityUID = e.UID) AS XDateCount FROM Entity e;

-- Policy totals of a customer, overall, by carrier, by line and by both (active policies)
CREATE VIEW IF NOT EXISTS CustomerTotalPolicyAggragatesResultsReport AS
SELECT EntityUID AS entityUID, COUNT(*) AS PolicyCount, COUNT(DISTINCT PolicyLineUID) AS PolicyTypeCount, SUM(FullTermPremium) AS FullTermPremium FROM Policy WHERE Active = 1 GROUP BY EntityUID;
CREATE VIEW IF NOT EXISTS CustomerCarrierPolicyAggragatesResultsReport AS
SELECT EntityUID AS entityUID, CarrierUID, COUNT(*) AS PolicyCount, COUNT(DISTINCT PolicyLineUID) AS PolicyTypeCount, SUM(FullTermPremium) AS FullTermPremium FROM Policy WHERE Active = 1 GROUP BY EntityUID, CarrierUID;
CREATE VIEW IF NOT EXISTS CustomerLinePolicyAggragatesResultsReport AS
SELECT EntityUID AS entityUID, PolicyLineUID, COUNT(*) AS PolicyCount, COUNT(*) AS PolicyTypeCount, SUM(FullTermPremium) AS FullTermPremium FROM Policy WHERE Active = 1 GROUP BY EntityUID, PolicyLineUID;
CREATE VIEW IF NOT EXISTS CustomerCarrierLinePolicyAggragatesResultsReport AS
SELECT EntityUID AS entityUID, CarrierUID, PolicyLineUID, COUNT(*) AS PolicyCount, COUNT(*) AS PolicyTypeCount, SUM(FullTermPremium) AS FullTermPremium FROM Policy WHERE Active = 1 GROUP BY EntityUID, CarrierUID, PolicyLineUID;
