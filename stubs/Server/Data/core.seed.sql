-- Stamps of each section; the note and e-mail stamps are text only until ConvertStampToRTF writes their RTF.
INSERT OR IGNORE INTO Stamp (UID, Section, Description, Text, RTF) VALUES
('6a1f0c52-0a4e-4d3b-9d0e-1b0c8f0a1001', 'NOTE', 'Left voicemail', 'Left a voicemail for the customer.', NULL),
('6a1f0c52-0a4e-4d3b-9d0e-1b0c8f0a1002', 'NOTE', 'Called customer', 'Called the customer.', NULL),
('6a1f0c52-0a4e-4d3b-9d0e-1b0c8f0a1003', 'TASK', 'Follow up', 'Follow up with the customer.', NULL),
('6a1f0c52-0a4e-4d3b-9d0e-1b0c8f0a1004', 'EMAIL', 'Documents attached', 'Please find the documents attached.', NULL),
('6a1f0c52-0a4e-4d3b-9d0e-1b0c8f0a1005', 'APPT', 'Policy review', 'Annual policy review.', NULL),
('6a1f0c52-0a4e-4d3b-9d0e-1b0c8f0a1006', 'CC', 'Caller on hold', 'The caller was put on hold.', NULL);

-- The agencies of the agency group (the agency menus list them).
INSERT OR IGNORE INTO Agency (UID, DisplayName, Active) VALUES
('3f5b2a10-7c1d-4e8a-9b6f-0a2c4d6e8f01', 'Main Street Insurance', 1),
('3f5b2a10-7c1d-4e8a-9b6f-0a2c4d6e8f02', 'Harbor Insurance Group', 1);
