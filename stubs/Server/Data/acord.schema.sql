-- ACORD editions (their PDFs) and form setups, the forms with their holders and policy links, the carriers' agency codes, and the AL3 groups and layout the forms are filled from.
CREATE TABLE AcordFormSetup (FormNumber INTEGER PRIMARY KEY, HasHolders INTEGER NOT NULL DEFAULT 0, HasMultiplePolicies INTEGER NOT NULL DEFAULT 0, ShowVehicleSelection INTEGER NOT NULL DEFAULT 0,
  SlotAFormField TEXT, SlotBFormField TEXT, SlotCFormField TEXT, SlotDFormField TEXT, SlotEFormField TEXT, SlotFFormField TEXT);
CREATE TABLE AcordEdition (Name TEXT NOT NULL, Edition TEXT NOT NULL, State TEXT NOT NULL, Description TEXT NOT NULL, SetupFormNumber INTEGER NOT NULL, Form BLOB, PRIMARY KEY (Name, Edition, State));
CREATE TABLE IF NOT EXISTS AcordForm (UID TEXT PRIMARY KEY, EntityUID TEXT, Name TEXT, EntryStamp TEXT, Edition TEXT, State TEXT, AlternateDescription TEXT, FDF TEXT, SignedBy TEXT, AdditionalPageCount INTEGER);
CREATE TABLE AcordInterest (UID TEXT PRIMARY KEY, DisplayName TEXT, Street1 TEXT, Street2 TEXT, Street3 TEXT, Street4 TEXT, City TEXT, State TEXT, Zip TEXT, Email TEXT, FaxNumber TEXT, InterestType TEXT);
CREATE TABLE Holder (UID TEXT PRIMARY KEY, AcordFormUID TEXT NOT NULL, InterestUID TEXT NOT NULL, DescriptionOfOperations TEXT, AppendDoO INTEGER NOT NULL DEFAULT 0,
  IsAdditionalInsuredA INTEGER, IsAdditionalInsuredB INTEGER, IsAdditionalInsuredC INTEGER, IsAdditionalInsuredD INTEGER, IsAdditionalInsuredE INTEGER, IsAdditionalInsuredF INTEGER,
  IsSubrogationWaivedA INTEGER, IsSubrogationWaivedB INTEGER, IsSubrogationWaivedC INTEGER, IsSubrogationWaivedD INTEGER, IsSubrogationWaivedE INTEGER, IsSubrogationWaivedF INTEGER);
CREATE TABLE AcordFormPolicy (UID TEXT PRIMARY KEY, AcordFormUID TEXT NOT NULL, PolicyUID TEXT NOT NULL, SlotLetter TEXT, InsurerLetter TEXT, DisplayNameType TEXT, UseEForms INTEGER NOT NULL DEFAULT 0);
CREATE TABLE AgencyCode (AgencyUID TEXT NOT NULL, CarrierUID TEXT NOT NULL, Code TEXT NOT NULL, PRIMARY KEY (AgencyUID, CarrierUID));
CREATE TABLE AcordRights (UserUID TEXT PRIMARY KEY, AllowView INTEGER NOT NULL DEFAULT 0);
-- One downloaded AL3 group (record) of a policy transaction, and where each element sits in a group.
CREATE TABLE AL3Group (UID TEXT PRIMARY KEY, PolicyTransactionUID TEXT NOT NULL, AL3GroupCode TEXT NOT NULL, AL3 TEXT NOT NULL);
CREATE TABLE AL3Element (GroupCode TEXT NOT NULL, Element TEXT NOT NULL, Class TEXT NOT NULL DEFAULT '', Start INTEGER NOT NULL, Length INTEGER NOT NULL, DataType TEXT, PRIMARY KEY (GroupCode, Element));
ALTER TABLE Carrier ADD COLUMN Street1 TEXT;
ALTER TABLE Carrier ADD COLUMN Street2 TEXT;
ALTER TABLE Carrier ADD COLUMN City TEXT;
ALTER TABLE Carrier ADD COLUMN State TEXT;
ALTER TABLE Carrier ADD COLUMN Zip TEXT;
ALTER TABLE Agency ADD COLUMN Street2 TEXT;
ALTER TABLE Agency ADD COLUMN FaxNumber TEXT;
ALTER TABLE [User] ADD COLUMN Settings TEXT;
ALTER TABLE [User] ADD COLUMN Signature BLOB;
ALTER TABLE [User] ADD COLUMN PhoneNumber TEXT;
