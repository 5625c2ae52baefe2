-- Stand-in for the HRD (Ham Radio Deluxe) logbook database, which is another program's:
-- a PostgreSQL database with just the table columns that frmMain.chkHRD_Log reads, and a
-- DATEPART function for the Access intervals its query uses ('yyyy', 'm', 'd', 'h', 'n').
CREATE TABLE IF NOT EXISTS TABLE_HRD_CONTACTS_V01 (
    COL_CALL varchar(20),
    COL_BAND varchar(10),
    COL_MODE varchar(10),
    COL_FREQ integer,           -- Hz
    COL_RST_SENT varchar(10),
    COL_RST_RCVD varchar(10),
    COL_GRIDSQUARE varchar(10),
    COL_TIME_ON timestamp,
    COL_TIME_OFF timestamp
);

CREATE OR REPLACE FUNCTION DATEPART(part text, t timestamp) RETURNS integer AS $$
    SELECT CAST(date_part(CASE part WHEN 'yyyy' THEN 'year' WHEN 'm' THEN 'month' WHEN 'd' THEN 'day'
                                    WHEN 'h' THEN 'hour' WHEN 'n' THEN 'minute' END, t) AS integer)
$$ LANGUAGE sql IMMUTABLE;
