-- Seed of the server replacement: one agency, its users, carriers, lines and every code list the program loads at the start.

-- Agency and users (the start signs in the user that App.config names by display name: "Admin User")
INSERT INTO Agency (UID, DisplayName, Street1, City, State, Zip, Phone) VALUES
 ('0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', 'Main Street Insurance', '120 Main Street', 'Springfield', 'IL', '62701', '(217) 555-0140');

INSERT INTO [User] (UID, DisplayName, Email, Active) VALUES
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'Admin User', 'admin@mainstreetins.example', 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 'Jane Carter', 'jcarter@mainstreetins.example', 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103', 'Tom Reyes', 'treyes@mainstreetins.example', 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e104', 'Linda Moss', 'lmoss@mainstreetins.example', 0);

INSERT INTO UserAgency (UserUID, AgencyUID) VALUES
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01'),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01'),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01'),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e104', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01');

INSERT INTO Profile (UserUID, HasAdminRights, HasAgencyRecordRights, HasCustomerRights, HasPolicyRights, HasAcordRights, HasAL3Rights, HasNoteRights, HasFileCenterRights, HasAccountingRights) VALUES
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 1, 1, 1, 1, 1, 1, 1, 1, 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 0, 1, 1, 1, 1, 1, 1, 1, 0),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103', 0, 0, 1, 1, 0, 0, 1, 0, 0),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e104', 0, 0, 1, 0, 0, 0, 1, 0, 0);

-- Carriers, their writing companies and the policy lines
INSERT INTO Carrier (UID, DisplayName, ShortName, Active) VALUES
 ('2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c01', 'Great Lakes Mutual', 'GLM', 1),
 ('2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c02', 'Prairie State Casualty', 'PSC', 1),
 ('2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c03', 'Heritage Fire & Marine', 'HFM', 1);

INSERT INTO WritingCompany (UID, SID, CarrierUID, Active, DisplayName, NAIC, ShortName, PolicyFormat, ForceFormat, AL3Mask, PolicyMask) VALUES
 ('3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d01', 1, '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c01', 1, 'Great Lakes Mutual Insurance Company', '21458', 'GLM', NULL, 0, NULL, NULL),
 ('3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d02', 2, '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c01', 1, 'Great Lakes Indemnity Company', '21466', 'GLI', NULL, 0, NULL, NULL),
 ('3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d03', 3, '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c02', 1, 'Prairie State Casualty Company', '30317', 'PSC', NULL, 0, NULL, NULL),
 ('3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d04', 4, '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c03', 1, 'Heritage Fire & Marine Insurance Company', '42811', 'HFM', NULL, 0, NULL, NULL);

INSERT INTO PolicyLine (UID, DisplayName, AL3Line, Active) VALUES
 ('4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e01', 'Personal Auto', 'AUTOP', 1),
 ('4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e02', 'Homeowners', 'HOME', 1),
 ('4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e03', 'Dwelling Fire', 'DFIRE', 1),
 ('4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e04', 'Personal Umbrella', 'UMBRP', 1),
 ('4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e05', 'Businessowners', 'BOP', 1),
 ('4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e06', 'Commercial Auto', 'AUTOB', 1),
 ('4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e07', 'Workers Compensation', 'WORK', 1);

