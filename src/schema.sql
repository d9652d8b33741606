-- gradeBook1's tables, in PostgreSQL's dialect: just the columns that the classes' SQL names.
CREATE TABLE AdminPassw (id serial PRIMARY KEY, passw text);
CREATE TABLE LevelSy (id serial PRIMARY KEY, yearLevelName text);
CREATE TABLE Subject1 (id serial PRIMARY KEY, yrLevelId integer, subjectName text);
CREATE TABLE Student (id serial PRIMARY KEY, lastname text, firstname text, middlename text, schoolId text,
    address1 text, address2 text, emailAddr text, cellNo text, guardianName text, guardianNo text, picAddr text,
    yearLevelId integer);
CREATE TABLE StudentExcluded (id serial PRIMARY KEY, studId integer, subjId integer);
CREATE TABLE AttendanceType (id serial PRIMARY KEY, attName text, attCode text);
CREATE TABLE Attendance (id serial PRIMARY KEY, attDate timestamp, attCodeId integer, studId integer, subjId integer);
CREATE TABLE ExamCategory (id serial PRIMARY KEY, catName text, catCode text, pointsWeight double precision,
    subjectId integer);
CREATE TABLE Exam1 (id serial PRIMARY KEY, examName text, examPoints double precision, examDate timestamp,
    catId integer);
CREATE TABLE ExamScore (id serial PRIMARY KEY, studId integer, examId integer, score double precision);
