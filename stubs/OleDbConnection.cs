// Stand-in for System.Data.OleDb.OleDbConnection, which Mono does not implement and whose Access
// engine can't be had off Windows: it hands the connection string (an Npgsql one here) and the
// program's SQL on to PostgreSQL through Npgsql. Compiled into the library only off Windows.
using Npgsql;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDbConnection
    {
        private readonly NpgsqlConnection conn;
        public OleDbConnection(string connectionString) { conn = new NpgsqlConnection(connectionString); }
        public string ConnectionString { get => conn.ConnectionString; set => conn.ConnectionString = value; }
        public int ConnectionTimeout => conn.ConnectionTimeout;
        public string Database => conn.Database;
        public ConnectionState State => conn.State;
        public IDbTransaction BeginTransaction() => conn.BeginTransaction();
        public IDbTransaction BeginTransaction(IsolationLevel il) => conn.BeginTransaction(il);
        public void ChangeDatabase(string databaseName) => conn.ChangeDatabase(databaseName);
        public void Open() => conn.Open();
        public IDbCommand CreateCommand() => conn.CreateCommand();
        public void Close() => conn.Close();
        public void Dispose() => conn.Dispose();
    }
}
