-- Prospect imports: the saved imports with their files and mappings, the mapping templates, and the keys of the imported rows (004 ProspectImporter).
CREATE TABLE ProspectImport (UID TEXT PRIMARY KEY, UserUID TEXT, FileName TEXT, FilePath TEXT, FileCreateDate TEXT, FileData BLOB, ColumnMapping TEXT, TemplateUID TEXT, CSR TEXT,
  Producer TEXT, AgnecyLocation TEXT, ReplaceColumns INTEGER NOT NULL DEFAULT 0, FirstRowColumns INTEGER NOT NULL DEFAULT 0, CreateDate TEXT, ImportRunDateTime TEXT,
  IsComplete INTEGER NOT NULL DEFAULT 0);
CREATE TABLE ProspectImportTemplate (UID TEXT PRIMARY KEY, Description TEXT, ColumnMapping TEXT);
CREATE TABLE ImportKey (OldTable TEXT NOT NULL, OldID TEXT NOT NULL, NewTable TEXT NOT NULL, NewID TEXT NOT NULL, PRIMARY KEY (OldTable, OldID));
