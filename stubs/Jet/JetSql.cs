// Stand-in for the Jet OLE DB provider over SQLite: Jet SQL rewriting and Jet-typed results.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|#[^#']*#|-(?=-)|@@IDENTITY", RegexOptions.IgnoreCase);

        // '...' literals are kept, except a culture-formatted date with a time (-> ISO) and Jet's LIKE
        // bracket escapes ('[%]' -> '\%' ESCAPE '\'). Outside them: #date# -> ISO, "--" is minus minus
        // (a comment in SQLite), @@IDENTITY -> last_insert_rowid().
        public static string Translate(string sql)
        {
            if (sql == null) return null;
            return Token.Replace(sql, m =>
            {
                string t = m.Value;
                if (t == "-") return "- ";
                if (t[0] == '@') return "last_insert_rowid()";
                string s = t.Substring(1, t.Length - 2).Replace("''", "'");
                DateTime d;
                if (t[0] == '#') return Date(s, true, out d) ? Iso(d) : t;
                if (s.Length < 40 && Regex.IsMatch(s, @"^(?=.*\d{4})(?=.*\d[/.-]\d)(?=.*\d:\d\d)\d") && Date(s, false, out d)) return Iso(d);
                if (Regex.IsMatch(sql.Substring(0, m.Index), @"\blike\s*$", RegexOptions.IgnoreCase) && Regex.IsMatch(s, @"\[[%_\[]\]"))
                    return "'" + Regex.Replace(s.Replace("\\", "\\\\"), @"\[([%_\[])\]", "\\$1").Replace("'", "''") + "' ESCAPE '\\'";
                return t;
            });
        }

        static string Iso(DateTime d) { return "'" + d.ToString("yyyy-MM-dd HH:mm:ss", Inv) + "'"; }

        static bool Date(string s, bool invariantToo, out DateTime d)
        {
            return DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                || (invariantToo && DateTime.TryParse(s, Inv, DateTimeStyles.None, out d));
        }

        public static object Bind(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", Inv);
            if (v is decimal) return (double)(decimal)v;
            // True is bound as 1 here, while Jet stores a true Yes/No value as -1, so SQL that
            // compares such a column with -1 misses rows it would match under Jet.
            if (v is bool) return (bool)v ? 1 : 0;
            return v ?? DBNull.Value;
        }

        // Reads every row, then types each column as Jet would and fills the table.
        public static int Load(SqliteCommand k, DataTable table)
        {
            List<object[]> rows = new List<object[]>();
            string[] names, decl;
            using (SqliteDataReader r = k.ExecuteReader())
            {
                int n = r.FieldCount;
                names = new string[n];
                decl = new string[n];
                for (int i = 0; i < n; i++) { names[i] = r.GetName(i); decl[i] = (r.GetDataTypeName(i) ?? "").ToUpperInvariant(); }
                while (r.Read())
                {
                    object[] a = new object[n];
                    for (int i = 0; i < n; i++)
                        try { a[i] = r.GetValue(i); }
                        catch (FormatException) { a[i] = r.GetString(i); }   // DATETIME text that is not ISO
                    rows.Add(a);
                }
            }
            Type[] types = new Type[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                string u = names[i];
                for (int j = 1; table.Columns.Contains(u); j++) u = names[i] + j;   // Name, Name1, ...
                table.Columns.Add(u, types[i] = Kind(k, decl[i], names[i], rows, i));
            }
            foreach (object[] a in rows)
            {
                for (int i = 0; i < a.Length; i++) a[i] = To(a[i], types[i]);
                table.Rows.Add(a);
            }
            return rows.Count;
        }

        static Type Kind(SqliteCommand k, string decl, string name, List<object[]> rows, int i)
        {
            // Every declared type that contains INT becomes int here, whereas Jet reads Byte and
            // 16-bit Integer columns as byte and short and only Long Integer as int.
            if (decl.Contains("INT")) return typeof(int);
            if (decl.Contains("BIT") || decl.Contains("BOOL")) return typeof(bool);
            if (decl.Contains("MONEY") || decl.Contains("CURRENCY") || decl.Contains("DEC") || decl.Contains("NUMERIC")) return typeof(decimal);
            if (decl.Contains("DATE") || decl.Contains("TIME")) return typeof(DateTime);
            if (decl != "") return typeof(string);
            // An expression (sum, iif, count...): no declared type, so decide from every row.
            bool str = false, num = false, dbl = false;
            foreach (object[] a in rows)
            {
                if (a[i] is string || a[i] is byte[]) str = true;
                else if (a[i] is double) num = dbl = true;
                else if (a[i] is long) num = true;
            }
            if (str) return num ? typeof(object) : typeof(string);
            return dbl || IsMoney(k, name) ? typeof(decimal) : typeof(int);
        }

        // Does the expression behind a result column use a money column, as in sum(GoodsSell.[Money]) as TotalMoney?
        static bool IsMoney(SqliteCommand k, string name)
        {
            string sql = k.CommandText, expr = name;
            Match m = Regex.Match(sql, @"\bas\s+\[?" + Regex.Escape(name) + @"\]?(?!\w)", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                int s = m.Index, depth = 0;
                for (; s > 0; s--)
                {
                    char c = sql[s - 1];
                    if (c == ')') depth++;
                    else if ((c == '(' && depth-- == 0) || (c == ',' && depth == 0)) break;
                }
                expr += " " + sql.Substring(s, m.Index - s);
            }
            HashSet<string> money = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqliteCommand q = k.Connection.CreateCommand())
            {
                q.Transaction = k.Transaction;
                q.CommandText = "select p.name from sqlite_master m join pragma_table_info(m.name) p"
                    + " where m.type='table' and upper(p.type) in ('MONEY','CURRENCY')";
                using (SqliteDataReader r = q.ExecuteReader()) while (r.Read()) money.Add(r.GetString(0));
            }
            foreach (Match w in Regex.Matches(expr, @"\w+")) if (money.Contains(w.Value)) return true;
            return false;
        }

        static object To(object v, Type t)
        {
            if (v is DBNull || t == typeof(object)) return v;
            if (t == typeof(decimal)) return Math.Round(Convert.ToDecimal(v, Inv), 4);   // Jet Currency: 4 places
            if (t != typeof(DateTime) || v is DateTime) return Convert.ChangeType(v, t, Inv);
            DateTime d;
            if (Date(v.ToString(), true, out d)) return d;
            throw new FormatException("Not a date: " + v);
        }
    }
}
