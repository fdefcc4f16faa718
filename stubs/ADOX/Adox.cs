// Stand-in for the ADOX/ADODB COM libraries: only what CustomField.Add/Delete call.
// Column changes become ALTER TABLE on the same SQLite database, through the stubs/Jet OleDbConnection.
using System.Data.OleDb;

namespace ADODB
{
    public class Connection
    {
        internal OleDbConnection Db;

        public void Open(string connectionString, string user, string password, int options)
        {
            Db = new OleDbConnection(connectionString);
            Db.Open();
        }

        public void Close() { if (Db != null) Db.Dispose(); Db = null; }
    }
}

namespace ADOX
{
    public enum DataTypeEnum { adVarWChar = 202 }

    public class Catalog
    {
        public object ActiveConnection { get; set; }
        public Tables Tables { get { return new Tables(this); } }
    }

    public class Tables
    {
        readonly Catalog cat;
        internal Tables(Catalog c) { cat = c; }
        public Table this[object name] { get { return new Table(cat, name.ToString()); } }
    }

    public class Table
    {
        public Table(Catalog c, string name) { Columns = new Columns(c, name); }
        public Columns Columns { get; private set; }
    }

    public class Columns
    {
        readonly Catalog cat;
        readonly string table;
        internal Columns(Catalog c, string t) { cat = c; table = t; }

        static string Id(object name) { return "\"" + name.ToString().Replace("\"", "\"\"") + "\""; }

        void Run(string sql)
        {
            ADODB.Connection con = cat.ActiveConnection as ADODB.Connection;
            new OleDbCommand(sql, con.Db).ExecuteNonQuery();
        }

        // Custom fields are text (the type and size ADOX was given are not kept).
        public void Append(object column, DataTypeEnum type, int definedSize)
        {
            object name = column is Column ? ((Column)column).Name : column;
            Run("ALTER TABLE " + Id(table) + " ADD COLUMN " + Id(name) + " TEXT COLLATE NOCASE");
        }

        public void Delete(object name) { Run("ALTER TABLE " + Id(table) + " DROP COLUMN " + Id(name)); }
    }

    public class Column
    {
        public string Name { get; set; }
        public Catalog ParentCatalog { get; set; }
        /// <summary>
        /// Each read returns a new, empty Properties, and each indexer read returns a new Property,
        /// so any value set through them is dropped. In ADOX, a column's properties keep what is
        /// set.
        /// </summary>
        public Properties Properties { get { return new Properties(); } }
    }

    public class Properties
    {
        public Property this[object name] { get { return new Property(); } }
    }

    public class Property
    {
        public object Value { get; set; }
    }
}
