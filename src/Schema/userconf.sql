-- The settings database c:\gvci\system\userconf.mdb: one row a setting.
-- AREA and CV_Type tell apart the rows of a setting that stands once for each area.
CREATE TABLE Config (
    ID      TEXT NOT NULL,
    VAL     TEXT,
    AREA    TEXT,
    CV_Type TEXT
);
