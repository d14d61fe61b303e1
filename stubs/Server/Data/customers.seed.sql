-- A few customers and agency records with their contacts, tags, a link group and logged activities; the users' defaults for new records.
-- The customer types and lines the program's code tests for: type C customer, P prospect, B brokered; line P personal, C commercial.
DELETE FROM CustomerType;
INSERT INTO CustomerType (Code, Description) VALUES ('C', 'Customer'), ('P', 'Prospect'), ('B', 'Brokered');
DELETE FROM CustomerLine;
INSERT INTO CustomerLine (Code, Description) VALUES ('P', 'Personal'), ('C', 'Commercial');

UPDATE [User] SET DefaultAgencyUID = '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', DefaultCSRUID = '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102'
 WHERE UID IN ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102');

INSERT INTO Entity (UID, AgencyUID, CSRUID, ProducerUID, CustomerType, CustomerLine, Active, CustomerSince, EntityName, Comments, PrimaryContactUID, EntityType, City, State, Zip) VALUES
 ('c1000000-0000-4000-8000-000000000001', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', NULL, 'C', 'P', 1, '2019-04-01 00:00:00.000', 'Robert Miller', 'Prefers e-mail.', 'c2000000-0000-4000-8000-000000000001', 'Customer', 'Springfield', 'IL', '62704'),
 ('c1000000-0000-4000-8000-000000000002', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', NULL, 'C', 'P', 1, '2021-09-15 00:00:00.000', 'Susan Miller', NULL, 'c2000000-0000-4000-8000-000000000002', 'Customer', 'Springfield', 'IL', '62704'),
 ('c1000000-0000-4000-8000-000000000003', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103', NULL, 'C', 'C', 1, '2017-01-10 00:00:00.000', 'Lakeside Bakery LLC', 'Two locations.', 'c2000000-0000-4000-8000-000000000003', 'Customer', 'Springfield', 'IL', '62712'),
 ('c1000000-0000-4000-8000-000000000004', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103', NULL, 'P', 'P', 1, '2025-02-20 00:00:00.000', 'Daniel Ortiz', NULL, 'c2000000-0000-4000-8000-000000000004', 'Prospect', 'Chatham', 'IL', '62629');

INSERT INTO CustomerCreated (CustomerUID, CreateDate, CreateUserUID) VALUES
 ('c1000000-0000-4000-8000-000000000001', '2019-04-01 09:12:00.000', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102'),
 ('c1000000-0000-4000-8000-000000000002', '2021-09-15 14:40:00.000', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102'),
 ('c1000000-0000-4000-8000-000000000003', '2017-01-10 10:05:00.000', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103'),
 ('c1000000-0000-4000-8000-000000000004', '2025-02-20 16:30:00.000', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103');

INSERT INTO Entity (UID, AgencyUID, Active, EntityName, ShortName, Comments, PrimaryContactUID, EntityType, City, State, Zip) VALUES
 ('a1000000-0000-4000-8000-000000000001', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', 1, 'First Prairie Bank - Loss Payee Dept.', 'FPB', 'Mortgagee for several homeowners policies.', 'c2000000-0000-4000-8000-000000000011', 'Agency Record', 'Springfield', 'IL', '62701'),
 ('a1000000-0000-4000-8000-000000000002', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', 1, 'Great Lakes Mutual - Claims Office', 'GLM Claims', NULL, 'c2000000-0000-4000-8000-000000000012', 'Agency Record', 'Chicago', 'IL', '60606');

INSERT INTO Contact (UID, EntityUID, Salutation, FirstName, MiddleName, LastName, Email, ResidentialPhoneNumber, BusinessPhoneNumber, MobilePhoneNumber, FaxPhoneNumber,
  BillingStreet1, BillingCity, BillingState, BillingZip, LocationStreet1, LocationCity, LocationState, LocationZip, IsDriver, DateOfBirth, State) VALUES
 ('c2000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'Mr.', 'Robert', 'J', 'Miller', 'rmiller@example.com', '(217) 555-0111', NULL, '(217) 555-0112', NULL,
  '42 Oak Lane', 'Springfield', 'IL', '62704', '42 Oak Lane', 'Springfield', 'IL', '62704', 1, '1978-06-02 00:00:00.000', 'IL'),
 ('c2000000-0000-4000-8000-000000000002', 'c1000000-0000-4000-8000-000000000002', 'Mrs.', 'Susan', NULL, 'Miller', 'smiller@example.com', '(217) 555-0111', NULL, NULL, NULL,
  '42 Oak Lane', 'Springfield', 'IL', '62704', '42 Oak Lane', 'Springfield', 'IL', '62704', 1, '1980-11-19 00:00:00.000', 'IL'),
 ('c2000000-0000-4000-8000-000000000003', 'c1000000-0000-4000-8000-000000000003', 'Ms.', 'Karen', NULL, 'Lund', 'orders@lakesidebakery.example', NULL, '(217) 555-0130', NULL, '(217) 555-0131',
  'PO Box 220', 'Springfield', 'IL', '62705', '900 Lake Shore Dr', 'Springfield', 'IL', '62712', 0, NULL, 'IL'),
 ('c2000000-0000-4000-8000-000000000004', 'c1000000-0000-4000-8000-000000000004', 'Mr.', 'Daniel', NULL, 'Ortiz', NULL, NULL, NULL, '(217) 555-0144', NULL,
  '7 Elm Court', 'Chatham', 'IL', '62629', '7 Elm Court', 'Chatham', 'IL', '62629', 0, NULL, 'IL'),
 ('c2000000-0000-4000-8000-000000000011', 'a1000000-0000-4000-8000-000000000001', NULL, 'Loss', NULL, 'Payee Department', 'losspayee@firstprairie.example', NULL, '(217) 555-0190', NULL, '(217) 555-0191',
  '1 Bank Plaza', 'Springfield', 'IL', '62701', '1 Bank Plaza', 'Springfield', 'IL', '62701', 0, NULL, 'IL'),
 ('c2000000-0000-4000-8000-000000000012', 'a1000000-0000-4000-8000-000000000002', 'Mr.', 'Alan', NULL, 'Price', 'aprice@glm.example', NULL, '(312) 555-0170', NULL, NULL,
  '300 Wacker Dr', 'Chicago', 'IL', '60606', '300 Wacker Dr', 'Chicago', 'IL', '60606', 0, NULL, 'IL');
-- Robert and Susan Miller, the two drivers, hold Illinois licences.
UPDATE Contact SET LicenseState = 'IL' WHERE IsDriver = 1;

INSERT OR IGNORE INTO Tag (UID, DisplayName, Active, ShowInAgencyRecords, ShowInCustomers) VALUES
 ('c3000000-0000-4000-8000-000000000002', 'Multi-policy', 1, 0, 1),
 ('c3000000-0000-4000-8000-000000000003', 'Mortgagee', 1, 1, 0),
 ('c3000000-0000-4000-8000-000000000004', 'Carrier office', 1, 1, 0);

INSERT OR IGNORE INTO EntityTags (EntityUID, TagUID) VALUES
 ('c1000000-0000-4000-8000-000000000001', 'c3000000-0000-4000-8000-000000000002'),
 ('c1000000-0000-4000-8000-000000000003', '6c5d4e3f-2a1b-4c0d-8e9f-7a6b5c4d3e01'),
 ('a1000000-0000-4000-8000-000000000001', 'c3000000-0000-4000-8000-000000000003');

INSERT INTO LinkGroup (UID, DisplayName, CreatedByUID) VALUES ('c4000000-0000-4000-8000-000000000001', 'Miller household', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101');
INSERT INTO LinkGroupMember (LinkGroupUID, CustomerUID) VALUES
 ('c4000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001'),
 ('c4000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000002');

INSERT OR IGNORE INTO Activity (UID, EntityUID, Section, ActivityCode, UserUID, ActivityDate, RecordUID, DisplayName) VALUES
 ('c5000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'CUST', 'DETPR', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '2025-11-03 10:20:00.000', 'c1000000-0000-4000-8000-000000000001', NULL),
 ('c5000000-0000-4000-8000-000000000002', 'a1000000-0000-4000-8000-000000000001', 'AREC', 'DETPR', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '2025-11-04 15:02:00.000', 'a1000000-0000-4000-8000-000000000001', NULL);

-- The agency's trigger actions: a welcome call for each new customer, a follow-up for each new prospect.
INSERT INTO TriggerAction (UID, TriggerCode, SubCode, TaskDescription, DueInDays, AssignToUID) VALUES
 ('c6000000-0000-4000-8000-000000000001', 'CUSTC', NULL, 'Welcome call to the new customer', 3, NULL),
 ('c6000000-0000-4000-8000-000000000002', 'PRSPC', NULL, 'Follow up with the new prospect', 7, NULL);

-- Agency record rights: the administrator may do everything, Jane Carter may not merge.
INSERT INTO AgencyRecordRights (UserUID, ShowNotes, ShowFileCenter, AllowEdit, AllowMerge) VALUES
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 1, 1, 1, 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 1, 1, 1, 0);

-- Every customer has a primary contact: the two customers the report filters seed without one get theirs.
INSERT OR IGNORE INTO Contact (UID, EntityUID, FirstName, LastName, LocationCity, LocationState, State) VALUES
 ('c2000000-0000-4000-8000-000000000021', '9c8d7e6f-5a4b-4c3d-8e2f-1a0b9c8d7e03', 'Maria', 'Castillo', 'St. Louis', 'MO', 'MO'),
 ('c2000000-0000-4000-8000-000000000022', '9c8d7e6f-5a4b-4c3d-8e2f-1a0b9c8d7e04', 'Robert', 'Dunn', 'Springfield', 'IL', 'IL');
