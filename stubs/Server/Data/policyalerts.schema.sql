-- Downloaded alerts (activity notes and claims), their files, and claims with adjusters, loss types and payments (004 PolicyAlerts, Claims).
-- AlertHeader, Claim and LossType may be made by another area first: they are made only if missing, and the columns of this area are added.
CREATE TABLE IF NOT EXISTS AlertHeader (UID TEXT PRIMARY KEY, PolicyUID TEXT);
ALTER TABLE AlertHeader ADD COLUMN AlertType TEXT;
ALTER TABLE AlertHeader ADD COLUMN Status TEXT;
ALTER TABLE AlertHeader ADD COLUMN UserUID TEXT;
ALTER TABLE AlertHeader ADD COLUMN ImportStamp TEXT;
ALTER TABLE AlertHeader ADD COLUMN TransactionDate TEXT;
ALTER TABLE AlertHeader ADD COLUMN PolicyNumber TEXT;
ALTER TABLE AlertHeader ADD COLUMN PolicyLOB TEXT;
ALTER TABLE AlertHeader ADD COLUMN PolicyNAIC TEXT;
ALTER TABLE AlertHeader ADD COLUMN InsuredName TEXT;
CREATE TABLE ActivityNoteTransaction (AlertHeaderUID TEXT PRIMARY KEY, ActivityNoteType TEXT, Text TEXT, ClaimNumber TEXT, RecordUID TEXT, AttachmentName TEXT,
  AttachmentDescription TEXT, AttachmentData BLOB, AttachmentError INTEGER, XML TEXT);
CREATE TABLE ClaimTransaction (AlertHeaderUID TEXT PRIMARY KEY, SID INTEGER NOT NULL DEFAULT 0, ClaimUID TEXT, ClaimNumber TEXT, PolicyUID TEXT, PolicyNumber TEXT, PolicyNAIC TEXT,
  PolicyLOB TEXT, UserUID TEXT, ImportStamp TEXT, Assigned INTEGER, ClaimXML TEXT, TransactionDate TEXT, InsuredName TEXT, AdjustorName TEXT, LossType TEXT, XML TEXT, RecordUID TEXT,
  Text TEXT, Comments TEXT);
-- The file-center file an alert's attachment became.
CREATE TABLE AlertFile (AlertHeaderUID TEXT PRIMARY KEY, FileHeaderUID TEXT NOT NULL);
CREATE TABLE AlertType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE AlertStatusType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS LossType (UID TEXT PRIMARY KEY, Description TEXT NOT NULL);
ALTER TABLE LossType ADD COLUMN SystemType INTEGER NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS Claim (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, PolicyUID TEXT, ClaimNumber TEXT, LossTypeUID TEXT, LossDate TEXT, Closed INTEGER NOT NULL DEFAULT 0);
ALTER TABLE Claim ADD COLUMN Description TEXT;
ALTER TABLE Claim ADD COLUMN Note TEXT;
ALTER TABLE Claim ADD COLUMN DateReportedToAgency TEXT;
ALTER TABLE Claim ADD COLUMN DateReportedToCarrier TEXT;
ALTER TABLE Claim ADD COLUMN ClosedDate TEXT;
ALTER TABLE Claim ADD COLUMN AtFault INTEGER NOT NULL DEFAULT 0;
ALTER TABLE Claim ADD COLUMN Catastrophic INTEGER NOT NULL DEFAULT 0;
ALTER TABLE Claim ADD COLUMN Subrogated INTEGER NOT NULL DEFAULT 0;
ALTER TABLE Claim ADD COLUMN AdjustorUID TEXT;
CREATE TABLE Adjustor (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL);
CREATE TABLE ClaimPayment (UID TEXT PRIMARY KEY, ClaimUID TEXT NOT NULL, PaymentDate TEXT, PayeeName TEXT, PaymentAmount NUMERIC NOT NULL DEFAULT 0);

-- One row per alert: its type and status, the activity note's type, who imported it and the policy and customer it is assigned to.
CREATE VIEW AlertHeadersView AS
SELECT h.UID, COALESCE(t.Description, h.AlertType) AS AlertType, h.AlertType AS AlertTypeCode, a.ActivityNoteType, h.Status AS StatusCode, h.ImportStamp, h.TransactionDate,
  h.InsuredName, h.PolicyNumber, h.PolicyNAIC, h.PolicyLOB, u.DisplayName AS UserName, (h.PolicyUID IS NOT NULL) AS Assigned, h.PolicyUID, p.EntityUID AS CustomerUID,
  e.EntityName AS AssignedToCustomer, p.PolicyNumber AS AssignedToPolicyNumber, e.AgencyUID
FROM AlertHeader h LEFT JOIN AlertType t ON t.Code = h.AlertType LEFT JOIN ActivityNoteTransaction a ON a.AlertHeaderUID = h.UID LEFT JOIN [User] u ON u.UID = h.UserUID
  LEFT JOIN Policy p ON p.UID = h.PolicyUID LEFT JOIN Entity e ON e.UID = p.EntityUID;
-- One alert with its text, attachment and claim.
CREATE VIEW AlertsView AS
SELECT h.UID, h.PolicyUID, h.PolicyNumber, h.PolicyLOB AS PolicyLine, h.PolicyNAIC, COALESCE(a.Text, c.Text) AS AlertText, a.AttachmentName, a.AttachmentDescription,
  a.AttachmentError, p.PolicyNumber AS AssignedPolicyNumber, h.TransactionDate, p.EntityUID AS CustomerUID, e.EntityName AS AssignedCustomer,
  COALESCE(a.ClaimNumber, c.ClaimNumber) AS ClaimNumber, h.ImportStamp, a.ActivityNoteType AS ClaimNoteType, c.Comments, h.InsuredName, h.AlertType, c.ClaimUID, f.FileHeaderUID
FROM AlertHeader h LEFT JOIN ActivityNoteTransaction a ON a.AlertHeaderUID = h.UID LEFT JOIN ClaimTransaction c ON c.AlertHeaderUID = h.UID
  LEFT JOIN AlertFile f ON f.AlertHeaderUID = h.UID LEFT JOIN Policy p ON p.UID = h.PolicyUID LEFT JOIN Entity e ON e.UID = p.EntityUID;
CREATE VIEW AdjustorsView AS SELECT UID, DisplayName FROM Adjustor;
-- One row per claim, with its loss type, adjuster, policy and customer.
CREATE VIEW ClaimsView AS
SELECT c.UID, c.ClaimNumber, c.Description, c.Note, c.LossDate, c.DateReportedToAgency, c.DateReportedToCarrier, c.Closed AS IsClosed, c.ClosedDate, c.AtFault, c.Catastrophic,
  c.Subrogated, l.Description AS LossTypeDescription, a.DisplayName AS AdjustorName, c.PolicyUID, p.PolicyLineUID, p.CarrierUID, c.EntityUID AS CustomerUID,
  e.EntityName AS CustomerName, e.CustomerType, e.AgencyUID
FROM Claim c LEFT JOIN LossType l ON l.UID = c.LossTypeUID LEFT JOIN Adjustor a ON a.UID = c.AdjustorUID LEFT JOIN Policy p ON p.UID = c.PolicyUID
  LEFT JOIN Entity e ON e.UID = c.EntityUID;
