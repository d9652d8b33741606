/*
 * Wraps one OLE DB connection that is opened as soon as an instance is built and then shared by
 * every query method. Each method takes finished SQL text and runs it on that connection. Failures
 * are shown in a message box instead of being thrown, so callers get a fallback result (false,
 * null or a partly filled table) and must check it themselves. After CloseDatabase, later calls
 * fail into that same message path.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace gradeBook1
{
    public class Datasource
    {
        /// <summary>
        /// Set true only after Open succeeds; a failed connect leaves it false while the object
        /// still exists.
        /// </summary>
        private bool isConnected = false;
        public bool IsConnected { get { return isConnected; } }
        private string connString = string.Empty;
        private IDbConnection conn = null;


        public Datasource(string connectionString)
        {
            connString = connectionString;
            Connect();
        }
        private void Connect()
        {

            try
            {
                conn = new System.Data.OleDb.OleDbConnection(connString);
                conn.Open();
                isConnected = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Database: Connect");
            }
        }
        /// <summary>
        /// Returns true when the statement affected at least one row, because a nonzero count
        /// converts to true; an UPDATE that matches no row, or any error, yields false.
        /// </summary>
        public bool ExecSQL(string sql)
        {
            int n = 0;
            try
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                n = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return Convert.ToBoolean(n);
        }
        public object ExecScalar(string sql)
        {
            object obj = null;
            try
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                obj = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return obj;
        }
        public DataTable GetData(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                IDataReader reader = cmd.ExecuteReader();
                // Columns are added with default names, so callers read cells by their position in
                // the SELECT list.
                object[] values = new object[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    dt.Columns.Add();
                }
                for (int i = 0; reader.Read(); i++)
                {
                    dt.Rows.Add();
                    int x = reader.GetValues(values);
                    for (int j = 0; j < x; j++)
                        dt.Rows[i][j] = values[j];
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // On error the table is returned as far as it was filled, which may be empty.
                MessageBox.Show(ex.Message);
            }
            return dt;
        }
        public void CloseDatabase()
        {
            conn.Close();
        }
    }
}