-- Code lists
INSERT INTO AddressType (Code, Description) VALUES ('MAIL', 'Mailing'), ('PHYS', 'Physical'), ('BILL', 'Billing'), ('GARG', 'Garaging');
INSERT INTO BillingCycle (Code, Description) VALUES ('MON', 'Monthly'), ('QTR', 'Quarterly'), ('SEMI', 'Semi-Annual'), ('ANN', 'Annual');
INSERT INTO BillingMethod (Code, Description) VALUES ('DB', 'Direct Bill'), ('AB', 'Agency Bill');
INSERT INTO CreditMemoOption (Code, Description) VALUES ('REF', 'Refund to customer'), ('CRD', 'Keep as credit on account');
INSERT INTO CustomerLine (Code, Description) VALUES ('PL', 'Personal Lines'), ('CL', 'Commercial Lines'), ('LH', 'Life & Health'), ('BN', 'Benefits');
INSERT INTO CustomerType (Code, Description) VALUES ('I', 'Individual'), ('B', 'Business');
INSERT INTO EmailType (Code, Description) VALUES ('PERS', 'Personal'), ('WORK', 'Business');
INSERT INTO MainEntityType (Code, Description) VALUES ('C', 'Customer'), ('P', 'Prospect'), ('O', 'Other');
INSERT INTO InvoiceOption (Code, Description) VALUES ('STD', 'Standard'), ('ITM', 'Itemized'), ('SUM', 'Summary');
INSERT INTO PaymentCycle (Code, Description) VALUES ('MON', 'Monthly'), ('QTR', 'Quarterly'), ('ANN', 'Annual');
INSERT INTO PhoneType (Code, Description) VALUES ('HOME', 'Home'), ('WORK', 'Business'), ('CELL', 'Mobile'), ('FAX', 'Fax');
INSERT INTO ProducerPaymentOption (Code, Description) VALUES ('PCT', 'Percentage of agency commission'), ('FLT', 'Flat amount'), ('NONE', 'No payment');
INSERT INTO RateType (Code, Description) VALUES ('PCT', 'Percent'), ('FLT', 'Flat');
INSERT INTO AccountingMethod (Code, Description) VALUES ('CASH', 'Cash basis'), ('ACCR', 'Accrual basis');
INSERT INTO DriverViolationType (Code, Description) VALUES ('ACC', 'At-fault accident'), ('NAF', 'Not-at-fault accident'), ('SPD', 'Speeding'), ('RRL', 'Ran red light or stop sign'),
 ('DUI', 'Driving under the influence'), ('SUS', 'License suspension'), ('CMP', 'Comprehensive claim');
INSERT INTO PolicyType (Code, Description) VALUES ('P', 'Personal'), ('C', 'Commercial'), ('L', 'Life & Health');
INSERT INTO TaskPriority (Code, Description) VALUES ('L', 'Low'), ('N', 'Normal'), ('H', 'High'), ('U', 'Urgent');
INSERT INTO TaskStatus (Code, Description) VALUES ('NS', 'Not Started'), ('IP', 'In Progress'), ('WT', 'Waiting on someone else'), ('DF', 'Deferred'), ('CM', 'Completed');
INSERT INTO LedgerEntryType (Code, Description, IsLineItem) VALUES ('PREM', 'Premium', 1), ('FEE', 'Policy fee', 1), ('TAX', 'Tax', 1), ('SRCH', 'Surcharge', 1),
 ('COMM', 'Commission', 0), ('PAY', 'Payment', 0), ('ADJ', 'Adjustment', 0), ('REF', 'Refund', 0);
INSERT INTO AcordSection (Code, Description) VALUES ('APP', 'Applicant'), ('POL', 'Policy'), ('LOC', 'Locations'), ('VEH', 'Vehicles'), ('DRV', 'Drivers'), ('COV', 'Coverages'), ('REM', 'Remarks');
INSERT INTO PaymentMethod (Code, Description) VALUES ('CHK', 'Check'), ('CASH', 'Cash'), ('CC', 'Credit card'), ('ACH', 'Bank transfer (ACH)');
INSERT INTO ActionScheduleType (Code, Description) VALUES ('ONCE', 'One time'), ('DAY', 'Daily'), ('WK', 'Weekly'), ('MON', 'Monthly');
-- Vehicles take the codes the program's code uses: 5CAR a private car (body types CBDCD), 5VEH a commercial vehicle (BODCD).
INSERT INTO RiskType (Code, Description, Line, NotARisk) VALUES
 ('5CAR', 'Vehicle', 'AUTOP', 0), ('AUTOPOL', 'Policy coverages', 'AUTOP', 1),
 ('DWELL', 'Dwelling', 'HOME', 0), ('HOMEPOL', 'Policy coverages', 'HOME', 1),
 ('DFDWL', 'Dwelling', 'DFIRE', 0),
 ('LOC', 'Location', 'BOP', 0), ('BOPPOL', 'Policy coverages', 'BOP', 1),
 ('5VEH', 'Commercial vehicle', 'AUTOB', 0), ('CAPOL', 'Policy coverages', 'AUTOB', 1),
 ('WCST', 'State', 'WORK', 0);
