// Stand-in for SQL Server Compact (System.Data.SqlServerCe), over SQLite (Mono.Data.Sqlite):
// SqlCeCommand runs the SQL CE text on SQLite, translating the SQL CE phrases the agent's SQL uses.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand
    {
        private readonly SqlCeConnection connection;

        public string CommandText { get; set; }

        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        internal SqlCeCommand(SqlCeConnection connection)
        {
            this.connection = connection;
        }

        public int ExecuteNonQuery() { return Build().ExecuteNonQuery(); }

        public object ExecuteScalar() { return Build().ExecuteScalar(); }

        public SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(Build().ExecuteReader()); }

        private SqliteCommand Build()
        {
            SqliteCommand command = connection.inner.CreateCommand();
            command.CommandText = Translate(CommandText);
            foreach (SqlCeParameter p in Parameters.items)
                command.Parameters.Add(p.inner);
            return command;
        }

        // The SQL CE phrases SQLite spells otherwise: "DELETE table" (FROM is optional in SQL CE),
        // @@IDENTITY, and an INT IDENTITY(1,1) primary key.
        internal static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"^(\s*DELETE)\s+(?!FROM\b)", "$1 FROM ", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bINT\s+(NOT\s+NULL\s+)?IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s*PRIMARY\s+KEY\b",
                "INTEGER $1PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value)
        {
            items.Add(value);
            return value;
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type, int size)
        {
            // SqlParameter maps the SqlDbType to its DbType.
            return Add(new SqlCeParameter(new SqliteParameter(parameterName, new SqlParameter { SqlDbType = type }.DbType, size)));
        }
    }

    public class SqlCeParameter
    {
        internal readonly SqliteParameter inner;

        public SqlCeParameter(string name, object value) : this(new SqliteParameter(name, value)) { }

        internal SqlCeParameter(SqliteParameter inner)
        {
            this.inner = inner;
        }

        public object Value
        {
            get { return inner.Value; }
            set { inner.Value = value; }
        }
    }
}
