// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite (Mono.Data.Sqlite).
// Only the members the DAL uses; the SQL goes through JetSql first.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        static readonly object Gate = new object();
        internal SqliteConnection Inner;
        public string ConnectionString { get; set; }
        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }
        public ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        public void Open()
        {
            string path = null;
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    path = Path.GetFullPath(part.Substring(eq + 1).Trim());
            }
            if (path == null) throw new ArgumentException("no Data Source");
            // A missing database file is created from the default.sql beside it, while the Jet
            // provider fails to open a file that does not exist.
            lock (Gate) if (!File.Exists(path)) Create(path);
            Inner = new SqliteConnection("Data Source=" + path);
            Inner.Open();
            using (SqliteCommand k = Inner.CreateCommand()) { k.CommandText = "PRAGMA busy_timeout=15000"; k.ExecuteNonQuery(); }
        }

        // A new database gets the schema script that ships beside it: <dir>/default.sql
        static void Create(string path)
        {
            string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(path), "default.sql"));
            string tmp = path + ".new";
            File.Delete(tmp);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + tmp))
            using (SqliteCommand k = c.CreateCommand())
            {
                c.Open();
                k.CommandText = script;
                k.ExecuteNonQuery();
            }
            File.Move(tmp, path);
        }

        public OleDbTransaction BeginTransaction() { return new OleDbTransaction(Inner.BeginTransaction()); }
        public void Close() { if (Inner != null) Inner.Close(); }
        public void Dispose() { if (Inner != null) Inner.Dispose(); Inner = null; }
    }

    public class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction Inner;
        internal OleDbTransaction(SqliteTransaction t) { Inner = t; }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public class OleDbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    // '?' placeholders are bound by position, as in Jet
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter(name, value);
            Add(p);
            return p;
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand() { }
        public OleDbCommand(string sql, OleDbConnection connection) { CommandText = sql; Connection = connection; }
        public string CommandText { get; set; }
        /// <summary>
        /// CommandType is never read, so the text always runs as SQL, while the OleDb provider runs
        /// a saved query by name when it is StoredProcedure.
        /// </summary>
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal SqliteCommand Make()
        {
            SqliteCommand k = Connection.Inner.CreateCommand();
            k.CommandText = JetSql.Translate(CommandText);
            if (Transaction != null) k.Transaction = Transaction.Inner;
            foreach (OleDbParameter p in Parameters)
                k.Parameters.Add(new SqliteParameter { Value = JetSql.Bind(p.Value) });
            return k;
        }

        /// <summary>
        /// On a connection that was never opened, Make fails with a NullReferenceException, where
        /// OleDbCommand throws InvalidOperationException.
        /// </summary>
        public int ExecuteNonQuery() { using (SqliteCommand k = Make()) return k.ExecuteNonQuery(); }

        public object ExecuteScalar()
        {
            DataTable t = new DataTable();
            using (SqliteCommand k = Make()) JetSql.Load(k, t);
            return t.Rows.Count > 0 && t.Columns.Count > 0 ? t.Rows[0][0] : null;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(string sql, OleDbConnection connection) { SelectCommand = new OleDbCommand(sql, connection); }
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable table)
        {
            OleDbConnection c = SelectCommand.Connection;
            bool open = c.State != ConnectionState.Open;
            if (open) c.Open();
            try { using (SqliteCommand k = SelectCommand.Make()) return JetSql.Load(k, table); }
            finally { if (open) c.Close(); }
        }
    }
}