INSERT INTO AdditionalFieldNames VALUES ('CUST', 'Referral Source', 'Preferred Language', 'Spouse Name', '', '', '', '', '', '', '', '', '');
INSERT INTO StampSection (Code, Description) VALUES ('NOTE', 'Notes'), ('TASK', 'Tasks'), ('EMAIL', 'E-mails'), ('APPT', 'Appointments'), ('CC', 'Call center');
INSERT INTO NAICSCode (Code, Description) VALUES ('524210', 'Insurance Agencies and Brokerages'), ('236118', 'Residential Remodelers'),
 ('238220', 'Plumbing, Heating, and Air-Conditioning Contractors'), ('445110', 'Supermarkets and Other Grocery Retailers'),
 ('541110', 'Offices of Lawyers'), ('621111', 'Offices of Physicians'), ('722511', 'Full-Service Restaurants'), ('811111', 'General Automotive Repair');

-- AL3 code lists
INSERT INTO AL3TransactionCodes (AL3CodeValue, AL3CodeDescription) VALUES ('BND', 'Binder'), ('NBS', 'New Business'), ('RWL', 'Renewal'), ('REW', 'Rewrite'),
 ('PCH', 'Policy Change'), ('XLN', 'Cancellation Request'), ('XLC', 'Cancellation Confirmation'), ('REI', 'Reinstatement'), ('RWX', 'Non-Renewal'),
 ('PAB', 'Audit'), ('RIX', 'Reissue'), ('SYN', 'Synchronization');
