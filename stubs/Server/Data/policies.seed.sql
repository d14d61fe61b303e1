-- Policies of the seeded customers with terms (the Lakeside policy renewed once), transactions and producers; a vehicle with its driver; x-dates; a third-party quote with rating results; a violation.
INSERT OR IGNORE INTO Producer (UID, DisplayName, Active) VALUES ('8b7c6d5e-4f3a-4b2c-9d1e-0f1a2b3c4d01', 'Sam Whitfield', 1);
INSERT INTO Policy (UID, EntityUID, PolicyNumber, PolicyLineUID, WritingCompanyUID, AgencyUID, EffectiveDate, ExpirationDate, FullTermPremium, Active, TermLength) VALUES
 ('d1000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', 'GLM-PA-50001', '4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e01', '3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d01',
  '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', '2026-02-01 00:00:00.000', '2027-02-01 00:00:00.000', 1420.00, 1, 12),
 ('d1000000-0000-4000-8000-000000000002', 'c1000000-0000-4000-8000-000000000003', 'PSC-BO-70002', '4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e02', '3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d03',
  '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', '2025-07-01 00:00:00.000', '2026-07-01 00:00:00.000', 3100.00, 1, 12);
INSERT INTO PolicyTerm (UID, PolicyUID, EffectiveDate, ExpirationDate, FullTermPremium, BillingMethod, BillingCycle) VALUES
 ('d2000000-0000-4000-8000-000000000001', 'd1000000-0000-4000-8000-000000000001', '2026-02-01 00:00:00.000', '2027-02-01 00:00:00.000', 1420.00, 'D', 'M'),
 ('d2000000-0000-4000-8000-000000000002', 'd1000000-0000-4000-8000-000000000002', '2025-07-01 00:00:00.000', '2026-07-01 00:00:00.000', 3100.00, 'D', 'A'),
 ('d2000000-0000-4000-8000-000000000003', 'd1000000-0000-4000-8000-000000000002', '2026-07-01 00:00:00.000', '2027-07-01 00:00:00.000', 3250.00, 'D', 'A');
INSERT INTO PolicyTransaction (UID, PolicyTermUID, TransactionType, EffectiveDate, ChangeInPremium, EntryStamp) VALUES
 ('d3000000-0000-4000-8000-000000000001', 'd2000000-0000-4000-8000-000000000001', 'NBS', '2026-02-01 00:00:00.000', 1420.00, '2026-01-20 10:00:00.000'),
 ('d3000000-0000-4000-8000-000000000002', 'd2000000-0000-4000-8000-000000000002', 'RWL', '2025-07-01 00:00:00.000', 3100.00, '2025-06-10 10:00:00.000'),
 ('d3000000-0000-4000-8000-000000000003', 'd2000000-0000-4000-8000-000000000003', 'RWL', '2026-07-01 00:00:00.000', 3250.00, '2026-06-10 10:00:00.000');
INSERT INTO PolicyTermProducer (PolicyTermUID, ProducerUID, SplitPercent, Rate, RateType, OverrideRate) VALUES
 ('d2000000-0000-4000-8000-000000000001', '8b7c6d5e-4f3a-4b2c-9d1e-0f1a2b3c4d01', 100, 10, 'PCT', 0);
INSERT INTO Risk (UID, PolicyTermUID, CustomerUID, RiskType, Description) VALUES
 ('d4000000-0000-4000-8000-000000000001', 'd2000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000001', '5CAR', '2019 Honda Accord');
INSERT INTO Vehicle (UID, RiskUID, PolicyUID, VIN, Year, Make, Model, PlateNumber, BodyType, CompanyVehicleNumber) VALUES
 ('d4000000-0000-4000-8000-000000000001', 'd4000000-0000-4000-8000-000000000001', 'd1000000-0000-4000-8000-000000000001', '1HGCV1F34KA000001', 2019, 'Honda', 'Accord', 'IL ABC 123', NULL, 1);
INSERT INTO VehicleDriver (RiskUID, DriverUID, UseCode, UsePercent) VALUES
 ('d4000000-0000-4000-8000-000000000001', 'c2000000-0000-4000-8000-000000000001', 'P', 100);
INSERT INTO ExDate (UID, EntityUID, ProducerUID, PolicyLineUID, CarrierUID, XDate, Premium, Comments, Status) VALUES
 ('d5000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000004', '8b7c6d5e-4f3a-4b2c-9d1e-0f1a2b3c4d01', '4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e01',
  '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c02', '2026-09-30 00:00:00.000', 1100.00, 'Auto with another agency; call in August.', 'Open');
INSERT INTO Quote (UID, CustomerUID, ApplicantUID, RaterCode, EntryStamp, RatingState, EffectiveDate, Term, PaymentOption, TransactionType) VALUES
 ('d6000000-0000-4000-8000-000000000001', 'c1000000-0000-4000-8000-000000000004', 'c2000000-0000-4000-8000-000000000004', 'XanaR', '2026-06-01 09:00:00.000', 'IL',
  '2026-09-30 00:00:00.000', '12', 'Monthly', 'NBS');
INSERT INTO QuoteLineTransactionResult (UID, QuoteUID, CarrierUID, TermLength, Amount, ITCCompanyName, ITCDownPayment, ITCNumOfPayments, ITCPaymentTotal, EntryStamp) VALUES
 ('d7000000-0000-4000-8000-000000000001', 'd6000000-0000-4000-8000-000000000001', '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c01', 12, 1180.00, 'Great Lakes Mutual', 200.00, 10, 1200.00, '2026-06-01 09:05:00.000'),
 ('d7000000-0000-4000-8000-000000000002', 'd6000000-0000-4000-8000-000000000001', '2a1b3c4d-5e6f-4a7b-8c9d-0e1f2a3b4c02', 12, 1045.00, 'Prairie State Casualty', 150.00, 10, 1070.00, '2026-06-01 09:05:00.000');
INSERT INTO DriverViolation (UID, DriverUID, ViolationType, Description, ViolationDate, Points) VALUES
 ('d8000000-0000-4000-8000-000000000001', 'c2000000-0000-4000-8000-000000000001', 'SPD', 'Speeding 15 over', '2024-05-12 00:00:00.000', 2);
INSERT OR IGNORE INTO AL3Transaction (UID, PolicyNumber, TransactionType, CustomerName, WritingCompanyUID, PolicyLineUID, EffectiveDate, ExpirationDate, Premium) VALUES
 ('d9000000-0000-4000-8000-000000000001', 'HFM-CP-80001', 'NBS', 'Lakeside Bakery LLC', '3b2c4d5e-6f7a-4b8c-9d0e-1f2a3b4c5d01', '4c3d5e6f-7a8b-4c9d-8e0f-2a3b4c5d6e01',
  '2026-08-01 00:00:00.000', '2027-08-01 00:00:00.000', 2750.00);
INSERT INTO Rater (Code, DisplayName, HasExternalEXE) VALUES ('XanaR', 'XanaRate', 0);
INSERT INTO UserRater (UID, UserUID, RaterCode) VALUES ('d0000000-0000-4000-8000-000000000001', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', 'XanaR');
