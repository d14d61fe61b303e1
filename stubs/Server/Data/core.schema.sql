-- Shared ground of the program (SoldeLin.Core): agencies, stamps and the tasks UpdateManager lists.
CREATE TABLE IF NOT EXISTS Agency (
    UID TEXT PRIMARY KEY,
    DisplayName TEXT NOT NULL,
    Active INTEGER NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS Stamp (
    UID TEXT PRIMARY KEY,
    Section TEXT NOT NULL,
    Description TEXT NOT NULL,
    Text TEXT,
    RTF TEXT
);

CREATE TABLE IF NOT EXISTS Task (
    UID TEXT PRIMARY KEY,
    EntityUID TEXT,
    EntityType TEXT,
    AgencyUID TEXT,
    AssignedToUID TEXT,
    DueDate TEXT,
    Description TEXT,
    Completed INTEGER NOT NULL DEFAULT 0,
    Verified INTEGER NOT NULL DEFAULT 1
);

CREATE VIEW IF NOT EXISTS TasksView AS
SELECT UID, EntityUID, EntityType, AgencyUID, AssignedToUID, DueDate, Description, Completed, Verified FROM Task;