INSERT INTO AL3Code (AL3ReferenceID, AL3CodeValue, AL3CodeDescription) VALUES
 ('REACD', 'NP', 'Non-payment of premium'), ('REACD', 'IR', 'Insured''s request'), ('REACD', 'UW', 'Underwriting reasons'), ('REACD', 'SR', 'Sold or replaced'),
 ('RELCD', 'IN', 'Insured'), ('RELCD', 'SP', 'Spouse'), ('RELCD', 'CH', 'Child'), ('RELCD', 'PA', 'Parent'), ('RELCD', 'EM', 'Employee'), ('RELCD', 'OT', 'Other'),
 ('MSTCD', 'M', 'Married'), ('MSTCD', 'S', 'Single'), ('MSTCD', 'D', 'Divorced'), ('MSTCD', 'W', 'Widowed'), ('MSTCD', 'P', 'Separated'),
 ('OCCCD', 'ACC', 'Accountant'), ('OCCCD', 'ENG', 'Engineer'), ('OCCCD', 'TCH', 'Teacher'), ('OCCCD', 'NUR', 'Nurse'), ('OCCCD', 'RET', 'Retired'), ('OCCCD', 'STU', 'Student'), ('OCCCD', 'OTH', 'Other'),
 ('RACCD', 'W', 'White'), ('RACCD', 'B', 'Black or African American'), ('RACCD', 'A', 'Asian'), ('RACCD', 'H', 'Hispanic or Latino'), ('RACCD', 'O', 'Other'),
 ('LEGCD', 'IN', 'Individual'), ('LEGCD', 'CP', 'Corporation'), ('LEGCD', 'PT', 'Partnership'), ('LEGCD', 'LL', 'Limited liability company'), ('LEGCD', 'TR', 'Trust'), ('LEGCD', 'NP', 'Non-profit organization'),
 ('FINCD', 'SSN', 'Social Security number'), ('FINCD', 'FEIN', 'Federal employer identification number'), ('FINCD', 'TIN', 'Taxpayer identification number'),
 ('RESCD', 'OW', 'Owned'), ('RESCD', 'RE', 'Rented'), ('RESCD', 'OT', 'Other'),
 ('EDUCD', 'HS', 'High school'), ('EDUCD', 'AS', 'Associate degree'), ('EDUCD', 'BA', 'Bachelor''s degree'), ('EDUCD', 'MA', 'Master''s degree'), ('EDUCD', 'DR', 'Doctorate'),
 ('DRTCD', 'P', 'Principal operator'), ('DRTCD', 'O', 'Occasional operator'), ('DRTCD', 'E', 'Excluded'), ('DRTCD', 'N', 'Not rated'),
 ('DDCCD', 'Y', 'Defensive driver course completed'), ('DDCCD', 'N', 'No defensive driver course'),
 ('DTRCD', 'Y', 'Driver training completed'), ('DTRCD', 'N', 'No driver training'),
 ('GSDCD', 'Y', 'Good student'), ('GSDCD', 'N', 'Not a good student'),
 ('COVCD', 'BI', 'Bodily Injury'), ('COVCD', 'PD', 'Property Damage'), ('COVCD', 'CSL', 'Combined Single Limit'), ('COVCD', 'MEDPM', 'Medical Payments'),
 ('COVCD', 'PIP', 'Personal Injury Protection'), ('COVCD', 'UM', 'Uninsured Motorists'), ('COVCD', 'UNDUM', 'Underinsured Motorists'), ('COVCD', 'COMP', 'Comprehensive'),
 ('COVCD', 'COLL', 'Collision'), ('COVCD', 'RREIM', 'Rental Reimbursement'), ('COVCD', 'TL', 'Towing and Labor'), ('COVCD', 'DWELL', 'Dwelling'),
 ('COVCD', 'OS', 'Other Structures'), ('COVCD', 'PP', 'Personal Property'), ('COVCD', 'LOU', 'Loss of Use'), ('COVCD', 'PL', 'Personal Liability'),
 ('DEDCD', 'FL', 'Flat'), ('DEDCD', 'PC', 'Percentage'), ('DEDCD', 'WH', 'Wind/Hail'), ('DEDCD', 'HU', 'Hurricane'),
 ('GARCD', 'G', 'Garage'), ('GARCD', 'C', 'Carport'), ('GARCD', 'D', 'Driveway'), ('GARCD', 'S', 'Street'),
 ('MLDCD', 'H', 'Home policy'), ('MLDCD', 'L', 'Life policy'), ('MLDCD', 'U', 'Umbrella policy'), ('MLDCD', 'C', 'Commercial policy'),
 ('PERCD', 'ST', 'Standard'), ('PERCD', 'IN', 'Intermediate'), ('PERCD', 'SP', 'Sports'), ('PERCD', 'HP', 'High performance'),
 ('USECD', 'PL', 'Pleasure'), ('USECD', 'WK', 'To and from work'), ('USECD', 'BU', 'Business'), ('USECD', 'FM', 'Farm'),
 ('ATDCD', 'A', 'Alarm only'), ('ATDCD', 'P', 'Passive disabling device'), ('ATDCD', 'V', 'Vehicle recovery system'), ('ATDCD', 'E', 'Etching'),
 ('ENGCD', 'G', 'Gasoline'), ('ENGCD', 'D', 'Diesel'), ('ENGCD', 'E', 'Electric'), ('ENGCD', 'H', 'Hybrid'),
 ('CBDCD', 'SD', 'Sedan'), ('CBDCD', 'CP', 'Coupe'), ('CBDCD', 'CV', 'Convertible'), ('CBDCD', 'HB', 'Hatchback'), ('CBDCD', 'SW', 'Station wagon'),
 ('CBDCD', 'PU', 'Pickup'), ('CBDCD', 'VN', 'Van'), ('CBDCD', 'SU', 'Sport utility'), ('CBDCD', 'MC', 'Motorcycle'),
 ('BODCD', 'TR', 'Tractor'), ('BODCD', 'ST', 'Straight truck'), ('BODCD', 'DU', 'Dump truck'), ('BODCD', 'FL', 'Flatbed'), ('BODCD', 'BX', 'Box truck');

