-- The calls the agency's phone system holds on its lines (CallPoint 0 inbound, CallDirection 0 inbound), as the message service finds them when it starts.
CREATE TABLE IF NOT EXISTS PhoneLineCall (LineNumber INTEGER PRIMARY KEY, PhoneNumber TEXT, CallerName TEXT, LocationUID TEXT, EntityUID TEXT, CallPoint INTEGER NOT NULL DEFAULT 0, CallDirection INTEGER NOT NULL DEFAULT 0);
