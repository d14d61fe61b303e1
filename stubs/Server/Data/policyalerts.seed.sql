-- Alert types and statuses, an adjuster, and two downloaded alerts: one matched to a seeded policy, one not yet assigned.
INSERT INTO AlertType (Code, Description) VALUES ('ACTNT', 'Activity Note'), ('CLAIM', 'Claim'), ('PRMCH', 'Premium Change');
INSERT INTO AlertStatusType (Code, Description) VALUES ('PIN', 'Pinned'), ('UNRD', 'Unread'), ('READ', 'Read');
INSERT INTO Adjustor (UID, DisplayName) VALUES ('a7000000-0000-4000-8000-000000000001', 'Dana Brooks');
INSERT INTO AlertHeader (UID, PolicyUID, AlertType, Status, UserUID, ImportStamp, TransactionDate, PolicyNumber, PolicyLOB, PolicyNAIC, InsuredName) VALUES
 ('a8000000-0000-4000-8000-000000000001', 'd1000000-0000-4000-8000-000000000001', 'ACTNT', 'UNRD', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '2026-12-10 09:00:00.000',
  '2026-12-09 16:30:00.000', 'GLM-PA-50001', 'AUTOP', '10101', 'Seeded Insured'),
 ('a8000000-0000-4000-8000-000000000002', NULL, 'ACTNT', 'UNRD', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '2026-12-11 09:00:00.000',
  '2026-12-10 11:15:00.000', 'ZZ-000123', 'HOME', '10101', 'Unknown Insured');
INSERT INTO ActivityNoteTransaction (AlertHeaderUID, ActivityNoteType, Text, AttachmentName, AttachmentDescription) VALUES
 ('a8000000-0000-4000-8000-000000000001', 'PolicyTransaction', 'Renewal offer issued.', NULL, NULL),
 ('a8000000-0000-4000-8000-000000000002', 'BillPendingCancel', 'Payment past due; cancellation pending.', NULL, NULL);
