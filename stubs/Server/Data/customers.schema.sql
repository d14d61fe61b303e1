-- Customers, agency records, their contacts, addresses, tags and link groups, and the activity log (004 Customers, Contacts, AgencyRecords, Activities).
-- Tables that another area may create first are made only if missing.
-- Customers, prospects and agency records are one table of entities (EntityType 'Customer', 'Prospect' or 'Agency Record'), as the report filters read them.
CREATE TABLE IF NOT EXISTS Entity (UID TEXT PRIMARY KEY, EntityName TEXT NOT NULL, EntityType TEXT NOT NULL, CustomerType TEXT, AgencyUID TEXT, ProducerUID TEXT,
  CSRUID TEXT, City TEXT, State TEXT, Zip TEXT, CustomerSince TEXT, Active INTEGER NOT NULL DEFAULT 1, Field1 TEXT, Field2 TEXT, Field3 TEXT, Field4 TEXT, Field5 TEXT,
  Field6 TEXT, Field7 TEXT, Field8 TEXT, Field9 TEXT, Field10 TEXT, Field11 TEXT, Field12 TEXT,
  CustomerLine TEXT, ShortName TEXT, Comments TEXT, InactiveDate TEXT, InactiveReason TEXT, PrimaryContactUID TEXT);
-- Who created each customer and when (the created-customers list); written once, on the first save.
CREATE TABLE IF NOT EXISTS CustomerCreated (CustomerUID TEXT PRIMARY KEY, CreateDate TEXT NOT NULL, CreateUserUID TEXT);
CREATE TABLE IF NOT EXISTS Contact (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, Salutation TEXT, FirstName TEXT, MiddleName TEXT, LastName TEXT, Email TEXT,
  ResidentialPhoneNumber TEXT, BusinessPhoneNumber TEXT, MobilePhoneNumber TEXT, FaxPhoneNumber TEXT,
  BillingStreet1 TEXT, BillingStreet2 TEXT, BillingCity TEXT, BillingState TEXT, BillingZip TEXT,
  LocationStreet1 TEXT, LocationStreet2 TEXT, LocationCity TEXT, LocationState TEXT, LocationZip TEXT, IsDriver INTEGER NOT NULL DEFAULT 0, DateOfBirth TEXT, State TEXT,
  RelationToPrimaryDescription TEXT, OccupationDescription TEXT, SSN TEXT, Gender TEXT, Employer TEXT, HireDate TEXT, YearsEmployed INTEGER, LicenseNumber TEXT,
  LicenseIssuedDate TEXT, LicenseFirstIssuedDate TEXT, LicenseState TEXT, Hobbies TEXT, AnniversaryDate TEXT, LicenseExpirationDate TEXT, ReferredBy TEXT);
