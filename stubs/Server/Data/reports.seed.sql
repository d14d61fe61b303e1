-- Report screens: the result datasets of the search screen, the "All Reports", file and download categories, the layouts,
-- default grid columns, a few saved reports and searches, favourite tiles, report rights and one captured report.
INSERT OR REPLACE INTO ReportDatasetCode (Code, Name, AlternativeName, SectionCode, Keyfield) VALUES
 ('FILRR', 'FileResultReport', NULL, 'FILE', 'UID'),
 ('CONRR', 'ContactSearchReport', NULL, 'CON', 'UID'),
 ('TSKRR', 'TaskSearchReport', NULL, 'TASK', 'UID'),
 ('NOTRR', 'NoteSearchReport', NULL, 'NOTE', 'NoteHeaderUID'),
 ('AL3RR', 'AL3SearchReport', NULL, 'AL3TR', 'UID');

INSERT OR REPLACE INTO ReportTableLink (UID, ResultCode, TableCode, ResultField, TableField, InterTableCode, InterTableField, InterTableResultField) VALUES
 ('7e4d0100-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'FILRR', 'FILSR', 'UID', 'FileHeaderUID', NULL, NULL, NULL),
 ('7e4d0101-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'FILRR', 'CISR', 'EntityUID', 'EntityUID', NULL, NULL, NULL),
 ('7e4d0102-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'CONRR', 'CONSR', 'UID', 'UID', NULL, NULL, NULL),
 ('7e4d0103-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'TSKRR', 'TSKSR', 'UID', 'UID', NULL, NULL, NULL),
 ('7e4d0104-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'NOTRR', 'NOTSR', 'NoteHeaderUID', 'NoteHeaderUID', NULL, NULL, NULL),
 ('7e4d0105-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'AL3RR', 'AL3SR', 'UID', 'UID', NULL, NULL, NULL);

INSERT OR REPLACE INTO ReportDataset (UID, DisplayName, SearchCode, ResultCode, EntityTypes, AvailableSections, RightsSection, Letter) VALUES
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f06', 'Files', 'FILSR', 'FILRR', 'CPR', 'FILE', 'FileCenter', 0),
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f07', 'Downloads', 'AL3SR', 'AL3RR', 'U', 'AL3TR', NULL, 0);
UPDATE ReportDataset SET Letter = 1 WHERE ResultCode IN ('CUSRR', 'POLRR');

INSERT OR REPLACE INTO ReportCategory (UID, ParentUID, DisplayName, ResultCode, AvailableArea, FilterArea, DefaultSection, RightsSection, AvailableSections) VALUES
 ('cba792f4-89ca-4551-a4ef-166b484f880f', NULL, 'All Reports', 'CUSRR', 'R', 'R', NULL, NULL, ''),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e11', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e01', 'Customer Lists', 'CUSRR', 'R', 'R', NULL, 'Customer', 'CISR,CONSR,POLSR,APLSR,NOTSR,TSKSR,FILSR'),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e06', NULL, 'Files', 'FILRR', 'S', 'S', 'FILSR', 'FileCenter', 'FILSR,CISR'),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e07', NULL, 'Downloads', 'AL3RR', 'S', 'S', 'AL3SR', 'AL3', 'AL3SR');

INSERT OR REPLACE INTO ReportLayout (UID, Name, DisplayName, DatasetCode, CategoryUID, ReportClass) VALUES
 ('2d6e0a10-3b4c-4d5e-8f9a-0b1c2d3e4f01', 'CustomerList', 'Customer List', 'CUSRR', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e01', 'CustomerList'),
 ('2d6e0a10-3b4c-4d5e-8f9a-0b1c2d3e4f02', 'PolicyList', 'Policy List', 'POLRR', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e03', 'PolicyList'),
 ('2d6e0a10-3b4c-4d5e-8f9a-0b1c2d3e4f03', 'DownloadList', 'Download List', 'AL3RR', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e07', 'DownloadList'),
 ('2d6e0a10-3b4c-4d5e-8f9a-0b1c2d3e4f04', 'DownloadListByDate', 'Download List By Date', 'AL3RR', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e07', 'DownloadListByDate');

-- Default grid columns of the result datasets (no report)
INSERT OR REPLACE INTO ReportDisplayField (UID, ReportUID, DatasetCode, FieldName, AliasFieldName, SequenceNumber, DisplayInSearch, DistinctField, Locked) VALUES
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a01', NULL, 'CUSRR', 'EntityName', 'Name', 0, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a02', NULL, 'CUSRR', 'EntityType', 'Type', 1, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a03', NULL, 'CUSRR', 'City', 'City', 2, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a04', NULL, 'CUSRR', 'State', 'State', 3, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a05', NULL, 'POLRR', 'EntityName', 'Customer', 0, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a06', NULL, 'POLRR', 'PolicyNumber', 'Policy Number', 1, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a07', NULL, 'POLRR', 'EffectiveDate', 'Effective', 2, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a08', NULL, 'POLRR', 'ExpirationDate', 'Expiration', 3, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a09', NULL, 'FILRR', 'EntityName', 'Name', 0, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a10', NULL, 'FILRR', 'Description', 'Description', 1, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a11', NULL, 'FILRR', 'FolderName', 'Folder', 2, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a12', NULL, 'AL3RR', 'PolicyNumber', 'Policy Number', 0, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a13', NULL, 'AL3RR', 'TransactionCode', 'Transaction', 1, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a14', NULL, 'AL3RR', 'DownloadDate', 'Downloaded', 2, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a15', NULL, 'TSKRR', 'Description', 'Description', 0, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a16', NULL, 'TSKRR', 'DueDate', 'Due', 1, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a17', NULL, 'CONRR', 'DisplayName', 'Name', 0, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a18', NULL, 'NOTRR', 'Description', 'Description', 0, 1, 0, 0);

-- Saved reports (customers of Spring... cities): a grid report, a layout report, a complete report (reruns its SQL), and a saved customer search
INSERT OR REPLACE INTO Report (UID, Name, DisplayName, Description, CategoryUID, DatasetUID, LayoutUID, LetterUID, Locked, IsFind, Simple, IsComplete, IncludeCoverPage, SqlQueryText) VALUES
 ('4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b01', 'Customers by State', 'Customers by State', 'Every customer and prospect with city and state.', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e11', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e11', NULL, NULL, 0, 0, 0, 0, 0, NULL),
 ('4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b02', 'Customer List', 'Customer List', 'The customer list layout.', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e11', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e11', '2d6e0a10-3b4c-4d5e-8f9a-0b1c2d3e4f01', NULL, 0, 0, 0, 0, 1, NULL),
 ('4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b03', 'Active Policies', 'Active Policies', 'Policies in force, run as saved.', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e03', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e03', NULL, NULL, 1, 0, 0, 1, 0,
  'SELECT DISTINCT POLRR.* FROM PolicyResultReport POLRR WHERE (POLRR.PolicyActive = 1) ORDER BY POLRR.EntityName'),
 ('4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b04', 'Illinois Customers', 'Illinois Customers', NULL, 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e01', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e01', NULL, NULL, 0, 1, 0, 0, 0, NULL);
INSERT OR REPLACE INTO ReportDisplayField (UID, ReportUID, DatasetCode, FieldName, AliasFieldName, SequenceNumber, DisplayInSearch, DistinctField, Locked) VALUES
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5b01', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b01', 'CUSRR', 'EntityName', 'Name', 0, 0, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5b02', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b01', 'CUSRR', 'State', 'State', 1, 0, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5b03', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b03', 'POLRR', 'EntityName', 'Customer', 0, 0, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5b04', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b03', 'POLRR', 'PolicyNumber', 'Policy Number', 1, 0, 0, 0);
INSERT OR REPLACE INTO ReportPiece (UID, ReportUID, Section, QueryString, SerializedData) VALUES
 ('5c9b3d40-6e7f-4a8b-9c0d-1e2f3a4b5c01', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b01', 'CISR', ' AND (CISR.City Like @Par0) AND  (ENT.AgencyUID in (''0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01''))', X'0001000000FFFFFFFF01000000000000000C02000000455265706F7274456E7469746965732C2056657273696F6E3D302E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C0401000000880153797374656D2E436F6C6C656374696F6E732E47656E657269632E4C69737460315B5B5265706F7274456E7469746965732E506172616D657465724974656D2C205265706F7274456E7469746965732C2056657273696F6E3D302E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D03000000065F6974656D73055F73697A65085F76657273696F6E0400001E5265706F7274456E7469746965732E506172616D657465724974656D5B5D020000000808090300000001000000020000000703000000000100000004000000041C5265706F7274456E7469746965732E506172616D657465724974656D0200000009040000000D0305040000001C5265706F7274456E7469746965732E506172616D657465724974656D02000000153C4E616D653E6B5F5F4261636B696E674669656C64163C56616C75653E6B5F5F4261636B696E674669656C640102020000000605000000045061723006060000000825537072696E67250B'),
 ('5c9b3d40-6e7f-4a8b-9c0d-1e2f3a4b5c02', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b02', 'CISR', ' AND (CISR.City Like @Par0) AND  (ENT.AgencyUID in (''0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01''))', X'0001000000FFFFFFFF01000000000000000C02000000455265706F7274456E7469746965732C2056657273696F6E3D302E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C0401000000880153797374656D2E436F6C6C656374696F6E732E47656E657269632E4C69737460315B5B5265706F7274456E7469746965732E506172616D657465724974656D2C205265706F7274456E7469746965732C2056657273696F6E3D302E302E302E302C2043756C747572653D6E65757472616C2C205075626C69634B6579546F6B656E3D6E756C6C5D5D03000000065F6974656D73055F73697A65085F76657273696F6E0400001E5265706F7274456E7469746965732E506172616D657465724974656D5B5D020000000808090300000001000000020000000703000000000100000004000000041C5265706F7274456E7469746965732E506172616D657465724974656D0200000009040000000D0305040000001C5265706F7274456E7469746965732E506172616D657465724974656D02000000153C4E616D653E6B5F5F4261636B696E674669656C64163C56616C75653E6B5F5F4261636B696E674669656C640102020000000605000000045061723006060000000825537072696E67250B');

-- Favourite tiles of the admin user
INSERT OR REPLACE INTO ReportFavorite (UID, UserUID, ReportUID, Sequence) VALUES
 ('6dac4e50-7f8a-4b9c-8d0e-1f2a3b4c5d01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b01', 1),
 ('6dac4e50-7f8a-4b9c-8d0e-1f2a3b4c5d02', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '4b8a2c30-5d6e-4f7a-8b9c-0d1e2f3a4b03', 6);

-- Report rights: every user may run and print; the admin and Jane may also save, change, delete and export
UPDATE Profile SET HasReportRights = 1;
INSERT OR REPLACE INTO ReportRights (UserUID, AllowNew, AllowEdit, AllowDelete, AllowPrint, AllowExport) VALUES
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 1, 1, 1, 1, 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 1, 1, 1, 1, 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103', 0, 0, 0, 1, 0),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e104', 0, 0, 0, 1, 0);
