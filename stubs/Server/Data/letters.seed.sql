-- One customer letter (RTF body with merge fields) of the older letter system.
INSERT OR REPLACE INTO Letter (UID, DisplayName, Description, CategoryUID, DatasetCode, Body, DocumentData, WordDoc, Hidden) VALUES
 ('8a1c2d3e-4f50-4a6b-9c7d-0e1f2a3b4c01', 'Thank You Letter', 'Thanks a customer for its business', '5f2e8b3a-9c41-4d7e-b6a0-2e1f3c4d5b02', 'CUSRR',
  '{\rtf1\ansi\deff0{\fonttbl{\f0\fnil Calibri;}}\f0\fs22 {\field{\*\fldinst {MERGEFIELD EntityName}}{\fldrslt {«EntityName»}}}\par {\field{\*\fldinst {MERGEFIELD City}}{\fldrslt {«City»}}}, {\field{\*\fldinst {MERGEFIELD State}}{\fldrslt {«State»}}}\par\par Thank you for your business.\par}',
  NULL, 0, 0);
