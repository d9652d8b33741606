/*
 * Stores student records grouped by year level, plus per-subject exclusion flags kept in
 * StudentExcluded, by building SQL text for the shared Datasource to run. Text fields go through
 * Utility.SqlString before they are spliced in, while numeric ids are appended directly. The ids
 * returned by LoadStudents are the ones that LoadStudent, NewStudent and the exclusion methods
 * expect.
 */
using System;
using System.Data;

namespace gradeBook1
{
    public class Student
    {
        private Datasource ds;
        private string sql = string.Empty;
        private Utility u = new Utility();
        public Student(Datasource ds)
        {
            this.ds = ds;
        }

        /// <summary>
        /// A sid of 0 inserts a new student under yrLevelId. Any other sid updates only that row's
        /// text fields, so yrLevelId is ignored and the student keeps its current year level.
        /// </summary>
        public bool NewStudent(string ln, string fn, string mn, string schoolId, string addr1, string addr2,
            string email, string phone, string guardian, string guardianPhone, 
            string picAddr, int sid, int yrLevelId )
        {
            if (sid == 0)
                sql = "INSERT INTO Student(lastname, firstname, middlename, schoolId, address1, address2, " +
                    "emailAddr, cellNo," +
                    "guardianName, guardianNo, picAddr, yearLevelId) "+
                    "VALUES('" + u.SqlString(ln) + "', '" + u.SqlString(fn) + "', '" + u.SqlString(mn) + "', '" +
                    u.SqlString(schoolId) + "', '" + u.SqlString(addr1) + "', '" + u.SqlString(addr2) +
                    "', '" + u.SqlString(email) + "', '" + u.SqlString(phone) + "', '" +
                    u.SqlString(guardian) + "', '" + u.SqlString(guardianPhone) + "', '" +
                    u.SqlString(picAddr) + "', " + yrLevelId + ");";
            else
                sql = "UPDATE Student SET lastname='" + u.SqlString(ln) + "', firstname='" + u.SqlString(fn) + "', middlename= '"
                    + u.SqlString(mn) + "', schoolId= '" + u.SqlString(schoolId) + "', address1='" +
                    u.SqlString(addr1) + "', address2='" + u.SqlString(addr2) + "', emailAddr='" + u.SqlString(email) +
                    "', cellNo='" + u.SqlString(phone) +
                    "', guardianName='" + u.SqlString(guardian) +
                    "', guardianNo='" + u.SqlString(guardianPhone) +
                    "', picAddr='" + u.SqlString(picAddr) +
                     "' WHERE id=" + sid + ";";
            return ds.ExecSQL(sql);   
        }
        /// <summary>
        /// Returns last name, first name and id for one year level only, sorted by last name
        /// ascending.
        /// </summary>
        public DataTable LoadStudents(int yrLevelId)
        {
            sql = "SELECT lastname, firstname, id FROM Student WHERE yearLevelId=" + yrLevelId;
            sql += " ORDER BY lastname ASC;";
            return ds.GetData(sql);
        }
        public DataTable LoadStudent(int id)
        {
            sql = "SELECT lastname, firstname, middlename, schoolId, address1, address2, emailAddr, cellNo, guardianName, guardianNo, picAddr " +
                "FROM Student WHERE id=" + id + ";";
            return ds.GetData(sql);
        }
        /// <summary>
        /// Each true call adds one StudentExcluded row for the student and subject pair. A false
        /// call deletes every row for that pair, so one false undoes any number of earlier true
        /// calls.
        /// </summary>
        public bool UpdateExcluded(bool isExcluded, int sid, int subjId)
        {
            if (isExcluded)
                sql = "INSERT INTO StudentExcluded(studId, subjId) VALUES(" + sid + ", " + subjId + ");";
            else
                sql = "DELETE FROM StudentExcluded WHERE studId=" + sid + " AND subjId= " + subjId + ";";
            return ds.ExecSQL(sql);
        }
        /// <summary>
        /// Converts the first matching id to bool: any nonzero id, such as 7, gives true. If
        /// ExecScalar returns null for no row, the result is false.
        /// </summary>
        public bool IsExcluded(int sid, int subjId)
        {
            sql = "SELECT id FROM StudentExcluded WHERE studId=" + sid + " AND subjId=" + subjId + ";";
            return Convert.ToBoolean(ds.ExecScalar(sql));
        }
        /// <summary>
        /// Counts students across every year level, not only one.
        /// </summary>
        public int StudentCount()
        {
            sql = "SELECT count(*) FROM Student;";
            return Convert.ToInt32(ds.ExecScalar(sql));
        }
    }
}
