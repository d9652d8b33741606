/*
 * Manages year levels in LevelSy and the subjects under each level in Subject1, building SQL for
 * the shared Datasource. In the New methods an id of 0 inserts a row and any other id updates that
 * row.
 */
using System;
using System.Data;

namespace gradeBook1
{
    public class YearLevelSubject
    {
        private Datasource ds;
        private Utility u = new Utility();
        private string sql = string.Empty;
        public YearLevelSubject(Datasource ds)
        {
            this.ds = ds;
        }
        public bool NewYearLevel(string yrLevel,int yrLevelId)
        {
            if (yrLevelId == 0)
                sql = "INSERT INTO LevelSy(yearLevelName) VALUES('" + u.SqlString(yrLevel) + "');";
            else
                sql = " UPDATE LevelSy SET yearLevelName='" + u.SqlString(yrLevel) + "' WHERE id= " + yrLevelId + ";";
            return ds.ExecSQL(sql);
        }
        /// <summary>
        /// An update changes only the subject name. yrLevelId is used only on insert, so a subject
        /// cannot be moved to another level here.
        /// </summary>
        public bool NewSubject(int yrLevelId, string subj, int subjId)
        {
            if (subjId == 0)
                sql = "INSERT INTO Subject1(yrLevelId, subjectName) VALUES(" + yrLevelId + ", '" + u.SqlString(subj) + "');";
            else
                sql = "UPDATE subject1 SET subjectName='" + u.SqlString(subj) + "' WHERE id= " + subjId + ";";
            return ds.ExecSQL(sql);
        }
        /// <summary>
        /// Lists year levels with the highest id first.
        /// </summary>
        public DataTable LoadYearLevel()
        {
            sql = "SELECT yearLevelName, id FROM LevelSy ORDER BY id DESC;";
            return ds.GetData(sql);
        }
        public DataTable LoadSubject(int yrLevelId)
        {
            sql = "SELECT subjectName, id FROM Subject1 WHERE yrLevelId=" + yrLevelId + " ORDER BY subjectName ASC;";
            return ds.GetData(sql);
        }

        /// <summary>
        /// This lookup and SubjName both return an empty string when ExecScalar yields null or
        /// DBNull, for example when no row has the given id.
        /// </summary>
        public string YrLevelName(int yrLevelId)
        {
            sql = "SELECT yearLevelName FROM LevelSy WHERE id= " + yrLevelId + ";";
            return Convert.ToString(ds.ExecScalar(sql));
        }
        public string SubjName(int subjId)
        {
            sql = "SELECT subjectName FROM Subject1 WHERE id= " + subjId + ";";
            return Convert.ToString(ds.ExecScalar(sql));
        }
    }
}
