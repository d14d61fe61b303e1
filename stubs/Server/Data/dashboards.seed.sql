-- Dashboards: the codes of the tiles not listed with the reports' codes, the tiles the admin chose (tasks open first), a memo for Jane, an offline conversation for the admin, a merge action's schedule, a pending downloaded change, the admin may delete (and unhide) policies.
INSERT INTO UserDashboard (UID, UserUID, DashboardCode, UserDefault) VALUES
 ('da000000-0000-4000-8000-000000000001', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'TASK', 1),
 ('da000000-0000-4000-8000-000000000002', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'ACTV', 0),
 ('da000000-0000-4000-8000-000000000003', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'XDATE', 0),
 ('da000000-0000-4000-8000-000000000004', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'NBS', 0),
 ('da000000-0000-4000-8000-000000000005', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'PNDTR', 0),
 ('da000000-0000-4000-8000-000000000006', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'POL', 0),
 ('da000000-0000-4000-8000-000000000007', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'MEMOS', 0);
INSERT INTO DashboardMemo (UID, UserUID, Subject, SentDate, IsRead) VALUES
 ('db000000-0000-4000-8000-000000000001', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 'Office closed Friday', '2026-12-01 09:00:00.000', 0);
INSERT INTO OfflineConversation (UID, UserUID, FromUserUID, Date, IsRead) VALUES
 ('dc000000-0000-4000-8000-000000000001', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '2026-12-10 16:45:00.000', 0);
INSERT INTO OfflineConversationMessage (UID, ConversationUID, UserUID, Date, Message) VALUES
 ('dd000000-0000-4000-8000-000000000001', 'dc000000-0000-4000-8000-000000000001', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '2026-12-10 16:45:00.000', 'Can you call the Garcias about their renewal?'),
 ('dd000000-0000-4000-8000-000000000002', 'dc000000-0000-4000-8000-000000000001', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '2026-12-10 16:46:00.000', 'They asked for you.');
INSERT INTO ActionSchedule (UID, Description, ActionScheduleTypeCode, Subject, Body) VALUES
 ('de000000-0000-4000-8000-000000000001', 'Renewal reminder', 'ONCE', 'Your policy renews soon', 'Your policy renews next month. Call us with any questions.');
INSERT INTO PolicyTransaction (UID, PolicyTermUID, TransactionType, EffectiveDate, ChangeInPremium, EntryStamp, Pending) VALUES
 ('df000000-0000-4000-8000-000000000001', 'f3000000-0000-4000-8000-000000000001', 'PCH', '2026-12-05 00:00:00.000', 85.00, '2026-12-04 08:30:00.000', 1);
INSERT INTO PolicyRights (UserUID, AllowDelete) VALUES ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 1);
INSERT OR IGNORE INTO DashboardCode (Code, Description, RightsSection) VALUES
 ('AGNCY', 'Agency', 'All'), ('APPT', 'Appointments', 'All'), ('CLAIM', 'Claims', 'Policy'), ('CUST', 'Customers', 'Customer'),
 ('CUSTR', 'Recently Added Customers', 'Customer'), ('DOWNL', 'Downloads by Line', 'AL3'), ('XPRD', 'Expired Policies', 'Policy'),
 ('INVOP', 'Open Invoices', 'Accounting'), ('CCRED', 'Customer Credits', 'Accounting'), ('OFFMS', 'Offline Messages', 'All'),
 ('LOST', 'Lost Policies', 'Policy'), ('MEMOS', 'Memos', 'All'), ('MONO', 'Monoline Customers', 'Policy'), ('RCPTR', 'Recent Receipts', 'Accounting'),
 ('RNWL', 'Renewals', 'Policy'), ('PRTNS', 'Partners', 'All'), ('USRGP', 'User Group', 'All');