CREATE TABLE IF NOT EXISTS Address (UID TEXT PRIMARY KEY, CustomerUID TEXT NOT NULL, ContactUID TEXT, AddressType TEXT NOT NULL, Street1 TEXT, Street2 TEXT, City TEXT, State TEXT, Zip TEXT);
CREATE TABLE IF NOT EXISTS Producer (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS Tag (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Active INTEGER NOT NULL DEFAULT 1, ShowInAgencyRecords INTEGER NOT NULL DEFAULT 0,
  ShowInContacts INTEGER NOT NULL DEFAULT 0, ShowInCustomers INTEGER NOT NULL DEFAULT 0, ShowInFileCenter INTEGER NOT NULL DEFAULT 0, ShowInNotes INTEGER NOT NULL DEFAULT 0,
  ShowInPolicies INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS EntityTags (EntityUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (EntityUID, TagUID));
CREATE TABLE IF NOT EXISTS LinkGroup (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, CreatedByUID TEXT);
CREATE TABLE IF NOT EXISTS LinkGroupMember (LinkGroupUID TEXT NOT NULL, CustomerUID TEXT NOT NULL, PRIMARY KEY (LinkGroupUID, CustomerUID));
CREATE TABLE IF NOT EXISTS ActivityType (UID TEXT PRIMARY KEY, Code TEXT, Description TEXT NOT NULL, IsExDate INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS Activity (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, Section TEXT, ActivityTypeUID TEXT, ActivityCode TEXT, UserUID TEXT, ActivityDate TEXT,
  RecordUID TEXT, ParentUID TEXT, DisplayName TEXT);
-- The user's defaults for new records.
ALTER TABLE [User] ADD COLUMN DefaultAgencyUID TEXT;
ALTER TABLE [User] ADD COLUMN DefaultCSRUID TEXT;

-- The customers and agency records as the program's entities read them.
CREATE VIEW IF NOT EXISTS Customer AS
SELECT e.UID, e.AgencyUID, e.CSRUID, e.ProducerUID, e.CustomerType, e.CustomerLine, e.Active, e.CustomerSince, e.EntityName AS DisplayName, e.Comments, e.InactiveDate,
  e.InactiveReason, e.PrimaryContactUID,
  EXISTS (SELECT 1 FROM Contact ct WHERE ct.EntityUID = e.UID AND IFNULL(ct.Email, '') <> '') AS AllowEmail
FROM Entity e WHERE e.EntityType <> 'Agency Record';
CREATE VIEW IF NOT EXISTS AgencyRecord AS
SELECT e.UID, e.AgencyUID, e.Active, e.EntityName AS DisplayName, e.ShortName, e.Comments, e.InactiveDate, e.InactiveReason,
  e.PrimaryContactUID
FROM Entity e WHERE e.EntityType = 'Agency Record';

-- The summary bar and pane of a customer ("C") or agency record ("R").
CREATE VIEW IF NOT EXISTS EntitySummaryView AS
SELECT c.UID, c.Active, 'C' AS EntityType, c.DisplayName, NULL AS ShortName, (SELECT COUNT(*) FROM Task t WHERE t.EntityUID = c.UID AND t.Completed = 0) AS TaskCount,
  c.PrimaryContactUID, c.AgencyUID, a.DisplayName AS AgencyDisplayName, c.Comments, c.InactiveDate, c.InactiveReason
FROM Customer c LEFT JOIN Agency a ON a.UID = c.AgencyUID
UNION ALL
SELECT r.UID, r.Active, 'R', r.DisplayName, r.ShortName, (SELECT COUNT(*) FROM Task t WHERE t.EntityUID = r.UID AND t.Completed = 0),
  r.PrimaryContactUID, r.AgencyUID, a.DisplayName, r.Comments, r.InactiveDate, r.InactiveReason
FROM AgencyRecord r LEFT JOIN Agency a ON a.UID = r.AgencyUID;

CREATE VIEW IF NOT EXISTS CustomerSummaryView AS
SELECT c.UID, 0 AS Warning, (IFNULL(ct.Email, '') <> '') AS AllowEmail, 1 AS AllowMail, (IFNULL(ct.MobilePhoneNumber, '') <> '') AS AllowText, csr.DisplayName AS CSRDisplayName,
  p.DisplayName AS ProducerDisplayName, cl.Description AS CustomerLineDescription, cty.Description AS CustomerTypeDescription, c.CustomerSince AS CustomerSinceDate,
  (SELECT COUNT(*) FROM LinkGroupMember m WHERE m.CustomerUID = c.UID) AS GroupCount
FROM Customer c LEFT JOIN Contact ct ON ct.UID = c.PrimaryContactUID LEFT JOIN [User] csr ON csr.UID = c.CSRUID LEFT JOIN Producer p ON p.UID = c.ProducerUID
  LEFT JOIN CustomerLine cl ON cl.Code = c.CustomerLine LEFT JOIN CustomerType cty ON cty.Code = c.CustomerType;

CREATE VIEW IF NOT EXISTS ContactSummaryView AS
SELECT ct.UID, ct.EntityUID, ct.Salutation, IFNULL(ct.Salutation, '') AS FormattedSalutation, TRIM(IFNULL(ct.FirstName, '') || ' ' || IFNULL(ct.LastName, '')) AS NameFormatted,
  COALESCE(ct.MobilePhoneNumber, ct.ResidentialPhoneNumber, ct.BusinessPhoneNumber) AS PrimaryPhoneNumber, ct.Email, ct.ResidentialPhoneNumber, ct.BusinessPhoneNumber,
  ct.MobilePhoneNumber, ct.FaxPhoneNumber, ct.BillingStreet1, ct.BillingStreet2, ct.BillingCity, ct.BillingState, ct.BillingZip, ct.LocationStreet1, ct.LocationStreet2,
  ct.LocationCity, ct.LocationState, ct.LocationZip, ct.IsDriver, (IFNULL(ct.Email, '') <> '') AS AllowEmail, ct.FirstName, ct.MiddleName AS MI, ct.LastName, ct.DateOfBirth,
  ct.SSN, ct.Gender, ct.Employer, ct.OccupationDescription, ct.YearsEmployed, ct.LicenseNumber, ct.LicenseState, ct.HireDate,
  -- A contact's two addresses are kept on the contact: each is identified by the contact (the physical one by its entity when it differs from the mailing one).
  CASE WHEN IFNULL(ct.BillingStreet1, '') <> '' THEN ct.UID END AS BillingAddressUID,
  CASE WHEN IFNULL(ct.LocationStreet1, '') = '' THEN NULL WHEN ct.LocationStreet1 = IFNULL(ct.BillingStreet1, '') AND IFNULL(ct.LocationZip, '') = IFNULL(ct.BillingZip, '')
    THEN ct.UID ELSE ct.EntityUID END AS LocationAddressUID
FROM Contact ct;

CREATE VIEW IF NOT EXISTS CustomerSearchView AS
SELECT c.UID, c.DisplayName, c.CustomerType, c.CustomerLine, c.Active, c.AgencyUID, c.CSRUID, c.ProducerUID, TRIM(IFNULL(ct.FirstName, '') || ' ' || IFNULL(ct.LastName, '')) AS PrimaryContactName,
  COALESCE(ct.MobilePhoneNumber, ct.ResidentialPhoneNumber, ct.BusinessPhoneNumber) AS PrimaryPhoneNumber, ct.Email, ct.LocationCity AS City
FROM Customer c LEFT JOIN Contact ct ON ct.UID = c.PrimaryContactUID;

CREATE VIEW IF NOT EXISTS AgencyRecordSearchView AS
SELECT r.UID, r.DisplayName, r.Active, r.AgencyUID, TRIM(IFNULL(ct.FirstName, '') || ' ' || IFNULL(ct.LastName, '')) AS PrimaryContactName,
  COALESCE(ct.BusinessPhoneNumber, ct.MobilePhoneNumber, ct.ResidentialPhoneNumber) AS PrimaryPhoneNumber, ct.LocationCity AS City
FROM AgencyRecord r LEFT JOIN Contact ct ON ct.UID = r.PrimaryContactUID;

CREATE VIEW IF NOT EXISTS CreatedCustomersView AS
SELECT c.UID AS EntityUID, c.DisplayName AS CustomerName, cc.CreateDate, cc.CreateUserUID, u.DisplayName AS CreatedBy, c.AgencyUID, a.DisplayName AS Agency, c.CustomerLine AS Line,
  c.CustomerType AS Type, c.CSRUID, csr.DisplayName AS CSR, c.ProducerUID, p.DisplayName AS Producer
FROM Customer c JOIN CustomerCreated cc ON cc.CustomerUID = c.UID LEFT JOIN [User] u ON u.UID = cc.CreateUserUID LEFT JOIN Agency a ON a.UID = c.AgencyUID
  LEFT JOIN [User] csr ON csr.UID = c.CSRUID LEFT JOIN Producer p ON p.UID = c.ProducerUID;

CREATE VIEW IF NOT EXISTS AddressesView AS
SELECT ad.UID, ad.ContactUID, ad.CustomerUID, ad.AddressType, TRIM(IFNULL(ad.Street1, '') || ' ' || IFNULL(ad.Street2, '')) || ', ' || IFNULL(ad.City, '') || ', ' || IFNULL(ad.State, '') || ' ' || IFNULL(ad.Zip, '') AS DisplayAddress
FROM Address ad;

-- The link group tree of a customer: each group the customer is in, then the group's members under the group's node.
CREATE VIEW IF NOT EXISTS LinkGroupNode AS
SELECT g.UID AS UID, NULL AS ParentUID, g.UID AS ItemUID, g.DisplayName AS Displayname, m.CustomerUID AS ForCustomerUID
FROM LinkGroup g JOIN LinkGroupMember m ON m.LinkGroupUID = g.UID
UNION ALL
SELECT substr(g.UID, 1, 8) || substr(m2.CustomerUID, 9), g.UID, m2.CustomerUID, c.DisplayName, m.CustomerUID
FROM LinkGroup g JOIN LinkGroupMember m ON m.LinkGroupUID = g.UID JOIN LinkGroupMember m2 ON m2.LinkGroupUID = g.UID JOIN Customer c ON c.UID = m2.CustomerUID;

CREATE VIEW IF NOT EXISTS ActivitiesView AS
SELECT a.UID, a.EntityUID, e.EntityName AS EntityDisplayName, a.UserUID, u.DisplayName AS UserDisplayName, a.Section AS SectionCode, COALESCE(a.ActivityCode, t.Code) AS ActivityCode,
  TRIM(COALESCE(t.Description, a.ActivityCode, '') || ' ' || IFNULL(a.DisplayName, '')) AS Description, a.RecordUID AS LinkedToUID, a.ActivityDate AS EntryStamp
FROM Activity a LEFT JOIN Entity e ON e.UID = a.EntityUID LEFT JOIN [User] u ON u.UID = a.UserUID LEFT JOIN ActivityType t ON t.UID = a.ActivityTypeUID;
CREATE TABLE IF NOT EXISTS AL3Transaction (UID TEXT PRIMARY KEY, PolicyNumber TEXT, TransactionType TEXT, CustomerName TEXT, WritingCompanyUID TEXT, PolicyLineUID TEXT,
  EffectiveDate TEXT, ExpirationDate TEXT, Premium NUMERIC, PolicyUID TEXT);

-- Triggers: each fired trigger is logged; the agency's actions for a trigger code create tasks.
CREATE TABLE IF NOT EXISTS TriggerLog (UID TEXT PRIMARY KEY, EntityUID TEXT, TriggerCode TEXT NOT NULL, SubCode TEXT, RecordType TEXT, RecordUID TEXT, UserUID TEXT, FiredDate TEXT);
CREATE TABLE IF NOT EXISTS TriggerAction (UID TEXT PRIMARY KEY, TriggerCode TEXT NOT NULL, SubCode TEXT, TaskDescription TEXT NOT NULL, DueInDays INTEGER NOT NULL DEFAULT 0, AssignToUID TEXT);

-- What a user with agency record rights may see and do of agency records.
CREATE TABLE IF NOT EXISTS AgencyRecordRights (UserUID TEXT PRIMARY KEY, ShowNotes INTEGER NOT NULL DEFAULT 0, ShowFileCenter INTEGER NOT NULL DEFAULT 0,
  AllowEdit INTEGER NOT NULL DEFAULT 0, AllowMerge INTEGER NOT NULL DEFAULT 0);
