-- Appointments of the scheduler, the users each is shared with, and the Outlook sync of each user and computer.
CREATE TABLE Appointment (UID TEXT PRIMARY KEY, Description TEXT, Note TEXT, Location TEXT, StartDateTime TEXT NOT NULL, EndDateTime TEXT NOT NULL,
  AllDay INTEGER NOT NULL DEFAULT 0, DXLabel INTEGER NOT NULL DEFAULT 0, DXStatus INTEGER NOT NULL DEFAULT 0, DXType INTEGER NOT NULL DEFAULT 0,
  DXRecurrences TEXT, DXReminders TEXT, DXResources TEXT, EntityUID TEXT, UserUID TEXT, OutlookID TEXT, LastModified TEXT);
CREATE TABLE AppointmentUser (UID TEXT PRIMARY KEY, AppointmentUID TEXT NOT NULL, UserUID TEXT NOT NULL);
CREATE TABLE OutlookSyncSetting (UID TEXT PRIMARY KEY, UserUID TEXT NOT NULL, ComputerName TEXT NOT NULL, IncludeAppointments INTEGER NOT NULL DEFAULT 1, LastSyncRan TEXT);
CREATE TABLE OutlookSyncItem (UID TEXT PRIMARY KEY, AppointmentUserUID TEXT, OutlookSyncSettingUID TEXT NOT NULL, OutlookID TEXT, LastModified TEXT);
