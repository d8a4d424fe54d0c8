// Stand-in for SQL Server Compact (System.Data.SqlServerCe), over SQLite (Mono.Data.Sqlite):
// SqlCeConnection opens the SQLite file named by the SQL CE connection string ("Data Source = '...sdf'").
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal readonly SqliteConnection inner;

        public SqlCeConnection(string connectionString)
        {
            // Like SQL CE, Open fails when the file does not exist (SqlCeEngine.CreateDatabase makes it).
            inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DataSourceOf(connectionString), FailIfMissing = true }.ToString());
        }

        internal static string DataSourceOf(string connectionString)
        {
            return (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        public void Open() { inner.Open(); }

        public void Close() { inner.Close(); }

        public SqlCeCommand CreateCommand() { return new SqlCeCommand(this); }
    }
}
