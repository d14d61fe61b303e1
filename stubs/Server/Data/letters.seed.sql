-- One customer letter (RTF body with merge fields) of the older letter system.
INSERT OR REPLACE INTO Letter (UID, DisplayName, Description, CategoryUID, DatasetCode, Body, DocumentData, WordDoc, Hidden) VALUES
 ('8a1c2d3e-4f50-4a6b-9c7d-0e1f2a3b4c01', 'Thank You Letter', 'Thanks a customer for its business', '5f2e8b3a-9c41-4d7e-b6a0-2e1f3c4d5b02', 'CUSRR',
  '{\rtf1\ansi\deff0{\fonttbl{\f0\fnil Calibri;}}\f0\fs22 {\field{\*\fldinst {MERGEFIELD EntityName}}{\fldrslt {«EntityName»}}}\par {\field{\*\fldinst {MERGEFIELD City}}{\fldrslt {«City»}}}, {\field{\*\fldinst {MERGEFIELD State}}{\fldrslt {«State»}}}\par\par Thank you for your business.\par}',
  NULL, 0, 0);

-- Agency records as a letter dataset: their results (joined to their search views; default grid columns), the dataset, a letter category and a report category for their merge templates.
INSERT OR REPLACE INTO ReportDatasetCode (Code, Name, AlternativeName, SectionCode, Keyfield) VALUES
 ('ARRR', 'AgencyRecordResultReport', NULL, 'AREC', 'EntityUID');
INSERT OR REPLACE INTO ReportTableLink (UID, ResultCode, TableCode, ResultField, TableField, InterTableCode, InterTableField, InterTableResultField) VALUES
 ('7e4d0900-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'ARRR', 'ARSR', 'EntityUID', 'EntityUID', NULL, NULL, NULL),
 ('7e4d0901-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'ARRR', 'ACNSR', 'EntityUID', 'EntityUID', NULL, NULL, NULL),
 ('7e4d0902-2b3c-4d5e-9f0a-1b2c3d4e5f6a', 'ARRR', 'ENT', 'EntityUID', 'UID', NULL, NULL, NULL);
INSERT OR REPLACE INTO ReportDisplayField (UID, ReportUID, DatasetCode, FieldName, AliasFieldName, SequenceNumber, DisplayInSearch, DistinctField, Locked) VALUES
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a31', NULL, 'ARRR', 'EntityName', 'Name', 0, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a32', NULL, 'ARRR', 'LastName', 'Contact', 1, 1, 0, 0),
 ('3a7f1b20-4c5d-4e6f-9a0b-1c2d3e4f5a33', NULL, 'ARRR', 'MailingCity', 'City', 2, 1, 0, 0);
INSERT OR REPLACE INTO ReportDataset (UID, DisplayName, SearchCode, ResultCode, EntityTypes, AvailableSections, RightsSection, Letter) VALUES
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f21', 'Agency Records', 'ARSR', 'ARRR', 'R', 'AREC', 'AgencyRecord', 1);
INSERT OR REPLACE INTO LetterCategory (UID, ParentUID, DisplayName, DatasetCode) VALUES
 ('5f2e8b3a-9c41-4d7e-b6a0-2e1f3c4d5b04', NULL, 'Agency Record Letters', 'ARRR');
INSERT OR REPLACE INTO ReportCategory (UID, ParentUID, DisplayName, ResultCode, AvailableArea, FilterArea, DefaultSection, RightsSection, AvailableSections) VALUES
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e21', NULL, 'Agency Record Lists', 'ARRR', 'R', 'RL', 'ARSR', 'AgencyRecord', 'ARSR,ACNSR');

-- The agency record letter fields the merge editor offers (Insert Merge Field).
INSERT OR REPLACE INTO ReportCustomField (UID, DatasetCode, TableCode, FieldName, Description, IsLetter, Action, MergeFieldsNames) VALUES
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a21', 'ARRR', 'ARSR', 'EntityName', 'Agency Record Name', 1, NULL, 'EntityName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a22', 'ARRR', 'ARSR', 'FirstName', 'Contact First Name', 1, NULL, 'FirstName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a23', 'ARRR', 'ARSR', 'MailingStreet1', 'Mailing Street', 1, NULL, 'MailingStreet1'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a24', 'ARRR', 'ARSR', 'MailingCity', 'Mailing City', 1, NULL, 'MailingCity'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a25', 'ARRR', 'ARSR', 'MailingState', 'Mailing State', 1, NULL, 'MailingState'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a26', 'ARRR', 'ARSR', 'UserDisplayName', 'Signing User', 1, NULL, 'UserDisplayName');
