-- Accounting seed: carriers' machine addresses, one more carrier (its commission file comes as CSV), a commission file mapping, and a customer's ledger.
UPDATE Carrier SET MachineAddress = 'GEN101GLMUTL' WHERE UID = '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c01';
UPDATE Carrier SET MachineAddress = 'GEN202PRAIRI' WHERE UID = '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c02';
UPDATE Carrier SET MachineAddress = 'GEN303HERITG' WHERE UID = '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c03';
INSERT OR IGNORE INTO Carrier (UID, DisplayName, ShortName, Active, MachineAddress) VALUES ('2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c04', 'Erie Insurance', 'ERIE', 1, 'GEN814ERIEINS');

-- Prairie State sends its commission sheet as CSV with these column names.
INSERT INTO CommissionMapping (UID, CarrierUID, FileType, PolicyNumber, PolicyLine, TransactionDate, EffectiveDate, ExpirationDate, CommissionAmount, CommissionPremium) VALUES
 ('f1000000-0000-4000-8000-000000000001', '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c02', 'CSV', 'Policy No', 'LOB', 'Processed', 'Eff Date', 'Exp Date', 'Commission', 'Premium');

-- Robert Miller: an invoice of two lines, paid in part by a receipt, and a credit memo.
INSERT INTO LedgerTransaction (UID, CustomerUID, TransactionType, ReferenceNumber, TransactionDate, DueDate, Description, Amount, AppliedToUID, PaymentMethod, Voided) VALUES
 ('e1000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'INV', 1001, '2026-11-02 00:00:00.000', '2026-12-01 00:00:00.000', 'Homeowners renewal', 0, NULL, NULL, 0),
 ('e1000000-0000-4000-8000-000000000002', 'c1000000-0000-4000-8000-000000000001', 'RECPT', 2001, '2026-11-20 00:00:00.000', NULL, 'Check payment', 0, NULL, NULL, 0),
 ('e1000000-0000-4000-8000-000000000003', 'c1000000-0000-4000-8000-000000000001', 'CRMEM', 3001, '2026-11-25 00:00:00.000', NULL, 'Agency fee waived', 25, NULL, NULL, 0);
INSERT INTO LedgerEntry (UID, LedgerTransactionUID, EntryType, Description, InstallmentUID, Amount) VALUES
 ('e2000000-0000-4000-8000-000000000001', 'e1000000-0000-4000-8000-000000000001', 'PREM', 'Homeowners premium, first installment', NULL, 450),
 ('e2000000-0000-4000-8000-000000000002', 'e1000000-0000-4000-8000-000000000001', 'FEE', 'Policy fee', NULL, 25);
INSERT INTO Payment (UID, LedgerTransactionUID, PaymentMethod, Reference, InvoiceUID, Amount) VALUES
 ('e3000000-0000-4000-8000-000000000001', 'e1000000-0000-4000-8000-000000000002', 'CHK', '4417', 'e1000000-0000-4000-8000-000000000001', 200);
INSERT OR IGNORE INTO WritingCompany (UID, SID, CarrierUID, Active, DisplayName, NAIC, ShortName, PolicyFormat, ForceFormat, AL3Mask, PolicyMask) VALUES
 ('3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d05', 5, '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c04', 1, 'Erie Insurance Exchange', '26271', 'ERIE', NULL, 0, NULL, NULL);
-- The administrator may do everything; Jane Carter may view only.
INSERT INTO AccountingRights (UserUID, AllowNew, AllowEdit, AllowDelete, AllowVoid, AllowView, AllowCommission) VALUES
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 1, 1, 1, 1, 1, 1),
 ('1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102', 0, 0, 0, 0, 1, 0);
-- An Erie homeowners policy of Robert Miller, kept as "QD2-3000109": the Erie commission file writes it "D23000109N".
INSERT INTO Policy (UID, EntityUID, PolicyNumber, PolicyLineUID, WritingCompanyUID, AgencyUID, EffectiveDate, ExpirationDate, FullTermPremium, Active, TermLength) VALUES
 ('f2000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'QD2-3000109', NULL, '3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d05',
  '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', '2026-01-01 00:00:00.000', '2027-01-01 00:00:00.000', 980.00, 1, 12);
INSERT INTO PolicyTerm (UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium) VALUES
 ('f3000000-0000-4000-8000-000000000001', 'f2000000-0000-4000-8000-000000000001', '2026-01-01 00:00:00.000', '2027-01-01 00:00:00.000', 980.00);
