-- Notes, tasks, e-mail, links and the call center (004 Notes, Tasks, Email, Links, CallCenter, Entity).
-- Tables that another area may create first are made only if missing; the columns this area adds come after.
CREATE TABLE IF NOT EXISTS NoteHeader (UID TEXT PRIMARY KEY, EntityUID TEXT NOT NULL, Description TEXT, Text TEXT, CategoryUID TEXT, EnteredByUID TEXT, EntryStamp TEXT,
  IsEmail INTEGER NOT NULL DEFAULT 0, Subject TEXT, EmailTo TEXT);
ALTER TABLE NoteHeader ADD COLUMN SendToPrimary INTEGER NOT NULL DEFAULT 0;
ALTER TABLE NoteHeader ADD COLUMN SendCCPrimary INTEGER NOT NULL DEFAULT 0;
ALTER TABLE NoteHeader ADD COLUMN UserDetails TEXT;
ALTER TABLE NoteHeader ADD COLUMN Hidden INTEGER NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS Note (UID TEXT PRIMARY KEY, NoteHeaderUID TEXT NOT NULL, NoteType TEXT NOT NULL, RTF TEXT, Text TEXT, EntryUserUID TEXT, EntryStamp TEXT);
CREATE TABLE IF NOT EXISTS NoteEmail (UID TEXT PRIMARY KEY, NoteUID TEXT NOT NULL, SendTo TEXT, CCTo TEXT, BCCTo TEXT, Subject TEXT, Attachments TEXT,
  IsHighPriority INTEGER NOT NULL DEFAULT 0, RequestDeliveryReceipt INTEGER NOT NULL DEFAULT 0, RequestReadReceipt INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS NoteTags (NoteHeaderUID TEXT NOT NULL, TagUID TEXT NOT NULL, PRIMARY KEY (NoteHeaderUID, TagUID));
CREATE TABLE IF NOT EXISTS PolicyNotes (NoteHeaderUID TEXT NOT NULL, PolicyUID TEXT NOT NULL, PRIMARY KEY (NoteHeaderUID, PolicyUID));
-- The files, ACORD forms and contacts a note thread is linked to (Section File, Acord or Contact).
CREATE TABLE IF NOT EXISTS NoteLink (NoteHeaderUID TEXT NOT NULL, Section TEXT NOT NULL, ItemUID TEXT NOT NULL, PRIMARY KEY (NoteHeaderUID, Section, ItemUID));

CREATE TABLE IF NOT EXISTS Task (UID TEXT PRIMARY KEY, EntityUID TEXT, EntityType TEXT, AgencyUID TEXT, AssignedToUID TEXT, DueDate TEXT, Description TEXT,
  Completed INTEGER NOT NULL DEFAULT 0, Verified INTEGER NOT NULL DEFAULT 1);
ALTER TABLE Task ADD COLUMN NoteHeaderUID TEXT;
ALTER TABLE Task ADD COLUMN StartDate TEXT;
ALTER TABLE Task ADD COLUMN CompletionDate TEXT;
ALTER TABLE Task ADD COLUMN PercentComplete INTEGER NOT NULL DEFAULT 0;
ALTER TABLE Task ADD COLUMN Status TEXT NOT NULL DEFAULT 'NS';
ALTER TABLE Task ADD COLUMN Priority TEXT NOT NULL DEFAULT 'N';
ALTER TABLE Task ADD COLUMN IsPrivate INTEGER NOT NULL DEFAULT 0;
-- The users a task is assigned to and their answer (U unverified, A accepted, D declined).
CREATE TABLE IF NOT EXISTS TaskResource (UID TEXT PRIMARY KEY, TaskUID TEXT NOT NULL, UserUID TEXT NOT NULL, VerificationStatus TEXT NOT NULL DEFAULT 'U');

CREATE TABLE IF NOT EXISTS CallLog (UID TEXT PRIMARY KEY, EntityUID TEXT, CallerName TEXT, PhoneNumber TEXT, UserUID TEXT, CallDate TEXT);
ALTER TABLE CallLog ADD COLUMN NoteHeaderUID TEXT;
ALTER TABLE CallLog ADD COLUMN LineNumber INTEGER;
-- Text messages sent per month (Month: yyyy-MM), against the agency's limit.
CREATE TABLE IF NOT EXISTS TextCount (Month TEXT PRIMARY KEY, Count INTEGER NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS IntegrationAccount (UID TEXT PRIMARY KEY, ApiKey TEXT, AccessToken TEXT, RefreshToken TEXT, AccountId TEXT, TokenExpires TEXT, AuthenticationType TEXT);

-- One row per task and assigned user; a declined or unanswered assignment is not verified.
DROP VIEW IF EXISTS TasksView;
CREATE VIEW TasksView AS
SELECT t.UID, t.NoteHeaderUID, t.EntityUID, t.EntityType, t.AgencyUID, e.EntityName AS EntityDisplayName, COALESCE(r.UserUID, t.AssignedToUID) AS AssignedToUID,
  t.DueDate, t.Description, t.Completed, COALESCE(r.VerificationStatus, CASE WHEN t.Verified = 1 THEN 'A' ELSE 'U' END) AS VerificationStatus,
  CASE WHEN COALESCE(r.VerificationStatus, CASE WHEN t.Verified = 1 THEN 'A' ELSE 'U' END) IN ('U', 'D') THEN 0 ELSE 1 END AS Verified
FROM Task t LEFT JOIN TaskResource r ON r.TaskUID = t.UID LEFT JOIN Entity e ON e.UID = t.EntityUID;

CREATE VIEW IF NOT EXISTS NoteHeadersView AS
SELECT h.UID, h.EntityUID, e.EntityName AS EntityDisplayName, h.Description,
  (SELECT n.NoteType FROM Note n WHERE n.NoteHeaderUID = h.UID ORDER BY n.EntryStamp DESC LIMIT 1) AS NoteType, h.Text, u.DisplayName AS EnteredBy, h.EntryStamp,
  EXISTS (SELECT 1 FROM Task t WHERE t.NoteHeaderUID = h.UID) AS HasTask
FROM NoteHeader h LEFT JOIN Entity e ON e.UID = h.EntityUID LEFT JOIN [User] u ON u.UID = h.EnteredByUID WHERE h.Hidden = 0;

-- The calls taken, each with its call-center note.
CREATE VIEW IF NOT EXISTS CallHistoryView AS
SELECT h.UID, c.EntityUID, COALESCE(e.EntityName, c.CallerName) AS EntityDisplayName, h.Description, 'CC' AS NoteType,
  COALESCE(c.CallerName, '') || ' ' || COALESCE(c.PhoneNumber, '') AS Text, u.DisplayName AS EnteredBy, c.CallDate AS EntryStamp, c.UserUID
FROM CallLog c JOIN NoteHeader h ON h.UID = c.NoteHeaderUID LEFT JOIN Entity e ON e.UID = c.EntityUID LEFT JOIN [User] u ON u.UID = c.UserUID;

-- The SMTP servers users send through, and each user's e-mail and texting settings.
CREATE TABLE IF NOT EXISTS EmailHost (UID TEXT PRIMARY KEY, DisplayName TEXT, Host TEXT NOT NULL, Port INTEGER NOT NULL DEFAULT 25, Timeout INTEGER NOT NULL DEFAULT 30,
  Authenticate INTEGER NOT NULL DEFAULT 1, UseTLS INTEGER NOT NULL DEFAULT 0, UseSSL INTEGER NOT NULL DEFAULT 0);
ALTER TABLE [User] ADD COLUMN UseOutlookProfile INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [User] ADD COLUMN UseOutlookSentBox INTEGER;
ALTER TABLE [User] ADD COLUMN EmailHostUID TEXT;
ALTER TABLE [User] ADD COLUMN EmailLogin TEXT;
ALTER TABLE [User] ADD COLUMN EmailPassword TEXT;
ALTER TABLE [User] ADD COLUMN ReturnEmail TEXT;
ALTER TABLE [User] ADD COLUMN EmailSignature TEXT;
ALTER TABLE [User] ADD COLUMN UseTextEmail INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [User] ADD COLUMN TextHostUID TEXT;
ALTER TABLE [User] ADD COLUMN TextLogin TEXT;
ALTER TABLE [User] ADD COLUMN TextPassword TEXT;
ALTER TABLE [User] ADD COLUMN TextReturnEmail TEXT;
ALTER TABLE [User] ADD COLUMN TextSignature TEXT;
-- The OAuth accounts a user signed in to, by use (GmailEmail, MicrosoftEmail, GmailText, MicrosoftText).
CREATE TABLE IF NOT EXISTS UserIntegrationAccount (UserUID TEXT NOT NULL, AccountUse TEXT NOT NULL, IntegrationAccountUID TEXT NOT NULL, PRIMARY KEY (UserUID, AccountUse));
