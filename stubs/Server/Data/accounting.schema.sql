-- Accounting (004 Accounting, CommissionMapping): the customers' ledger (invoices, receipts, credit memos, credit disbursements), commission sheets and their file mappings.
-- A ledger record is an invoice (INV) with line items, a receipt (RECPT) with payments, or a credit (CRMEM memo, CRPAY disbursement) of an amount, maybe applied to an invoice.
CREATE TABLE IF NOT EXISTS LedgerTransaction (UID TEXT PRIMARY KEY, CustomerUID TEXT NOT NULL, TransactionType TEXT NOT NULL, ReferenceNumber INTEGER NOT NULL,
  TransactionDate TEXT NOT NULL, DueDate TEXT, Description TEXT, Amount NUMERIC NOT NULL DEFAULT 0, AppliedToUID TEXT, PaymentMethod TEXT, Voided INTEGER NOT NULL DEFAULT 0,
  LastPrintDate TEXT);
CREATE TABLE IF NOT EXISTS LedgerEntry (UID TEXT PRIMARY KEY, LedgerTransactionUID TEXT NOT NULL, EntryType TEXT, Description TEXT, InstallmentUID TEXT, Amount NUMERIC NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS Payment (UID TEXT PRIMARY KEY, LedgerTransactionUID TEXT NOT NULL, PaymentMethod TEXT, Reference TEXT, InvoiceUID TEXT, Amount NUMERIC NOT NULL DEFAULT 0);
-- Carriers are told apart in downloads and commission files by their machine address.
ALTER TABLE Carrier ADD COLUMN MachineAddress TEXT;
CREATE TABLE IF NOT EXISTS CommissionTransaction (UID TEXT PRIMARY KEY, CarrierUID TEXT, MachineAddress TEXT, Year INTEGER NOT NULL, MonthNumber INTEGER NOT NULL,
  Description TEXT, Paid INTEGER NOT NULL DEFAULT 0, SavedByUID TEXT);
CREATE TABLE IF NOT EXISTS CommissionEntry (UID TEXT PRIMARY KEY, CommissionTransactionUID TEXT NOT NULL, SequenceNumber INTEGER, TransactionDate TEXT, CommissionType TEXT,
  Rate REAL, CommissionAmount NUMERIC NOT NULL DEFAULT 0, GrossAmount NUMERIC, AL3PolicyNumber TEXT, AL3Line TEXT, AL3CompanyCode TEXT, AL3EffectiveDate TEXT,
  IsCustomImport INTEGER, CustomImportCode TEXT, CustomImportPolicyNumber TEXT, CustomImportPolicyLine TEXT, CustomImportEffectiveDate TEXT, CustomImportExpirationDate TEXT,
  PolicyUID TEXT, PolicyTermUID TEXT, ProducerName TEXT);
CREATE TABLE IF NOT EXISTS CommissionMapping (UID TEXT PRIMARY KEY, CarrierUID TEXT NOT NULL, FileType TEXT NOT NULL, PolicyNumber TEXT, PolicyLine TEXT, TransactionDate TEXT,
  EffectiveDate TEXT, ExpirationDate TEXT, CommissionAmount TEXT, CommissionPremium TEXT);

-- Each ledger record with its totals: what an invoice's lines add to, what its live receipts paid and live credits took off it.
CREATE VIEW IF NOT EXISTS LedgerTotals AS
SELECT t.*,
  (SELECT IFNULL(SUM(e.Amount), 0) FROM LedgerEntry e WHERE e.LedgerTransactionUID = t.UID) AS LineTotal,
  (SELECT IFNULL(SUM(p.Amount), 0) FROM Payment p WHERE p.LedgerTransactionUID = t.UID) AS PaymentTotal,
  (SELECT IFNULL(SUM(p.Amount), 0) FROM Payment p JOIN LedgerTransaction r ON r.UID = p.LedgerTransactionUID AND r.Voided = 0 WHERE p.InvoiceUID = t.UID) AS Paid,
  (SELECT IFNULL(SUM(c.Amount), 0) FROM LedgerTransaction c WHERE c.AppliedToUID = t.UID AND c.TransactionType = 'CRMEM' AND c.Voided = 0) AS Credited
FROM LedgerTransaction t;

CREATE VIEW IF NOT EXISTS LedgerTransactionsView AS
SELECT t.UID, t.CustomerUID, c.DisplayName, c.DisplayName AS EntityDisplayName, c.DisplayName AS AccountDisplayName, t.TransactionType, t.ReferenceNumber,
  t.TransactionDate AS Date, t.DueDate, t.Description, t.Voided, t.LastPrintDate AS LastPrintStamp, 0 AS IsDirectBill,
  CASE WHEN t.TransactionType = 'INV' THEN t.LineTotal ELSE 0 END AS InvoiceTotal,
  CASE WHEN t.TransactionType = 'INV' THEN t.LineTotal - t.Paid - t.Credited ELSE 0 END AS InvoiceBalance,
  CASE WHEN t.TransactionType = 'RECPT' THEN t.PaymentTotal ELSE 0 END AS ReceiptTotal,
  CASE t.TransactionType WHEN 'INV' THEN t.LineTotal WHEN 'RECPT' THEN t.PaymentTotal ELSE t.Amount END AS Amount,
  (t.TransactionType = 'INV' AND t.LineTotal - t.Paid - t.Credited <= 0) AS PaidInFull,
  (t.Paid > 0) AS HasAppliedPayment, (t.Credited > 0) AS HasAppliedCredit
FROM LedgerTotals t LEFT JOIN Customer c ON c.UID = t.CustomerUID;

-- A policy term's installments that no live invoice bills yet.
CREATE VIEW IF NOT EXISTS OpenInstallment AS
SELECT i.UID, i.PolicyTermUID, p.EntityUID AS CustomerUID, i.EffectiveDate, i.BillingDate, i.DueDate, i.IsDownPayment, p.PolicyNumber, i.Amount,
  i.Amount - IFNULL((SELECT SUM(e.Amount) FROM LedgerEntry e JOIN LedgerTransaction t ON t.UID = e.LedgerTransactionUID AND t.Voided = 0 WHERE e.InstallmentUID = i.UID), 0) AS Balance
FROM PolicyTermInstallment i JOIN PolicyTerm pt ON pt.UID = i.PolicyTermUID JOIN Policy p ON p.UID = pt.PolicyUID;

CREATE VIEW IF NOT EXISTS CommissionTransactionsView AS
SELECT t.UID, COALESCE(c.DisplayName, (SELECT m.DisplayName FROM Carrier m WHERE m.MachineAddress = t.MachineAddress), t.MachineAddress) AS CarrierName, printf('%04d-%02d-01 00:00:00.000', t.Year, t.MonthNumber) AS TransactionDate, t.Description, t.Paid,
  (SELECT IFNULL(SUM(e.CommissionAmount), 0) FROM CommissionEntry e WHERE e.CommissionTransactionUID = t.UID) AS TotalAmount
FROM CommissionTransaction t LEFT JOIN Carrier c ON c.UID = t.CarrierUID;

CREATE VIEW IF NOT EXISTS CommissionEntriesView AS
SELECT e.CommissionTransactionUID, e.SequenceNumber, IFNULL(p.PolicyNumber, IFNULL(e.CustomImportPolicyNumber, e.AL3PolicyNumber)) AS PolicyNumber, cu.DisplayName AS CustomerName,
  e.CommissionType, e.GrossAmount, e.Rate, e.CommissionAmount, e.ProducerName
FROM CommissionEntry e LEFT JOIN Policy p ON p.UID = e.PolicyUID LEFT JOIN Customer cu ON cu.UID = p.EntityUID;

-- What each user with accounting rights may do on the accounting panel and with commission sheets.
CREATE TABLE IF NOT EXISTS AccountingRights (UserUID TEXT PRIMARY KEY, AllowNew INTEGER NOT NULL DEFAULT 0, AllowEdit INTEGER NOT NULL DEFAULT 0, AllowDelete INTEGER NOT NULL DEFAULT 0,
  AllowVoid INTEGER NOT NULL DEFAULT 0, AllowView INTEGER NOT NULL DEFAULT 0, AllowCommission INTEGER NOT NULL DEFAULT 0);
