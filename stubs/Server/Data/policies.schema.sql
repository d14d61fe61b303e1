-- Policies, their terms, transactions, producers and risks (vehicles and drivers), x-dates, quotes and driver records (004 Policies, Quotes, Risks, Drivers, Schedules).
-- The Policy table is shared with the report filters, which keep the latest term's dates and premium on it; the columns of the policy record are added here.
CREATE TABLE IF NOT EXISTS Policy (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, PolicyNumber TEXT, PolicyLineUID TEXT, CarrierUID TEXT, AgencyUID TEXT,
  EffectiveDate TEXT, ExpirationDate TEXT, FullTermPremium NUMERIC, Active INTEGER NOT NULL DEFAULT 1);
ALTER TABLE Policy ADD COLUMN WritingCompanyUID TEXT;
ALTER TABLE Policy ADD COLUMN CSRUID TEXT;
ALTER TABLE Policy ADD COLUMN IsBinder INTEGER NOT NULL DEFAULT 0;
ALTER TABLE Policy ADD COLUMN TermLength INTEGER NOT NULL DEFAULT 12;
ALTER TABLE Policy ADD COLUMN BinderLength INTEGER NOT NULL DEFAULT 0;
ALTER TABLE Policy ADD COLUMN Hidden INTEGER NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS Producer (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS AL3Transaction (UID TEXT PRIMARY KEY, PolicyNumber TEXT, TransactionType TEXT, CustomerName TEXT, WritingCompanyUID TEXT, PolicyLineUID TEXT,
  EffectiveDate TEXT, ExpirationDate TEXT, Premium NUMERIC, PolicyUID TEXT);
CREATE TABLE IF NOT EXISTS AlertHeader (UID TEXT PRIMARY KEY, PolicyUID TEXT);
CREATE TABLE PolicyTerm (UID TEXT PRIMARY KEY, PolicyUID TEXT NOT NULL, EffectiveDate TEXT NOT NULL, ExpirationDate TEXT NOT NULL, FullTermPremium NUMERIC NOT NULL DEFAULT 0,
  BillingMethod TEXT, BillingCycle TEXT, NumberOfInstallments INTEGER NOT NULL DEFAULT 0, DownPayment NUMERIC NOT NULL DEFAULT 0);
CREATE TABLE PolicyTermInstallment (UID TEXT PRIMARY KEY, PolicyTermUID TEXT NOT NULL, EffectiveDate TEXT NOT NULL, BillingDate TEXT NOT NULL, DueDate TEXT NOT NULL,
  IsDownPayment INTEGER NOT NULL DEFAULT 0, Amount NUMERIC NOT NULL DEFAULT 0);
CREATE TABLE PolicyTransaction (UID TEXT PRIMARY KEY, PolicyTermUID TEXT NOT NULL, TransactionType TEXT NOT NULL, EffectiveDate TEXT NOT NULL, ChangeInPremium NUMERIC NOT NULL DEFAULT 0,
  EntryStamp TEXT, Pending INTEGER NOT NULL DEFAULT 0);
CREATE TABLE PolicyTermProducer (PolicyTermUID TEXT NOT NULL, ProducerUID TEXT NOT NULL, SplitPercent NUMERIC NOT NULL DEFAULT 0, Rate NUMERIC NOT NULL DEFAULT 0, RateType TEXT,
  OverrideRate INTEGER NOT NULL DEFAULT 0, PRIMARY KEY (PolicyTermUID, ProducerUID));
CREATE TABLE Risk (UID TEXT PRIMARY KEY, PolicyTermUID TEXT, CustomerUID TEXT NOT NULL, RiskType TEXT, Description TEXT, LocationUID TEXT);
-- The Vehicle table is shared with the report filters (their vehicle search); a risk's vehicle has the risk's UID and, off any policy, an empty PolicyUID.
CREATE TABLE IF NOT EXISTS Vehicle (UID TEXT PRIMARY KEY, PolicyUID TEXT NOT NULL, Make TEXT, Model TEXT, Year INTEGER, VIN TEXT, CoverageCode TEXT);
ALTER TABLE Vehicle ADD COLUMN RiskUID TEXT;
ALTER TABLE Vehicle ADD COLUMN PlateNumber TEXT;
ALTER TABLE Vehicle ADD COLUMN BodyType TEXT;
ALTER TABLE Vehicle ADD COLUMN CompanyVehicleNumber INTEGER;
ALTER TABLE Vehicle ADD COLUMN CostNew NUMERIC;
CREATE TABLE VehicleDriver (RiskUID TEXT NOT NULL, DriverUID TEXT NOT NULL, UseCode TEXT, UsePercent NUMERIC, PRIMARY KEY (RiskUID, DriverUID));
-- The ExDate table is shared with the report filters (EntityUID is the customer, XDate the expiration date).
CREATE TABLE IF NOT EXISTS ExDate (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, XDate TEXT, PolicyLineUID TEXT, ProducerUID TEXT, ActivityTypeUID TEXT);
ALTER TABLE ExDate ADD COLUMN CarrierUID TEXT;
ALTER TABLE ExDate ADD COLUMN Premium NUMERIC;
ALTER TABLE ExDate ADD COLUMN Comments TEXT;
ALTER TABLE ExDate ADD COLUMN Status TEXT NOT NULL DEFAULT 'Open';
ALTER TABLE ExDate ADD COLUMN LastActionDate TEXT;
CREATE TABLE Quote (UID TEXT PRIMARY KEY, CustomerUID TEXT NOT NULL, ApplicantUID TEXT, CoApplicantUID TEXT, RaterCode TEXT, EntryStamp TEXT, ChangeStamp TEXT, EntryUserUID TEXT,
  ChangeUserUID TEXT, RatingState TEXT, EffectiveDate TEXT, Term TEXT, PaymentOption TEXT, InsuranceScore TEXT, LeadSource TEXT, TransactionType TEXT);
CREATE TABLE QuoteLineTransactionResult (UID TEXT PRIMARY KEY, QuoteUID TEXT NOT NULL, CarrierUID TEXT, TermLength INTEGER NOT NULL DEFAULT 12, Amount NUMERIC NOT NULL DEFAULT 0,
  ITCCompanyName TEXT, ITCDownPayment NUMERIC, ITCNumOfPayments INTEGER, ITCPaymentTotal NUMERIC, EntryStamp TEXT);
CREATE TABLE DriverViolation (UID TEXT PRIMARY KEY, DriverUID TEXT NOT NULL, ViolationType TEXT, Description TEXT, ViolationDate TEXT NOT NULL, Points INTEGER);
CREATE TABLE CommercialDriverFinancialResponsibility (UID TEXT PRIMARY KEY, DriverUID TEXT NOT NULL, IncidentDate TEXT NOT NULL, Description TEXT, Amount NUMERIC);
-- The third-party raters a user may send a quote to (the quote window's Save and Rate items).
CREATE TABLE Rater (Code TEXT PRIMARY KEY, DisplayName TEXT, HasExternalEXE INTEGER NOT NULL DEFAULT 0);
CREATE TABLE UserRater (UID TEXT PRIMARY KEY, UserUID TEXT NOT NULL, RaterCode TEXT NOT NULL, UserName TEXT, Password TEXT, ExternalEXEPath TEXT);

-- A policy with its latest term (the term with the latest effective date).
CREATE VIEW PoliciesView AS
SELECT p.UID, p.EntityUID AS CustomerUID, e.EntityName AS CustomerName, p.PolicyNumber, p.PolicyLineUID, l.DisplayName AS PolicyLine, ca.UID AS CarrierUID,
  COALESCE(ca.DisplayName, w.DisplayName) AS CarrierName, p.AgencyUID, COALESCE(t.EffectiveDate, p.EffectiveDate) AS EffectiveDate, COALESCE(t.ExpirationDate, p.ExpirationDate) AS ExpirationDate,
  COALESCE(t.FullTermPremium, p.FullTermPremium) AS Premium,
  (SELECT pr.DisplayName FROM PolicyTermProducer ptp JOIN Producer pr ON pr.UID = ptp.ProducerUID WHERE ptp.PolicyTermUID = t.UID ORDER BY ptp.SplitPercent DESC LIMIT 1) AS ProducerName,
  p.Active, p.IsBinder, p.Hidden,
  (SELECT tx.TransactionType FROM PolicyTransaction tx WHERE tx.PolicyTermUID = t.UID ORDER BY tx.EffectiveDate DESC, tx.EntryStamp DESC LIMIT 1) AS Status
FROM Policy p LEFT JOIN Entity e ON e.UID = p.EntityUID LEFT JOIN PolicyLine l ON l.UID = p.PolicyLineUID LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID
  LEFT JOIN Carrier ca ON ca.UID = COALESCE(w.CarrierUID, p.CarrierUID)
  LEFT JOIN PolicyTerm t ON t.UID = (SELECT t2.UID FROM PolicyTerm t2 WHERE t2.PolicyUID = p.UID ORDER BY t2.EffectiveDate DESC LIMIT 1);
CREATE VIEW PolicyTermsView AS SELECT UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium FROM PolicyTerm;
CREATE VIEW PolicyTransactionsView AS
SELECT tx.UID, tx.PolicyTermUID, tx.TransactionType, c.AL3CodeDescription AS TransactionDescription, tx.EffectiveDate, tx.ChangeInPremium
FROM PolicyTransaction tx LEFT JOIN AL3TransactionCodes c ON c.AL3CodeValue = tx.TransactionType;
CREATE VIEW ExDatesView AS
SELECT x.UID, x.EntityUID AS CustomerUID, e.EntityName AS CustomerName, x.PolicyLineUID, l.DisplayName AS PolicyLine, ca.DisplayName AS CarrierName, x.XDate AS ExDate, x.Premium,
  pr.DisplayName AS ProducerName, x.Comments, x.Status, x.LastActionDate, x.XDate AS NotificationDate
FROM ExDate x LEFT JOIN Entity e ON e.UID = x.EntityUID LEFT JOIN PolicyLine l ON l.UID = x.PolicyLineUID LEFT JOIN Carrier ca ON ca.UID = x.CarrierUID
  LEFT JOIN Producer pr ON pr.UID = x.ProducerUID;
CREATE VIEW VehicleSchedule AS
SELECT t.PolicyUID, r.PolicyTermUID, r.UID AS RiskUID, r.CustomerUID, v.VIN, v.Year, v.Make, v.Model, v.PlateNumber, p.PolicyNumber, v.CompanyVehicleNumber, v.BodyType, v.CostNew
FROM Risk r JOIN Vehicle v ON v.RiskUID = r.UID LEFT JOIN PolicyTerm t ON t.UID = r.PolicyTermUID LEFT JOIN Policy p ON p.UID = t.PolicyUID;
CREATE VIEW DriverSchedule AS
SELECT c.UID, c.UID AS ContactUID, c.EntityUID AS CustomerUID, TRIM(IFNULL(c.FirstName, '') || ' ' || IFNULL(c.LastName, '')) AS DisplayName, c.DateOfBirth, c.LicenseNumber, c.LicenseState,
  (SELECT COUNT(*) FROM DriverViolation dv WHERE dv.DriverUID = c.UID) AS Violations
FROM Contact c WHERE c.IsDriver = 1;
CREATE VIEW DriversView AS
SELECT c.UID AS DriverUID, c.UID AS ContactUID, c.EntityUID AS CustomerUID, TRIM(IFNULL(c.FirstName, '') || ' ' || IFNULL(c.LastName, '')) AS DisplayName, c.LicenseNumber
FROM Contact c WHERE c.IsDriver = 1;
