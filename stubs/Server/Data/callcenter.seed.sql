-- Robert Miller ringing on line 1 of Main Street Insurance.
INSERT OR IGNORE INTO PhoneLineCall (LineNumber, PhoneNumber, CallerName, LocationUID, EntityUID, CallPoint, CallDirection) VALUES
 (1, '(217) 555-0111', 'Robert Miller', '0b6d1a52-7f3e-4c1a-9a4e-5c2d8e1f0a01', 'c1000000-0000-4000-8000-000000000001', 0, 0);