-- Reports and dashboards
INSERT INTO DashboardCode (Code, Description, RightsSection) VALUES
 ('ACTV', 'Activities', 'All'),
 ('ALERT', 'Policy Alerts', 'Policy'),
 ('DOWNC', 'Downloads by Carrier', 'AL3'),
 ('HDDN', 'Hidden Policies', 'Policy'),
 ('MRGAC', 'Merge Actions', 'All'),
 ('NBS', 'New Business', 'Policy'),
 ('PNDTR', 'Pending Transactions', 'AL3'),
 ('POL', 'Policies', 'Policy'),
 ('RPRT', 'Reports', 'All'),
 ('RTNTP', 'Retention', 'Policy'),
 ('SALES', 'Sales', 'Customer'),
 ('TASK', 'Tasks', 'All'),
 ('XDATE', 'X-Dates', 'Customer');

INSERT INTO ReportDatasetCode (Code, Name, AlternativeName, SectionCode, Keyfield) VALUES
 ('CISR', 'CustomerSearchView', NULL, 'CUST', 'UID'),
 ('CUSRR', 'CustomerLetterView', NULL, 'CUST', 'CustomerUID'),
 ('CONSR', 'ContactSearchView', NULL, 'CON', 'UID'),
 ('POLSR', 'PolicySearchView', NULL, 'POL', 'UID'),
 ('POLRR', 'PolicyLetterView', NULL, 'POL', 'PolicyUID'),
 ('TSKSR', 'TaskSearchView', NULL, 'TASK', 'UID'),
 ('NOTSR', 'NoteSearchView', NULL, 'NOTE', 'UID');

INSERT INTO ReportDataset (UID, DisplayName, SearchCode, ResultCode, EntityTypes, AvailableSections, RightsSection) VALUES
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f01', 'Customers', 'CISR', 'CUSRR', 'CP', 'CUST', 'Customer'),
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f02', 'Contacts', 'CONSR', 'CONSR', 'CP', 'CUST,CON', 'Customer'),
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f03', 'Policies', 'POLSR', 'POLRR', 'CP', 'CUST,POL', 'Policy'),
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f04', 'Tasks', 'TSKSR', 'TSKSR', 'CPU', 'TASK', NULL),
 ('6b1f4f6e-1c52-4d0a-9d1e-2a7c3e5b8f05', 'Notes', 'NOTSR', 'NOTSR', 'CPU', 'NOTE', 'Note');

