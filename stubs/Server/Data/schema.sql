-- Schema of the server replacement's SQLite file. Guids are lower-case text, dates 'yyyy-MM-dd HH:mm:ss.fff' text, booleans 0/1.
-- Column names are the property names of the Entities/ReportEntities classes that the rows map to.

-- Agency and users
CREATE TABLE Agency (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Street1 TEXT, City TEXT, State TEXT, Zip TEXT, Phone TEXT, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE [User] (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, Email TEXT, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE UserAgency (UserUID TEXT NOT NULL REFERENCES [User](UID), AgencyUID TEXT NOT NULL REFERENCES Agency(UID), PRIMARY KEY (UserUID, AgencyUID));
CREATE TABLE Profile (UserUID TEXT PRIMARY KEY REFERENCES [User](UID), HasAdminRights INTEGER NOT NULL DEFAULT 0, HasAgencyRecordRights INTEGER NOT NULL DEFAULT 0,
  HasCustomerRights INTEGER NOT NULL DEFAULT 0, HasPolicyRights INTEGER NOT NULL DEFAULT 0, HasAcordRights INTEGER NOT NULL DEFAULT 0, HasAL3Rights INTEGER NOT NULL DEFAULT 0,
  HasNoteRights INTEGER NOT NULL DEFAULT 0, HasFileCenterRights INTEGER NOT NULL DEFAULT 0, HasAccountingRights INTEGER NOT NULL DEFAULT 0);
CREATE VIEW UsersView AS SELECT UID, DisplayName, Email, Active FROM [User];

-- Carriers and lines
CREATE TABLE Carrier (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, ShortName TEXT, Active INTEGER NOT NULL DEFAULT 1);
CREATE TABLE WritingCompany (UID TEXT PRIMARY KEY, SID INTEGER, CarrierUID TEXT NOT NULL REFERENCES Carrier(UID), Active INTEGER NOT NULL DEFAULT 1, DisplayName TEXT NOT NULL,
  NAIC TEXT, ShortName TEXT, PolicyFormat TEXT, ForceFormat INTEGER NOT NULL DEFAULT 0, AL3Mask TEXT, PolicyMask TEXT);
CREATE TABLE PolicyLine (UID TEXT PRIMARY KEY, DisplayName TEXT NOT NULL, AL3Line TEXT, Active INTEGER NOT NULL DEFAULT 1);

-- Code lists (SystemTypes)
CREATE TABLE AddressType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE BillingCycle (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE BillingMethod (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE CreditMemoOption (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE CustomerLine (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE CustomerType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE EmailType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE MainEntityType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE InvoiceOption (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE PaymentCycle (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE PhoneType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE ProducerPaymentOption (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE RateType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE AccountingMethod (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE DriverViolationType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE PolicyType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE TaskPriority (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE TaskStatus (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE AcordSection (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE PaymentMethod (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE ActionScheduleType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE StampSection (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE NAICSCode (Code TEXT PRIMARY KEY, Description TEXT NOT NULL);
CREATE TABLE LedgerEntryType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL, IsLineItem INTEGER NOT NULL DEFAULT 0);
CREATE TABLE RiskType (Code TEXT PRIMARY KEY, Description TEXT NOT NULL, Line TEXT NOT NULL, NotARisk INTEGER NOT NULL DEFAULT 0);
CREATE TABLE AdditionalFieldNames (EntityType TEXT PRIMARY KEY, Field1Name TEXT, Field2Name TEXT, Field3Name TEXT, Field4Name TEXT, Field5Name TEXT, Field6Name TEXT,
  Field7Name TEXT, Field8Name TEXT, Field9Name TEXT, Field10Name TEXT, Field11Name TEXT, Field12Name TEXT);
-- The lists of the agency's e-mail marketing account; empty until an account is connected.
CREATE TABLE AcCampaignList (ListID TEXT PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE Stamp (UID TEXT PRIMARY KEY, Section TEXT NOT NULL, Description TEXT NOT NULL, Text TEXT, RTF TEXT);
CREATE VIEW StampSectionsView AS SELECT s.Code, s.Description, COUNT(st.UID) AS StampCount FROM StampSection s LEFT JOIN Stamp st ON st.Section = s.Code GROUP BY s.Code, s.Description;
CREATE VIEW NAICSCodesView AS SELECT Code, Description, Code || ' - ' || Description AS DisplayName FROM NAICSCode;

-- AL3 (ACORD download standard): one table of code lists, keyed by the list's reference id; a view per list
CREATE TABLE AL3TransactionCodes (AL3CodeValue TEXT PRIMARY KEY, AL3CodeDescription TEXT NOT NULL);
CREATE TABLE AL3Code (AL3ReferenceID TEXT NOT NULL, AL3CodeValue TEXT NOT NULL, AL3CodeDescription TEXT NOT NULL, PRIMARY KEY (AL3ReferenceID, AL3CodeValue));
CREATE VIEW AL3ReasonCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('REACD');
CREATE VIEW AL3RelationCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('RELCD');
CREATE VIEW AL3MaritalStatusCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('MSTCD');
CREATE VIEW AL3OccupationCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('OCCCD');
CREATE VIEW AL3RaceCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('RACCD');
CREATE VIEW AL3LegalEntityCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('LEGCD');
CREATE VIEW AL3FinancialInfoNumberCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('FINCD');
CREATE VIEW AL3ResidenceOwnedCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('RESCD');
CREATE VIEW AL3EducationLevelCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('EDUCD');
CREATE VIEW AL3DriverTypeCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('DRTCD');
CREATE VIEW AL3DefensiveDriverCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('DDCCD');
CREATE VIEW AL3DriverTrainingCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('DTRCD');
CREATE VIEW AL3GoodStudentCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('GSDCD');
CREATE VIEW AL3CoverageCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('COVCD');
CREATE VIEW AL3DeductibleTypeCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('DEDCD');
CREATE VIEW AL3GaragingCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('GARCD');
CREATE VIEW AL3MultiLineDiscountCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('MLDCD');
CREATE VIEW AL3VehiclePerformanceCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('PERCD');
CREATE VIEW AL3VehicleUseCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('USECD');
CREATE VIEW AL3AntiTheftCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('ATDCD');
CREATE VIEW AL3EngineTypeCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('ENGCD');
CREATE VIEW AL3VehicleBodyTypeCodesView AS SELECT AL3ReferenceID, AL3CodeValue, AL3CodeDescription FROM AL3Code WHERE AL3ReferenceID IN ('BODCD','CBDCD');

-- Reports and dashboards (ReportEntities.Reports)
CREATE TABLE DashboardCode (Code TEXT PRIMARY KEY, Description TEXT, RightsSection TEXT);
CREATE TABLE ReportDatasetCode (Code TEXT PRIMARY KEY, Name TEXT, AlternativeName TEXT, SectionCode TEXT, Keyfield TEXT);
CREATE TABLE ReportDataset (UID TEXT PRIMARY KEY, DisplayName TEXT, SearchCode TEXT, ResultCode TEXT, EntityTypes TEXT, AvailableSections TEXT, RightsSection TEXT);
CREATE TABLE ReportCustomField (UID TEXT PRIMARY KEY, DatasetCode TEXT, TableCode TEXT, FieldName TEXT, Description TEXT, IsLetter INTEGER NOT NULL DEFAULT 0, Action TEXT, MergeFieldsNames TEXT, FieldType TEXT, SourceUID TEXT);
CREATE TABLE ReportCustomSourceField (UID TEXT PRIMARY KEY, DatasetCode TEXT, FieldName TEXT, SourceField TEXT);
CREATE TABLE ReportCategory (UID TEXT PRIMARY KEY, ParentUID TEXT, DisplayName TEXT, ResultCode TEXT, AvailableArea TEXT, FilterArea TEXT, DefaultSection TEXT, RightsSection TEXT, AvailableSections TEXT);
CREATE TABLE LetterCategory (UID TEXT PRIMARY KEY, ParentUID TEXT, DisplayName TEXT, DatasetCode TEXT);
CREATE TABLE ReportTableLink (UID TEXT PRIMARY KEY, ResultCode TEXT, TableCode TEXT, ResultField TEXT, TableField TEXT, InterTableCode TEXT, InterTableField TEXT, InterTableResultField TEXT);
CREATE TABLE ReportLayout (UID TEXT PRIMARY KEY, Name TEXT, DisplayName TEXT, DatasetCode TEXT, CategoryUID TEXT);
CREATE TABLE Report (UID TEXT PRIMARY KEY, Name TEXT, Description TEXT, CategoryUID TEXT, DatasetUID TEXT, LayoutUID TEXT, LetterUID TEXT, Locked INTEGER NOT NULL DEFAULT 0, IsFind INTEGER NOT NULL DEFAULT 0);
