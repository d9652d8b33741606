/*
 * Keeps the list of attendance types and each student's daily attendance marks per subject,
 * building SQL text that the shared Datasource runs. Write methods take the row id that a load
 * returned: an id of 0 inserts a row, and any other id updates that row.
 */
using System;
using System.Data;

namespace gradeBook1
{
    public class Attendance
    {
        private Datasource ds;
        private Utility u = new Utility();
        private string sql = string.Empty;
        public Attendance(Datasource ds)
        {
            this.ds = ds;
        }
        public bool NewAttendanceType(string attName, string attCode, int typeId)
        {
            if (typeId == 0)
                sql = "INSERT INTO AttendanceType(attName, attCode) VALUES('" + u.SqlString(attName) +
                    "', '" + u.SqlString(attCode) + "');";
            else
                sql = "UPDATE AttendanceType SET attName='" + u.SqlString(attName) + "', attCode='" +
                    u.SqlString(attCode) + "' WHERE id=" + typeId + ";";
            return ds.ExecSQL(sql);
        }
        public DataTable LoadAttendanceType()
        {
            sql = "SELECT attName, attCode, id FROM AttendanceType;";
            return ds.GetData(sql);
        }
        /// <summary>
        /// Returns an empty string when ExecScalar yields null or DBNull, because Convert.ToString
        /// maps both to empty.
        /// </summary>
        public string LoadAttendanceCode(int attId)
        {
            sql = "SELECT attCode FROM AttendanceType WHERE id=" + attId + ";";
            return Convert.ToString(ds.ExecScalar(sql));
        }
        /// <summary>
        /// The date goes into the SQL through DateTime's default culture-dependent text, time of
        /// day included. LoadAttendanceCodeId finds these rows by matching a day range rather than
        /// an exact value.
        /// </summary>
        public bool NewAttendance(DateTime d, int sid, int subjId, int attTypeId, int attId)
        {
            if (attId == 0)
                sql = "INSERT INTO Attendance(attDate, attCodeId, studId, subjId) VALUES('" + d + "', "
                    + attTypeId + ", " + sid + ", " + subjId + ");";
            else
                sql = "UPDATE Attendance SET attDate='" + d + "', attCodeId=" + attTypeId + ", studId=" + sid + ", subjId=" +
                    subjId + " WHERE id= " + attId + ";";
            return ds.ExecSQL(sql);
        }
        /// <summary>
        /// Matches marks from midnight of d's day through midnight of the next day. BETWEEN
        /// includes both ends, so a mark stored exactly at the next midnight also matches. A mark
        /// taken at any time during d's day falls inside the range.
        /// </summary>
        public DataTable LoadAttendanceCodeId(DateTime d, int sid, int subjId)
        {
            sql = "SELECT attCodeId, id FROM Attendance WHERE attDate BETWEEN DateValue('" + d.ToShortDateString() + "') " +
                "AND DateValue('" + d.AddDays(1).ToShortDateString() + "') AND studId= " + sid + "  AND subjId= "
                + subjId + ";";
            return ds.GetData(sql);
        }
        public DataTable LoadAttendance(int sid)
        {
            sql = "SELECT attDate, attCodeId, subjId FROM Attendance WHERE studId= " + sid + ";";
            return ds.GetData(sql);
        }
    }
}