INSERT INTO ReportCustomField (UID, DatasetCode, TableCode, FieldName, Description, IsLetter, Action, MergeFieldsNames) VALUES
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a01', 'CUSRR', 'CISR', 'EntityName', 'Customer Name', 1, NULL, 'EntityName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a02', 'CUSRR', 'CISR', 'Salutation', 'Salutation', 1, NULL, 'Salutation'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a03', 'CUSRR', 'CISR', 'Email', 'E-mail', 1, 'Remove', 'Email'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a09', 'CUSRR', 'CISR', 'FirstName', 'Contact First Name', 1, NULL, 'FirstName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a10', 'CUSRR', 'CISR', 'LastName', 'Contact Last Name', 1, NULL, 'LastName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a11', 'CUSRR', 'CISR', 'MailingStreet1', 'Mailing Street', 1, NULL, 'MailingStreet1'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a12', 'CUSRR', 'CISR', 'MailingCity', 'Mailing City', 1, NULL, 'MailingCity'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a13', 'CUSRR', 'CISR', 'MailingState', 'Mailing State', 1, NULL, 'MailingState'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a14', 'CUSRR', 'CISR', 'MailingZip', 'Mailing Zip', 1, NULL, 'MailingZip'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a15', 'CUSRR', 'CISR', 'AgencyName', 'Agency Name', 1, NULL, 'AgencyName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a16', 'CUSRR', 'CISR', 'UserDisplayName', 'Signing User', 1, NULL, 'UserDisplayName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a17', 'CUSRR', 'CISR', 'CurrentDate', 'Current Date', 1, NULL, 'CurrentDate'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a04', 'POLRR', 'POLSR', 'PolicyNumber', 'Policy Number', 1, NULL, 'PolicyNumber'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a05', 'POLRR', 'POLSR', 'EffectiveDate', 'Effective Date', 1, NULL, 'EffectiveDate'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a06', 'POLRR', 'CISR', 'DisplayName', 'Customer Name', 1, NULL, 'CustomerName'),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a07', 'TSKSR', 'TSKSR', 'Subject', 'Subject', 0, NULL, NULL),
 ('0c5d2a71-8e44-4b7e-a0f3-5d1b9c2e7a08', 'TSKSR', 'TSKSR', 'DueDate', 'Due Date', 0, NULL, NULL);

INSERT INTO ReportCustomSourceField (UID, DatasetCode, FieldName, SourceField) VALUES
 ('3e9a7c12-5b6d-4f80-9a1c-7e2d4b6f8c01', 'CUSRR', 'DisplayName', 'Customer.DisplayName'),
 ('3e9a7c12-5b6d-4f80-9a1c-7e2d4b6f8c02', 'POLRR', 'PolicyNumber', 'Policy.PolicyNumber');

INSERT INTO ReportCategory (UID, ParentUID, DisplayName, ResultCode, AvailableArea, FilterArea, DefaultSection, RightsSection) VALUES
 ('a0e4c7d2-3f18-4b69-8d5a-1c2b3d4e5f60', NULL, 'General', 'CUSRR', 'B', 'RL', NULL, NULL),
 ('df693dd4-def3-4938-83f8-266814783860', NULL, 'Customer Letters', 'CUSRR', 'B', 'L', NULL, 'Customer'),
 ('e97c06b1-3525-4ab1-bec0-ae7f5ae9b1c2', NULL, 'Customer Mailing Labels', 'CUSRR', 'B', 'L', NULL, 'Customer'),
 ('d871e7cd-2db7-44e8-8631-3596053c57dd', NULL, 'Contact Letters', 'CONSR', 'B', 'L', NULL, 'Customer'),
 ('b5b9e2bd-5a3f-4044-b8c3-22eac961056e', NULL, 'Policy Letters', 'POLRR', 'B', 'L', NULL, 'Policy'),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e01', NULL, 'Customers', 'CUSRR', 'R', 'RS', 'CISR', 'Customer'),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e02', NULL, 'Contacts', 'CONSR', 'S', 'S', 'CONSR', 'Customer'),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e03', NULL, 'Policies', 'POLRR', 'R', 'RS', 'POLSR', 'Policy'),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e04', NULL, 'Tasks', 'TSKRR', 'R', 'RS', 'TSKSR', NULL),
 ('c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e05', NULL, 'Notes', 'NOTSR', 'S', 'S', 'NOTSR', 'Note');

INSERT INTO LetterCategory (UID, ParentUID, DisplayName, DatasetCode) VALUES
 ('5f2e8b3a-9c41-4d7e-b6a0-2e1f3c4d5b01', NULL, 'General', NULL),
 ('5f2e8b3a-9c41-4d7e-b6a0-2e1f3c4d5b02', NULL, 'Customer Letters', 'CUSRR'),
 ('5f2e8b3a-9c41-4d7e-b6a0-2e1f3c4d5b03', NULL, 'Policy Letters', 'POLRR');
