-- The transfer list FileCenter (011) keeps in FileStore.db3; the file service stand-in keeps the same table.
CREATE TABLE FileInfo (
    ID TEXT PRIMARY KEY,
    FileName TEXT,
    ExtensionName TEXT,
    FileSize INTEGER,
    IfTransferd INTEGER,
    FilePath TEXT,
    TransferType TEXT,
    RuquestUser TEXT
);
