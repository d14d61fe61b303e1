-- Letters of the older letter system (003 Letters) and the primary contact's letter fields (AuxiliaryPrimaryContactReportView).
CREATE TABLE IF NOT EXISTS Letter (UID TEXT PRIMARY KEY, DisplayName TEXT, Description TEXT, CategoryUID TEXT, DatasetCode TEXT, Body TEXT, DocumentData BLOB,
  WordDoc INTEGER, Hidden INTEGER NOT NULL DEFAULT 0, EntryUserUID TEXT, EntryDate TEXT);
CREATE VIEW IF NOT EXISTS LettersView AS
SELECT UID, DisplayName, Description, CategoryUID, DatasetCode, WordDoc FROM Letter WHERE Hidden = 0;

-- One row per customer or agency record: its primary contact with the billing (mailing) and location (physical) addresses.
CREATE VIEW IF NOT EXISTS AuxiliaryPrimaryContactReportView AS
SELECT e.UID AS EntityUID, e.EntityName AS CompanyName, c.Salutation, c.FirstName, c.LastName, SUBSTR(c.MiddleName, 1, 1) AS MI, c.Email,
  c.BusinessPhoneNumber, c.ResidentialPhoneNumber, c.MobilePhoneNumber, c.FaxPhoneNumber, c.DateOfBirth,
  c.BillingStreet1 AS MailingStreet1, c.BillingStreet2 AS MailingStreet2, c.BillingCity AS MailingCity, c.BillingState AS MailingState, c.BillingZip AS MailingZip,
  c.LocationStreet1 AS PhysicalStreet1, c.LocationStreet2 AS PhysicalStreet2, c.LocationCity AS PhysicalCity, c.LocationState AS PhysicalState, c.LocationZip AS PhysicalZip,
  csr.DisplayName AS CsrName, csr.Email AS CSREmail, p.DisplayName AS ProducerName,
  s.FirstName AS SecondaryFirstName, s.LastName AS SecondaryLastName, s.Salutation AS SecondarySalutation, s.Email AS SpouseEmailAddress,
  SUBSTR(s.MiddleName, 1, 1) AS SpouseMI, s.MobilePhoneNumber AS SpouseMobileNumber, s.DateOfBirth AS SpouseDOB,
  c.ReferredBy, s.SSN AS SpouseSSN, s.LicenseNumber AS SpouseDLNO
FROM Entity e
LEFT JOIN Contact c ON c.UID = e.PrimaryContactUID
LEFT JOIN Contact s ON s.UID = (SELECT MIN(ct.UID) FROM Contact ct WHERE ct.EntityUID = e.UID AND ct.UID <> c.UID)
LEFT JOIN [User] csr ON csr.UID = e.CSRUID
LEFT JOIN Producer p ON p.UID = e.ProducerUID;

-- The agency record results (ARRR) that letters merge: each agency record with its primary contact's letter fields and its agency's name.
CREATE VIEW IF NOT EXISTS AgencyRecordResultReport AS
SELECT e.UID, e.UID AS EntityUID, e.EntityName, e.AgencyUID, x.CompanyName, x.Salutation, x.FirstName, x.LastName, x.MI, x.Email, x.BusinessPhoneNumber,
  x.ResidentialPhoneNumber, x.MobilePhoneNumber, x.FaxPhoneNumber, x.DateOfBirth AS DOB, x.MailingStreet1, x.MailingStreet2, x.MailingCity, x.MailingState,
  x.MailingZip, x.PhysicalStreet1, x.PhysicalStreet2, x.PhysicalCity, x.PhysicalState, x.PhysicalZip, x.CsrName AS CustomerCSRName, x.CSREmail,
  x.ProducerName AS CustomerProducerName, x.SecondaryFirstName, x.SecondaryLastName, x.SecondarySalutation, x.SpouseEmailAddress, x.SpouseMI,
  x.SpouseMobileNumber, x.SpouseDOB, a.DisplayName AS AgencyName
FROM Entity e LEFT JOIN AuxiliaryPrimaryContactReportView x ON x.EntityUID = e.UID LEFT JOIN Agency a ON a.UID = e.AgencyUID WHERE e.EntityType = 'Agency Record';
