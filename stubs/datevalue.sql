-- Stand-in for Access's DateValue, which Attendance.LoadAttendanceCodeId calls: the text date as a date.
CREATE FUNCTION DateValue(text) RETURNS date AS 'SELECT $1::date' LANGUAGE sql;
