// Stand-in for SQL Server Compact (System.Data.SqlServerCe), over SQLite (Mono.Data.Sqlite):
// SqlCeEngine creates the database file named by the connection string.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        // Like SQL CE, refuses to overwrite an existing file.
        public void CreateDatabase()
        {
            string file = SqlCeConnection.DataSourceOf(connectionString);
            if (File.Exists(file))
                throw new IOException("The database file already exists: " + file);
            SqliteConnection.CreateFile(file);
        }
    }
}
