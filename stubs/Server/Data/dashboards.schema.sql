-- Dashboards: the user's tiles and saved filters, memos, offline conversations, report actions' read state, action schedules, what a user may do with policies.
CREATE TABLE IF NOT EXISTS UserDashboard (UID TEXT PRIMARY KEY, UserUID TEXT NOT NULL, DashboardCode TEXT NOT NULL, UserDefault INTEGER NOT NULL DEFAULT 0, DashboardFilter TEXT);
CREATE TABLE IF NOT EXISTS DashboardMemo (UID TEXT PRIMARY KEY, UserUID TEXT NOT NULL, Subject TEXT, SentDate TEXT, IsRead INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS OfflineConversation (UID TEXT PRIMARY KEY, UserUID TEXT NOT NULL, FromUserUID TEXT, Date TEXT, IsRead INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS OfflineConversationMessage (UID TEXT PRIMARY KEY, ConversationUID TEXT NOT NULL, UserUID TEXT, Date TEXT, Message TEXT);
CREATE TABLE IF NOT EXISTS ReportActionUser (ReportActionUID TEXT NOT NULL, UserUID TEXT NOT NULL, StatusCode TEXT NOT NULL, PRIMARY KEY (ReportActionUID, UserUID));
CREATE TABLE IF NOT EXISTS ActionSchedule (UID TEXT PRIMARY KEY, Description TEXT, ActionScheduleTypeCode TEXT, SendTo TEXT, Subject TEXT, Body TEXT);
CREATE TABLE IF NOT EXISTS PolicyRights (UserUID TEXT PRIMARY KEY, AllowDelete INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS MergeActionNote (MergeActionUID TEXT NOT NULL, NoteUID TEXT NOT NULL, PRIMARY KEY (MergeActionUID, NoteUID));

-- The latest term of each policy with its customer's CSR and line, as the policy tiles list it.
CREATE VIEW IF NOT EXISTS DashboardLatestPoliciesView AS
SELECT p.UID, p.EntityUID AS CustomerUID, e.EntityName AS CustomerName, p.PolicyNumber, l.DisplayName AS LineName, p.PolicyLineUID,
  ca.UID AS CarrierUID, COALESCE(ca.DisplayName, w.DisplayName) AS CarrierName, p.AgencyUID, e.CSRUID, csr.DisplayName AS CSR, pr.DisplayName AS Producer, e.CustomerLine,
  t.UID AS PolicyTermUID, COALESCE(t.EffectiveDate, p.EffectiveDate) AS EffectiveDate, COALESCE(t.ExpirationDate, p.ExpirationDate) AS ExpirationDate,
  COALESCE(t.FullTermPremium, p.FullTermPremium) AS Premium, p.Active, p.Hidden,
  (SELECT tx.TransactionType FROM PolicyTransaction tx WHERE tx.PolicyTermUID = t.UID ORDER BY tx.EffectiveDate DESC LIMIT 1) AS Status,
  COALESCE((SELECT tx.EffectiveDate FROM PolicyTransaction tx WHERE tx.PolicyTermUID = t.UID ORDER BY tx.EffectiveDate DESC LIMIT 1), t.EffectiveDate, p.EffectiveDate) AS TransactionEffectiveDate,
  (SELECT COUNT(*) FROM PolicyTerm t3 WHERE t3.PolicyUID = p.UID) AS TermCount,
  (SELECT COUNT(*) FROM Policy p2 WHERE p2.EntityUID = p.EntityUID AND p2.Active = 1) AS CustomerActivePolicies
FROM Policy p LEFT JOIN Entity e ON e.UID = p.EntityUID LEFT JOIN PolicyLine l ON l.UID = p.PolicyLineUID LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID
  LEFT JOIN Carrier ca ON ca.UID = COALESCE(w.CarrierUID, p.CarrierUID) LEFT JOIN [User] csr ON csr.UID = e.CSRUID LEFT JOIN Producer pr ON pr.UID = e.ProducerUID
  LEFT JOIN PolicyTerm t ON t.UID = (SELECT t2.UID FROM PolicyTerm t2 WHERE t2.PolicyUID = p.UID ORDER BY t2.EffectiveDate DESC LIMIT 1);

-- Every policy term with its policy, customer, carrier and line: the snapshots, retention and sales read it.
CREATE VIEW IF NOT EXISTS DashboardPolicyTermsView AS
SELECT t.UID AS PolicyTermUID, p.UID AS PolicyUID, p.EntityUID AS CustomerUID, e.EntityName AS CustomerName, p.PolicyNumber, p.PolicyLineUID, l.DisplayName AS PolicyLine,
  ca.UID AS CarrierUID, COALESCE(ca.DisplayName, w.DisplayName) AS Carrier, e.ProducerUID, p.AgencyUID, t.EffectiveDate, t.ExpirationDate, t.FullTermPremium, p.Active,
  (SELECT MIN(t0.EffectiveDate) FROM PolicyTerm t0 WHERE t0.PolicyUID = p.UID) AS FirstEffectiveDate,
  EXISTS (SELECT 1 FROM PolicyTerm tn WHERE tn.PolicyUID = p.UID AND tn.EffectiveDate > t.EffectiveDate) AS Renewed
FROM PolicyTerm t JOIN Policy p ON p.UID = t.PolicyUID LEFT JOIN Entity e ON e.UID = p.EntityUID LEFT JOIN PolicyLine l ON l.UID = p.PolicyLineUID
  LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID LEFT JOIN Carrier ca ON ca.UID = COALESCE(w.CarrierUID, p.CarrierUID);

-- Policy transactions still pending (downloaded and not yet advanced), as the pending tile lists them.
CREATE VIEW IF NOT EXISTS DashboardPendingTransactionsView AS
SELECT tx.UID, tx.UID AS TransactionUID, p.UID AS PolicyUID, p.EntityUID AS CustomerUID, e.EntityName AS CustomerName, p.PolicyNumber, p.PolicyLineUID, l.DisplayName AS PolicyLine,
  ca.UID AS CarrierUID, COALESCE(ca.DisplayName, w.DisplayName) AS Carrier, p.AgencyUID, e.CSRUID, e.CustomerLine, IFNULL(c.AL3CodeDescription, tx.TransactionType) AS TransactionType,
  tx.EffectiveDate AS TransactionEffectiveDate, COALESCE(tx.EntryStamp, tx.EffectiveDate) AS ImportStamp, 'Pending' AS Status
FROM PolicyTransaction tx JOIN PolicyTerm t ON t.UID = tx.PolicyTermUID JOIN Policy p ON p.UID = t.PolicyUID LEFT JOIN Entity e ON e.UID = p.EntityUID
  LEFT JOIN PolicyLine l ON l.UID = p.PolicyLineUID LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID LEFT JOIN Carrier ca ON ca.UID = COALESCE(w.CarrierUID, p.CarrierUID)
  LEFT JOIN AL3TransactionCodes c ON c.AL3CodeValue = tx.TransactionType
WHERE tx.Pending = 1;

-- Downloaded transactions (entered with a stamp) by day, line and carrier.
CREATE VIEW IF NOT EXISTS DashboardDownloadsView AS
SELECT DATE(tx.EntryStamp) AS Date, p.PolicyLineUID AS LOBUID, l.DisplayName AS LOB, ca.UID AS CarrierUID, COALESCE(ca.DisplayName, w.DisplayName) AS Carrier, COUNT(*) AS Count
FROM PolicyTransaction tx JOIN PolicyTerm t ON t.UID = tx.PolicyTermUID JOIN Policy p ON p.UID = t.PolicyUID LEFT JOIN PolicyLine l ON l.UID = p.PolicyLineUID
  LEFT JOIN WritingCompany w ON w.UID = p.WritingCompanyUID LEFT JOIN Carrier ca ON ca.UID = COALESCE(w.CarrierUID, p.CarrierUID)
WHERE tx.EntryStamp IS NOT NULL
GROUP BY DATE(tx.EntryStamp), p.PolicyLineUID, ca.UID;

-- Customers holding a credit: credit memos and disbursements not yet used.
CREATE VIEW IF NOT EXISTS DashboardCustomersWithCreditsView AS
SELECT c.UID, c.DisplayName, SUM(v.Amount) AS Amounts, c.CustomerType, pr.DisplayName AS Producer, csr.DisplayName AS CSR, c.AgencyUID
FROM LedgerTransactionsView v JOIN Customer c ON c.UID = v.CustomerUID LEFT JOIN Producer pr ON pr.UID = c.ProducerUID LEFT JOIN [User] csr ON csr.UID = c.CSRUID
WHERE v.TransactionType = 'CRMEM' AND v.Voided = 0 AND IFNULL(v.PaidInFull, 0) = 0
GROUP BY c.UID;

-- Offline conversations with their sender and first message.
CREATE VIEW IF NOT EXISTS DashboardOfflineMessagesView AS
SELECT o.UID AS uid, o.UserUID, o.IsRead, u.DisplayName, o.Date,
  (SELECT m.Message FROM OfflineConversationMessage m WHERE m.ConversationUID = o.UID ORDER BY m.Date LIMIT 1) AS Message
FROM OfflineConversation o LEFT JOIN [User] u ON u.UID = o.FromUserUID;

-- Report actions (scheduled report output) with the report's name and each user's read state.
CREATE VIEW IF NOT EXISTS DashboardReportActionsView AS
SELECT ra.UID, ra.ReportUID, IFNULL(r.DisplayName, r.Name) AS ReportName, u.UID AS UserUID, ra.RunDate, IFNULL(s.StatusCode, 'UNRD') AS StatusCode, IFNULL(s.StatusCode, 'UNRD') AS Status
FROM ReportAction ra LEFT JOIN Report r ON r.UID = ra.ReportUID CROSS JOIN [User] u LEFT JOIN ReportActionUser s ON s.ReportActionUID = ra.UID AND s.UserUID = u.UID
WHERE IFNULL(s.StatusCode, '') <> 'DEL';
