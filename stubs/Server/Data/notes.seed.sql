-- Notes and tasks: a note thread with a task for Robert Miller, assigned to Admin User and waiting for his answer, and the
-- note of the report filters' thread.
INSERT OR IGNORE INTO NoteHeader (UID, EntityUID, Description, Text, EnteredByUID, EntryStamp) VALUES
 ('d1000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'Call back about the homeowners quote', 'Robert asked for a quote with a higher deductible.',
  '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '2026-12-01 09:15:00.000');
INSERT OR IGNORE INTO Note (UID, NoteHeaderUID, NoteType, RTF, Text, EntryUserUID, EntryStamp) VALUES
 ('d2000000-0000-4000-8000-000000000001', 'd1000000-0000-4000-8000-000000000001', 'NOTE', NULL, 'Robert asked for a quote with a higher deductible.',
  '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '2026-12-01 09:15:00.000'),
 ('d2000000-0000-4000-8000-000000000002', '5a4b3c2d-1e0f-4a9b-8c7d-6e5f4a3b2c01', 'NOTE', NULL, 'Discussed the auto renewal and a higher deductible.',
  '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '2026-11-20 10:30:00.000');
INSERT OR IGNORE INTO Task (UID, NoteHeaderUID, EntityUID, EntityType, AgencyUID, AssignedToUID, DueDate, Description, Completed, Verified, StartDate, Status, Priority) VALUES
 ('d3000000-0000-4000-8000-000000000001', 'd1000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'C', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01',
  '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '2026-12-20 00:00:00.000', 'Call back about the homeowners quote', 0, 0, '2026-12-01 00:00:00.000', 'NS', 'H');
INSERT OR IGNORE INTO TaskResource (UID, TaskUID, UserUID, VerificationStatus) VALUES
 ('d4000000-0000-4000-8000-000000000001', 'd3000000-0000-4000-8000-000000000001', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'U');
INSERT OR IGNORE INTO TextCount (Month, Count) VALUES ('2026-11', 3);
-- The agency's mail server, the OAuth hosts, and Admin User's e-mail settings.
INSERT OR IGNORE INTO EmailHost (UID, DisplayName, Host, Port, Timeout, Authenticate, UseTLS) VALUES
 ('e1000000-0000-4000-8000-000000000001', 'Main Street mail', 'mail.mainstreetins.example', 587, 30, 1, 1),
 ('85385765-9271-4b4c-ad29-53aaf3709f51', 'Gmail', 'smtp.gmail.com', 587, 30, 1, 1),
 ('c5f3f5fa-d740-401c-a084-4473224d7cd0', 'Microsoft 365', 'smtp.office365.com', 587, 30, 1, 1);
UPDATE [User] SET EmailHostUID = 'e1000000-0000-4000-8000-000000000001', EmailLogin = 'admin', EmailPassword = 'admin', ReturnEmail = 'admin@mainstreetins.example',
  UseTextEmail = 1, TextHostUID = 'e1000000-0000-4000-8000-000000000001', TextLogin = 'admin', TextPassword = 'admin', TextReturnEmail = 'texts@mainstreetins.example',
  TextSignature = 'Main Street Insurance', EmailSignature = '{\rtf1 Best regards,\par Admin User, Main Street Insurance}'
WHERE UID = '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101';
