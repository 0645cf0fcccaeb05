-- The language database <drive>:\gvciData\data\system\gdsmultilanguage.mdb: one row a message,
-- with ENG and a column for each other language code (Config's Langcode).
CREATE TABLE CALVOBEX_MSG (
    Module_Name TEXT NOT NULL,
    Message_ID  TEXT NOT NULL,
    ENG         TEXT,
    DEU         TEXT
);
