/*
 * Reads and writes the admin password in table AdminPassw by building SQL text for Datasource to
 * run.
 */
using System;

namespace gradeBook1
{
    public class AdminPassw
    {
        private Datasource ds;
        private Utility u = new Utility();
        private string sql = string.Empty;
        public AdminPassw(Datasource ds)
        {
            this.ds = ds;
        }
        public string LoadAdminPassw()
        {
            sql = "SELECT passw FROM AdminPassw WHERE id= 1;";
            return u.UiString(Convert.ToString(ds.ExecScalar(sql )));
        }
        /// <summary>
        /// A true isChange rewrites row id 1, which is the only row LoadAdminPassw reads. A false
        /// isChange inserts a new row. Either way the text first goes through Utility.SqlString.
        /// </summary>
        public bool NewAdminPassw(string passw, bool isChange)
        {
            if (isChange)
                sql = "UPDATE AdminPassw SET passw='" + u.SqlString(passw) + "' WHERE id=1;";
            else
                sql = "INSERT INTO AdminPassw(passw) VALUES('" + u.SqlString(passw) + "');";
            return ds.ExecSQL(sql);
        }
    }
}
