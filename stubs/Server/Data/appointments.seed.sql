-- Appointments of the seed users for the coming days, and the admin user's Outlook sync on this computer (HOST_NAME()) with the
-- sync key the desktop writes for the admin's appointment (not yet in Outlook: no OutlookID).
INSERT INTO Appointment (UID, Description, Note, Location, StartDateTime, EndDateTime, DXResources, LastModified) VALUES
 ('5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4a01', 'Renewal review - Harper Bakery', 'Bring the loss runs.', 'Office', strftime('%Y-%m-%d 10:00:00.000', 'now', '+1 day'), strftime('%Y-%m-%d 11:00:00.000', 'now', '+1 day'),
  '<ResourceIds><ResourceId Type="System.Guid" Value="1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101" /><ResourceId Type="System.Guid" Value="1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102" /></ResourceIds>', GETDATE()),
 ('5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4a02', 'Claim meeting', NULL, 'Customer site', strftime('%Y-%m-%d 14:00:00.000', 'now', '+3 day'), strftime('%Y-%m-%d 15:00:00.000', 'now', '+3 day'),
  '<ResourceIds><ResourceId Type="System.Guid" Value="1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103" /></ResourceIds>', GETDATE());
INSERT INTO AppointmentUser (UID, AppointmentUID, UserUID) VALUES
 ('5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4b01', '5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4a01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101'),
 ('5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4b02', '5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4a01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e102'),
 ('5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4b03', '5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4a02', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e103');
INSERT INTO OutlookSyncSetting (UID, UserUID, ComputerName, IncludeAppointments, LastSyncRan) VALUES
 ('5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4c01', '1f0e2d3c-4b5a-4968-8776-a5b4c3d2e101', HOST_NAME(), 1, NULL);
INSERT INTO OutlookSyncItem (UID, AppointmentUserUID, OutlookSyncSettingUID, OutlookID, LastModified) VALUES
 ('5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4d01', '5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4b01', '5a1c0e11-2b3d-4e5f-8a9b-0c1d2e3f4c01', NULL, GETDATE());
