// Stand-in for SQL Server Compact (System.Data.SqlServerCe), over SQLite (Mono.Data.Sqlite):
// SqlCeDataReader reads the rows of a SQLite query.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public bool Read() { return inner.Read(); }

        public object this[string name] { get { return inner[name]; } }

        public int GetOrdinal(string name) { return inner.GetOrdinal(name); }

        public int GetInt32(int i) { return inner.GetInt32(i); }

        public void Close() { inner.Close(); }
    }
}
