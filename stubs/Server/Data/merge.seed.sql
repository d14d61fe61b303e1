-- A template category and one customer template (RTF with merge fields) for the customer lists.
INSERT OR REPLACE INTO MergeTemplateCategory (UID, ParentUID, DisplayName, Description) VALUES
 ('9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d01', NULL, 'General', 'Templates for any record');
INSERT OR REPLACE INTO MergeTemplate (UID, DisplayName, Description, MergeTemplateCategoryUID, DataCategoryUID, Hidden, Sections, RTF, WordDocument) VALUES
 ('9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d11', 'Customer Welcome', 'Welcomes a customer', '9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d01', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e01', 0, 'CUST',
  '{\rtf1\ansi\deff0{\fonttbl{\f0\fnil Calibri;}}\f0\fs22 Dear {\field{\*\fldinst {MERGEFIELD EntityName}}{\fldrslt {«EntityName»}}},\par\par Welcome to our agency.\par}', NULL);
INSERT OR REPLACE INTO MergeTemplate (UID, DisplayName, Description, MergeTemplateCategoryUID, DataCategoryUID, Hidden, Sections, RTF, WordDocument) VALUES
 ('9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d12', 'Agency Record Notice', 'Writes to an agency record''s contact', '9b2d3e4f-5a61-4b7c-8d9e-0f1a2b3c4d01', 'c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e21', 0, 'AREC',
  '{\rtf1\ansi\deff0{\fonttbl{\f0\fnil Calibri;}}\f0\fs22 {\field{\*\fldinst {MERGEFIELD EntityName}}{\fldrslt {«EntityName»}}}\par {\field{\*\fldinst {MERGEFIELD MailingStreet1}}{\fldrslt {«MailingStreet1»}}}\par {\field{\*\fldinst {MERGEFIELD MailingCity}}{\fldrslt {«MailingCity»}}}, {\field{\*\fldinst {MERGEFIELD MailingState}}{\fldrslt {«MailingState»}}}\par\par Dear {\field{\*\fldinst {MERGEFIELD FirstName}}{\fldrslt {«FirstName»}}},\par\par Please find our notice enclosed.\par\par {\field{\*\fldinst {MERGEFIELD UserDisplayName}}{\fldrslt {«UserDisplayName»}}}\par}', NULL);

-- The admin's dashboard offers the merge actions tile (queued e-mails of merges, letters to view).
INSERT OR IGNORE INTO UserDashboard (UID, UserUID, DashboardCode, UserDefault) VALUES
 ('da000000-0000-4000-8000-000000000701', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'MRGAC', 0);
